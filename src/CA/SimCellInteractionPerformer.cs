using System;
using System.Collections.Generic;
using System.Timers;
using System.Drawing;

namespace ca
{
    class SimCellInteractionPerformer
    {
        private Cell cell;
        internal InteractionMap interactionMap;

        public virtual InteractionMap InteractionMap
        {
            get { return interactionMap; }
        }

        internal SimCellInteractionPerformer(Cell cell, InteractionMap map)
        {
            this.cell = cell;
            interactionMap = map;
        }

        #region Find interactions for membrane proteins

        internal virtual void bindMembraneProteins(List<Molecule> moleculesThatInteracted)
        {
            MembraneRegion mRegion;
            Protein membraneProtein;
            CellFraction cellFraction, adjFrac;
            int regionX, regionY, minX, maxX, minY, maxY, x, y;
            Point pos;

            foreach (Point point in cell.getMembraneRegionPositions())
            {
                regionX = point.X;
                regionY = point.Y;
                cellFraction = cell.getCellFraction(regionX, regionY);
                mRegion = cellFraction.MembraneRegion;

                if (!mRegion.hasBoundProtein())
                {
                    minX = cell.getMinX(regionX);
                    maxX = cell.getMaxX(regionX);
                    minY = cell.getMinY(regionY);
                    maxY = cell.getMaxY(regionY);

                    for (x = minX; x <= maxX; x++)
                    for (y = minY; y <= maxY; y++)
                    {
                        if (!(regionX == x && regionY == y))
                        {
                            // Check if this cell fraction has a membrane protein.
                            // If yes, then bind protein to region.
                            adjFrac = cell.getCellFraction(x, y);
                            if (adjFrac.hasProtein())
                            {
                                membraneProtein = adjFrac.Protein;
                                if (membraneProtein.ProteinType == ProteinType.Membrane)
                                {
                                    pos = new Point(x, y);
                                    cell.removeProtein(membraneProtein, ref pos);
                                    mRegion.bindProtein(membraneProtein);

                                    moleculesThatInteracted.Add(membraneProtein);
                                    goto BREAK;
                                }
                            }
                        }
                    }
                BREAK: ;
                }
            }
        }

        #endregion

        #region Find interactions for proteins

        /// <summary>
        /// Perform protein interactions for a protein, starting from DNA,
        /// then membrane protein, protein, and finally small molecules.
        /// </summary>
        /// <param name="moleculesThatInteracted">List to keep track of which molecules already interacted.</param>
        /// <param name="proteinMap">The local protein map.</param>
        /// <param name="moleculeConverter">Converter used to keep track of molecules that have to be inserted/removed.</param>
        internal virtual void doProteinInteractions(List<Molecule> moleculesThatInteracted,
                                                    SpecialProteinMap proteinMap,
                                                    SimCellTimedMoleculeConverter moleculeConverter)
        {
            Protein protein;
            CellFraction cellFraction;
            int proteinX, proteinY, minX, maxX, minY, maxY, x, y;
            Point pos;

            foreach (Point point in cell.getProteinPositions())
            {
                proteinX = point.X;
                proteinY = point.Y;
                cellFraction = cell.getCellFraction(proteinX, proteinY);
                if (cellFraction.hasProtein())
                {
                    protein = cellFraction.Protein;

                    // skip the calculations if no interactions exist
                    if (!interactionMap.interacts(protein))
                        continue;

                    minX = cell.getMinX(proteinX);
                    maxX = cell.getMaxX(proteinX);
                    minY = cell.getMinY(proteinY);
                    maxY = cell.getMaxY(proteinY);

                    for (x = minX; x <= maxX; x++)
                    for (y = minY; y <= maxY; y++)
                    {
                        if (!(proteinX == x && proteinY == y))
                        {
                            pos = new Point(proteinX, proteinY);
                            Point pos2 = new Point(x, y);

                            if (doProteinMoleculeInteraction(protein, ref pos, ref pos2,
                                                             moleculesThatInteracted,
                                                             proteinMap,
                                                             moleculeConverter))

                                // this protein was changed because of an interaciton => abort
                                goto BREAK;
                        }
                    }
                }
            BREAK: ;
            }
        }

