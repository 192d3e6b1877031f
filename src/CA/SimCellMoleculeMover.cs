/*
 * Moves molecules one step across the cell's grid of fractions: free proteins, which carry any
 * bound children along, proteins bound to membrane regions, and small molecules. Each molecule
 * moves only on ticks where the current time is a multiple of the truncated ratio of highSpeed to
 * its diffusion rate. It then moves in a random direction that the cell must allow through
 * moleculeCanMove. Flags set through the write-only properties change the rules: viscosity and
 * drag lower a protein's chance to move, and collision detection selects between checking the
 * whole complex and a neighbor-count retry loop. alwaysMoves drops the highest direction index
 * from the roll.
 */
namespace ca
{
	using System;
	using Point = System.Drawing.Point;


	internal class SimCellMoleculeMover
	{
		internal virtual bool Viscosity
		{
			set
			{
				viscosity = value;
			}
			
		}
		internal virtual bool CollisionDetection
		{
			set
			{
				collisionDetection = value;
			}
			
		}
		internal virtual bool Drag
		{
			set
			{
				drag = value;
			}
			
		}
		public virtual bool AlwaysMoves
		{
			set
			{
				alwaysMoves = value;
			}
		}
		
		
		private Cell cell;
		/// <summary>
		/// Passed to every moleculeCanMove call so the cell can judge each step.
		/// </summary>
		internal InteractionMap interactionMap;
		private bool viscosity;
		private bool collisionDetection;
		private bool drag;
		private bool alwaysMoves;
		
		/// <summary>
		/// Defaults: collision detection on; viscosity, drag and alwaysMoves off.
		/// </summary>
		internal SimCellMoleculeMover(Cell cell, InteractionMap map)
		{
			this.cell = cell;
			interactionMap = map;
			viscosity = false;
			collisionDetection = true;
			drag = false;
			alwaysMoves = false;
		}
		
