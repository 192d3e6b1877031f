/*
 * Keeps a two-dimensional grid of CellFraction objects, indexed [x][y], that hold the molecules of
 * a simulated cell. Alongside the grid it keeps point lists for free proteins, small molecules,
 * membrane regions and genes, so that lookups and name counts walk occupied points instead of the
 * whole grid. The add, remove and move methods change a fraction and its matching list together,
 * and later counts depend on the two agreeing. Movement is split in two: moleculeCanMove only
 * chooses a destination, with membrane crossings passed to MoleculeMovementHelper, and moveProtein
 * or moveSmallMolecule then apply it. Membranes and DNA strands placed on the grid are also
 * recorded by name and by start point.
 */
using System;
using System.Collections.Generic;

namespace ca
{
	public class Cell: AbstractCell
	{
		/// <summary>
		/// Holds one point for each free protein accepted by addMolecule; membrane-bound and
		/// gene-bound proteins are never listed here.
		/// </summary>
		List<System.Drawing.Point> proteinPositions = new List<System.Drawing.Point>();
		/// <summary>
		/// Holds the points of fractions that hold small molecules; the remove and move methods
		/// drop a point only once its fraction holds none.
		/// </summary>
		UniquePointList smallMoleculePositions = new UniquePointList();
		/// <summary>
		/// Filled by addMembrane in perimeter order, including points whose addMolecule call
		/// returned false.
		/// </summary>
		List<System.Drawing.Point> membraneRegionPositions = new List<System.Drawing.Point>();
		/// <summary>
		/// Only DNA regions that DNA.isGene accepts are listed; getNumProteins(string) reads
		/// gene-bound proteins through it.
		/// </summary>
		List<System.Drawing.Point> genePositions;
		/// <summary>
		/// Maps a membrane name to the rectangle it was placed in; a second membrane with the same
		/// name makes addMembrane throw.
		/// </summary>
		Dictionary<string, Boundary> membranes = new Dictionary<string, Boundary>();
		/// <summary>
		/// Maps each strand to the point of its first region; adding the same strand again
		/// overwrites that point.
		/// </summary>
		Dictionary<DNA, System.Drawing.Point> DNAStrands = new Dictionary<DNA,System.Drawing.Point>();
		private MoleculeMap moleculeMap;
		private MoleculeMovementHelper moleculeMover;
		
		public Cell(int width, int height, MoleculeMap moleculeMap ):base(width,height){
			this.moleculeMap = moleculeMap;
			proteinPositions = new List<System.Drawing.Point>();
			genePositions = new List<System.Drawing.Point>();
			// The helper gets this cell, so it can work on the same grid when moleculeCanMove asks
			// it about membrane crossings.
			moleculeMover = new MoleculeMovementHelper(this);
		}
		
		public Cell(int length, MoleculeMap moleculeMap):this(length, length, moleculeMap){
		}
		
		/// <summary>
		/// A cell built from only a map is a 100 by 100 grid.
		/// </summary>
		public Cell(MoleculeMap moleculeMap):this(100,moleculeMap){
		}
		
		/// <summary>
		/// Builds a jagged array, outer index x and inner index y, and gives every fraction its own
		/// coordinates, so every grid slot is filled before molecules are added.
		/// </summary>
		protected internal override void createCellFractions(){
			this.cellFractions = new CellFraction[this.width][];
			for (int i=0; i < this.width;i++){
				this.cellFractions[i] = new CellFraction[this.height];
			}
			for (int x=0;x<this.width;x++){
				for (int y=0;y<this.height;y++){
					System.Drawing.Point pt = new System.Drawing.Point(x,y);
					this.cellFractions[x][y] = new CellFraction(this, ref pt);
				}
			}
		}
		
		public virtual Dictionary<string, Boundary>.Enumerator MembraneBoundaries {
			get { return this.membranes.GetEnumerator(); }
		}
		
		public virtual List<System.Drawing.Point>.Enumerator GenePositions{
			get { return this.genePositions.GetEnumerator();}
		}
		
