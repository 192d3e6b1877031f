using System;
using System.Drawing;
namespace ca
{
	/*
	* Class which encapsulates the handling of proteins binding to, unbinding from,
	* and producing proteins from DNA regions and genes.
	*/  
	class SimCellGeneManipulator
	{
		private Cell cell;
		
		private CellularLocation cellularLocation;
		
		internal SimCellGeneManipulator(Cell cell)
		{
			this.cell = cell;
			cellularLocation = new CellularLocation(this.cell);
		}
		
		/// <summary> This method checks whether any gene has been bound with a protein that
		/// did not interact, unbinding it if possible.  Unbound
		/// proteins are added inside the boundary they were found in.
		/// </summary>
		/// <param name="moleculesThatInteracted">
		/// which molecules interacted?
		/// </param>
		internal virtual void  unbindProteinsFromGenes(System.Collections.Generic.List<Molecule> moleculesThatInteracted)
		{
			CellFraction cf;
			MoleculeVector unboundProteins = new MoleculeVector();
			Boundary boundary = null;
			System.Collections.Generic.List<System.Drawing.Point> visitedPositions = new System.Collections.Generic.List<System.Drawing.Point>();
			Gene dr;
			Protein p;
			System.Drawing.Point pos;
			int x, y;
			
			System.Collections.Generic.Dictionary<string, Boundary>.Enumerator it = cell.MembraneBoundaries;
			System.Collections.Generic.Dictionary<string, Boundary>.Enumerator start = it;
			if (!it.MoveNext())
			{
				boundary = new Boundary(0,
					0,
					cell.Width,
					cell.Height);
				System.Collections.Generic.Dictionary<string, Boundary> membraneBoundaries = new System.Collections.Generic.Dictionary<string, Boundary>();
				membraneBoundaries.Add("unknown", boundary);
				it = membraneBoundaries.GetEnumerator();
			}
			else
			{
				it = start;
			}

			while (it.MoveNext())
			{
				
				boundary = it.Current.Value;
				System.Collections.Generic.List<System.Drawing.Point>.Enumerator v = cell.GenePositions;
				while (v.MoveNext())
				{
					pos = v.Current;
					if (!visitedPositions.Contains(pos) && boundary.contains(ref pos))
					{
						x = pos.X; 
						y = pos.Y;
						cf = cell.getCellFraction(x, y);
						dr = (Gene)cf.DNARegion;
						
						// if the protein bound to this gene
						if (dr.hasBoundProtein() && !moleculesThatInteracted.Contains(dr.BoundProtein))
						{
							
							p = dr.unbindProtein();
							if (p != null)
							{
								
								unboundProteins.Add(p);
							}
						}
						
						// take care of the genes coexisting at the same position
						visitedPositions.Add(pos);
					} // End: if (!visitedPositions.contains(pos))
					
				}
				// move unbound proteins inside the location
				if (unboundProteins.Count > 0)
					cellularLocation.addInside(unboundProteins, boundary);
				
				// clear the MoleculeVector for the next location
				unboundProteins.removeAllMolecules();
			}
		}
		
		/// <summary> For each DNA strand, make its products and place them into the cell.
		/// </summary>
		internal virtual void  addGeneProducts()
		{
			System.Collections.Generic.List<DNA> dnaStrandProcessed = new System.Collections.Generic.List<DNA>();
			Boundary boundary = null;
			
			System.Collections.Generic.Dictionary<string, Boundary>.Enumerator boundaryIterator = cell.MembraneBoundaries;
			
			while (boundaryIterator.MoveNext())
			{
				boundary = boundaryIterator.Current.Value;
				System.Collections.Generic.Dictionary<DNA, System.Drawing.Point>.Enumerator iter = cell.getDNAStrands();
				while (iter.MoveNext())
				{
					
					DNA dnaStrand = iter.Current.Key;
					System.Drawing.Point pos = cell.getDNAStrandStart(dnaStrand);
					if (!dnaStrandProcessed.Contains(dnaStrand) && boundary.contains(ref pos))
					{
						cellularLocation.addInside(dnaStrand.makeProducts(), boundary);
						dnaStrandProcessed.Add(dnaStrand);
					}
				}
			}

			System.Collections.Generic.Dictionary<DNA, System.Drawing.Point>.Enumerator iterDNA = cell.getDNAStrands();
			while(iterDNA.MoveNext())
			{

				DNA dnaStrand = iterDNA.Current.Key;
				if(!dnaStrandProcessed.Contains(dnaStrand))
					cellularLocation.add(dnaStrand.makeProducts());
			}
		}
	}
}
