using System;
using System.Drawing;
using System.Windows.Forms;

namespace ca
{
	/// <summary>
	/// This is the abstract cell class. This class represents a
	/// cell that is capable of containing Molecules. The Molecules
	/// entered and removed in the cell must only use AbstractCellFractions.
	/// Presumably, for any other object associated to the cell as well,
	/// although, that does not have to be the case. 
	/// </summary>
	public abstract class AbstractCell : Model
	{
		/// <summary> Constant default width is 100. </summary>
		protected internal const int DEFAULT_WIDTH = 100;

		/// <summary> Constant default height is 100. </summary>
		protected internal const int DEFAULT_HEIGHT = 100;

		/// <summary> The cellFraction array. Used to set up cellFractions. </summary>
		protected internal CellFraction[][] cellFractions;

		/// <summary> For this cell, the width and height members. </summary>        
		protected internal int width;
		protected internal int height;

		/// <summary>
		/// This abstract method initializes the Cell's Cell array of
		/// AbstractCellFractions. Since this method is abstract, each subclassed
		/// method must implement it in their own way.
		/// </summary>
		protected internal abstract void createCellFractions();

		/// <returns> the Width of this AbstractCell. </returns>
		public virtual int Width
		{
			get
			{
				return width;
			}
		}

		/// <returns> the Height of this AbstractCell. </returns>
		public virtual int Height
		{
			get
			{
				return height;
			}
		}

		/// <returns> the diameter of the AbstractCellFraction that is within
		/// the cell. </returns>
		public virtual double CellFractionDiameter
		{
			get
			{
				return cellFractions[0][0].Diameter;
			}
		}

		/// <summary>
		/// Constructs a cell with width and height defined by the arguments.
		/// </summary>
		/// <param name="width"> the width of this cell. </param>
		/// <param name="height"> the height of this cell. </param>
		/// <throws>  ArgumentException if width or height is less than 1. </throws>
		public AbstractCell(int width, int height)
		{
			System.String ExceptionMessage;
			
			if (width < 1)
			{
				ExceptionMessage = "width = " + width + ": width must be greater than 0";
				throw new System.ArgumentException(ExceptionMessage);
			}
			
			if (height < 1)
			{
				ExceptionMessage = "height = " + height + ": height must be greater than 0";
				throw new System.ArgumentException(ExceptionMessage);
			}
			
			this.width = width;
			this.height = height;
			
			createCellFractions();
		}

		/// <summary>
		/// Constructs a cell with equal width and height. </summary>
		/// <param name="length"> the width and height of this cell. </param>
		/// <throws>  ArgumentException if the given length is less than 1. </throws>
		public AbstractCell(int length):this(length, length)
		{
		}


		/// <summary> Constructs a default cell of size DEFAULT_WIDTH x
		/// DEFAULT_HEIGHT.
		/// </summary>
		public AbstractCell():this(DEFAULT_WIDTH, DEFAULT_HEIGHT)
		{
		}

		/// <summary>
		/// Returns the cellFraction located at the given coordinate positions
		/// of x, and y.
		/// </summary>
		/// <param name="x"> the x position. </param>
		/// <param name="y"> the y position. </param>
		/// <returns> the AbstractCellFraction located at coordinate position (x, y). </returns>
		public virtual CellFraction getCellFraction(int x, int y)
		{
			assertPosition(x, y);
			
			return cellFractions[x][y];
		}

		/// <summary>
		/// Returns the cellFraction located at the given Point.
		/// </summary>
		/// <param name="p"> the position p. </param>
		/// <returns> the AbstractCellFraction located at position p. </returns>
		public virtual CellFraction getCellFraction(ref System.Drawing.Point p)
		{
			int x = p.X;
			int y = p.Y;
			
			assertPosition(x, y);
			
			return cellFractions[x][y];
		}

		/// <summary>
		/// Determines if the specified coordinates are valid within this cell. 
		/// </summary>
		/// <param name="x"> the x position. </param>
		/// <param name="y"> the y position. </param>
		/// <throws>  ArgumentException indicates that the specified position is invalid. </throws>
		protected internal virtual void  assertPosition(int x, int y)
		{
			System.String ExceptionMessage;
			if (x < 0)
			{
				ExceptionMessage = "x = " + x + ": x cannot be less than 0.";
				throw new System.ArgumentException(ExceptionMessage);
			}
			
			if (x >= width)
			{
				ExceptionMessage = "x = " + x + ": x must be less than width of cell (width = " + width + ").";
				throw new System.ArgumentException(ExceptionMessage);
			}
			
			if (y < 0)
			{
				ExceptionMessage = "y = " + y + ": y cannot be less than 0.";
				throw new System.ArgumentException(ExceptionMessage);
			}

			if (y >= height)
			{
				ExceptionMessage = "y = " + y + ": y must be less than height of cell (height = " + height + ").";
				throw new System.ArgumentException(ExceptionMessage);
			}
		}