		public virtual Boundary CellBoundary{
			// Builds a new rectangle on each call, covering the whole grid.
			get { return new Boundary(0,0,this.Width,this.Height);}
		}
			
			
		/// <summary>
		/// Returns false when the fraction refuses the molecule and true once it is accepted and
		/// indexed. Membrane regions are not indexed, and DNA is indexed only when it is a gene.
		/// Any other type throws, but only after cf.add has already accepted the molecule.
		/// </summary>
		public override bool addMolecule(Molecule m, ref System.Drawing.Point p) {
			if (m == null) throw new NullReferenceException ("No specified molecule.");
			bool returnVal = true;
			int xPos = p.X;
			int yPos = p.Y;
			CellFraction cf = this.cellFractions[xPos][yPos];
			if (cf.add(m)) {
				if (m.Type == MoleculeType.Membrane) {
					return returnVal;
				}
				if (m.Type == MoleculeType.Protein) {
					this.proteinPositions.Add(p);
					return returnVal;
				}
				if (m.Type == MoleculeType.SmallMolecule) {
					this.smallMoleculePositions.Add(p);
					return true;
				}
				if (m.Type == MoleculeType.DNA){
					if (DNA.isGene(m))
						this.genePositions.Add(p);
					return true;
				}
				throw new InvalidMoleculeTypeException(m.Type);
			}
			return false;
		}
		
		/// <summary>
		/// Places regions clockwise around a w by h rectangle: top row left to right, right column
		/// down, bottom row right to left, then left column up, so each corner is placed once. For
		/// w=3, h=2 at (x,y): the top row takes k=0..2, (x+2,y+1) takes k=3, and (x+1,y+1) and
		/// (x,y+1) take k=4 and 5. The left column loop does nothing, which gives 2w+2h-4 = 6
		/// regions.
		/// </summary>
		public virtual void addMembrane(Membrane membrane, int x, int y) {
			if (membrane == null) throw new NullReferenceException ();
			int w = membrane.Width, h = membrane.Height,
				xMin = x, yMin = y, k = 0;
			for (int i = xMin; i < (xMin + w); i++) {
				System.Drawing.Point pt = new System.Drawing.Point(i,yMin);
				addMolecule (membrane.getRegion (k++),ref pt);
				membraneRegionPositions.Add (pt);
			}
			for (int j = yMin + 1; j < (yMin + h); j++) {
				System.Drawing.Point pt = new System.Drawing.Point(xMin + w - 1, j);
				addMolecule (membrane.getRegion (k++),ref pt);
				membraneRegionPositions.Add (pt);
			}
			for (int i = xMin + w - 2; i >= xMin; i--) {
				System.Drawing.Point pt = new System.Drawing.Point(i, yMin + h - 1);
				addMolecule (membrane.getRegion (k++),ref pt);
				membraneRegionPositions.Add (pt);
			}
			for (int j = yMin + h - 2; j > yMin; j--) {
				System.Drawing.Point pt = new System.Drawing.Point(xMin, j);
				addMolecule (membrane.getRegion (k++),ref pt);
				membraneRegionPositions.Add (pt);
			}
			
			Boundary membraneBoundary = new Boundary (x, y, w, h);
			// Dictionary.Add throws ArgumentException if this name is already present, after the
			// regions have already been placed.
			membranes.Add (membrane.Name, membraneBoundary);
		}
		
		/// <summary>
		/// Lays the strand's regions left to right along row y, starting at x; addMolecule puts
		/// gene regions into genePositions.
		/// </summary>
		public virtual void addDNA(DNA dna, int x, int y){
			if(dna == null)
				throw new NullReferenceException();
			
			int xTemp = x;
			int yTemp = y;
			
			for(int i = 0; i < dna.Length; i++)
			{
				System.Drawing.Point pt = new System.Drawing.Point(xTemp + i, yTemp);
				DNARegion region = dna.getDNARegionAt(i);
				addMolecule(region, ref pt);
			}
			
			DNAStrands[dna] = new System.Drawing.Point(xTemp, yTemp);
			
		}
		
