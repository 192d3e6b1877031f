using System;
namespace ca
{
	
	/// <summary> An exception to the CellFraction class - indicates that an attempt was made to
	/// set a cell fraction type to "FREE" or to add an invalid molecule type
	/// to a cell fraction of a certain type.
	/// </summary>
	[Serializable]
	public class InvalidMoleculeTypeException:System.SystemException
	{
		/// <summary> Default constructor.</summary>
		public InvalidMoleculeTypeException()
		{
		}
		
		/// <summary> Overloaded constructor.
		/// 
		/// </summary>
		/// <param name="message">tells what is wrong with that molecule type
		/// </param>
		public InvalidMoleculeTypeException(System.String message):base(message)
		{
		}
		/// <summary> Overloaded constructor
		/// 
		/// </summary>
		public InvalidMoleculeTypeException(MoleculeType type):base(getErrorMessage(type))
		{

		}
		
		private static System.String getErrorMessage(MoleculeType type)
		{
			System.String message = type.ToString() + " is not a valid molecule type for this cell fraction";
			return message;
		}
	}
}
