using System;
using System.Drawing;
  
namespace ca
{
	
	/// <summary> 
	/// Class that represents the boundary of an area (can be method, object, area, etc...).
	/// This class consists of an X for the uppermost and leftmost, Y for the 
	/// downmost and leftmost and the height and width of the area.
	/// 
	/// </summary>
	/// <since> Cell 1.0
	/// </since>
	
	public class Boundary
	{
		/// <summary> Returns the minimum x-coordinate of the boundary.
		/// </summary>
		virtual public int MinX{
			get{return  minX;}
		}
		/// <summary> Returns the maximum x-coordinate of the boundary.
		/// </summary>
		virtual public int MaxX{
			get{return  maxX;}
		}
		/// <summary> Returns the minimum y-coordinate of the boundary.
		/// </summary>
		virtual public int MinY{
			get{ return  minY;}
		}
		/// <summary> Returns the maximum y-coordinate of the boundary.
		/// </summary>
		virtual public int MaxY{
			get{return  maxY;} 
		}
		
		/// <summary> Constructs a new boundary with the specified minimum x,y coordinates and the
		/// width and height of the area enclosed by the boundary.
		/// 
		/// </summary>
		/// <param name="x">the minimum x-coordinate, x
		/// </param>
		/// <param name="y">the minimum y-coordinate, y
		/// </param>
		/// <param name="width">the width of the enclosed area
		/// </param>
		/// <param name="height">the height of the enclosed area
		/// </param>
		/// <since> Cell 1.3
		/// </since>
		public Boundary(int x, int y, int width, int height)
		{
			
			minX = x;
			
			maxX = x + width - 1;
			
			minY = y;
			
			maxY = y + height - 1;
		}
		
		/// <summary> Constructs a new boundary with bounds set to the specified point.
		/// 
		/// </summary>
		/// <param name="p">the initial point contained in this boundary
		/// </param>
		/// <since> Cell 1.0
		/// </since>
		public Boundary(ref Point p)
		{
			
			minX = p.X;
		
			maxX = p.X;
			
			minY = p.Y;
			
			maxY = p.Y;
		}
		
		/// <summary> Constructs a new boundary with the specified dimensions</summary>
		/// <param name="b">the dimensions of the boundary to be created</param>
		/// <since>Cell 1.3</since>
		public Boundary(Boundary b)
		{
			if (b == null)
			{
				throw new System.NullReferenceException("The boundary argument is null.");
			}
			
			minX = b.MinX;
			
			maxX = b.MaxX;
			
			minY = b.MinY;
			
			maxY = b.MaxY;
		}
		
		/// <summary> Checks to see if the boundary contains the point, p.
		/// 
		/// </summary>
		/// <param name="p">the coordinate point to compare to the boundary
		/// </param>
		/// <returns> <code>true</code> if the boundary contains the specified
		/// point, <code>false</code> otherwise
		/// </returns>
		/// <since> Cell 1.0
		/// </since>
		public virtual bool contains(ref Point p)
		{
			
			int x = p.X;
			
			int y = p.Y;
			
			if ((minX <= x && x <= maxX) && (minY <= y && y <= maxY))
			{
				
				return true;
			}
			else
			{
				
				return false;
			}
		}
		
		/// <summary> Assumes that the point is actually contained in the cell (returns
		/// <code>true</code> when<code>contains(p)</code> is called).
		/// 
		/// Given a point, p, that is assumed to be a valid point in the Cell's
		/// boundary, determine the wall at a perpendicular distance from p.
		/// 
		/// </summary>
		/// <param name="p">the point
		/// </param>
		/// <returns> the direction code of the wall
		/// </returns>
		public virtual int getBoundaryWall(ref Point p)
		{
			
			int x, y;
			int cellX = p.X;
			int cellY = p.Y;
			
			if ((maxX - cellX) >= (cellX - minX))
			{
				x = Direction.WEST;
			}
			else
			{
				x = Direction.EAST;
			}
			
			if ((maxY - cellY) >= (cellY - minY))
			{
				y = Direction.NORTH;
			}
			else
			{
				y = Direction.SOUTH;
			}
			
			if (System.Math.Min(maxX - cellX, cellX - minX) < System.Math.Min(maxY - cellY, cellY - minY))
				return x;
			else
				return y;
		}
		
		private int minX;
		private int maxX;
		private int minY;
		private int maxY;
	}
}