		/// <summary>
		/// Dispatches on type. Membrane proteins are unbound from their membrane region instead of
		/// being removed from a fraction, and any type other than protein or small molecule throws.
		/// </summary>
		public virtual void removeMolecule(Molecule molecule, ref System.Drawing.Point point) {
			if (molecule is Protein) {
				if (((Protein) molecule).ProteinType.Equals(ProteinType.Membrane))
					this.RemoveMembraneProtein((Protein)molecule, ref point);
				else
					this.removeProtein((Protein) molecule, ref point);
				} else if (molecule is SmallMolecule) {
				this.removeSmallMolecule((SmallMolecule) molecule, ref point);
				} else {
				throw new ArgumentException("SimCell does not now support removing of molecules other than Proteins and SmallMolecules.");
			}
		}
		
		/// <summary>
		/// Throws NoProteinPresentException instead of returning null when the fraction holds no
		/// protein.
		/// </summary>
		public virtual Protein getProtein(ref System.Drawing.Point p) {
			int x = p.X;
			int y = p.Y;
			CellFraction f = this.cellFractions[x][y];
			if (f.hasProtein())
				return f.Protein;
			string msg = "No protein at (" + x + "," + y + ")";
			throw new NoProteinPresentException(msg);
			
		}
		
		/// <summary>
		/// The fraction and proteinPositions must both lose the protein; a failure in either throws
		/// SystemException. List.Remove drops the first equal point.
		/// </summary>
		public virtual void removeProtein(Protein protein, ref System.Drawing.Point point) {
			int x = point.X;
			int y = point.Y;
			if (protein == null) {
				throw new NullReferenceException("parameter protein is null");
			}
			if (cellFractions[x][y].Remove(protein)) {
				bool effect = this.proteinPositions.Remove(point);
				if (!effect)
					throw new SystemException("failure to Remove protein point for protein " + protein.getName() + " at (" +x + ", " +y + ")");
			}
			else{
				bool containsKey = this.proteinPositions.Contains(point);
				throw new SystemException("failure to Remove protein " + protein.getName() + " at (" + x + ", " + y
				                          + "). this.proteinPositions contains point?: " + containsKey);
				
				}
		 }
		
		
		/// <summary>
		/// Unbinds whatever protein is bound at this point without comparing it to the argument;
		/// proteinPositions is left alone because membrane proteins are not listed there.
		/// </summary>
		public virtual void RemoveMembraneProtein(Protein membraneProtein, ref System.Drawing.Point point) {
			int x = point.X;
			int y = point.Y;
			if (membraneProtein == null) {
				throw new NullReferenceException("parameter membraneProtein is null");
			}
			MembraneRegion mr = cellFractions[x][y].MembraneRegion;
			if (mr.hasBoundProtein()) {
				mr.unbindProtein();
			}
			else{
				throw new SystemException("Attempt to Remove membrane protein from MembraneRegion that has no bound protein.");
			}
		}
		
		public virtual MoleculeVector getSmallMolecules(ref System.Drawing.Point p) {
			int x = p.X;
			int y = p.Y;
			CellFraction f = this.cellFractions[x][y];
			return f.SmallMolecules;
		}
		
		/// <summary>
		/// The point stays in smallMoleculePositions while other small molecules remain at it.
		/// </summary>
		public virtual void removeSmallMolecule(SmallMolecule sm, ref System.Drawing.Point point) {
			int x = point.X;
			int y = point.Y;
			if (cellFractions[x][y].Remove(sm) && cellFractions[x][y].NumSmallMolecules == 0)
			{
				smallMoleculePositions.Remove(point);
			}
		}
		
