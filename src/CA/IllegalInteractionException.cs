namespace ca {
	
	using System;
	/// <summary> This exception gets thrown when some object or method is passed something
	/// that it cannot act upon.  For instance, if a cell fraction receives a protein it 
	/// cannot act upon.  The message of the exception should contains the details about
	/// the problem.
	/// </summary>
	/// <seealso cref="Exception">
	/// </seealso>	
	[Serializable]
	public class IllegalInteractionException:SystemException
	{
		public IllegalInteractionException():base()
		{
		}
		public IllegalInteractionException(System.String message):base(message)
		{
		}
		
	}
}
