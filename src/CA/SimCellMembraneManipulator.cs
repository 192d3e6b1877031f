using System;
using System.Collections.Generic;

namespace ca
{
	
	/// <summary>SimCell helper class that offers functions that specifically manipulate molecule
	/// positions pertinent to the membrane in a SimCell
	/// </summary>
	internal class SimCellMembraneManipulator
	{
		private Cell cell;
		private InteractionMap interactionMap;
		private Dictionary<string, double> moleculeInteractions;
		
		
		
		/// <summary> Creates a new SimCell membrane manipulator on a cell</summary>
		/// <param name="cell">The cell to manipulate</param>
		/// <param name="interactionMap">The interactionMap to look into to find all the Bind and Stick interactions at play</param>
		internal SimCellMembraneManipulator(Cell cell, InteractionMap interactionMap)
		{
			this.cell = cell;
			this.interactionMap = interactionMap;
			retrieveMembraneInteractions(this.interactionMap);
		}
		
		public virtual void  unbindProteinsFromMembrane(List<Molecule> moleculesThatInteracted)
		{
			CellFraction cellFraction;
			Boundary boundary = null;
			List<System.Drawing.Point> alreadyEvaluatedPositions = new List<System.Drawing.Point>();
			Protein p;

			int x;
			int y;
			Dictionary<string, Boundary>.Enumerator enumer = cell.MembraneBoundaries;
			while (enumer.MoveNext())
			{
				boundary = enumer.Current.Value;
				List<System.Drawing.Point> positions = cell.getProteinPositions();
				foreach(System.Drawing.Point pos in positions)
				{
					System.Drawing.Point testPos = pos;
					if (alreadyEvaluatedPositions.Contains(testPos) || (!boundary.contains(ref testPos)))
						continue;
					x = testPos.X;
					y = testPos.Y;
					cellFraction = cell.getCellFraction(x, y);
					p = cellFraction.Protein;
					double probabilityOfUnbinding = Global.random.NextDouble();
					// keep unbinding a bound protein if a certain probability does not request an unbinding
					// of all proteins on the membrane
					// Must assert that proteins we originally thought were bound are still bound 
					//(e.g. could have been attached to a cytoskeleton thread)
					if (p.Bound && p.Parent == null)
					{
						double interactionProbability = moleculeInteractions[p.getName()];
						if (probabilityOfUnbinding < interactionProbability)
							p.Bound = false;
					}
					alreadyEvaluatedPositions.Add(testPos);
				}
			}
			
		}
		
		/// <summary> Retrieves from the InteractionMap object the molecules that interact with the
		/// "Membrane" molecule using Bind and Stick interactions. All data is taken from the 
		/// MetaBase and nothing is hardcoded here, as it was done before.
		/// 
		/// </summary>
		/// <param name="interactionMap">a map that keeps track of all the interactions in the Chemical Strings (key = name of molecule, value = interactions that involve this molecule)
		/// </param>
		private void  retrieveMembraneInteractions(InteractionMap interactionMap)
		{
			moleculeInteractions = new Dictionary<string, double>();
			List<string> interactingMolecules;
			interactingMolecules = interactionMap.getMoleculesInteractingWith("Membrane");
			
			for (int i = 0; i < interactingMolecules.Count; i++)
			{
				System.String name = interactingMolecules[i];
				System.Console.Out.WriteLine("Name is " + name);
				moleculeInteractions[name] = ((BindAndStick) this.interactionMap.@get(name, "Membrane")).Affinity;
			}
		}
	}
}