		/// <summary>
		/// Changes nothing and returns either the chosen destination or sourcePos, which means
		/// "stay". In order: no movement, then a membrane crossing through the helper (a
		/// Point.Empty answer means stay), then a protein into a fraction with no macromolecule,
		/// then a protein pushing into another protein, then a small molecule into any fraction not
		/// holding exactly 100 of them. Every other case stays.
		/// </summary>
		public virtual System.Drawing.Point moleculeCanMove(MobileMolecule m, ref System.Drawing.Point sourcePos, int direction, InteractionMap map) {
			System.Drawing.Point destination = getNewPos(ref sourcePos, direction);
			if (destination.X == sourcePos.X && destination.Y == sourcePos.Y)
				return sourcePos;
			
			int x = destination.X;
			int y = destination.Y;
			CellFraction f = this.cellFractions[x][y];
			if (f.hasMembraneRegion()) {
					destination = moleculeMover.getPointAcrossMembrane(m, ref sourcePos, ref destination, map);
					if (!destination.IsEmpty)
						{
							return destination;
						}
				return sourcePos;
			}
			if ((m.Type == MoleculeType.Protein) && ! f.hasMacromolecule())
				return destination;
			if ((m.Type == MoleculeType.Protein) && f.hasProtein()) {
				if (this.checkChild(f.Protein, (Protein) m)) {
					// The push case needs checkChild to be true for the occupant. If the occupant
					// could itself move on in the same direction, the mover takes its place;
					// otherwise both stay. The recursion repeats this down a chain of proteins.
					System.Drawing.Point newPos = moleculeCanMove(f.Protein, ref destination, direction, map);
					if (newPos.X != destination.X || newPos.Y != destination.Y) {

						return destination;
					} else {
						return sourcePos;
					}

				}
				return sourcePos;
			}
			if ((m.Type == MoleculeType.SmallMolecule)
				&& f.NumSmallMolecules != 100) {
				return destination;
			}
			return sourcePos;
		}
		
		
		/// <summary>
		/// Takes whichever protein is at sourcePos without checking, so callers check with
		/// moleculeCanMove first; proteinPositions is updated to match.
		/// </summary>
		public virtual void moveProtein(ref System.Drawing.Point sourcePos, ref System.Drawing.Point destinationPos) {
			int sourceX = sourcePos.X;
			int sourceY = sourcePos.Y;
			int destinationX = destinationPos.X;
			int destinationY = destinationPos.Y;

			CellFraction source = cellFractions[sourceX][sourceY];
			CellFraction destination = cellFractions[destinationX][destinationY];
			Protein p = source.Protein;
			source.Remove(p);
			destination.add(p);
			this.proteinPositions.Remove(sourcePos);
			this.proteinPositions.Add(destinationPos);
		}
		
		/// <summary>
		/// The source point leaves the index only when its fraction is emptied; the destination
		/// point is always added.
		/// </summary>
		public virtual void moveSmallMolecule(SmallMolecule sm, ref System.Drawing.Point sourcePos, ref System.Drawing.Point destinationPos)
		{
			int sourceX = sourcePos.X;
			int sourceY = sourcePos.Y;
			int destinationX = destinationPos.X;
			int destinationY = destinationPos.Y;

			CellFraction source = cellFractions[sourceX][sourceY];
			CellFraction destination = cellFractions[destinationX][destinationY];
							
			source.Remove(sm);
			destination.add(sm);
			
			if(source.NumSmallMolecules == 0)
				this.smallMoleculePositions.Remove(sourcePos);
				
			this.smallMoleculePositions.Add(destinationPos);
		}
		
