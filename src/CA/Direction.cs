using System;
using System.Drawing;
namespace ca
{
	/// <summary> This class provides constants for directions.  This class can be used where
	/// an enumeration is used in many programming languages.
	/// </summary>
	/// <since>  Cell 1.0
	/// </since>
	public class Direction
	{
		public const int EAST = 0;
		public const int NORTH = 1;
		public const int NORTHEAST = 2;
		public const int NORTHWEST = 3;
		public const int SOUTH = 4;
		public const int SOUTHEAST = 5;
		public const int SOUTHWEST = 6;
		public const int WEST = 7;
		public const int STAY = 8;
		public const int STAY_PUT = STAY;
		
		/// <summary>An array of Strings containing each of the direction codes. </summary>
		private static readonly System.String[] DIRECTIONS = new System.String[]{
            "east", "north", "northeast", "northwest", "south", "southeast", "southwest", "west", "stay"
            
        };
		
		/// <summary> A named constant containing the number of directions allowed by the
		/// <code>Direction</code> class.
		/// </summary>
		public static readonly int NUM_DIRECTIONS = DIRECTIONS.Length;
		
		private Direction()
		{
		}
		
		/// <summary> Returns the string representation of the direction code that is passed.
		/// 
		/// </summary>
		/// <param name="direction">the direction code
		/// </param>
		/// <returns> returns a string representing the direction code
		/// </returns>
		/// <throws>  ArgumentException <br>
		/// if the direction is an invalid direction code  </br>
		/// </throws>
		public static System.String toString
			(int direction)
		{
			if ((0 <= direction) && (direction < DIRECTIONS.Length))
			{
				return DIRECTIONS[direction];
			}
			else
			{
				throw new System.ArgumentException(System.Convert.ToString(direction) + " is an invalid direction code.");
			}
		}
		
		public static int getDirectionRelativeTo(ref Point p1, ref Point p2)
		{

			if(p1.Y < p2.Y)
			{
				if(p1.X < p2.X)
				{
					return NORTHWEST;
				}
				else if(p1.X > p2.X)
				{
					return NORTHEAST;
				}
				else
				{
					return NORTH;
				}
				
			}
			else if(p1.Y > p2.Y)
			{
				if(p1.X < p2.X)
				{
					return SOUTHWEST;
				}
				else if(p1.X > p2.X)
				{
					return SOUTHEAST;
				}
				else
				{
					return SOUTH;
				}

				
			}
			else
			{
				if(p1.X < p2.X)
				{
					return WEST;
				}
				else if(p1.X > p2.X)
				{
					return EAST;
				}
				else
				{
					return STAY;
				}
				
			}
		}

		

		
	}
}
