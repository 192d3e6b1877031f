namespace ca {

	using System;
	/// <summary>A class for molecules that are two unique molecules stuck together.
	/// </summary>
	public class MoleculeComplex:Protein {
		/// <summary>Constructor for Complex object.  Checks to make sure subunits are legal.
		/// 
		/// Restrictions: firstSubunit cannot be null.
		/// secondSubunit cannot be null.
		/// firstSubunit must be protein.
		/// secondSubunit must be protein OR small molecule.
		/// </summary>
		/// <since>2002/04/02 </since>
		
		public MoleculeComplex(System.String name, Protein firstSubunit, Molecule secondSubunit, double diffusionRate, int penetrationAbility):base(name, ProteinType.Complex, diffusionRate, penetrationAbility) {
			if (firstSubunit!=null && secondSubunit!=null) {
				if (secondSubunit is MobileMolecule) {
					this.firstSubunit = firstSubunit;
					this.secondSubunit = secondSubunit;
				} else {
					throw new System.ArgumentException("The second specified molecule must be a protein or small molecule.");
				}
			} else {
				throw new System.NullReferenceException("One or both of the specified subunits is null.");
			}
		}
		/// <summary>Constructor for Complex object.
		/// </summary>
		/// <since>2002/04/02 </since>
		/// <seealso cref="MoleculeComplex(String, Protein, Molecule, double, int)">
		/// </seealso>
		public MoleculeComplex(System.String name, Protein firstSubunit, Molecule secondSubunit, int penetrationAbility):this(name, firstSubunit, secondSubunit, 0.0, penetrationAbility) {
		}
		/// <summary>Constructor for Complex object.
		/// </summary>
		/// <since>2002/04/02 </since>
		/// <seealso cref="MoleculeComplex(String, Protein, Molecule, double, int)">
		/// </seealso>
		public MoleculeComplex(System.String name, Protein firstSubunit, Molecule secondSubunit, double diffusionRate):this(name, firstSubunit, secondSubunit, diffusionRate, DEFAULT_PENETRATION_ABILITY) {
		}
		/// <summary>Constructor for Complex object.
		/// </summary>
		/// <since>2002/04/02 </since>
		/// <seealso cref="MoleculeComplex(String, Protein, Molecule, double, int)">
		/// </seealso>
		public MoleculeComplex(System.String name, Protein firstSubunit, Molecule secondSubunit):this(name, firstSubunit, secondSubunit, 0.0, DEFAULT_PENETRATION_ABILITY) {
		}
		/// <summary> A copy method for a Complex.
		/// 
		/// Note that this method uses the subunits' carbonCopy() method
		/// to create copies of the subunits.
		/// </summary>
		/// <returns> a deep copy of the Protein Complex
		/// </returns>
		override public Molecule carbonCopy() {
			MoleculeComplex complex = new MoleculeComplex(getName(), ((Protein) firstSubunit.carbonCopy()), secondSubunit.carbonCopy(), PenetrationAbility);
			complex.DiffusionRate = DiffusionRate;
			return complex;
		}
		/// <summary>Changes the state of a complex to that of another Complex.
		/// 
		/// Sets the subunits too.
		/// </summary>
		override public void convertTo(Molecule template) {
			if (!(template is MoleculeComplex)) {
				throw new InvalidMoleculeTypeException(
					"Molecule argument must be a protein complex.");
			}
			base.convertTo(template);
			setFirstSubunit(((Protein) ((MoleculeComplex) template).getFirstSubunit().carbonCopy()));
			setSecondSubunit(((MoleculeComplex) template).getSecondSubunit().carbonCopy());
		}
		/// <summary> A "getter" for the first subunit of the complex.
		/// </summary>
		/// <since>10/23/2001
		/// </since>
		/// <returns> a copy of the first sub unit
		/// </returns>
		public virtual Protein getFirstSubunit() {
			// a copy of the original is returned
			// otherwise, there would be multiple references to the
			// same protein.
			return ((Protein) firstSubunit.carbonCopy());
		}
		/// <summary> A "setter" for the first subunit of the complex.
		/// </summary>
		/// <since>10/23/2001
		/// </since>
		private void  setFirstSubunit(Protein p) {
			this.firstSubunit = p;
		}
		/// <summary> A "getter" for the second sub unit of the complex.
		/// </summary>
		/// <returns> a copy of the second sub unit
		/// </returns>
		public virtual Molecule getSecondSubunit() {
			// a copy of the original is returned
			// otherwise, there would be multiple references to the 
			// same protein.
			return secondSubunit.carbonCopy();
		}
		/// <summary> A "setter" for the second subunit of the complex.
		/// </summary>
		private void  setSecondSubunit(Molecule p) {
			this.secondSubunit = p;
		}
		private Protein firstSubunit;
		private Molecule secondSubunit;
	}
}