		/// <summary>
		/// Only updates the index; the helper picks the destination, and the list changes only when
		/// that point differs from currentPos.
		/// </summary>
		private System.Drawing.Point moveSmallMolecule(ref System.Drawing.Point currentPos, SmallMolecule sm, int direction) {
			System.Drawing.Point destination = moleculeMover.moveSmallMolecule(ref currentPos, sm, direction);
			if (!destination.Equals(currentPos)) {
				int currentX = currentPos.X, currentY = currentPos.Y; 
				CellFraction source = this.cellFractions[currentX][currentY];
				if (source.NumSmallMolecules == 0)
					this.smallMoleculePositions.Remove(currentPos);
				this.smallMoleculePositions.Add(destination);
			}
			return destination;
		}
		
		
		/// <summary>
		/// True when childProtein's ID appears on the Parent chain that starts at parentProtein
		/// itself, or when the same holds for any ancestor of childProtein. Example: with P.Parent
		/// = Q and C.Parent = Q, C is not on {P, Q}, but the recursive call with Q finds Q there
		/// and returns true. The recursion ends when the child chain reaches null.
		/// </summary>
		public virtual bool checkChild(Protein parentProtein, Protein childProtein) {
			bool condition = false;
			if (childProtein != null) {
				for (Protein p = parentProtein; p != null; p = p.Parent) {
					if (p.ID == childProtein.ID) {
						condition = true;
					}
				}
				if (this.checkChild(parentProtein, childProtein.Parent)) {
					return true;
				}
			}
			return condition;
		}
		
		/// <summary>
		/// Scans the grid column by column for the first protein or small molecule with this ID.
		/// Small molecules are checked only in fractions that hold no protein, because of the else.
		/// Point.Empty is returned when nothing matches.
		/// </summary>
		public virtual System.Drawing.Point getCoordinatebyID(int ID)
		{
			for(int x = 0; x < this.width; x++)
			{
				for(int y = 0; y < this.height; y++)
				{
					CellFraction cf = this.cellFractions[x][y];
					if(cf.hasProtein())
					{
						Protein p = cf.Protein;
						if(p.ID == ID)
							return new System.Drawing.Point(x, y);
					}
					else if(cf.NumSmallMolecules > 0)
					{
						MoleculeVector mv = cf.SmallMolecules;
						for(int i = 0; i < mv.Count; i++)
						{
							SmallMolecule s = (SmallMolecule)mv.moleculeAt(i);
							if(s.ID == ID)
								return new System.Drawing.Point(x, y);
						}
					}
						
				}
			}
			return System.Drawing.Point.Empty;
		}
			
			
		/// <summary>
		/// Looks the molecule up by ID only inside the fraction at this point.
		/// </summary>
		public virtual SmallMolecule getSmallMolecule_byPointandID(int ID, ref System.Drawing.Point point)
		{
			int x = point.X;
			int y = point.Y;
			
			MoleculeVector mv = this.cellFractions[x][y].SmallMolecules;
			SmallMolecule s = (SmallMolecule)mv.getMolecule(ID);
			return s;
		}

		/// <summary>
		/// This and the next two getters return copies, so callers cannot change the internal
		/// lists.
		/// </summary>
		public List<System.Drawing.Point> getMembraneRegionPositions() {
			return new List<System.Drawing.Point>(this.membraneRegionPositions);  
		}

		public List<System.Drawing.Point> getProteinPositions() {
			return new List<System.Drawing.Point>(this.proteinPositions);
		}
		
		public List<System.Drawing.Point> getSmallMoleculePositions() {
			return new List<System.Drawing.Point>(this.smallMoleculePositions);
		}
		
		public virtual Dictionary<DNA, System.Drawing.Point>.Enumerator getDNAStrands()
		{
			return this.DNAStrands.GetEnumerator();
		}

		/// <summary>
		/// Maps molecule ID to point for every molecule named like m. Proteins come only from
		/// proteinPositions, so bound proteins are left out here, unlike getNumProteins(string).
		/// Names are compared with string ==, which compares values.
		/// </summary>
		public Dictionary<int, System.Drawing.Point> getMoleculePositions(Molecule m) {
			Dictionary<int, System.Drawing.Point> map = new Dictionary<int, System.Drawing.Point>();
			if (m is Protein) {
				foreach (System.Drawing.Point pt in this.proteinPositions) {
					int x = pt.X;
					int y = pt.Y;
					CellFraction f = this.cellFractions[x][y];
					Protein p = f.Protein;
					if (p.getName() == m.getName()) {
						map[p.ID] = pt;
					}
				}
			} else if (m is SmallMolecule) {
				foreach (System.Drawing.Point pt in this.smallMoleculePositions) {
					int x = pt.X;
					int y = pt.Y;
					CellFraction f = this.cellFractions[x][y];
					MoleculeVector mv = f.SmallMolecules;
					for (int i = 0; i < mv.Count; i++) {
						SmallMolecule sm = (SmallMolecule) mv.moleculeAt(i);
						if (sm.getName() == m.getName()) {
							map[sm.ID] = pt;
						}
					}
				}
			}
			return map;
			}
		