		/// <summary> Determines if the specified boundary is invalid. 
		/// 
		/// </summary>
		/// <param name="minX">the minimum x value of the boundary </param>
		/// <param name="maxX">the maximum x value of the boundary</param>
		/// <param name="minY">the minimum y value of the boundary </param>
		/// <param name="maxY">the maximum y value of the boundary</param>
		protected internal virtual void  assertBoundary(int minX, int maxX, int minY, int maxY)
		{
			if (minX < 0 || maxX < 0 || minY < 0 || maxY < 0)
				throw new System.ArgumentException("Input values must be greater than or equal to 0");
			if (maxX < minX || maxY < minY)
				throw new System.ArgumentException("MAX input values must be greater than MIN input values.");
			if (maxX > width || maxY > height)
				throw new System.ArgumentException("maxX and maxY cannot be greater than width and height, respectively.");
		}

		/// <summary>
		/// Finds the new position in the Cell depending on the int. Represents
		/// the directions in the following way:
		/// 
		///                 -------------------
		///                | 3,DOWN_LEFT  |  2,DOWN_RIGHT  |
		///                | ______  |   ___________ |
		///                |            |   |          |   |
		///                | 7,  LEFT    |   |   NOWHERE |   |  0, RIGHT
		///                | ______  |   ___________ |
		///                |            |   |          |   |
		///                | 6,  UP_LEFT |   |   5, UP_RIGHT  |
		///                 -------------------
		/// </summary>
		/// <param name="currentPos"> the position of the object in a Cell. </param>
		/// <param name="direction"> the direction to travel from the currentPos. </param>
		/// <returns> the point that AbstractCellFraction is in after traveling 
		/// the distance left. </returns>
		public virtual System.Drawing.Point getNewPos(ref System.Drawing.Point currentPos, int direction)
		{
			System.Drawing.Point returnPoint = new System.Drawing.Point(new System.Drawing.Size(currentPos));
			
			int x = currentPos.X;
			int y = currentPos.Y;
			
			switch (direction)
			{                
				case ca.SingleMobileMolecule.RIGHT: 
					
					if (x + 1 < width)
						returnPoint = new System.Drawing.Point(x + 1, y);
					break;

				case ca.SingleMobileMolecule.LEFT: 
					
					if (x - 1 >= 0)
						returnPoint = new System.Drawing.Point(x - 1, y);
					break;
				
				case ca.SingleMobileMolecule.UP: 
					
					if (y - 1 >= 0)
						returnPoint = new System.Drawing.Point(x, y - 1);
					break;
				
				case ca.SingleMobileMolecule.DOWN_RIGHT: 
					
					if (x + 1 < width && y - 1 >= 0)
						returnPoint = new System.Drawing.Point(x + 1, y - 1);
					break;
				
				case ca.SingleMobileMolecule.DOWN_LEFT: 
					
					if (x - 1 >= 0 && y - 1 >= 0)
						returnPoint = new System.Drawing.Point(x - 1, y - 1);
					break;
				
				case ca.SingleMobileMolecule.DOWN: 
					
					if (y + 1 < height)
						returnPoint = new System.Drawing.Point(x, y + 1);
					break;
				
				case ca.SingleMobileMolecule.UP_RIGHT: 
					
					if (x + 1 < width && y + 1 < height)
						returnPoint = new System.Drawing.Point(x + 1, y + 1);
					break;

				case ca.SingleMobileMolecule.UP_LEFT: 
					
					if (x - 1 >= 0 && y + 1 < height)
						returnPoint = new System.Drawing.Point(x - 1, y + 1);
					break;
				
				default: 
					break;
				
			}
			
			return returnPoint;
		}

		/// <summary>
		/// Adds a Molecule at the specified position.
		/// Returns true/false if adding was successful or not. 
		/// </summary>
		/// <param name="m"> the Molecule we're adding to this AbstractCell. </param>
		/// <param name="p"> the Point we're adding this molecule to. </param>
		/// <returns> true if the add operation was successful; false if it was not.
		/// Returns true/false if adding was successful or not. </returns>
		public abstract bool addMolecule(Molecule m, ref System.Drawing.Point p);


		/// <param name="x"> indicates the x position. </param>
		/// <returns> this x minus 1 if this x minus 1 is greater than 0. Otherwise,
		/// it returns 0. </returns>
		public virtual int getMinX(int x)
		{
			if (x > 0)
			{
				return x - 1;
			}
			else
			{
				return 0;
			}
		}

		/// <param name="x"> indicates the x position. </param>
		/// <returns> this x plus 1 if this x plus 1 is less than the width minus 1.
		/// Otherwise, it returns width minus 1. </returns>
		public virtual int getMaxX(int x)
		{
			if (x < width - 1)
			{
				return x + 1;
			}
			else
			{
				return width - 1;
			}
		}

		/// <param name="y"> indicates the y position. </param>
		/// <returns> this y minus 1 if this y minus 1 is greater than 0. Otherwise,
		/// it returns 0. </returns>
		public virtual int getMinY(int y)
		{
			if (y > 0)
			{
				return y - 1;
			}
			else
			{
				return 0;
			}
		}

		/// <param name="y"> indicates the y position. </param>
		/// <returns> this y plus 1 if this y plus 1 is less than the height minus 1.
		/// Otherwise, it returns height minus 1. </returns>
		public virtual int getMaxY(int y)
		{
			if (y < height - 1)
			{
				return y + 1;
			}
			else
			{
				return height - 1;
			}
		}
	}
}
