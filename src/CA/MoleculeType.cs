using System;
namespace ca
{
	/// <summary> Defines the kind of a Molecule: protein, small molecule, DNA or membrane. </summary>
	public class MoleculeType
	{
		public static MoleculeType Protein = new MoleculeType("protein");
		public static MoleculeType SmallMolecule = new MoleculeType("small molecule");
		public static MoleculeType DNA = new MoleculeType("DNA");
		public static MoleculeType Membrane = new MoleculeType("membrane");

		private System.String name;

		private MoleculeType(System.String name)
		{
			this.name = name;
		}

		/// <summary> Print out the name of the molecule type in brackets </summary>
		public override System.String ToString()
		{
			return "(" + name + ")";
		}
	}
}