		/// <summary>
		/// Uses the ID keys from getMoleculePositions; for small molecules the key picks the exact
		/// molecule out of a fraction that may hold many.
		/// </summary>
		public virtual MoleculeVector getMolecules(Molecule m) {
		MoleculeVector mols = new MoleculeVector();
			Dictionary<int, System.Drawing.Point> molPositions = this.getMoleculePositions(m);
			if (m is Protein) {
				foreach (int index in molPositions.Keys) {
					System.Drawing.Point pt = molPositions[index];
					int x = pt.X;
					int y = pt.Y;
					CellFraction f = this.cellFractions[x][y];
					Protein p = f.Protein;
					mols.Add(p);
				}
			} else if (m is SmallMolecule) {
				foreach (int index in molPositions.Keys) {
					System.Drawing.Point pos = molPositions[index];
					int x = pos.X;
					int y = pos.Y;
					CellFraction f = this.cellFractions[x][y];
					MoleculeVector mv = f.SmallMolecules;
					SmallMolecule sm = (SmallMolecule) mv.getMolecule(index);
					mols.Add(sm);
				}
			}
			return mols;
		}
			
		
		/// <summary>
		/// This and the following boundary counts include both MinX..MaxX and MinY..MaxY and count
		/// fractions, not molecules.
		/// </summary>
		public virtual int getNumMacromolecules(Boundary boundary) {
			if (boundary == null) throw new NullReferenceException ("The boundary argument is null.");
			int mmsCount = 0;
			for (int x = boundary.MinX; x <= boundary.MaxX; x++) {
				for (int y = boundary.MinY; y <= boundary.MaxY; y++) {
					CellFraction cf = this.getCellFraction(x, y);
					if (cf.hasMacromolecule())
						mmsCount++;
				}
			}
			return mmsCount;
		}

		
		public virtual int getNumMembraneRegions(Boundary boundary) {
			if (boundary == null) throw new NullReferenceException ("The boundary argument is null.");
			int count = 0;
			for (int x = boundary.MinX; x <= boundary.MaxX; x++) {
				for (int y = boundary.MinY; y <= boundary.MaxY; y++) {
					CellFraction cf = this.getCellFraction(x, y);
					if (cf.hasMembraneRegion())
						count++;
				}
			}
			return count;
		}

		
		public virtual int getNumDNARegions(Boundary boundary) {
			if (boundary == null) throw new NullReferenceException ("The boundary argument is null.");
			int count = 0;
			for (int x = boundary.MinX; x <= boundary.MaxX; x++) {
				for (int y = boundary.MinY; y <= boundary.MaxY; y++) {
					CellFraction cf = this.getCellFraction(x, y);
					if (cf.hasDNARegion())
						count ++;
				}
			}
			return count;
		}

		
		public virtual int getNumProteins(Boundary boundary){
			if (boundary == null) throw new NullReferenceException ("The boundary argument is null.");
			int count = 0;
			for (int x = boundary.MinX; x <= boundary.MaxX; x++) {
				for (int y = boundary.MinY; y <= boundary.MaxY; y++) {
					CellFraction cf = this.getCellFraction(x, y);
					if (cf.hasProtein())
						count++;
				}
			}
			return count;
		}
		
