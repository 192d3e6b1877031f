/*
 * Adds new molecules to the cell and carries out single-molecule spontaneous reactions.
 * addSpontaneouslyCreatedMolecules walks the creation list given at construction. For each entry
 * it builds a batch of carbon copies of the named molecule according to its distribution code,
 * places the batch through a CellularLocation bound to the same cell, and then clears the batch
 * for the next entry. performSpontaneousReactions visits proteins, membrane-bound proteins and
 * small molecules and asks the reaction map whether a reaction fires. It then checks for free
 * space in the surrounding neighborhood, removes the reactant when the reaction says so, and
 * scatters the products around its point.
 */
namespace ca
{
	using System;
	using Point = System.Drawing.Point;



	internal class SimCellMoleculeAdderAndRemover
	{
		
		private Cell cell;
        /// <summary>
        /// Creation rules shared by reference with the caller; they are read on every call and
        /// never modified here.
        /// </summary>
        private System.Collections.Generic.List<SimCellMoleculeCreation> spontaneouslyCreatedMolecules;
		private CellularLocation cl;
		/// <summary>
		/// Consulted only by getDissociation.
		/// </summary>
		private InteractionMap interactionMap;
		private SpontaneousReactionMap spontaneousReactionMap;
		
        internal SimCellMoleculeAdderAndRemover(Cell cell, InteractionMap interactions, SpontaneousReactionMap spontaneousReactionMap, System.Collections.Generic.List<SimCellMoleculeCreation> spontaneouslyCreatedMolecules)
		{
			this.cell = cell;
			interactionMap = interactions;
			this.spontaneousReactionMap = spontaneousReactionMap;
			this.spontaneouslyCreatedMolecules = spontaneouslyCreatedMolecules;
			// The CellularLocation is built once here, so every creation batch is placed against
			// the same cell.
			cl = new CellularLocation(cell);
		}
		
		public virtual void addSpontaneouslyCreatedMolecules(MoleculeMap moleculeMap)
		{
			SimCellMoleculeCreation simCellMoleculeCreation;
			// One vector is reused for every creation entry; see the clear at the end of the loop.
			MoleculeVector molecules = new MoleculeVector();
			double numberOfMoleculesToAdd, num;
			int numberOfExistingMolecules;

			// Unit subtracted for each guaranteed copy: with a value of one, each whole unit of
			// the rate yields one molecule.
			const int msPerSecond = 1;
			
			for (int i = 0; i < spontaneouslyCreatedMolecules.Count; i++)
			{
				simCellMoleculeCreation = spontaneouslyCreatedMolecules[i];

				var template = moleculeMap.getMolecule(simCellMoleculeCreation.Name);
				
				switch (simCellMoleculeCreation.CreationDistribution)
				{
					
					// Rate-based creation: the whole part of the rate gives that many copies and
					// the fraction is the chance of one more. Example: a rate of 2.3 adds two
					// copies, then a third when the random draw is below 0.3.
					case 555: 
						
						numberOfMoleculesToAdd = simCellMoleculeCreation.MoleculesCreatedPerMilliecond;
						while (numberOfMoleculesToAdd >= msPerSecond)
						{
							molecules.Add(template.carbonCopy());
							numberOfMoleculesToAdd = numberOfMoleculesToAdd - msPerSecond;
						}
						if (numberOfMoleculesToAdd > 0)
						{
							if (Global.random.NextDouble() < numberOfMoleculesToAdd)
							{
								molecules.Add(template.carbonCopy());
							}
						}
						break;
					
					// Growth in proportion to the existing count: every molecule of this name
					// already in the cell gives one chance, at CreationProbability, of another
					// copy. Example: 4 existing at 0.25 give one new copy on average.
					case 777: 
						
						var probability = simCellMoleculeCreation.CreationProbability;
						
						numberOfExistingMolecules = cell.getNumMolecules(simCellMoleculeCreation.Name);
						
						// With none present nothing could seed growth, so one copy is always added
						// to start the population.
						if (numberOfExistingMolecules == 0)
						{
							molecules.Add(template.carbonCopy());
						}
						
						num = 0;
						while (num < numberOfExistingMolecules)
						{
							
							if (Global.random.NextDouble() < probability)
							{
								molecules.Add(template.carbonCopy());
							}
							num++;
						}
						break;
					
				}
				
				// Location code 4 places the batch inside the membrane boundary and 5 places it
				// outside; every other code uses the general add. Bias is passed through in all
				// three cases.
				switch (simCellMoleculeCreation.Location)
				{
					
					case 4: 
						cl.addInside(molecules, cell.getMembraneBoundary(), simCellMoleculeCreation.Bias);
						break;
					
					case 5: 
						cl.addOutside(molecules, cell.getMembraneBoundary(), simCellMoleculeCreation.Bias);
						break;
						
					default: 
						cl.add(molecules, simCellMoleculeCreation.Bias);
						break;
					
				}
				// Without this clear, the next entry's batch would also carry this entry's
				// molecules and place them a second time.
				molecules.removeAllMolecules();
			}
		}
		
