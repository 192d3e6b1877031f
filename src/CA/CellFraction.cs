using System;

using System.Drawing;

namespace ca
{
    // Note: Strings are hijacked as keys instead of the Molecules which are
    // really intended to function as keys.  This is because two molecules of
    // the same class with the same name are considered dissimilar by the HashMap
    // mechanism.  The hijacking is accomplished through the add() methods only,
    // not through the get() methods, so it is incorrect behavior to pass a
    // Molecule as a key directly.

    /*
    * This class is the minimal unit of data for a
    * Cell object.  A CellFraction contains zero or one
    * Macromolecule and zero or more SmallMolecules; no two
    * CellFractions will ever hold the same Macromolecule, but
    * the same SmallMolecule may be present in above the
    * diameter of the CellFraction specifies to be "close
    * enough" to allow interaction.  CellFractions may not
    * both have Macromolecules present unless analogous results
    * would follow from a single macromolecule existing in both
    * CellFractions, i.e. no two Macromolecules can be adjacent.
    *
    * Limitation(s):  If a SmallMolecule can leave a CellFraction
    * containing no Macromolecule, then "thick" macromolecules
    * will not interact with that molecule.  Further, since
    * CellFractions are oblivious of one another, this cannot be
    * corrected by CellFractions.  Ultimately, the problem would
    * be solved by a macromolecule level object.
    */
    public class CellFraction : AbstractCellFraction
    {

	   /*
	   * Constant used for the diameter of a CellFraction in the
	   * Cell.  This is the limit of the diameter of
	   * CellFractions.
	   */

	   public const double DIAMETER = 3;

	   /*
	   * Constant used to estimate the maximum number of
	   * SmallMolecules that can be contained by a CellFraction.
	   */

	   public const double MAX_NUM_SMALL_MOLECULES = 100;

	   /*
	   * This is necessary so that no macromolecule will be
	   * counted twice.  No macromolecule can be (initially)
	   * adjacent to another.
	   */
	   private Molecule macromolecule;

	   private MoleculeVector molecules;
	   private Cell cell;

	   /*
	   * This is the (x,y) center of this CellFraction
	   * in the Cell.  No other CellFraction
	   * in the Cell can have this Point as
	   * its location.
	   */
	   private Point location;

	   public virtual MembraneRegion MembraneRegion
	   {
		   get
		   {
			  try
				  {
					  if (macromolecule != null)
					  {
						  if (macromolecule.Type == MoleculeType.Membrane)
						  {
							  return (MembraneRegion) macromolecule;
						  }
						  else
						  {
							  return null;
						  }
					  }
					  else
					  {
						  return null;
					  }
				  }
				  finally
				  {
				  }
			  }
		   }

	   public virtual DNARegion DNARegion
	   {
		   get
		   {
			  try
				  {
					  if (macromolecule != null)
					  {
						  if (macromolecule.Type == MoleculeType.DNA)
						  {
							  return (DNARegion) macromolecule;
						  }
						  else
						  {
							  return null;
						  }
					  }
					  else
					  {
						  return null;
					  }
				  }
				  finally
				  {
				  }
			  }
		   }

	   /*
	   * Get an object reference to the
	   * macromolecule contained by this CellFraction.
	   */

	   public virtual Protein Protein
	   {
		   get
		   {
			  try
				  {
					  if (macromolecule != null)
					  {
						  if (macromolecule.Type == MoleculeType.Protein)
						  {
							  return (Protein) macromolecule;
						  }
						  else
						  {
							  return null;
						  }
					  }
					  else
					  {
						  return null;
					  }
				  }
				  finally
				  {
				  }
			  }
		   }

	   /*
	   * Get a copy of the collection containing
	   * the small molecules in this CellFraction.
	   */

	   public virtual MoleculeVector SmallMolecules
	   {
		   get
		   {
			  try
				  {
					  return new MoleculeVector(molecules);
				  }
				  finally
				  {
				  }
			  }
		   }

	   /*
	   * Get the number of SmallMolecules in this CellFraction.
	   */

	   public virtual int NumSmallMolecules
	   {
		   get
		   {
			  try
				  {
					  return molecules.Count;
				  }
				  finally
				  {
				  }
			  }
		   }

	   public virtual Point Location
	   {
		   get
		   {
			  return location;
		   }
	   }

	   /*
	   * Constructor for a CellFraction in a
	   * given Cell, whose location is the
	   * specified location.  No
	   * macromolecule is present initially in this CellFraction, and
	   * no small molecules are present initially.
	   */

