using System;
namespace ca
{
	/// <summary>
	/// The moves of a single mobile molecule on the cell grid, as AbstractCell.getNewPos
	/// reads them: the direction codes of the class Direction under their grid names.
	/// </summary>
	public class SingleMobileMolecule
	{
		public const int RIGHT = Direction.EAST;
		public const int UP = Direction.NORTH;
		public const int DOWN_RIGHT = Direction.NORTHEAST;
		public const int DOWN_LEFT = Direction.NORTHWEST;
		public const int DOWN = Direction.SOUTH;
		public const int UP_RIGHT = Direction.SOUTHEAST;
		public const int UP_LEFT = Direction.SOUTHWEST;
		public const int LEFT = Direction.WEST;

		private SingleMobileMolecule()
		{
		}
	}
}
