/*
 * Pairs a membrane protein with a mobile molecule and a penetration direction, rejecting null
 * molecules and any direction other than 1, 2 or 3. The two molecules are stored in ordinal name
 * order, so argument order does not change which is first; equal names put the mobile molecule
 * first.
 */
using System;

namespace ca
{
	public class Transport:Interaction
	{
		private int penetrationDirection;
		
		public virtual int PenetrationDirection
		{
			get
			{
				return penetrationDirection;
			}
		}

		public Transport(MembraneProtein membraneProtein, MobileMolecule mobileMolecule, int direction)
		{
			if (!(membraneProtein != null && mobileMolecule != null))
			{
				throw new System.NullReferenceException("One or more of the specified interacting molecules are null.");
			}
			if (!(direction == 3 || direction == 1 || direction == 2))
			{
				throw new System.ArgumentException("Invalid direction.");
			}
			System.String name = membraneProtein.getName();
			System.String otherName = mobileMolecule.getName();
			if (System.String.CompareOrdinal(name, otherName) < 0)
			{
				firstMolecule = membraneProtein;
				secondMolecule = mobileMolecule;
			}
			else
			{
				firstMolecule = mobileMolecule;
				secondMolecule = membraneProtein;
			}
			penetrationDirection = direction;
		}
	}
}
