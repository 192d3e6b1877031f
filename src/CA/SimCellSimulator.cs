/*
 * Runs the cell simulation on a Cell grid by delegating each stage to worker objects that all
 * receive the same Cell and interaction map. step and stats use both output streams, the colour
 * map, the molecule converter, the special protein map, the fastest rate and the membrane
 * manipulator. These must therefore be set through their initialize and set methods,
 * findFastestMolecule and initializeMembraneInteractions before stepping, and Close flushes and
 * closes the files at the end. Each step first writes statistics, then increments the iteration,
 * moves proteins and small molecules and runs interactions every time. Conversion, binding,
 * unbinding, spontaneous reactions and molecule additions run only on iterations that are
 * multiples of a period derived from the fastest diffusion rate and the cell diameter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.IO; // Just need this for the two streams here - and for them only because of StreamWriter

namespace ca
{
    /// <summary>
    /// Represents a simulation of cellular automata. Simulations generally exist on
	/// two dimensional cellular automata. Each simulation generally has some unique
	/// behaviours.
    /// </summary>
    public class SimCellSimulator : CASimulator
    {
        /// <summary>
        /// Filename to save results to
        /// </summary>
        public const string filename = "molvstimedata.txt";
        /// <summary>
        /// Filename to save results to
        /// </summary>
        public const string filename2 = "molvsspacedata.txt";

        /// <summary>
        /// Filled by setNameVector, which appends every molecule key on each call without clearing,
        /// so a second call lists each name twice.
        /// </summary>
        private List<string> names = new List<string>();
        /// <summary>
        /// Keys are registered through setInitialMoleculeAmount; stats only checks whether a name
        /// is present, to label its column "Free name".
        /// </summary>
        private Dictionary<string, int> initialMolCap = new Dictionary<string, int>();
        /// <summary>
        /// Set only by findFastestMolecule and 0 until it runs; passed to every mover call and used
        /// by the three period properties below.
        /// </summary>
        private double fastestDiffusionRate = 0;
        /// <summary>
        /// Copied from the cell's CellFractionDiameter after the movement stage of each step. It is
        /// 0 until the first step, so DisplayInterval read before then uses a diameter of 0.
        /// </summary>
        private double cellDiameter = 0;

        /// <summary>
        /// Gets the spontaneous reaction map.
        /// </summary>
        public virtual SpontaneousReactionMap SpontaneousReactions
        {
            get
            {
                return spontaneousReactionMap;
            }
        }

        /// <summary>
        /// Settable Property.
        /// </summary>
        public virtual bool Viscosity
        {
            // Passes straight through to moleculeMover, which the constructor creates, so these
            // four setters are usable any time after construction.
            set
            {
                this.moleculeMover.Viscosity = value;
            }
        }
        /// <summary>
        /// Settable Property.
        /// </summary>
        public virtual bool CollisionDetection
        {
            set
            {
                this.moleculeMover.CollisionDetection = value;
            }
        }
        /// <summary>
        /// Settable Property.
        /// </summary>
        public virtual bool Drag
        {
            set
            {
                this.moleculeMover.Drag = value;
            }
        }
        /// <summary>
        /// Settable Property.
        /// </summary>
        public virtual bool AlwaysMoves
        {
            set
            {
                this.moleculeMover.AlwaysMoves = value;
            }
        }

        // MOLVSTIME - Output file for molecule counts over time
        private string FullPath_molvstime
        {
            get
            {
                // Fixed absolute path, independent of the pathway folder chosen in setup; the
                // output folder is created if missing when the stream opens.
                return "c:/temp/output/molvstimedata.txt";
            }
        }
        
        // MOLVSSPACE - Output file for molecule positions
        private string FullPath_molvsspace
        {
            // Same fixed output folder, for the spatial file.
            get
            {
                return "c:/temp/output/molvsspacedata.txt";
            }
        }


        /// <summary>
        /// Built once in stats on iteration 0 from the cell and the full molecule list, then asked
        /// for a fresh position block at every statistics interval.
        /// </summary>
        internal MoleculePositions_RegionObject moleculePoints = null;

        /// <summary>
        /// Settable Property.
        /// </summary>
        public virtual SpecialProteinMap SpecialProteinMap
        {
            set
            {
                // Stored and passed unchanged to both interaction calls in every step.
                this.proteinMap = value;
            }
        }
        /// <summary>
        /// Gets a vector containing the names of all molecule names.
        /// </summary>
        public virtual List<string> MoleculeNames
        {
            get { return this.names; }
        }

        /// <summary>
        /// Gets the created spontaneously molecules vector. It contains all the molecule
        /// objects that were spontaneously created by the user.
        /// </summary>
        public virtual List<SimCellMoleculeCreation> CreatedMolecules
        {
            // The same list instance the constructor passed to moleculeAdderAndRemover, so entries
            // added through creationRate reach that worker.
            get { return this.spontaneouslyCreatedMolecules; }
        }

        /// <summary>
        /// Gets or sets the current MoleculeConverter.
        /// </summary>
        public virtual SimCellTimedMoleculeConverter MoleculeConverter
        {
            get { return this.moleculeConverter; }
            // Must be set before the first step: both interaction calls receive it and the outer
            // stage calls its step method.
            set { this.moleculeConverter = value; }
        }

        public virtual double DisplayInterval
        {
            get
            {
                // Casting to int truncates the decimal value (i.e. 12.5 --> 12)
                double interval = (int)(statInterval * (this.cellDiameter / this.fastestDiffusionRate));

                return interval;

            }
        }

        /// <summary>
        /// Number of iterations between outer-stage runs: the fastest rate ÷ the cell diameter,
        /// floored, but never below 1. Example: rate 5 and diameter 2 give floor(2.5) = 2, so the
        /// outer stages run on iterations 2, 4, 6…. Rate 1 with diameter 2 floors to 0 and is
        /// raised to 1, so they run every iteration.
        /// </summary>
        private double InnerSimulationLoopPeriodSteps
        {
            // Patterned off of the formula used to compute DisplayInterval - fsr/cellDiameter instead of
            // cellDiameter/fsr.
            get { return Math.Max(1, Math.Floor(this.fastestDiffusionRate / this.cellDiameter)); }
        }

        private double SpontaneousReactionsPeriodSeconds
        {
            get
            {
                double cellDiametersPerInnerSimLoop = InnerSimulationLoopPeriodSteps;
                // Converts that period to seconds as period × diameter ÷ (fastest rate × 1000).
                // Example: rate 5, diameter 2 and period 2 give 4 ÷ 5000 = 0.0008, the time span
                // passed to performSpontaneousReactions.
                return (cellDiametersPerInnerSimLoop * this.cellDiameter) / (this.fastestDiffusionRate * 1000);
            }
        }

        /// <summary>
        /// This is the constructor. It initializes the grid width and height.
        /// </summary>
        /// <param name="width">Width of the cell.</param>
        /// <param name="height">Height of the cell.</param>
        /// <param name="interval">Number of iterations between statistics outputs.</param>
        public SimCellSimulator(int width, int height, int interval):
            base (width, height)
        {
            // statInterval is static, so every instance shares it and a newer simulator replaces
            // the value for older ones. It must not be 0, since stats takes the iteration modulo
            // it and integer modulo by zero throws.
            statInterval = interval;

            // Created before the workers because moleculeAdderAndRemover receives this list.
            this.spontaneouslyCreatedMolecules = new List<SimCellMoleculeCreation>();

            // create worker, or delegate, objects; each handles one task 
            // out of the ten or so required at each step of the simulation.

            this.moleculeMover = new SimCellMoleculeMover((Cell)this.cell, this.moleculeInteractions);
            // Every worker receives the same Cell instance, cast from the base cell, and the same
            // interaction map created by the base constructor.
            this.interactionPerformer = new SimCellInteractionPerformer((Cell)this.cell, this.moleculeInteractions);

            this.geneManipulator = new SimCellGeneManipulator((Cell)this.cell);
            // membraneManipulator is not created here; initializeMembraneInteractions must run
            // before a step reaches the outer stages.
            this.moleculeAdderAndRemover = new SimCellMoleculeAdderAndRemover((Cell)this.cell, this.moleculeInteractions,
                this.spontaneousReactionMap, this.spontaneouslyCreatedMolecules);
        }

        protected internal override void createCell(int width, int height)
        {
            // Called from the base constructor before this constructor's body runs; it relies only
            // on moleculeMap, which the base creates first.
            Cell cell = new Cell(width, height, this.moleculeMap);
            this.cell = cell;
        }

        /// <summary>
        /// This method performs one iteration of the automata. 
        /// This is a big method so read the inline documentation very carefully.
        /// </summary>
        public override void step()
        {
            // Timing is only measured and printed when DEBUG is true
            long loopStartTimerMs = 0, loopEndTimerMs;  // These will be milliseconds
            // DEBUG is a local constant false, so every timing block in this method is skipped;
            // when true, each stage prints its elapsed milliseconds.
            bool DEBUG = false;

            if (DEBUG)
            {
                // Base time: 1/1/1970
                loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
            }


            // Stats - out of the critical loop,
            this.stats();


            if (DEBUG)
            {
                loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                System.Console.Out.WriteLine("stats() took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
            }


            // A fresh, empty list each step, handed to every interaction, binding and unbinding
            // call in this step and then dropped.
            List<Molecule> proteinsBoundToDnaMoleculeBeforeStep = new List<Molecule>();
            // Incremented after stats, so the first stats call sees iteration 0 and writes the
            // headers. Each recorded row shows the state before that step's moves.
            this.currentIteration = this.currentIteration + 1;
            
            if (DEBUG)
            {
                System.Console.Out.WriteLine("**** Current iteration: " + this.currentIteration + " ****");
            }

            if (DEBUG)
            {
                // Base time: 1/1/1970
                loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
            }


            // This is the internal loop.
            /*
            Each iteration requires the following steps:
            >> 1) MOVE  unbound proteins, 
            >> 2) MOVE  membrane-bound proteins, 
            >> 3) MOVE  small molecules, 
            4 a)    perform  protein interactions, 
            4 b)    perform  small molecule interactions, 
            5) CONVERT  genes, 
            6) BIND     unbound proteins to membrane, 
            7) UNBIND   proteins bound to genes, 
            8) UNBIND   proteins bound to the membrane, 
            9) PERFORM  spontaneous reactions, 
            10)ADD      gene products, 
            11)ADD      spontaneously created molecules.
            */
            this.moleculeMover.moveUnboundProteins(this.currentIteration, this.fastestDiffusionRate);
            // Movement order is unbound proteins, then membrane proteins, then small molecules;
            // each call gets the new iteration number and the fastest diffusion rate.
            this.moleculeMover.moveMembraneProteins(this.currentIteration, this.fastestDiffusionRate);
            this.moleculeMover.moveSmallMolecules(this.currentIteration, this.fastestDiffusionRate);


            if (DEBUG)
            {
                loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                System.Console.Out.WriteLine("all movement took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
            }

            // Refreshed here, before the period check below, so the outer-stage period in this
            // step uses the current diameter.
            this.cellDiameter = this.cell.CellFractionDiameter;

            if (DEBUG)
            {
                // Base time: 1/1/1970
                loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
            }

            // Protein interactions run before small-molecule interactions on every iteration, both
            // sharing the bound-to-DNA list, the special protein map and the converter.
            this.interactionPerformer.doProteinInteractions(proteinsBoundToDnaMoleculeBeforeStep, this.proteinMap, this.moleculeConverter);

            if (DEBUG)
            {
                loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                System.Console.Out.WriteLine("doProteinInteractions() took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
            }


            if (DEBUG)
            {
                // Base time: 1/1/1970
                loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
            }

            this.interactionPerformer.doSmallMoleculeInteractions(proteinsBoundToDnaMoleculeBeforeStep, this.proteinMap, this.moleculeConverter);


            if (DEBUG)
            {
                loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                System.Console.Out.WriteLine("doSmallMoleculeInteractions() took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
            }

            // This is the external loop, which gets called less often
            if (this.currentIteration % InnerSimulationLoopPeriodSteps == 0)
            {
                if (DEBUG)
                {
                    // Base time: 1/1/1970
                    loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                }

                // Reached only when currentIteration is a multiple of
                // InnerSimulationLoopPeriodSteps; the converter steps first in this outer block.
                this.moleculeConverter.step();
                // Turn back the proteins whose temporary conversion has run out.
                foreach (KeyValuePair<int, Molecule> conversion in this.moleculeConverter.MoleculesToConvert)
                {
                    Point position = ((Cell)cell).getCoordinatebyID(conversion.Key);
                    CellFraction fraction = cell.getCellFraction(ref position);
                    if (fraction.hasProtein() && fraction.Protein.ID == conversion.Key)
                        fraction.Protein.convertTo(conversion.Value);
                }
                this.moleculeConverter.MoleculesToConvert.Clear();

                if (DEBUG)
                {
                    loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                    System.Console.Out.WriteLine("this.moleculeConverter.step() took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
                }


                if (DEBUG)
                {
                    // Base time: 1/1/1970
                    loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                }

                // Binding runs before the two unbinding stages, all sharing this step's list.
                this.interactionPerformer.bindMembraneProteins(proteinsBoundToDnaMoleculeBeforeStep);


                if (DEBUG)
                {
                    loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                    System.Console.Out.WriteLine("bindMembraneProteins() took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
                }

                if (DEBUG)
                {
                    // Base time: 1/1/1970
                    loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                }

                this.geneManipulator.unbindProteinsFromGenes(proteinsBoundToDnaMoleculeBeforeStep);


                if (DEBUG)
                {
                    loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                    System.Console.Out.WriteLine("unbindProteinsFromGenes() took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
                }

                if (DEBUG)
                {
                    // Base time: 1/1/1970
                    loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                }

                // membraneManipulator exists only after initializeMembraneInteractions; without it
                // this line throws.
                this.membraneManipulator.unbindProteinsFromMembrane(proteinsBoundToDnaMoleculeBeforeStep);


                if (DEBUG)
                {
                    loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                    System.Console.Out.WriteLine("unbindProteinsFromMembrane() took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
                }


                if (DEBUG)
                {
                    // Base time: 1/1/1970
                    loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                }

                // Receives the outer-loop period in seconds, not in iterations.
                this.moleculeAdderAndRemover.performSpontaneousReactions(this.SpontaneousReactionsPeriodSeconds);


                if (DEBUG)
                {
                    loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                    System.Console.Out.WriteLine("performSponteneousReactions() took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
                }

                if (DEBUG)
                {
                    // Base time: 1/1/1970
                    loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                }

                // Gene products are added before spontaneously created molecules, which form the
                // last stage of a step.
                this.geneManipulator.addGeneProducts();


                if (DEBUG)
                {
                    loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                    System.Console.Out.WriteLine("addGeneProducts() took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
                }

                if (DEBUG)
                {
                    // Base time: 1/1/1970
                    loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                }

                this.moleculeAdderAndRemover.addSpontaneouslyCreatedMolecules(this.moleculeMap);


                if (DEBUG)
                {
                    loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                    System.Console.Out.WriteLine("addSpontaneouslyCreatedMolecules() took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
                }
            }
        }


        /// <summary>
        /// Settable method which will allow the molecule speed to change. Careful!
        /// </summary>
        /// <param name="alteredSpeed">new diffusion rate</param>
        /// <param name="name">name of the molecule</param>
        public virtual void adjustHighestSpeed(double alteredSpeed, string name)
        {
            ((MobileMolecule)moleculeMap.getMolecule(name)).DiffusionRate = alteredSpeed;
            // Rescans every molecule instead of comparing with alteredSpeed, so slowing the
            // fastest molecule also lowers fastestDiffusionRate. The named molecule must be a
            // MobileMolecule for the preceding cast.
            findFastestMolecule();
        }

        /// <summary>
        /// Once the molecules are all loaded up, iterate through moleculeMap and find the 
        /// fastest molecule. This will be needed to set the step size of the simulation.
        /// </summary>
        public virtual void findFastestMolecule()
        {
            Molecule molecule;

            // Starting at 0 means a map with no MobileMolecule, or with only rates of 0 or less,
            // leaves fastestDiffusionRate at 0.
            double fastestRate = 0;
            foreach (string key in moleculeMap.Keys)
            {
                molecule = moleculeMap.getMolecule(key);
                // Only MobileMolecule instances carry a DiffusionRate; other molecules are
                // skipped.
                if (molecule is MobileMolecule)
                {
                    if (((MobileMolecule)molecule).DiffusionRate > fastestRate)
                        fastestRate = ((MobileMolecule)molecule).DiffusionRate;
                }
            }
            fastestDiffusionRate = fastestRate;
        }

        /// <summary>
        /// Outputs statistics information about the simulation.
        /// </summary>
        public override void stats()
        {
            long loopStartTimerMs = 0, loopEndTimerMs;  // These will be milliseconds
            bool DEBUG = false;

            // Filled only on iteration 0 and used to build moleculePoints.
            List<Molecule> molecs = new List<Molecule>();

            // Data gathering variables
            string xModel;      int size;
            size = cell.Width;

            // Only IOException is caught; it is written to stderr and the rest of that interval's
            // output is skipped.
            try
            {
                // Statistics gather at each 'interval' step
                if (this.currentIteration % statInterval == 0)
                {

                    // The block runs when currentIteration is a multiple of statInterval. Since
                    // step calls stats before incrementing, an interval of 5 writes rows at
                    // iterations 0, 5, 10….
                    string molName;
                    Color col;

                    // On the first run of the simulation, print headers and volume
                    if (this.currentIteration == 0)
                    {
                        // Print the molecule labels, then populate the 'molecs' vector
                        out_molvstime.Write("\"Time\"");

                        out_molvsspace.Write("Molecules");

                        // First header line: the time file gets "Time" then |"name" per non-DNA
                        // molecule, and the space file gets "Molecules" then *name. Data rows
                        // enumerate the same keys in the same order, so columns line up only while
                        // the map is unchanged.
                        foreach (string mtyp in moleculeMap.Keys)
                        {
                            // Every molecule, DNA included, goes into molecs, though DNA gets no
                            // column.
                            molecs.Add(moleculeMap.getMolecule(mtyp));
                            molName = mtyp;
                            if (!moleculeMap.getMolecule(mtyp).Type.Equals(MoleculeType.DNA))
                            {
                                // A name registered through setInitialMoleculeAmount is labelled
                                // with a "Free " prefix in both files, so ATP becomes "Free ATP".
                                if (this.initialMolCap.ContainsKey(molName))
                                {
                                    // Free *molecule*:
                                    molName = "Free " + molName;
                                }

                                out_molvstime.Write("|" + "\"" + molName + "\"");

                                out_molvsspace.Write("*" + molName);
                            }
                        }

                        // Built once from the cell, its width and the complete molecule list;
                        // later intervals only call updatePoints on it.
                        moleculePoints = new MoleculePositions_RegionObject((Cell)cell, cell.Width, molecs);

                        // Create header for both files, tagging end-of-first-line designator
                        out_molvstime.Write("\n");

                        // The space file ends every record, header or data, with "@\n"; the time
                        // file uses a plain newline.
                        out_molvsspace.Write("@\n");
                        out_molvstime.Write("Time");

                        out_molvsspace.Write("Colour");

                        foreach (string molType in moleculeMap.Keys)
                        {
                            if (!moleculeMap.getMolecule(molType).Type.Equals(MoleculeType.DNA))
                            {
                                // Second header line: one colour per non-DNA molecule in the same
                                // key order, taken from moleculeColours, which set_ColorMap must
                                // supply before the first step.
                                col = moleculeColours.getColour(molType);

                                // Written as R-G-B, e.g. 255-0-128; the time file separates
                                // columns with "|", the space file with tabs.
                                out_molvstime.Write("|" + col.R + "-" + col.G + "-" + col.B);
                                out_molvsspace.Write("\t" + col.R + "-" + col.G + "-" + col.B);
                            }
                        }
                        out_molvstime.Write("\n");
                        out_molvsspace.Write("@\n");
                    }

                    // Print  the iteration   
                    out_molvstime.Write((this.currentIteration / statInterval).ToString());

                    if (DEBUG)
                    {
                        // Base time: 1/1/1970
                        loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                    }



                    // Print number of molecules (stored in moleculeMap hashtable)
                    int numMolecules = 0;
                    // Each data row starts with iteration ÷ statInterval (iteration 15 with
                    // interval 5 gives 3), then one |count per non-DNA molecule in header order.
                    foreach (string key in moleculeMap.Keys)
                    {
                        numMolecules = 0;

                        // Counts are fetched for DNA too but written only for other types.
                        numMolecules = ((Cell)cell).getNumMolecules(key);

                        // Only molecules other than DNA are written
                        if (!moleculeMap.getMolecule(key).Type.Equals(MoleculeType.DNA))
                        {
                            out_molvstime.Write("|" + numMolecules);
                        }
                    }
                    out_molvstime.Write("\n");



                    if (DEBUG)
                    {
                        loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                        System.Console.Out.WriteLine("compute and output molecule quantities took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
                    }


                    if (DEBUG)
                    {
                        // Base time: 1/1/1970
                        loopStartTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                    }

                    // Returns the text block for current positions, which is written and closed
                    // with "@\n" so each interval forms one record.
                    xModel = moleculePoints.updatePoints((Cell)cell);

                    if (DEBUG)
                    {
                        loopEndTimerMs = (System.DateTime.Now.Ticks - 621355968000000000L) / 10000L;
                        System.Console.Out.WriteLine("moleculePoints.updatePoints() took " + (loopEndTimerMs - loopStartTimerMs) + " ms");
                    }


                    out_molvsspace.Write(xModel);
                    out_molvsspace.Write("@\n");
                }
            }
            catch (IOException ioe)
            {
                System.Console.Error.WriteLine(ioe);
            }
        }

        /// <summary>
        /// This allows us to set the lists of molecule names in the list widget
        /// in the user interface.
        /// </summary>
        public virtual void setNameVector()
        {
            string v;
            // Appends without clearing, so repeated calls duplicate names.
            foreach (string key in moleculeMap.Keys)
            {
                v = key;

                this.names.Add(v);

            }
        }

        /// <summary>
        /// Does all the work associated with spontaneously creating a molecule. Basically
        /// we create a SimCellMoleculeCreation object and put it somewhere where it can be
        /// used later. My_molecules.getMolecule (name) checks to see if we have a legitimate
        /// molecule. If not, it throws an error to the user.
        /// </summary>
        /// <param name="name">name of the molecule to create</param>
        /// <param name="quantity">quantity of the molecules to create</param>
        /// <param name="seconds">creation rate</param>
        /// <param name="location">location to create the protein(s) at</param>
        /// <param name="bias">creation bias</param>
        public virtual void creationRate(string name, int quantity, double seconds, int location, int bias)
        {
            Molecule m = moleculeMap.getMolecule(name);
            // Only a known Protein or SmallMolecule is accepted; a missing name or any other type
            // throws ArgumentException and nothing is added.
            if (m != null && (m is Protein || m is SmallMolecule))
            {
                // Goes into the list shared with moleculeAdderAndRemover, which adds the molecules
                // during the outer stage.
                spontaneouslyCreatedMolecules.Add(new SimCellMoleculeCreation(name, quantity, seconds, location, bias));
            }
            else
                throw new ArgumentException("The molecule '" + name + "' was not found or is not a protein or small molecule.");
        }

        /// <summary>
        /// Does all the work associated with spontaneously creating a molecule. Basically
        /// we create a SimCellMoleculeCreation object and put it somewhere where it can be
        /// used later. My_molecules.getMolecule (name) checks to see if we have a legitimate
        /// molecule. If not, it throws an error to the user.
        /// </summary>
        /// <param name="name">name of the molecule to create</param>
        /// <param name="doublingRate">Doubling rate</param>
        /// <param name="location">creation location</param>
        /// <param name="bias">creation bias</param>
        public virtual void creationRate(string name, double doublingRate, int location, int bias)
        {
            Molecule m = moleculeMap.getMolecule(name);
            if (m != null && (m is Protein || m is SmallMolecule))
            {
                // Same check as the quantity overload, but the creation is described by a doubling
                // rate instead of a count and period.
                spontaneouslyCreatedMolecules.Add(new SimCellMoleculeCreation(name, doublingRate, location, bias));
            }
            else
                throw new ArgumentException("The molecule '" + name + "' was not found or is not a protein or small molecule.");
        }

        /// <summary>
        /// Opens the molecule-vs-time output file.
        /// </summary>
        public virtual void stream_MolvsTime_initialize()
        {
            string msg = FullPath_molvstime;

            try
            {
                // Overwrites any existing file and uses the system's default code page. A missing
                // folder is created first; any IOException is logged and leaves the writer null.
                Directory.CreateDirectory(Path.GetDirectoryName(msg));
                this.out_molvstime = new StreamWriter(msg, false, System.Text.Encoding.Default);
            }
            catch (IOException ioe)
            {
                Console.Error.WriteLine(ioe);            // Outputting to stderr ie. bash likes >& for appending
            }
        }

        /// <summary>
        /// Flushes the molecule-vs-time stream.
        /// </summary>
        public virtual void stream_MolvsTime_flush()
        {
            try
            {
                // Pushes buffered rows to disk so the file holds every interval written so far.
                if (this.out_molvstime != null)
                    this.out_molvstime.Flush();
            }
            catch (IOException ioe)
            {
                Console.Error.WriteLine(ioe);            // Outputting to stderr ie. bash likes >& for appending 
            }
        }

        /// <summary>
        /// Closes the actual stream
        /// </summary>
        public virtual void stream_MolvsTime_close()
        {
            // The null check lets close run even when the file never opened.
            if (this.out_molvstime != null)
            {
                try
                {
                        this.out_molvstime.Close();
                }
                catch (IOException ioe)
                {
                    Console.Error.WriteLine(ioe);            // Outputting to stderr ie. bash likes >& for appending)
                }
            }
        }

        /// <summary>
        /// Opens the molecule-vs-space output file.
        /// </summary>
        public virtual void stream_MolvsSpace_initialize()
        {
            string msg = FullPath_molvsspace;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(msg));
                this.out_molvsspace = new StreamWriter(msg, false, System.Text.Encoding.Default);
            }
            catch (IOException ioe)
            {
                Console.Error.WriteLine(ioe);            // Outputting to stderr ie. bash likes >& for appending
            }
        }

        /// <summary>
        /// Flushes the molecule-vs-space stream.
        /// </summary>	
        public virtual void stream_MolvsSpace_flush()
        {
            try
            {
                if (this.out_molvsspace != null)
                    this.out_molvsspace.Flush();
            }
            catch (IOException ioe)
            {
                Console.Error.WriteLine(ioe);            // Outputting to stderr ie. bash likes &> for appending
            }
        }

        /// <summary>
        /// Closes the actual stream
        /// </summary>
        public virtual void stream_MolvsSpace_close()
        {
            if (this.out_molvsspace != null)
            {
                try
                {
                    this.out_molvsspace.Close();
                }
                catch (IOException ioe)
                {
                    Console.Error.WriteLine(ioe);            // Outputting to stderr ie. bash likes &> for appending
                }
            }
        }

        /// <summary>
        /// Flushes then closes the time file, then does the same for the space file.
        /// </summary>
        public void Close()
        {
            this.stream_MolvsTime_flush();
            this.stream_MolvsTime_close();

            this.stream_MolvsSpace_flush();
            this.stream_MolvsSpace_close();
        }

        /// <summary>
        /// Initializes a vector of initial molecule counts
        /// </summary>
        /// <param name="name">of protein</param>
        /// <param name="amount">initial molecule count</param>
        public virtual void setInitialMoleculeAmount(string name, int amount)
        {
            // The indexer adds or overwrites, so the last amount set for a name wins.
            initialMolCap[name] = amount;
        }


        // These next set of methods are here just so certain modules etc can pass the 
        // variable around

        /// <summary>
        /// Sets the colour map used for the output file headers.
        /// </summary>
        /// <param name="colours">colors</param>
        public virtual void set_ColorMap(ColourMap colours)
        {
            // Read only when stats writes the colour header line on iteration 0.
            this.moleculeColours = colours;
        }



        /// <summary>
        /// Gets the colour map used for the output file headers.
        /// </summary>
        /// <returns>ColorMap</returns>
        public virtual ColourMap get_ColorMap()
        {
            return moleculeColours;
        }

        /// <summary>
        /// Gets the statistics interval.
        /// </summary>
        /// <returns>int</returns>
        public virtual int get_Interval()
        {
            return statInterval;
        }

        /// <summary>
        /// Returns the Cell - used in UI  thread ResetButton
        /// </summary>
        /// <returns>Cell</returns>
        public virtual Cell returnCell()
        {
            // Casts the base cell, which createCell always sets to a Cell.
            return (Cell)cell;
        }

        public virtual void initializeMembraneInteractions()
        {
            // Builds the membrane worker on the shared cell with the interaction performer's
            // InteractionMap; it must run before the first outer-stage step.
            membraneManipulator = new SimCellMembraneManipulator((Cell)cell, interactionPerformer.InteractionMap);
        }




        #region CLASS MEMBERS

        /// <summary>
        /// List of objects of type SimCellMoleculeCreation, which indicate which molecules spontaneously
        /// are created when.
        /// </summary>
        private List<SimCellMoleculeCreation> spontaneouslyCreatedMolecules;

        /// <summary>
        /// Worker object - 'moves' the molecules; that is, calculates whether they do in fact move
        /// and in what direction.
        /// </summary>
        private SimCellMoleculeMover moleculeMover;

        /// <summary>
        /// Worker with the task of interacting one protein with another, possibly transforming
        /// them into a third, more complex protein in the process.
        /// </summary>
        /// 
        private SimCellInteractionPerformer interactionPerformer;

        /// <summary>
        /// Worker with the task of acting on signals that originate in the genes;
        /// either by outputting proteins or by destroying the gene.
        /// </summary>
        private SimCellGeneManipulator geneManipulator;

        /// <summary>
        /// Worker, adds spontaneously created molecules and gene products into the cell
        /// at each iteration.
        /// </summary>
        private SimCellMoleculeAdderAndRemover moleculeAdderAndRemover;

        /// <summary>
        /// Worker with the task of binding molecules which were moved to the membrane
        /// to binding sites of the membrane; later if the speed of that 
        /// molecule is fast enough, unbinding it.
        /// </summary>
        private SimCellMembraneManipulator membraneManipulator;

        /// <summary>
        /// Null until MoleculeConverter is set; each step passes it to both interaction calls and
        /// the outer stage calls its step.
        /// </summary>
        private SimCellTimedMoleculeConverter moleculeConverter;

        /// <summary>
        /// Number of iterations between when we display statistics to the user
        /// </summary>
        private static int statInterval;

        /// <summary>
        /// Both writers are null until their initialize method succeeds; stats writes to both at
        /// every statistics interval.
        /// </summary>
        private StreamWriter out_molvstime;
        private StreamWriter out_molvsspace;

        /// <summary>
        /// Molecule names along with their colours.  Used in the output file
        /// headers.
        /// </summary>
        protected internal ColourMap moleculeColours;
        /// <summary>
        /// Null until SpecialProteinMap is set; passed to both interaction calls.
        /// </summary>
        private SpecialProteinMap proteinMap;

        #endregion
    }

}
