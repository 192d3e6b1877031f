/*
 * Moves molecules across the grid of the Cell given at construction. moveSmallMolecule steps a
 * small molecule one cell and moves it from one cell fraction to the other. getPointAcrossMembrane
 * only computes where a molecule crossing a membrane position would land, and returns Point.Empty
 * when the crossing is refused. It first uses the Transport interaction with a protein bound at
 * that position, and otherwise the molecule's own penetration ability.
 */
using System;

namespace ca
{
	
	/// <summary> This class offers functions that are required to be able to move molecules in the
	/// cell. 
	/// 
	/// </summary>
	public class MoleculeMovementHelper
	{
        /// <summary>
        /// The cell the molecules move in
        /// </summary>
        private Cell cell;

        /// <summary>
        /// Constructs the molecule movement helper.
        /// </summary>
        /// <param name="cell">the cell</param>
        public MoleculeMovementHelper(Cell cell)
        {
            this.cell = cell;
        }

        internal virtual System.Drawing.Point moveSmallMolecule(ref System.Drawing.Point currentPos, SmallMolecule sm, int direction)
        {
            int X = currentPos.X;
            int Y = currentPos.Y;
            // Precondition: sm must already be recorded in the fraction at currentPos, otherwise
            // an ArgumentException is thrown.
            CellFraction cellFrac = cell.getCellFraction(X, Y);
            if (!cellFrac.contains(sm))
            {
                System.String err = "Small Molecule " + sm.getName() + " (" + sm.ID + ") not found at (" + X + "," + Y + ")";
                throw new System.ArgumentException(err);
            }
            else
            {
                // If getNewPos returns currentPos, the test below treats it as no move and the
                // molecule stays put.
                System.Drawing.Point newPos = cell.getNewPos(ref currentPos, direction);
                int newX = newPos.X;
                int newY = newPos.Y;

                CellFraction cellFrac2 = cell.getCellFraction(newX, newY);
                // The target is refused when it holds membrane or when its small-molecule count
                // equals exactly 100.
                if ((!newPos.Equals(currentPos) && !cellFrac2.hasMembraneRegion()) && cellFrac2.NumSmallMolecules != 100.0)
                //consider the account for 100 molecules - space restriction
                {
                    // Removing before adding keeps the molecule recorded in a single fraction.
                    cellFrac.Remove(sm);
                    cellFrac2.add(sm);
                    return newPos;
                }
                else
                {
                    return currentPos;
                }
            }
        }

        /* Move a small molecule when it enters the membrane */
        public virtual System.Drawing.Point getPointAcrossMembrane(MobileMolecule m, ref System.Drawing.Point source,
            ref System.Drawing.Point membranePosition, InteractionMap moleculeInteractions)
        {
            // The target is the source mirrored through the membrane position, e.g. source (3,5)
            // and membrane (4,5) give target (5,5).
            System.Drawing.Point target = new System.Drawing.Point(2 * membranePosition.X - source.X, 2 * membranePosition.Y - source.Y);
            /* If the target point is not in the cell, do nothing */
            Boundary cellBoundary = cell.CellBoundary;
            if (!cellBoundary.contains(ref target))
            {
                return System.Drawing.Point.Empty;
            }
            else
            {
                CellFraction membranePositionCellFraction = cell.getCellFraction(membranePosition.X, membranePosition.Y);
                MembraneRegion mp = membranePositionCellFraction.MembraneRegion;

                Boundary membraneBoundary = cell.getMembraneBoundary();
                int penetrationDirection;

                // With a bound protein, the crossing needs a Transport interaction between m and
                // that protein, and source and target must lie on opposite sides of the membrane
                // boundary.
                if (mp.hasBoundProtein())
                {
                    Protein p = mp.BoundProtein;
                    Interaction interaction = moleculeInteractions.@get(m, p);
                    if ((interaction == null) || (!(interaction is Transport)))
                    {
                        return System.Drawing.Point.Empty;
                    }
                    // Equal containment means both points are on the same side, so nothing is
                    // crossed.
                    if (membraneBoundary.contains(ref source) == membraneBoundary.contains(ref target))
                    {
                        return System.Drawing.Point.Empty;
                    }
                    penetrationDirection = ((Transport) interaction).PenetrationDirection;
                }
                else
                {
                    // With no bound protein, the molecule's own penetration ability decides the
                    // direction.
                    penetrationDirection = m.PenetrationAbility;
                }

                // OUTWARD needs the source inside the membrane boundary, INWARD needs it outside,
                // and BOTH allows either side. Any other value passes like BOTH.
                switch (penetrationDirection)
                {
                    case MobileMolecule.PENETRATED_NONE:
                        return System.Drawing.Point.Empty;

                    case MobileMolecule.PENETRATED_BOTH:
                        //do nothing
                        break;

                    case MobileMolecule.PENETRATED_OUTWARD:
                        if (!membraneBoundary.contains(ref source))
                            return System.Drawing.Point.Empty;
                        break;

                    case MobileMolecule.PENETRATED_INWARD:
                        if (membraneBoundary.contains(ref source))
                            return System.Drawing.Point.Empty;
                        break;

                    default:
                        break;
                }

                CellFraction targetCellFraction = cell.getCellFraction(ref target);

                // Even after the direction check, a target cell fraction can still block the move.
                // Proteins are blocked by a macromolecule there. Small molecules are blocked by
                // membrane, a DNA region, or a count of 100.
                if ((m.Type == MoleculeType.Protein) && (targetCellFraction.hasMacromolecule()))
                {
                    return System.Drawing.Point.Empty;
                }

                if ((m.Type == MoleculeType.SmallMolecule) && ((targetCellFraction.hasMembraneRegion()) ||
                    (targetCellFraction.hasDNARegion()) || (targetCellFraction.NumSmallMolecules == 100)))
                {
                    return System.Drawing.Point.Empty;
                }

                return target;
            }
        }
	}
}//end MoleculeMovementHelper
