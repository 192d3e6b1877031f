using System;

namespace ca
{
	
	/// <summary> An exception to the CellFraction class - indicates that an attempt was made to add
	/// a small molecule to a Cell Fraction which was full (in the free section)
	/// of free cell fractions to contain the full cell.
	/// </summary>
	[Serializable]
	public class OutOfFreeCellFractionsException:System.SystemException
	{
		/// <summary> Default constructor.</summary>
		public OutOfFreeCellFractionsException()
		{
		}
		/// <summary> Overloaded constructor.
		/// 
		/// </summary>
		/// <param name="message">tell what is wrong with that size of empty cell fractions
		/// </param>
		public OutOfFreeCellFractionsException(System.String message):base(message)
		{
		}
	}
}