		/// <summary>
		/// Unlike the other boundary counts, adds up molecules, so a fraction with 3 small
		/// molecules adds 3.
		/// </summary>
		public virtual int getNumSmallMolecules(Boundary boundary) {
			if (boundary == null) throw new NullReferenceException ("The boundary argument is null.");
			int count = 0;
			for (int x = boundary.MinX; x <= boundary.MaxX; x++) {
				for (int y = boundary.MinY; y <= boundary.MaxY; y++) {
					CellFraction cf = this.getCellFraction(x, y);
					count += cf.NumSmallMolecules;
				}
			}
			return count;
		}

		/// <summary>
		/// get a count of all molecules known to the molecule map
		/// </summary>
		/// <returns> dict by name of molecule that maps to its count</returns>
		public Dictionary<string, int> getNumAllMolecules() {
			// Dictionary.Add throws if two map entries report the same name.
			Dictionary<string, int> result = new Dictionary<string, int>();
			
			foreach (Molecule m in moleculeMap.Values) {
				string mName = m.getName();
				result.Add(mName, this.getNumMolecules(mName));
			}

			return result;
		}
		
		/// <summary>
		/// The map entry only decides the kind; any kind other than protein or small molecule
		/// counts as 0.
		/// </summary>
		public virtual int getNumMolecules(string moleculeName) {
			Molecule m = moleculeMap[moleculeName];
			if (m is Protein) {
				return getNumProteins(moleculeName);
			}
			if (m is SmallMolecule) {
				return this.getNumSmallMolecules(moleculeName);
			}
			return 0;
		}
		
		/// <summary>
		/// Adds three sources: free proteins, proteins bound to membrane regions, and proteins
		/// bound to genes.
		/// </summary>
		public virtual int getNumProteins(string name) {
			int count = 0;
			foreach (System.Drawing.Point pt in this.proteinPositions) {
				int x = pt.X;
				int y = pt.Y;
				CellFraction f = this.cellFractions[x][y];
				if (name.Equals(f.Protein.getName()))
					count++;
			}
			
			foreach (System.Drawing.Point pt in this.membraneRegionPositions) {
				int x = pt.X;
				int y =pt.Y;
				CellFraction f = this.cellFractions[x][y];
				if(f.hasMembraneRegion())
				{
					Molecule m = f.MembraneRegion;
					if(((MembraneRegion)m).hasBoundProtein())
					{
						Protein p = ((MembraneRegion)m).BoundProtein;
						if(name.Equals(p.getName()))
							count ++;
					}
				}
			}
			
			foreach(System.Drawing.Point pt in this.genePositions)
			{
				int x = pt.X;
				int y = pt.Y;
				CellFraction f = this.cellFractions[x][y];
				if(f.hasDNARegion())
				{
					Molecule m = f.DNARegion;
					// The isGene check comes before the cast to Gene, and the && makes sure the
					// cast only runs for genes.
					if(DNA.isGene((DNARegion) m) && ((Gene) m).hasBoundProtein())
					{
						Protein p = ((Gene) m).BoundProtein;
						if(name.Equals(p.getName()))
							count++;
					}
					
				}
			}
			
			return count;
		}
		
		/// <summary>
		/// Counts every molecule with this name in each indexed fraction, not the fractions that
		/// match.
		/// </summary>
		public virtual int getNumSmallMolecules(string name) {
			int count = 0;
			foreach (System.Drawing.Point pt in this.smallMoleculePositions) {
				int x = pt.X;
				int y = pt.Y;
				CellFraction f = this.cellFractions[x][y];
				MoleculeVector mv = f.SmallMolecules;
				mv = mv.getMolecules(name);
				count += mv.Count;
			}
			return count;
		}


		/// <summary>
		/// Returns the first membrane in dictionary enumeration order, or the whole cell when no
		/// membrane has been added.
		/// </summary>
		public virtual Boundary getMembraneBoundary() {
			Boundary boundary = null;
			foreach (string key in this.membranes.Keys) {
				boundary = this.membranes[key];
				break;
			}
			if (boundary == null) {
				boundary = new Boundary(0, 0, this.Width, this.Height);
			}
			return boundary;
		}
		

		
		public virtual Boundary getMembraneBoundary(string membrane) {
			// Returns a new Boundary built from the stored one, so callers cannot change the
			// stored rectangle; an unknown name throws KeyNotFoundException.
			Boundary boundary = new Boundary(this.membranes[membrane]);
			return boundary;
		}
		
