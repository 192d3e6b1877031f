namespace ca {
	using System;
	/// <summary>
	/// Thrown when an operation needs a protein that is not present.
	/// </summary>
	/// <seealso cref="Protein">
	/// </seealso>
	/// <since>  09/26/2001
	/// </since>
	[Serializable]
	public class NoProteinPresentException : SystemException
	{
		public NoProteinPresentException()
			: base()
		{
		}
		public NoProteinPresentException(System.String message)
			: base(message)
		{
		}
	}
}
