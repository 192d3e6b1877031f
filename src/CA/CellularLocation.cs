using System;
using System.Collections.Generic;
using System.Drawing;

namespace ca
{
	/// <summary>
	/// Places the molecules of a MoleculeVector at random free positions of a Cell: inside a
	/// membrane boundary, outside it, or anywhere. A bias (the codes of the class Bias) makes
	/// the positions more likely toward that side of the area; Bias.NONE spreads them evenly.
	/// A null boundary stands for the whole cell.
	/// </summary>
	public class CellularLocation
	{
		/// <summary> Random positions tried before the whole area is searched for a free one. </summary>
		private const int RANDOM_TRIES = 50;

		private Cell cell;

		public CellularLocation(Cell cell)
		{
			this.cell = cell;
		}

		/// <summary> Places the molecules strictly inside the boundary (inside the membrane ring). </summary>
		public virtual void addInside(MoleculeVector molecules, Boundary boundary)
		{
			addInside(molecules, boundary, Bias.NONE);
		}

		/// <summary> Places the molecules strictly inside the boundary, with a bias. </summary>
		public virtual void addInside(MoleculeVector molecules, Boundary boundary, int bias)
		{
			if (boundary == null)
			{
				add(molecules, bias);
				return;
			}
			Rectangle area = Rectangle.FromLTRB(boundary.MinX + 1, boundary.MinY + 1, boundary.MaxX, boundary.MaxY);
			place(molecules, area, new List<Boundary>(), bias);
		}

		/// <summary> Places the molecules outside the boundary, with a bias. </summary>
		public virtual void addOutside(MoleculeVector molecules, Boundary boundary, int bias)
		{
			List<Boundary> boundaries = new List<Boundary>();
			if (boundary != null)
				boundaries.Add(boundary);
			addOutside(molecules, boundaries, bias);
		}

		/// <summary> Places the molecules outside all the boundaries (anywhere if there is none), with a bias. </summary>
		public virtual void addOutside(MoleculeVector molecules, List<Boundary> boundaries, int bias)
		{
			place(molecules, new Rectangle(0, 0, cell.Width, cell.Height), boundaries, bias);
		}

		/// <summary> Places the molecules anywhere in the cell. </summary>
		public virtual void add(MoleculeVector molecules)
		{
			add(molecules, Bias.NONE);
		}

		/// <summary> Places the molecules anywhere in the cell, with a bias. </summary>
		public virtual void add(MoleculeVector molecules, int bias)
		{
			place(molecules, new Rectangle(0, 0, cell.Width, cell.Height), new List<Boundary>(), bias);
		}

		/// <summary>
		/// Puts each molecule at a free position of the area that lies outside every excluded boundary.
		/// </summary>
		/// <throws> OutOfFreeCellFractionsException (small molecules) or CannotAddProteinException
		/// (proteins) when no position of the area can take the molecule. </throws>
		private void place(MoleculeVector molecules, Rectangle area, List<Boundary> excluded, int bias)
		{
			if (area.Width <= 0 || area.Height <= 0)
				area = Rectangle.Empty;
			foreach (Molecule m in molecules.ToArray())
			{
				if (!placeMolecule(m, area, excluded, bias))
				{
					if (m is Protein)
						throw new CannotAddProteinException("Cannot add protein " + m.getName() + ": no free cell fraction is left in its area.");
					throw new OutOfFreeCellFractionsException("Cannot add " + m.getName() + ": no free cell fraction is left in its area.");
				}
			}
		}

		private bool placeMolecule(Molecule m, Rectangle area, List<Boundary> excluded, int bias)
		{
			if (area.IsEmpty)
				return false;
			for (int tries = 0; tries < RANDOM_TRIES; tries++)
			{
				Point p = new Point(draw(area.Left, area.Right - 1, xBias(bias)), draw(area.Top, area.Bottom - 1, yBias(bias)));
				if (isFree(p, excluded) && cell.addMolecule(m, ref p))
					return true;
			}
			// the random tries failed: look at every position once, from a random start
			int count = area.Width * area.Height;
			int start = (int)(Global.random.NextDouble() * count);
			for (int n = 0; n < count; n++)
			{
				int index = (start + n) % count;
				Point p = new Point(area.Left + index % area.Width, area.Top + index / area.Width);
				if (isFree(p, excluded) && cell.addMolecule(m, ref p))
					return true;
			}
			return false;
		}

		private static bool isFree(Point p, List<Boundary> excluded)
		{
			foreach (Boundary b in excluded)
			{
				if (b.contains(ref p))
					return false;
			}
			return true;
		}

		/// <returns> +1 if the bias leans east, -1 if it leans west, 0 otherwise. </returns>
		private static int xBias(int bias)
		{
			if (bias == Bias.EAST || bias == Bias.NORTHEAST || bias == Bias.SOUTHEAST)
				return 1;
			if (bias == Bias.WEST || bias == Bias.NORTHWEST || bias == Bias.SOUTHWEST)
				return -1;
			return 0;
		}

		/// <returns> +1 if the bias leans south (larger y), -1 if it leans north, 0 otherwise. </returns>
		private static int yBias(int bias)
		{
			if (bias == Bias.SOUTH || bias == Bias.SOUTHEAST || bias == Bias.SOUTHWEST)
				return 1;
			if (bias == Bias.NORTH || bias == Bias.NORTHEAST || bias == Bias.NORTHWEST)
				return -1;
			return 0;
		}

		/// <returns> a random value in min..max; with a lean, the larger (+1) or smaller (-1) of two draws. </returns>
		private static int draw(int min, int max, int lean)
		{
			double u = Global.random.NextDouble();
			if (lean > 0)
				u = Math.Max(u, Global.random.NextDouble());
			else if (lean < 0)
				u = Math.Min(u, Global.random.NextDouble());
			return Math.Min(max, min + (int)(u * (max - min + 1)));
		}
	}
}