		/// <summary>
		/// Picks the point one step inside the membrane boundary on the given wall, keeping the
		/// other coordinate from point. Wall 7 uses MinX+1, 0 uses MaxX-1, 1 uses MinY+1 and 4 uses
		/// MaxY-1. If that fraction holds a macromolecule, it searches along the wall instead.
		/// </summary>
		public virtual System.Drawing.Point getAvailablePoint(int boundaryWall, ref System.Drawing.Point point) {
			Boundary membraneBoundary = this.getMembraneBoundary();
			int x = -1, y = -1;
			if (boundaryWall == 7) {
				y = point.Y;
				x = membraneBoundary.MinX +1;
			} else if (boundaryWall == 0) {
				y = point.Y;
				x = membraneBoundary.MaxX - 1;
			} else if (boundaryWall == 1) {
				y = membraneBoundary.MinY + 1;
				x = point.X;
			} else if (boundaryWall == 4) {
			y = membraneBoundary.MaxY - 1;
			x = point.X;
			}
			
			System.Drawing.Point newPoint = new System.Drawing.Point(x,y);
			CellFraction cf = cellFractions[x][y];
			if (!cf.hasMacromolecule()) {
				return newPoint;
			}
			
			return checkForPoint(boundaryWall, membraneBoundary, ref newPoint);
		}
		
		/// <summary>
		/// Searches outward from point along the wall: vertically for walls 7 and 0, horizontally
		/// otherwise, trying +N before -N at each distance. For (5,10) on wall 7 the order is
		/// (5,11), (5,9), (5,12), (5,8) and so on. The search stops when both candidates at one
		/// distance fall outside the boundary, and then returns the occupied starting point.
		/// </summary>
		private System.Drawing.Point checkForPoint(int boundaryWall, Boundary membraneBoundary, ref System.Drawing.Point point) {
			int N = 1;
			System.Drawing.Point missPt = System.Drawing.Point.Empty;
			CellFraction cf = null;
			int miss = 0;
			int x=point.X, y = point.Y;
			
			if (boundaryWall == 7 || boundaryWall == 0) {
				while (miss < 2) {
					
					miss = 0;
					missPt = new System.Drawing.Point(x, y + N);
					if (membraneBoundary.contains(ref missPt)) {
						cf = cellFractions[x][y + N];
						if (!cf.hasMacromolecule()) {
							return missPt;
						}
					}
					else{
						miss ++;
					}
					
					missPt = new System.Drawing.Point(x, y - N);
					if (membraneBoundary.contains(ref missPt)) {
						cf = cellFractions[x][y - N];
						if (!cf.hasMacromolecule()) {
							return missPt;
						}
					}
					else{
						miss ++;
					}
					N ++;
				}
			} else {
				while (miss < 2) {
					miss = 0;
					missPt = new System.Drawing.Point(x + N, y);
					if (membraneBoundary.contains(ref missPt)) {
						cf = cellFractions[x + N][y];
						if (!cf.hasMacromolecule()) {
							return missPt;
						}
					}
					else{
						miss ++;
					}
					
					missPt = new System.Drawing.Point(x - N, y);
					if (membraneBoundary.contains(ref missPt)) {
						cf = cellFractions[x - N][y];
						if (!cf.hasMacromolecule()) {
							return missPt;
						}
					}
					else{
						miss ++;
					}
					N ++;
				}
			}
			return point;
		}
		
		/// <summary>
		/// Returns a new Point equal to the stored start; a strand that was never added throws
		/// KeyNotFoundException.
		/// </summary>
		public virtual System.Drawing.Point getDNAStrandStart(DNA strand){
			System.Drawing.Point p = this.DNAStrands[strand];
			return new System.Drawing.Point(p.X,p.Y);
		}
	}
}