		/// <summary>
		/// Only root proteins are processed; one with a parent is skipped and moves with its root.
		/// The positions of a visited root and all its descendants go into alreadyMoved, so a
		/// complex is handled at most once per call even if its members appear later in the list.
		/// Bound roots are recorded but never moved.
		/// </summary>
		internal virtual void  moveUnboundProteins(int curTime, double highSpeed)
		{
			int msForNeighborMovement = 15;
			int direction = - 1;
			int numDirections;
			if (alwaysMoves)
				numDirections = Direction.NUM_DIRECTIONS - 1;
			else
				numDirections = Direction.NUM_DIRECTIONS;
			
			Protein protein = null;
			bool successfulMove, parentProhibitsMove;
			var cf = default(CellFraction);
			var destPoint = default(Point);
			var diffusionRate = 0.0;
			double threshold, rand;
			double cellFractionDiameter = cell.CellFractionDiameter;
			System.Collections.Generic.List<Point> alreadyMoved = new System.Collections.Generic.List<Point>();
			System.Collections.Generic.List<Point> proteinPositions = cell.getProteinPositions();
			System.Collections.Generic.List<Point> childrenPositions;
			foreach (Point position in proteinPositions)
			{
				Point curPoint = position;

				parentProhibitsMove = false;
				successfulMove = false;
				
				Point sourcePos = curPoint;
				
				if (parentProhibitsMove || alreadyMoved.Contains(curPoint) || cell.getProtein(ref curPoint).Parent != null)
					continue;
				
                
                protein = cell.getProtein(ref curPoint);
                diffusionRate = protein.DiffusionRate;

				alreadyMoved.Add(curPoint);
				childrenPositions = getAllChildPositions(protein);
				foreach (Point childPoint in childrenPositions)
					alreadyMoved.Add(childPoint);
				
				if (protein.Bound)
					continue;
				
				if (drag)
					diffusionRate = diffusionRate * 27 / 0;
				
				// Moves only on ticks that are multiples of (int)(highSpeed / diffusionRate).
				// Example: highSpeed 10 and rate 2.5 give a period of 4, so ticks 0, 4 and 8
				// qualify. highSpeed must be at least the rate, since a truncated period of zero
				// makes the modulo throw.
				if (curTime % (int) (highSpeed / diffusionRate) == 0)
				{
					threshold = getProteinMovementThreshold(protein.ID, ref curPoint);
					rand = Global.random.NextDouble();
					// The threshold is the chance of attempting a move; it is 1 unless viscosity
					// or drag lower it.
					if (rand < threshold)
					{
						if (collisionDetection)
						{
							direction = Global.random.Next(numDirections);
							// moleculeCanMove hands back the starting point when the step is
							// blocked; that equality is how a refused move is detected throughout
							// this class.
							destPoint = cell.moleculeCanMove(protein, ref curPoint, direction, interactionMap);
                            // Every descendant must be able to step the same way; one blocked
                            // child keeps the whole complex in place.
                            parentProhibitsMove = depthFirstSearch(protein.getChildren(), direction);
							if (!(destPoint.Equals(curPoint) || parentProhibitsMove))
							{
								protein.addMovement(cellFractionDiameter);
								curPoint = destPoint;
							}
						}
						else
						{
							// Without collision detection, a protein surrounded by 8 or more other
							// proteins does not try at all. Otherwise up to 15 random directions
							// are tried, stopping early on direction 8 or on a destination
							// fraction with no protein.
							int pReg = getNumSurroundingProteins(protein.ID, ref curPoint);
							if (pReg < 8)
							{
								int count = 0;
								bool voidSquares = false;
								
								do 
								{
									count++;
									direction = Global.random.Next(numDirections);
									destPoint = cell.moleculeCanMove(protein, ref curPoint, direction, interactionMap);
									
									if (!destPoint.Equals(curPoint))
									{
										cf = cell.getCellFraction(destPoint.X, destPoint.Y);
										if (!cf.hasProtein())
										{
											protein.addMovement(cellFractionDiameter);
											curPoint = destPoint;
											voidSquares = true;
										}
									}
								}
								while (direction != 8 && !voidSquares && (count < msForNeighborMovement));
							}
						}
					}
				}
				// The move is applied once, after the choice. A complex moves as a unit in the
				// chosen direction; a lone protein moves to curPoint and its Position is updated
				// to match. Reaching the preferred point clears it.
				if (!sourcePos.Equals(curPoint))
				{
					if (protein.getChildren().Count > 0)
						moveProteinAndItsChildren(protein, ref sourcePos, direction);
					else
					{
						cell.moveProtein(ref sourcePos, ref curPoint);
						protein.Position = curPoint;
					}
					if (!protein.PreferredPoint.IsEmpty)
					{
						if (curPoint.X == protein.PreferredPoint.X && curPoint.Y == protein.PreferredPoint.Y)
						{
                            Point emptyPoint = Point.Empty;
							protein.PreferredPoint = emptyPoint;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Starts at 1, is multiplied by 0.7 with viscosity, and is halved per neighboring protein
		/// with drag. Example: both on with 3 neighbors gives 0.7 / 8 = 0.0875.
		/// </summary>
		private double getProteinMovementThreshold(int id, ref Point point)
		{
			double threshold = 1;
			if (viscosity)
				threshold = threshold * .7;
			if (drag)
				threshold = threshold / System.Math.Pow(2, getNumSurroundingProteins(id, ref point));
			return threshold;
		}
		
		/// <summary>
		/// Counts neighborhood fractions, excluding the centre, that hold a protein with a
		/// different ID; fractions occupied by the same protein are not counted.
		/// </summary>
		private int getNumSurroundingProteins(int id, ref Point point)
		{
			CellFraction cf = default(CellFraction);
			int numSurroundingProteins = 0;
			int x = point.X;
			int y = point.Y;
			int minX = cell.getMinX(x);
			int maxX = cell.getMaxX(x);
			int minY = cell.getMinY(y);
			int maxY = cell.getMaxY(y);
			for (int i = minX; i <= maxX; i++)
			{
				for (int j = minY; j <= maxY; j++)
				{
					if (!(i == x && j == y))
					{
						cf = cell.getCellFraction(i, j);
						if (cf.hasProtein())
						{
							if (cf.Protein.ID != id)
								numSurroundingProteins++;
						}
					}
				}
			}
			return numSurroundingProteins;
		}
		
		/// <summary>
		/// Walks each membrane boundary's rectangle: the full top and bottom rows, then the side
		/// columns without their end rows, so each corner is visited once. The moved list is shared
		/// across all boundaries, so a protein already moved or swapped is not moved again in this
		/// call.
		/// </summary>
		internal virtual void  moveMembraneProteins(int curTime, double highSpeed)
		{
			Boundary mb;
			int minX, maxX, minY, maxY;
			CellFraction cf = default(CellFraction);
			var membraneProteinsMovedNow = new System.Collections.Generic.List<Protein>();

			for (var membraneBoundaries = cell.MembraneBoundaries; membraneBoundaries.MoveNext(); )
			{
				mb = membraneBoundaries.Current.Value;
				minX = mb.MinX;
				maxX = mb.MaxX;
				minY = mb.MinY;
				maxY = mb.MaxY;

				for (int i = minX; i <= maxX; i++)
				{
					cf = cell.getCellFraction(i, minY);
					moveMembraneProtein(cf.MembraneRegion, membraneProteinsMovedNow, curTime, highSpeed);

					cf = cell.getCellFraction(i, maxY);
					moveMembraneProtein(cf.MembraneRegion, membraneProteinsMovedNow, curTime, highSpeed);
				}
				for (int j = minY + 1; j < maxY; j++)
				{
					cf = cell.getCellFraction(minX, j);
					moveMembraneProtein(cf.MembraneRegion, membraneProteinsMovedNow, curTime, highSpeed);

					cf = cell.getCellFraction(maxX, j);
					moveMembraneProtein(cf.MembraneRegion, membraneProteinsMovedNow, curTime, highSpeed);
				}
			}
		}
		
		/// <summary>
		/// After the timing test, an unmoved bound protein has equal one-in-three chances of
		/// stepping to the next region, stepping to the previous region, or staying. Staying still
		/// marks it as handled.
		/// </summary>
		private void  moveMembraneProtein(MembraneRegion region, System.Collections.Generic.List<Protein> movedProteins, int curTime, double highSpeed)
		{
			if (region.hasBoundProtein())
			{
				Protein protein = region.BoundProtein;
				double diffusionRate = protein.DiffusionRate;
				if (curTime % (int) (highSpeed / diffusionRate) == 0)
				{
					if (!movedProteins.Contains(protein))
					{
						switch (Global.random.Next(3))
						{
							
							case 0: 
								moveMembraneProtein(region, region.Next, movedProteins);
								break;
							
							case 1: 
								moveMembraneProtein(region, region.Previous, movedProteins);
								break;
							
							default: 
								movedProteins.Add(protein);
								break;
							
						}
					}
				}
			}
		}
		
		/// <summary>
		/// If the target region is occupied, the two proteins swap places and both are marked;
		/// otherwise the protein moves into the empty region.
		/// </summary>
		private void  moveMembraneProtein(MembraneRegion from, MembraneRegion to, System.Collections.Generic.List<Protein> movedProteins)
		{
			Protein fromProtein = from.BoundProtein;
			if (to.hasBoundProtein())
			{
				Protein toProtein = to.BoundProtein;
				from.unbindProtein();
				to.unbindProtein();
				from.bindProtein(toProtein);
				to.bindProtein(fromProtein);
				movedProteins.Add(toProtein);
			}
			else
			{
				from.unbindProtein();
				to.bindProtein(fromProtein);
			}
			movedProteins.Add(fromProtein);
		}
		
		/// <summary>
		/// Each small molecule at a position gets its own timing test and random step. The source
		/// point is kept in curPoint, so only molecules whose step was allowed go through
		/// moveSmallMolecule.
		/// </summary>
		internal virtual void  moveSmallMolecules(int curTime, double highSpeed)
		{
			int direction, numDirections;
			if (alwaysMoves)
				numDirections = Direction.NUM_DIRECTIONS - 1;
			else
				numDirections = Direction.NUM_DIRECTIONS;
			MoleculeVector mv;
			Point curPoint = default(Point);
			Point destPoint, tempPoint;
			double diffusionRate;
			
			double cellFractionDiameter = cell.CellFractionDiameter;
			System.Collections.Generic.List<Point> smallMoleculePositions = cell.getSmallMoleculePositions();
			
			foreach (Point sourcePos in smallMoleculePositions)
			{
				curPoint = sourcePos;
				mv = cell.getSmallMolecules(ref curPoint);
				foreach (SmallMolecule sm in mv)
				{
					// destPoint restarts at the source for each molecule, so one molecule's step
					// does not carry over to the next.
					destPoint = curPoint;
					diffusionRate = sm.DiffusionRate;
					if (curTime % (int) (highSpeed / diffusionRate) == 0)
					{
						bool isUnoccupied = true;
						if (isUnoccupied)
						{
							direction = Global.random.Next(numDirections);
							tempPoint = cell.moleculeCanMove(sm, ref destPoint, direction, interactionMap);
							if (!(tempPoint.Equals(destPoint)))
							{
								sm.addMovement(cellFractionDiameter);
								destPoint = tempPoint;
							}
						}
					}
					if (!curPoint.Equals(destPoint))
					{
						cell.moveSmallMolecule(sm, ref curPoint, ref destPoint);
					}
				}
			}
		}
		
		/// <summary>
		/// Finds the direction from curPoint toward destPoint. For directions 3, 2, 6 and 5 it
		/// tries that direction and then two other fixed directions. It returns the original
		/// direction if any of the three is open and 8 if all are blocked. Other directions are
		/// returned without any test.
		/// </summary>
		private int calculateDirection(Protein protein, ref Point destPoint, ref Point curPoint)
		{
			int direction = Direction.getDirectionRelativeTo(ref destPoint, ref curPoint);
			Point proposedPoint = Point.Empty;
			if (direction == 3)
			{
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, direction, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, 1, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, 7, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				return 8;
			}
			else if (direction == 2)
			{
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, direction, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, 1, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, 0, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				return 8;
			}
			else if (direction == 6)
			{
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, direction, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, 4, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, 7, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				return 8;
			}
			else if (direction == 5)
			{
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, direction, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, 4, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				proposedPoint = cell.moleculeCanMove(protein, ref curPoint, 0, interactionMap);
				if (!(proposedPoint.X == curPoint.X && proposedPoint.Y == curPoint.Y))
					return direction;
				return 8;
			}
			return direction;
		}
		
		/// <summary>
		/// Recursively checks every descendant, in child order, against a move in the given
		/// direction. It returns true at the first one whose position would stay the same; an empty
		/// child list returns false.
		/// </summary>
		private bool depthFirstSearch(System.Collections.Generic.List<Protein> children, int direction)
		{
			Protein child;
			for (int i = 0; i < children.Count; i++)
			{
				child = children[i];
				var sourcePosition = child.Position;
				var destPoint = cell.moleculeCanMove(child, ref sourcePosition, direction, interactionMap);
				if (destPoint.X == child.Position.X && destPoint.Y == child.Position.Y)
				{
					return true;
				}
				if (depthFirstSearch(child.getChildren(), direction))
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Flattens the child tree in pre-order: each child's position, followed by its own
		/// descendants' positions, recursively.
		/// </summary>
		private System.Collections.Generic.List<Point> getAllChildPositions(Protein protein)
		{
			var positions = new System.Collections.Generic.List<Point>();
			System.Collections.Generic.List<Protein> children = protein.getChildren();
			Protein child;
			foreach (Protein currentGenericTemp in children)
			{
				child = currentGenericTemp;
				positions.Add(child.Position);
				positions.AddRange(getAllChildPositions(child));
			}
			return positions;
		}
		
		/// <summary>
		/// Orders positions so those farthest along the direction of motion come first. Both
		/// directionality values are source minus destination, so the score is the dot product of
		/// (o1 - o2) with the reversed motion. Example: one step in +X gives xDirectionality -1;
		/// comparing x=5 with x=3 scores -2, so x=5 sorts first and vacates its fraction before x=3
		/// moves into it.
		/// </summary>
		public class DirectionalityComparator : System.Collections.IComparer
		{
			public SimCellMoleculeMover Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private SimCellMoleculeMover enclosingInstance;
			private int xDirectionality;
			private int yDirectionality;
			public DirectionalityComparator(SimCellMoleculeMover enclosingInstance, ref Point sourcePos, ref Point destinationPos)
			{
				this.enclosingInstance = enclosingInstance;
				xDirectionality = sourcePos.X - destinationPos.X;
				yDirectionality = sourcePos.Y - destinationPos.Y;
			}

			public virtual int compare(ref Point o1, ref Point o2)
			{
				int xScore = (o1.X - o2.X) * xDirectionality;
				int yScore = (o1.Y - o2.Y) * yDirectionality;
				return (xScore + yScore);
			}
			
			public virtual int Compare(System.Object x, System.Object y)
			{
				// Non-Point arguments compare as equal.
				if (!(x is Point) || !(y is Point))
					return (0);
				Point first = (Point) x;
				Point second = (Point) y;
				return compare(ref first, ref second);
			}
		}
		
		/// <summary>
		/// Moves the parent and all its descendants one step in the same direction. The comparator
		/// puts the front members first, so no member steps into a fraction that another member
		/// still holds. It relies on depthFirstSearch having already confirmed that every
		/// descendant can move.
		/// </summary>
		private void  moveProteinAndItsChildren(Protein parent, ref Point parentSourcePos, int direction)
		{
			var parentDestPos = cell.getNewPos(ref parentSourcePos, direction);
			var allSourcePositions = new System.Collections.Generic.List<Point>();
			
			allSourcePositions.Add(parentSourcePos);
			allSourcePositions.AddRange(getAllChildPositions(parent));
			Array array = allSourcePositions.ToArray();
			Array.Sort(array, new DirectionalityComparator(this, ref parentSourcePos, ref parentDestPos));
			Point sourcePos, tempSourcePos, destPos;
			Protein protein;
			foreach (Point currentObject in array)
			{
				sourcePos = currentObject;
				tempSourcePos = sourcePos;
				protein = cell.getProtein(ref tempSourcePos);
				destPos = cell.getNewPos(ref tempSourcePos, direction); 
				cell.moveProtein(ref tempSourcePos, ref destPos);
				protein.Position = destPos;
			}
		}
	}
}