        /// <summary>
        /// Perform small molecule - small molecule interactions for all small molecules
        /// in this cell.
        /// </summary>
        /// <param name="moleculesThatInteracted">List to keep track of which molecules already interacted.</param>
        /// <param name="proteinMap">The local protein map.</param>
        /// <param name="moleculeConverter">Converter used to keep track of molecules that have to be inserted/removed.</param>
        internal virtual void doSmallMoleculeInteractions(List<Molecule> moleculesThatInteracted,
                                                          SpecialProteinMap proteinMap,
                                                          SimCellTimedMoleculeConverter moleculeConverter)
        {
            CellFraction cellFraction;
            int smallMoleculeX, smallMoleculeY, minX, maxX, minY, maxY, x, y;
            Point pos;
            MoleculeVector mVector;

            foreach (Point point in cell.getSmallMoleculePositions())
            {
                smallMoleculeX = point.X;
                smallMoleculeY = point.Y;
                cellFraction = cell.getCellFraction(smallMoleculeX, smallMoleculeY);

                mVector = cellFraction.SmallMolecules;
                foreach (SmallMolecule smallMol in mVector)
                {
                    // skip if no interaction possible
                    if (!interactionMap.interacts(smallMol))
                        continue;

                    // skip if this small molecule already interacted
                    if (moleculesThatInteracted.Contains(smallMol))
                        continue;

                    minX = cell.getMinX(smallMoleculeX);
                    maxX = cell.getMaxX(smallMoleculeX);
                    minY = cell.getMinY(smallMoleculeY);
                    maxY = cell.getMaxY(smallMoleculeY);

                    for (x = minX; x <= maxX; x++)
                        for (y = minY; y <= maxY; y++)
                        {
                            pos = new Point(smallMoleculeX, smallMoleculeY);
                            Point pos2 = new Point(x, y);

                            if (doFindSmallMoleculePairForInteraction(smallMol, ref pos, ref pos2,
                                                                      moleculesThatInteracted,
                                                                      proteinMap,
                                                                      moleculeConverter))

                                // the small molecule was changed because of an interaciton => abort
                                goto BREAK;
                        }
                BREAK: ;
                }
            }
        }

        /// <summary>
        /// Perofrm small molecule - small molecule interactions
        /// </summary>
        /// <param name="smallMolecule">Small molecule - starting with it to find a pair.</param>
        /// <param name="smallMoleculePos">the position of the small molecule.</param>
        /// <param name="moleculePos">the position of the molecule to interact with.</param>
        /// <param name="moleculesThatInteracted">List keeping track of which molecules already interacted.</param>
        /// <param name="proteinMap">The local protein map.</param>
        /// <param name="moleculeConverter">The converter keeping track of the molecules to insert/remove into/from the cell.</param>
        /// <returns><b>true</b> if an interaction happen.</returns>
        private bool doFindSmallMoleculePairForInteraction(SmallMolecule smallMolecule, ref Point smallMoleculePos, 
                                                           ref Point moleculePos,
                                                           List<Molecule> moleculesThatInteracted,
                                                           SpecialProteinMap proteinMap,
                                                           SimCellTimedMoleculeConverter moleculeConverter)
        {
            int x = moleculePos.X;
            int y = moleculePos.Y;

            CellFraction cellFraction = cell.getCellFraction(x, y);
            MoleculeVector mVector = cellFraction.SmallMolecules;
            foreach (Molecule molInStack in mVector)
                // if these two molecules are different, haven't interacted yet and an interaction happens
                if (                            
                        (smallMolecule != molInStack && !moleculesThatInteracted.Contains(molInStack)) &&
                        doSmallMoleculeSmallMoleculeInteraction(smallMolecule, ref smallMoleculePos, (SmallMolecule)molInStack, ref moleculePos,
                                                                moleculesThatInteracted,
                                                                proteinMap,
                                                                moleculeConverter)
                   )
                {
                    moleculesThatInteracted.Add(smallMolecule);
                    moleculesThatInteracted.Add(molInStack);
                    return true;
                }

            return false;
        }

