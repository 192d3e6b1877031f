using System;
namespace ca
{
	/// <summary>
	/// The abstract unit of data of an AbstractCell: a fraction of the cell, with a
	/// diameter, that can hold Molecules.
	/// </summary>
	public abstract class AbstractCellFraction
	{
		/// <summary> The diameter of this cell fraction. </summary>
		private double diameter;

		/// <param name="diameter"> the diameter of this cell fraction. </param>
		protected AbstractCellFraction(double diameter)
		{
			this.diameter = diameter;
		}

		/// <returns> the diameter of this cell fraction. </returns>
		public virtual double Diameter
		{
			get
			{
				return diameter;
			}
		}

		/// <summary> Adds a Molecule to this cell fraction. </summary>
		/// <returns> true if the Molecule was added. </returns>
		internal abstract bool add(Molecule m);

		/// <summary> Removes a Molecule from this cell fraction. </summary>
		/// <returns> true if the Molecule was removed. </returns>
		public abstract bool Remove(Molecule m);

		/// <summary> Removes every Molecule from this cell fraction. </summary>
		internal abstract void RemoveAll();

		/// <returns> true if this cell fraction holds the Molecule. </returns>
		public abstract bool contains(Molecule m);

		/// <returns> true if this cell fraction holds a Molecule of that name. </returns>
		public abstract bool contains(string name);
	}
}
