using System;
namespace ca
{
	
	/// <summary> This exception is thrown when there is an error trying to add a protein to a
	/// cell, cell fraction, or cell cluster.  The message will tell the real error.
	/// 
	/// </summary>
	/// <version> 1.5
	/// </version>
	
	[Serializable]
	public class CannotAddProteinException:System.SystemException
	{
		public CannotAddProteinException()
			: base()
		{
		}
		
		public CannotAddProteinException(System.String message)
			: base(message)
		{
		}
		
		public CannotAddProteinException(Protein p)
			: base(CannotAddProteinException.getErrorMessage(p))
		{
		}
		
		private static System.String getErrorMessage(Protein p)
		{
			System.String message = "Cannot add protein " + p.getName() + " (protein already present).";
			return message;
		}
	}
}