        /// <summary>
        /// Perform Protein - Molecule interactions: Find interaction partners for the protein.
        /// </summary>
        /// <param name="protein">Protein to be checked.</param>
        /// <param name="proteinPos">the position of the protein.</param>
        /// <param name="moleculePos">the position of the molecule to interact with.</param>
        /// <param name="moleculesThatInteracted">List keeping track ofIDs of molecules already interacted.</param>
        /// <param name="proteinMap">The local protein map.</param>
        /// <param name="moleculeConverter">The converter keeping track of the molecules to insert/remove into/from the cell.</param>
        /// <returns><b>true</b> if an interaction happened.</returns>
        private bool doProteinMoleculeInteraction(Protein protein,
                                                 ref Point proteinPos,
                                                 ref Point moleculePos,
                                                 List<Molecule> moleculesThatInteracted,
                                                 SpecialProteinMap proteinMap,
                                                 SimCellTimedMoleculeConverter moleculeConverter)
        {
            Molecule m;
            int x = moleculePos.X;
            int y = moleculePos.Y;
            CellFraction cellFraction = cell.getCellFraction(x, y);
            MoleculeVector mVector;
            SmallMolecule sm;

            if (moleculesThatInteracted.Contains(protein))
                return false;

            // DNA - Region
            if (cellFraction.hasDNARegion())
            {
                m = cellFraction.DNARegion;
                if (!moleculesThatInteracted.Contains(m) && DNA.isGene(m) && doProteinDNAInteraction(protein, ref proteinPos, (Gene)m, ref moleculePos))
                {
                    moleculesThatInteracted.Add(protein);
                    moleculesThatInteracted.Add(m);
                    return true;
                }
            }

            // Membrane Protein
            if (cellFraction.hasMembraneRegion())
            {
                m = cellFraction.MembraneRegion;
                if (!moleculesThatInteracted.Contains(m) && doProteinMembraneInteraction(protein, ref proteinPos, (MembraneRegion)m, ref moleculePos, proteinMap))
                {
                    moleculesThatInteracted.Add(protein);
                    moleculesThatInteracted.Add(m);
                    return true;
                }
            }

            // Protein
            if (cellFraction.hasProtein())
            {
                m = cellFraction.Protein;
                if (!moleculesThatInteracted.Contains(m) && doProteinProteinInteraction(protein, ref proteinPos, (Protein)m, ref moleculePos, moleculesThatInteracted, proteinMap, moleculeConverter))
                {
                    moleculesThatInteracted.Add(protein);
                    moleculesThatInteracted.Add(m);
                    return true;
                }
            }

            // Small molecule
            mVector = cellFraction.SmallMolecules;
            foreach (Molecule molecule in mVector)
            {
                if (!moleculesThatInteracted.Contains(molecule))
                {
                    sm = (SmallMolecule)molecule;
                    if (doProteinSmallMoleculeInteraction(protein, ref proteinPos, sm, ref moleculePos, moleculesThatInteracted, proteinMap, moleculeConverter))
                    {
                        moleculesThatInteracted.Add(protein);
                        moleculesThatInteracted.Add(sm);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Do Protein - DNA Region interaction
        /// </summary>
        /// <param name="protein">the protein to interact with.</param>
        /// <param name="proteinPos">the position of the protein.</param>
        /// <param name="gene">the DNA region (containing a Gene) to interact with.</param>
        /// <param name="genePos">the position of the DNA region.</param>
        /// <returns><b>true</b> if an interaction happened.</returns>
        private bool doProteinDNAInteraction(Protein protein, ref Point proteinPos, Gene gene, ref Point genePos)
        {
            Interaction i = interactionMap.get(protein, gene);

            if (i != null && i is BindAndStick && !gene.hasBoundProtein())
            {
                cell.removeProtein(protein, ref proteinPos);

                double changeFactor = ((BindAndStick)i).TranscriptionChangeFactor;
                double affinity = ((BindAndStick)i).Affinity;
                gene.bindProtein(protein, changeFactor, affinity);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Do Protein - MembraneRegion interaction.
        /// </summary>
        /// <param name="protein">the protein to interact with.</param>
        /// <param name="proteinPos">the position of the protein.</param>
        /// <param name="memRegion">the membrane region to interact with.</param>
        /// <param name="memRegionPos">the position of the membrane region.</param>
        /// <param name="proteinMap">The local protein map.</param>
        /// <returns><b>true</b> if an interaction happened.</returns>
        private bool doProteinMembraneInteraction(Protein protein, ref Point proteinPos,
                                                  MembraneRegion memRegion, ref Point memRegionPos,
                                                  SpecialProteinMap proteinMap)
        {
            Interaction i = null;
            if (memRegion.hasBoundProtein())
                i = interactionMap.get(protein, memRegion.BoundProtein);
            else
                i = interactionMap.get(protein, memRegion);

            if (i is TouchAndGo)
            {
                ((TouchAndGo)i).doInteraction(protein, memRegion.BoundProtein, null, null, null, null);
                if (protein.isDecayed())
                {
                    // remove the interacted protein from the cell.
                    cell.removeProtein(protein, ref proteinPos);
                }
                return true;
            }
            else if (i is BindAndStick)
            {
                if (((BindAndStick)i).BindAndStickType == BindAndStick.Activiates)
                {
                    if (((BindAndStick)i).doProbability(protein, memRegion, proteinMap))
                    {
                        // just bind(inside cell membrane) instead of binding and moving into membrane region
                        protein.Bound = true;
                        return true;
                    }
                }
                else
                    return false;
            }

            return false;
        }

        /// <summary>
        /// Do Protein - Protein interaction.
        /// </summary>
        /// <param name="protein1">the first protein to interact with.</param>
        /// <param name="protein1Pos">the position of the first protein.</param>
        /// <param name="protein2">the second protein to interact with.</param>
        /// <param name="protein2Pos">the position of the second protein.</param>
        /// <param name="moleculesThatInteracted">List containing all molecules that already interacted.</param>
        /// <param name="proteinMap">The local protein map.</param>
        /// <param name="moleculeConverter">The converter keeping track of the molecules to insert/remove into/from the cell.</param>
        /// <returns><b>true</b> if an interaction happened.</returns>
        private bool doProteinProteinInteraction(Protein protein1, ref Point protein1Pos,
                                                 Protein protein2, ref Point protein2Pos,
                                                 List<Molecule> moleculesThatInteracted,
                                                 SpecialProteinMap proteinMap,
                                                 SimCellTimedMoleculeConverter moleculeConverter)
        {
            Interaction i = interactionMap.get(protein1, protein2);

            if (i != null)
            {
                bool polarity;
                if (protein1.getName().Equals(i.FirstMolecule.getName()))
                    polarity = i.checkInteraction_Polarity(ref protein1Pos, ref protein2Pos);
                else
                    polarity = i.checkInteraction_Polarity(ref protein2Pos, ref protein1Pos);

                if (polarity)
                { 
                    // do the actual interactions

                    if (i is TouchAndGo)
                    {
                        ((TouchAndGo)i).doInteraction(protein1, protein2, null, proteinMap, moleculeConverter, cell);
                        if (protein2.isDecayed())
                        {
                            // remove the interacted protein from the cell.
                            cell.removeProtein(protein2, ref protein2Pos);
                        }

                        if (protein1.isDecayed())
                        {
                            // remove the interacted protein from the cell.
                            cell.removeProtein(protein1, ref protein1Pos);
                        }

                        // molecules can only be inserted in postprocessing since the insertion
                        // needs to happen at a certain position.
                        // Therefore, take them out of the moleculeConverter and add them at this position.
                        MoleculeVector molecules = moleculeConverter.MoleculesToInsert;
                        Molecule m;
                        for (int count = 0; count < molecules.Count; count++)
                        {
                            m = molecules.moleculeAt(count);
                            if (m is SmallMolecule)
                            {
                                cell.addMolecule(m, ref protein1Pos);
                            }
                        }
                        moleculeConverter.MoleculesToInsert.Clear();
                    }
                    else if (i is BindAndStick)
                    {
                        if (((BindAndStick)i).BindAndStickType == BindAndStick.Dissociates)
                        {
                            #region Dissociation reaction
                            string firstProduct = ((BindAndStick)i).FirstProduct;
                            string secondProduct = ((BindAndStick)i).SecondProduct;
                            bool dissociate = ((BindAndStick)i).doProbability();
                            if (dissociate)
                            {
                                Interaction dissociation =
                                   interactionMap.get(protein1.getName(), protein2.getName(), firstProduct, secondProduct);

                                string newProtein = ((BindAndStick)dissociation).NewMolecule.getName();

                                if (newProtein.Equals(protein1.getName()))
                                {
                                    ((BindAndStick)dissociation).ToDissociate = protein1;
                                    if (((BindAndStick)i).Molecule_Aftermath)
                                        cell.removeProtein(protein2, ref protein2Pos);
                                }
                                else if (newProtein.Equals(protein2.getName()))
                                {
                                    ((BindAndStick)dissociation).ToDissociate = protein2;
                                    if (((BindAndStick)i).Molecule_Aftermath)
                                        cell.removeProtein(protein1, ref protein1Pos);
                                }
                            }
                            #endregion
                        }
                        else if (((BindAndStick)i).BindAndStickType == BindAndStick.Activates ||
                                 ((BindAndStick)i).BindAndStickType == BindAndStick.Inhibits)
                        {
                            #region Activation/Inhibition
                            Protein activator_inhibitor = (Protein)i.FirstMolecule;
                            Point activator_inhibitorPos = protein1Pos;
                            Protein protein = (Protein)i.SecondMolecule;
                            Point proteinPos = protein2Pos;

                            if (activator_inhibitor.ProteinType.Equals(ProteinType.Inhibitor)
                             || activator_inhibitor.ProteinType.Equals(ProteinType.Activator))
                            {
                                // if the first molecule in the interaction is an inhibitor
                                // or activator, exchange them.

                                activator_inhibitor = (Protein)i.SecondMolecule;
                                activator_inhibitorPos = protein2Pos;
                                protein = (Protein)i.FirstMolecule;
                                proteinPos = protein1Pos;
                            }

                            if (((BindAndStick)i).doInteraction(activator_inhibitor, proteinMap))
                            {
                                if (activator_inhibitor.BoundedMolecules.Count < ((BindAndStick)i).BindNumber)
                                    return doProteinActivatorInteraction(activator_inhibitor, ref activator_inhibitorPos, protein, ref proteinPos);
                            }
                            else
                                return false;
                            #endregion
                        }
                        else if (((BindAndStick)i).BindAndStickType == BindAndStick.Activiates)
                        {
                            #region Activviation
                            if (((BindAndStick)i).doProbability(protein1, protein2, proteinMap))
                            {
                                ((BindAndStick)i).bindParentChild(protein1, ref protein1Pos, protein2, ref protein2Pos, cell);
                            }
                            #endregion
                        }
                        else
                        {
                            #region Binding reactions
                            Molecule result = ((BindAndStick)i).doInteraction();
                            if (result != null)
                            {
                                cell.removeProtein(protein1, ref protein1Pos);
                                cell.removeProtein(protein2, ref protein2Pos);

                                cell.addMolecule(result, ref protein1Pos);
                                // the resulting molecule shoudn't interact again.
                                moleculesThatInteracted.Add(result);
                            }
                            #endregion
                        }
                    }

                    return true;
                }

                return false;
            }
            else
            {
                if (cell.MembraneBoundaries.MoveNext())
                    setProteinDestination(protein1, ref protein1Pos, protein2, ref protein2Pos);
                
                return false;
            }
        }

        /// <summary>
        /// Do Protein - Small Moleculse interaction.
        /// </summary>
        /// <param name="protein">the protein to interact with.</param>
        /// <param name="proteinPos">the position of the protein.</param>
        /// <param name="sm">the small molecule to interact with.</param>
        /// <param name="smPos">the position of the small molecule.</param>
        /// <param name="moleculesThatInteracted">List containing all molecules that already interacted.</param>
        /// <param name="proteinMap">The local protein map.</param>
        /// <param name="moleculeConverter">The converter keeping track of the molecules to insert/remove into/from the cell.</param>
        /// <returns><b>true</b> if an interaction happened.</returns>
        private bool doProteinSmallMoleculeInteraction(Protein protein, ref Point proteinPos,
                                                       SmallMolecule sm, ref Point smPos,
                                                       List<Molecule> moleculesThatInteracted,
                                                       SpecialProteinMap proteinMap,
                                                       SimCellTimedMoleculeConverter moleculeConverter)
        {
            string smName = sm.getName();
            Interaction i = interactionMap.get(protein.getName(), smName);

            if (i != null)
            {
                bool polarity;
                if (protein.getName().Equals(i.FirstMolecule.getName()))
                    polarity = i.checkInteraction_Polarity(ref proteinPos, ref smPos);
                else
                    polarity = i.checkInteraction_Polarity(ref smPos, ref proteinPos);

                if (polarity)
                {
                    if (i is TouchAndGo)
                    {
                        ((TouchAndGo)i).doInteraction(protein, sm, smName, proteinMap, moleculeConverter, cell);
                        if (protein.isDecayed())
                        {
                            // remove the interacted protein from the cell.
                            cell.removeProtein(protein, ref proteinPos);
                        }

                        if (sm.isDecayed())
                        {
                            // remove small molecule
                            cell.removeSmallMolecule(sm, ref smPos);
                        }

                        // molecules can only be inserted in postprocessing since the insertion
                        // needs to happen at a certain position.
                        // Therefore, take them out of the moleculeConverter and add them at this position.
                        MoleculeVector molecules = moleculeConverter.MoleculesToInsert;
                        Molecule m;
                        for (int count = 0; count < molecules.Count; count++)
                        {
                            m = molecules.moleculeAt(count);
                            if (m is SmallMolecule)
                            {
                                cell.addMolecule(m, ref proteinPos);
                            }
                        }
                        moleculeConverter.MoleculesToInsert.Clear();
                    }
                    else if (i is BindAndStick)
                    {
                        if (((BindAndStick)i).BindAndStickType == BindAndStick.Dissociates)
                        {
                            #region Dissociation reaction
                            string firstProduct = ((BindAndStick)i).FirstProduct;
                            string secondProduct = ((BindAndStick)i).SecondProduct;
                            bool dissociate = ((BindAndStick)i).doProbability();
                            if (dissociate)
                            {
                                Interaction dissociation =
                                   interactionMap.get(protein.getName(), smName, firstProduct, secondProduct);

                                cell.removeSmallMolecule(sm, ref smPos);
                                cell.addMolecule(dissociation.FirstMolecule, ref smPos);
                                cell.addMolecule(dissociation.SecondMolecule, ref smPos);
                            }
                            #endregion
                        }
                        else if (((BindAndStick)i).BindAndStickType == BindAndStick.Activates ||
                                 ((BindAndStick)i).BindAndStickType == BindAndStick.Inhibits)
                        {
                            #region Activation/Inhibition
                            if (((BindAndStick)i).doInteraction(protein, proteinMap))
                            {
                                if (protein.BoundedMolecules.Count < ((BindAndStick)i).BindNumber)
                                    return doProteinActivatorInteraction(protein, ref proteinPos, sm, ref smPos);
                            }
                            else
                                return false;
                            #endregion
                        }
                        else
                        {
                            #region Binding reactions
                            Molecule result = ((BindAndStick)i).doInteraction();
                            if (result != null)
                            {
                                cell.removeProtein(protein, ref proteinPos);
                                cell.removeSmallMolecule(sm, ref smPos);

                                cell.addMolecule(result, ref proteinPos);
                                // the resulting molecule shoudn't interact again.
                                moleculesThatInteracted.Add(result);
                            }
                            #endregion
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Perform Small Molecule - Small Molecule interaction.
        /// </summary>
        /// <param name="sm1">the first molecule to interact with.</param>
        /// <param name="smPos1">the position of the first molecule.</param>
        /// <param name="sm2">the second molecule to interact with.</param>
        /// <param name="smPos2">the position of the second molecule.</param>
        /// <param name="moleculesThatInteracted">List containing all molecules that already interacted.</param>
        /// <param name="proteinMap">The local protein map.</param>
        /// <param name="moleculeConverter">The converter keeping track of the molecules to insert/remove into/from the cell.</param>
        /// <returns><b>true</b> if an interaction happened.</returns>
        private bool doSmallMoleculeSmallMoleculeInteraction(SmallMolecule sm1, ref Point smPos1,
                                                             SmallMolecule sm2, ref Point smPos2,
                                                             List<Molecule> moleculesThatInteracted,
                                                             SpecialProteinMap proteinMap,
                                                             SimCellTimedMoleculeConverter moleculeConverter)
        {
            string smName = sm2.getName();
            Interaction i = interactionMap.get(sm1.getName(), smName);

            if (i != null)
            {
                bool polarity;
                if (sm1.getName().Equals(i.FirstMolecule.getName()))
                    polarity = i.checkInteraction_Polarity(ref smPos1, ref smPos2);
                else
                    polarity = i.checkInteraction_Polarity(ref smPos2, ref smPos1);

                if (polarity)
                {
                    if (i is TouchAndGo)
                    {
                        ((TouchAndGo)i).doInteraction(sm1, sm2, smName, proteinMap, moleculeConverter, cell);
                        if (sm1.isDecayed())
                        {
                            // remove small molecule
                            cell.removeSmallMolecule(sm1, ref smPos1);
                        }

                        if (sm2.isDecayed())
                        {
                            // remove small molecule
                            cell.removeSmallMolecule(sm2, ref smPos2);
                        }

                        // molecules can only be inserted in postprocessing since the insertion
                        // needs to happen at a certain position.
                        // Therefore, take them out of the moleculeConverter and add them at this position.
                        MoleculeVector molecules = moleculeConverter.MoleculesToInsert;
                        Molecule m;
                        for (int count = 0; count < molecules.Count; count++)
                        {
                            m = molecules.moleculeAt(count);
                            if (m is SmallMolecule)
                            {
                                cell.addMolecule(m, ref smPos1);
                            }
                        }
                        moleculeConverter.MoleculesToInsert.Clear();
                    }
                    return true ;
                }
            }
            return false;
        }

        /// <summary>
        /// Perform Protein - Membrane Protein interaction.
        /// </summary>
        /// <param name="protein">the protein to interact with.</param>
        /// <param name="proteinPos">the position of the protein.</param>
        /// <param name="mp">the membrane protein to interact with.</param>
        /// <param name="mpPos">the position of the membrane protein.</param>
        /// <param name="moleculesThatInteracted">List containing all molecules that already interacted.</param>
        /// <param name="proteinMap">The local protein map.</param>
        /// <param name="moleculeConverter">The converter keeping track of the molecules to insert/remove into/from the cell.</param>
        /// <returns><b>true</b> if an interaction happened.</returns>
        private bool doProteinMembraneProteinInteraction(Protein protein, ref Point proteinPos,
                                                         MembraneProtein mp, ref Point mpPos,
                                                         List<Molecule> moleculesThatInteracted,
                                                         SpecialProteinMap proteinMap,
                                                         SimCellTimedMoleculeConverter moleculeConverter)
        {
            Interaction i = interactionMap.get(protein.getName(), mp.getName());

            if (i != null)
            {
                if (i is TouchAndGo)
                {
                    ((TouchAndGo)i).doInteraction(protein, mp, "", proteinMap, moleculeConverter, cell);
                    if (protein.isDecayed())
                    {
                        // remove the interacted protein from the cell.
                        cell.removeProtein(protein, ref proteinPos);
                    }

                    // molecules can only be inserted in postprocessing since the insertion
                    // needs to happen at a certain position.
                    // Therefore, take them out of the moleculeConverter and add them at this position.
                    MoleculeVector molecules = moleculeConverter.MoleculesToInsert;
                    Molecule m;
                    for (int count = 0; count < molecules.Count; count++)
                    {
                        m = molecules.moleculeAt(count);
                        if (m is SmallMolecule)
                        {
                            cell.addMolecule(m, ref proteinPos);
                        }
                    }
                    moleculeConverter.MoleculesToInsert.Clear();
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Perform Protein - [Molecule, Protein, Gene] Activator/Inhibitor interaction.
        /// </summary>
        /// <param name="protein">the protein to interact with.</param>
        /// <param name="proteinPos">the position of the protein.</param>
        /// <param name="m">the molecule to interact with.</param>
        /// <param name="mPos">the position of the molecule.</param>
        /// <returns><b>true</b> if an interaction happened.</returns>
        private bool doProteinActivatorInteraction(Protein protein, ref Point proteinPos, Molecule m, ref Point mPos)
        {
            Interaction i = interactionMap.get(protein, m);
            if (i != null && i is BindAndStick)
            {
                Protein activated = null;

                if (m is Protein)
                {
                    cell.removeProtein((Protein)m, ref mPos);
                    activated = protein;
                }
                else if (m is SmallMolecule)
                {
                    cell.removeSmallMolecule((SmallMolecule)m, ref mPos);
                    activated = protein;
                }

                double changeFactor = ((BindAndStick)i).InteractionChangeFactor;
                double affinity = ((BindAndStick)i).Affinity;
                ((BindAndStick)i).changeInteractionRate(activated);
                activated.bindMolecule(m, affinity);
                return true;
            }
            return false;
        }

        #endregion

        #region Find interactions for membrane proteins

        /// <summary>
        /// Perform protein interactions for a membrane proteins.
        /// </summary>
        /// <param name="moleculesThatInteracted">List to keep track of which molecules already interacted.</param>
        internal virtual void doMembraneProteinInteractions(List<Molecule> moleculesThatInteracted)
        {
            MembraneRegion mRegion;
            CellFraction cellFraction;
            Protein mp;
            int regionX, regionY, minX, maxX, minY, maxY, x, y;
            Point pos;

            foreach (Point point in cell.getMembraneRegionPositions())
            {
                regionX = point.X;
                regionY = point.Y;
                cellFraction = cell.getCellFraction(regionX, regionY);
                mRegion = cellFraction.MembraneRegion;

                if (mRegion.hasBoundProtein())
                {
                    minX = cell.getMinX(regionX);
                    maxX = cell.getMaxX(regionX);
                    minY = cell.getMinY(regionY);
                    maxY = cell.getMaxY(regionY);

                    mp = mRegion.BoundProtein;

                    for (x = minX; x <= maxX; x++)
                        for (y = minY; y <= maxY; y++)
                        {
                            if (!(regionX == x && regionY == y))
                            {
                                pos = new Point(regionX, regionY);
                                Point pos2 = new Point(x, y);

                                // if a protein was changed because of performed interacitons
                                // all interactions are aborted and tried again in next run.

                                // molecule is either a protein, small molecule or gene.

                                // interactions for membrane proteins and the bound protein
                                if (doMembraneProteinMoleculeInteraction(mp, ref pos, ref pos2, moleculesThatInteracted))
                                    // abort this protein's interaction
                                    goto BREAK;
                            }
                        }
                    BREAK: ;
                }
            }
        }

        /// <summary>
        /// Perform Membrane Protein interaction: Find interaction partners for the membran protein.
        /// </summary>
        /// <param name="membraneProtein">Protein to be checked.</param>
        /// <param name="membraneProteinPos">Position of the cell fraction containing the protein.</param>
        /// <param name="moleculePos">the position of the molecule the moelcule is at.</param>
        /// <param name="moleculesThatInteracted">List keeping track of IDs of molecules already interacted.</param>
        /// <returns><b>false</b> if the membrane protein already interacted, otherwise <b>true</b>.</returns>
        private bool doMembraneProteinMoleculeInteraction(Protein membraneProtein,
                                                          ref Point membraneProteinPos,
                                                          ref Point moleculePos,
                                                          List<Molecule> moleculesThatInteracted)
        {
            int x = moleculePos.X;
            int y = moleculePos.Y;

            CellFraction cellFraction = cell.getCellFraction(x, y);

            if (moleculesThatInteracted.Contains(membraneProtein))
                return false;

            return true;
        }

        #endregion

        private bool getProteinBoundary(List<Protein> children, List<int> boundary)
        {
            int minY = boundary[0], maxY = boundary[1], minX = boundary[2], maxX = boundary[3];
            Protein protein;
            Point pos;

            if (children != null)
                for (int i = 0; i < children.Count; i++)
                {
                    protein = children[i];
                    pos = protein.Position;
                    if (pos.Y < minY)
                        minY = pos.Y;
                    else
                        if (pos.Y > maxY)
                            maxY = pos.Y;

                    if (pos.X < minX)
                        minX = pos.X;
                    else
                        if (pos.X > maxX)
                            maxX = pos.X;

                    boundary.Insert(0, minY);
                    boundary.Insert(1, maxY);
                    boundary.Insert(2, minX);
                    boundary.Insert(3, maxX);

                    return getProteinBoundary(protein.getChildren(), boundary);
                }
            return false;
        }

        /// <summary>
        /// Set destination of protein1 or protein2 to be the closest point to
        /// the membrane towards the other protein.
        /// </summary>
        private void setProteinDestination(Protein protein1, ref Point protein1Pos,
                                           Protein protein2, ref Point protein2Pos)
        {
            int wall;
            
            if (protein1.getName().Equals(protein2.getName()))
            {
                Point p = Point.Empty;

                Boundary cellBoundary = cell.getMembraneBoundary();
                MembraneRegion memReg = cell.getCellFraction(cellBoundary.MinX, cellBoundary.MinY).MembraneRegion;

                if (interactionMap.get(protein1, memReg) != null)
                {
                    if (protein1.Bound)
                    {
                        wall = cellBoundary.getBoundaryWall(ref protein2Pos);
                        p = cell.getAvailablePoint(wall, ref protein1Pos);
                        if (!(p.X == protein2Pos.X && p.Y == protein2Pos.Y))
                            protein2.PreferredPoint = p;
                    }
                    else if (protein2.Bound)
                    {
                        wall = cellBoundary.getBoundaryWall(ref protein1Pos);
                        p = cell.getAvailablePoint(wall, ref protein2Pos);
                        if (!(p.X == protein1Pos.X && p.Y == protein1Pos.Y))
                            protein1.PreferredPoint = p;
                    }
                }
            }
        }
    }
}