		/// <summary>
		/// Counts are fetched once, and the same dictionary is passed to every roll in this pass. A
		/// position-list entry whose fraction lacks the expected protein or membrane region throws.
		/// Membrane regions with no bound protein are skipped.
		/// </summary>
		public virtual void  performSpontaneousReactions(double spontaneousReactionsPeriodSeconds)
		{
			var quantitiesOfMolecules = cell.getNumAllMolecules();
			var proteinPositions = cell.getProteinPositions();
			foreach (var currentPoint in proteinPositions)
			{
				var point = currentPoint;
				var cf = cell.getCellFraction(ref point);
				if (cf.hasProtein())
				{
					var protein = cf.Protein;
					tryPerformSpontaneousReaction(protein, point, spontaneousReactionsPeriodSeconds, quantitiesOfMolecules);
				}
				else
				{
					throw new System.SystemException("CellFraction does not have protein as expected.");
				}
			}
			
			var membraneRegionPositions = cell.getMembraneRegionPositions();
			foreach (var currentPoint in membraneRegionPositions)
			{
				var point = currentPoint;
				var cf = cell.getCellFraction(ref point);
				if (cf.hasMembraneRegion())
				{
					MembraneRegion membraneRegion = cf.MembraneRegion;
					if (membraneRegion.hasBoundProtein())
					{
						Protein protein = membraneRegion.BoundProtein;
						tryPerformSpontaneousReaction(protein, point, spontaneousReactionsPeriodSeconds, quantitiesOfMolecules);
					}
				}
				else
				{
					throw new System.SystemException("CellFraction does not have membrane region as expected.");
				}
			}
			
			var smallMoleculePositions = cell.getSmallMoleculePositions();
			foreach (var currentPoint in smallMoleculePositions)
			{
				var point = currentPoint;
				var cf = cell.getCellFraction(ref point);
				var moleculesAtLocation = cf.SmallMolecules;
				
				foreach (Molecule molecule in moleculesAtLocation)
				{
					tryPerformSpontaneousReaction(molecule, point, spontaneousReactionsPeriodSeconds, quantitiesOfMolecules);
				}
			}
		}
		
