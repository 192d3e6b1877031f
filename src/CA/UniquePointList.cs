using System.Collections.Generic;
using System.Drawing;
namespace ca
{
	/// <summary> A list of points that holds each point only once.
	/// </summary>
	internal class UniquePointList : List<Point>
	{
		public UniquePointList()
		{
		}
		
		/// <summary> Adds a point if it is not already in the list.
		/// </summary>
		/// <param name="point">the point to add
		/// </param>
		/// <returns> true if the point was added, false if it was already present
		/// </returns>
		public new virtual bool Add(Point point)
		{
			bool present = Contains(point);
			if (!present)
			{
				base.Add(point);
			}
			return !present;
		}
	}
}
