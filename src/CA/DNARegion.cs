using System;
namespace ca
{
	
	/// <summary> A general DNA region.
	/// </summary>
	public class DNARegion:Molecule
	{
		/// <summary> Constructor to construct a named DNARegion.  Currently there is no need
		/// to construct a regulatory region without a gene.
		/// </summary>
		/// <param name="name">ID of the DNA Region.
		/// </param>
		protected internal DNARegion(System.String name):base(name, MoleculeType.DNA)
		{
		}
		
		/// <summary>A general DNA region is not copied.
		/// </summary>
		/// <returns> null
		/// </returns>
		public override Molecule carbonCopy()
		{
			return null;
		}
		
		
		
		/// <summary>A general DNA region does not change its state.
		/// </summary>
		public override void  convertTo(Molecule template)
		{
		}
	}
}