	   public CellFraction(Cell cell, ref Point location) : base(DIAMETER)
	   {

		  this.cell = cell;
		  this.location = location;
		  macromolecule = null;
		  molecules = new MoleculeVector();
	   }

	   /*
	   * This method will add a Molecule m to this
	   * CellFraction if space is available or if the
	   * Molecule m is a SmallMolecule that is
	   * already present and does not push this CellFraction
	   * above MAX_NUM_SMALL_MOLECULES.  No space exists if a macromolecule is trying
	   * to be added when this CellFraction cannot store any more
	   * macromolecules.
        
	   */

	   /* (non-Javadoc)
	    * @see ca.AbstractCellFraction#add(ca.Molecule)
	    */
	   internal override bool add(Molecule m)
	   {
		  bool addedSuccessful = false;

		  if (m == null)
		  {
			 throw new System.NullReferenceException();
		  }

		  try
		  {

			 if (m.Type == MoleculeType.Protein || m.Type == MoleculeType.DNA || m.Type == MoleculeType.Membrane)
			 {
				if (hasMacromolecule())
				{
				    addedSuccessful = false;
				}
				else
				{
				    macromolecule = m;
				    addedSuccessful= true;
				}

			 }
			 else if (m.Type == MoleculeType.SmallMolecule)
			 {
				if (hasMembraneRegion() || NumSmallMolecules == MAX_NUM_SMALL_MOLECULES)
				{
				    addedSuccessful = false;
				}
				else
				{
				    molecules.Add(m);
				    addedSuccessful =  true;
				}

			 }

			 return addedSuccessful;

		  }
		  finally
		  {
		  }

	   }

	   /* (non-Javadoc)
	    * @see ca.AbstractCellFraction#remove(ca.Molecule)
	    */
	   public override bool Remove(Molecule m)
	   {
		  bool removalSuccessful = false;

		  if (m == null)
		  {
			 throw new System.NullReferenceException("Parameter m of method CellFraction.remove() is null.");
		  }

		  try
		  {
			 if (hasMacromolecule() && m.getName().Equals(macromolecule.getName()))
			 {
				macromolecule = null;
				removalSuccessful = true;
			 }
			 else if (m.Type == MoleculeType.SmallMolecule)
			 {
				removalSuccessful = molecules.removeMolecule(m);
			 }

			 return removalSuccessful;
		  }
		  finally
		  {
		  }
	   }

	   internal override void RemoveAll()
	   {
		  try
		  {
			 macromolecule = null;
			 molecules.removeAllMolecules();

		  }
		  finally
		  {
		  }
	   }

	   public override bool contains(Molecule m)
	   {

		  if (m == null) throw new NullReferenceException();

		  try
		  {
			 return contains(m.getName());
		  }
		  finally
		  {
		  }
	   }

	   public override bool contains(string name)
	   {
		  MoleculeVector moleculesWithThatName;

		  if (name == null)
		  {
			 throw new System.NullReferenceException();
		  }

		  try
		  {
			 if (hasMacromolecule() && name.Equals(macromolecule.getName()))
			 {
				return true;
			 }

			 moleculesWithThatName = molecules.getMolecules(name);

			 if (moleculesWithThatName.Count > 0)
			 {
				return true;
			 }

			 return false;

		  }
		  finally
		  {
		  }

	   }

	   public virtual bool hasMacromolecule()
	   {
		  try
		  {
			 if (!hasProtein() && !hasMembraneRegion() && !hasDNARegion())
			 {
				return false;
			 }

			 return true;

		  }
		  finally
		  {
		  }
	   }

	   public virtual bool hasMembraneRegion()
	   {
		  try
		  {
			 if (macromolecule != null)
			 {
				if (macromolecule.Type == MoleculeType.Membrane)
				{
				    return true;
				}
				else
				{
				    return false;
				}
			 }
			 else
			 {
				return false;
			 }
		  }
		  finally
		  {
		  }
	   }

	   public virtual bool hasDNARegion()
	   {
		  try
		  {
			 if (macromolecule != null)
			 {
				if (macromolecule.Type == MoleculeType.DNA)
				{
				    return true;
				}
				else
				{
				    return false;
				}
			 }
			 else
			 {
				return false;
			 }
		  }
		  finally
		  {
		  }
	   }

	   public virtual bool hasProtein()
	   {
		  try
		  {
			 if (macromolecule != null)
			 {
				if (macromolecule.Type == MoleculeType.Protein)
				{
				    return true;
				}
				else
				{
				    return false;
				}
			 }
			 else
			 {
				return false;
			 }
		  }
		  finally
		  {
		  }
	   }

    }
}