		/// <summary>
		/// Runs at most one reaction for a molecule. Names with no entry in the map are ignored, a
		/// null roll means nothing fired this period, and a reaction with no room is dropped. The
		/// reactant is removed before products are placed, so its freed space can take a product.
		/// </summary>
		private void  tryPerformSpontaneousReaction(Molecule reactant, Point point, double spontaneousReactionsPeriodSeconds, System.Collections.Generic.Dictionary<string, int> moleculeQuantities)
		{
			var moleculeName = reactant.getName();
			if (spontaneousReactionMap.containsKey(moleculeName))
			{
				var spontaneousReaction = spontaneousReactionMap.rollWhichSpontaneousReactionOccurs(moleculeName, spontaneousReactionsPeriodSeconds, moleculeQuantities);
				if (spontaneousReaction != null)
				{
					if (testIsThereRoomForSpontaneousReaction(spontaneousReaction, ref point))
					{
						if (spontaneousReaction.reactantDisappears())
						{
							cell.removeMolecule(reactant, ref point);
						}
						var productsToAdd = spontaneousReaction.getProductsToAddMoleculeVector();
						if (productsToAdd.Count > 0)
						{
							addAtAndAroundPoint(productsToAdd, ref point);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Net demand is the products minus a disappearing reactant, counted separately as protein
		/// slots and small-molecule slots. Supply is scanned fraction by fraction over the
		/// neighborhood given by the cell's min and max bounds, and the method returns true as soon
		/// as both demands are met. Decay reactions skip the check entirely.
		/// </summary>
		private bool testIsThereRoomForSpontaneousReaction(SpontaneousReaction spontaneousReaction, ref Point point)
		{
			if (spontaneousReaction.DecayReaction)
				return true;

			// Counting the number of molecules that will be added when the reaction happens...
			int numProteinsToAdd = 0, numSmallMoleculesToAdd = 0;
			var productsToAdd = spontaneousReaction.ProductsToAddMoleculeVector;
			foreach (var molecule in productsToAdd)
			{
				if (molecule is Protein)
					numProteinsToAdd++;
				else if (molecule is SmallMolecule)
					numSmallMoleculesToAdd++;
				else
					throw new System.SystemException("SimCell does not support SpontaneousReactions involving molecules other than Proteins and SmallMolecules here.");
			}
			
			// If the reaction will be replacing the reactant, then we may need to make one or both of our rooms smaller...
			if (spontaneousReaction.reactantDisappears())
			{
				var reactant = spontaneousReaction.Reactant;
				if (reactant is Protein)
					numProteinsToAdd--;
				else if (reactant is SmallMolecule)
					numSmallMoleculesToAdd--;
				else
					throw new System.SystemException("SimCell does not support SpontaneousReactions involving molecules other than Proteins and SmallMolecules here.");
			}
			
			var minX = cell.getMinX(point.X);
			var maxX = cell.getMaxX(point.X);
			var minY = cell.getMinY(point.Y);
			var maxY = cell.getMaxY(point.Y);
			
			int numProteinsAvailable = 0, numSmallMoleculesAvailable = 0;
			for (var x = minY; x <= maxY; x++)
			{
				for (var y = minX; y <= maxX; y++)
				{
					var cf = cell.getCellFraction(y, x);
					// A fraction with no macromolecule offers one protein slot.
					if (!cf.hasMacromolecule())
					{
						numProteinsAvailable++;
					}
					if (!cf.hasMembraneRegion())
					{
						// A fraction without a membrane region offers 100 minus what it already
						// holds. Example: a net demand of one small molecule and a first fraction
						// holding 40 give 60 available, so the check passes at once. When both net
						// demands are zero or negative, the first fraction visited already
						// satisfies the test.
						numSmallMoleculesAvailable = (int)(numSmallMoleculesAvailable + 100d - cf.NumSmallMolecules);
					}
					if (numProteinsAvailable >= numProteinsToAdd && numSmallMoleculesAvailable >= numSmallMoleculesToAdd)
					{
						return true;
					}
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Places each molecule at the reaction point if the cell accepts it there. Otherwise it
		/// retries at random points within the same neighborhood bounds until addMolecule returns
		/// true. Each molecule starts again from the original point.
		/// </summary>
		private void  addAtAndAroundPoint(MoleculeVector moleculeVector, ref Point point)
		{

			var minX = cell.getMinX(point.X);
			var maxX = cell.getMaxX(point.X);
			var minY = cell.getMinY(point.Y);
			var maxY = cell.getMaxY(point.Y);
            Point p;
			foreach (var molecule in moleculeVector)
			{
				p = point;
				while (!(cell.addMolecule(molecule, ref p)))
				{
					// Next(max - min + 1) + min spans min..max inclusive; with bounds 3 and 5,
					// Next(3) gives 0..2, which shifts to 3..5.
					p = new Point(Global.random.Next(maxX - minX + 1) + minX, Global.random.Next(maxY - minY + 1) + minY);
				}
			}
		}
		
		/// <summary>
		/// Returns the first descendant of child whose name appears in interactingMolecules, or
		/// null; parent is not consulted.
		/// </summary>
		private Protein getSecondMolecule(Protein parent, Protein child, System.Collections.Generic.List<string> interactingMolecules)
		{
			child = getChildName(child, interactingMolecules);
			if (child != null)
				return child;
			return null;
		}
		
		/// <summary>
		/// Finds a BindAndStick interaction between the two proteins and returns its Affinity. It
		/// first looks for a descendant of child named in the given list and pairs it with parent.
		/// Failing that, it reloads the list as the molecules interacting with child and searches
		/// parent's descendants instead. The cast requires the stored interaction to be a
		/// BindAndStick.
		/// </summary>
		private double getDissociation(Protein parent, Protein child, System.Collections.Generic.List<string> interactingMolecules)
		{
			double dissociation;
			Protein childName = getChildName(child, interactingMolecules);
			BindAndStick ir;
			if (childName == null)
			{
				interactingMolecules = interactionMap.getMoleculesInteractingWith(child.getName());
				childName = getChildName(parent, interactingMolecules);
				ir = (BindAndStick) interactionMap.get(child.getName(), childName.getName());
			}
			else
				ir = (BindAndStick) interactionMap.get(parent.getName(), childName.getName());
			dissociation = ir.Affinity;
			return dissociation;
		}
		
		/// <summary>
		/// Depth-first search in child order. A direct child whose name is in the list wins before
		/// its own subtree is searched; otherwise that child's subtree is searched before the next
		/// sibling. Returns null when nothing matches or the protein has no child list.
		/// </summary>
		private Protein getChildName(Protein parent, System.Collections.Generic.List<string> children)
		{
			string childName;
			Protein child;
			if (parent.getChildren() != null)
			{
				var size = parent.getChildren().Count;
				for (int i = 0; i < size; i++)
				{
					child = parent.getChildren()[i];
					childName = child.getName();
					if (children.Contains(childName))
					{
						return child;
					}
					else
					{
						child = getChildName(child, children);
						if (child != null)
							return child;
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Breaks the link on both sides and clears Bound; a protein without a parent is left as it
		/// is.
		/// </summary>
		private void  unBindParent(Protein child)
		{
		
			var parent = child.Parent;
			if (parent != null)
			{
				parent.removeChild(child);
				child.removeParent();
				child.Bound = false;
			}
		}
	}
}
