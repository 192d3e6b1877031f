/*
 * Abstract base for grid simulations. Its constructor builds the molecule map, asks the subclass
 * to create the cell through createCell, then builds the interaction and spontaneous-reaction maps
 * that subclasses hand to their workers. run calls the subclass's step the requested number of
 * times, and each step is responsible for advancing currentIteration. The private helpers turn a
 * diffusion rate into a per-iteration chance of moving: the rate is divided by the cell's
 * CellFractionDiameter and scaled by UNIT_FACTOR. The UnitFactor setter shrinks that factor by
 * powers of ten so the fastest molecule's scaled rate stays at or below 1.
 */
using System;
using System.Linq;

namespace ca
{
    /// <summary>
    /// Represents a simulation of cellular automata. Simulations generally exist on 
    /// two dimensional cellular automata. Each simulation generally has some unique 
    /// behaviours.
    /// </summary>
    public abstract class CASimulator
    {
        #region Protected Constants

        /// Eight surrounding positions.
        protected internal const int NUM_SURROUNDING_POSITIONS = 8;

        #endregion

        #region Protected Data Members

        /// Contains molecule names and references to the corresponding molecule objects.
        protected internal MoleculeMap moleculeMap;
        /// Maps two molecules to a molecule created by the intractions between them.
        protected internal InteractionMap moleculeInteractions;
        /// Maps single molecules to the molecules they can spontaneously convert to.
        protected internal SpontaneousReactionMap spontaneousReactionMap;

        /// The iteration that was last completed.
        protected internal int currentIteration;

        /// A two dimensional cellular automaton.
        protected internal AbstractCell cell;

        /// All the molecules, used to find out which molecule has the largest diffusion rate
        protected internal MoleculeVector molecules;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Creates a two dimensional Cell.
        /// </summary>
        /// <param name="width">Width of the cell.</param>
        /// <param name="height">Height of the cell.</param>
        protected internal abstract void createCell(int width, int height);

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the Cell in this simulator.
        /// </summary>
        public virtual AbstractCell Cell
        {
            get { return this.cell; }
        }

        /// <summary>
        /// Gets the iteration that was last completed.
        /// </summary>
        public virtual int CompletedIterations
        {
            // Starts at 0 and is advanced only by a subclass's step.
            get { return this.currentIteration; }
        }

        /// <summary>
        /// Gets a reference to the MoleculeMap used by this simulator.
        /// </summary>
        public virtual MoleculeMap MoleculeMap
        {
            get { return this.moleculeMap; }
        }

        /// <summary>
        /// Gets a reference to the InteractionMap used by this simulator.
        /// </summary>
        public virtual InteractionMap MoleculeInteractions
        {
            get { return this.moleculeInteractions; }
        }

        /// <summary>
        /// Performs one iteration of computation.
        /// </summary>
        public abstract void step();

        /// <summary>
        /// Outputs statistics information about the simulation.
        /// </summary>
        public abstract void stats();

        /// <summary>
        /// Serial run of the simulation for a certain number of iterations.
        /// </summary>
        /// <param name="numIterations">number of iterations the simulation should run</param>
        public virtual void run(int numIterations)
        {
            // A zero or negative count runs no steps; the iteration counter is advanced inside
            // step, not by this loop.
            for (int currStep = 0; currStep < numIterations; currStep++)
            {
                this.step();
            }
        }

        /// <summary>
        /// Unit factor used for the bias code
        /// </summary>
        private double UNIT_FACTOR = 1;
        /// <summary>
        /// Write-only: setting it scans the vector for the largest DiffusionRate, then divides
        /// UNIT_FACTOR by 10 until that rate times the factor is at most 1. Example: a fastest rate
        /// of 250 gives 250 × 0.01 = 2.5, still above 1, then 250 × 0.001 = 0.25, so UNIT_FACTOR
        /// ends at 0.001. Repeated sets start from the current factor, so it can only shrink.
        /// </summary>
        private MoleculeVector UnitFactor
        {
            set
            {
                // adding the bias
                double steepestDiffRate;
                // Starting at 0 means an empty vector, or one whose rates are all 0 or below,
                // leaves UNIT_FACTOR unchanged.
                double curDiffRate = 0.0;
                // foreach casts each element to MobileMolecule, so every element of the vector
                // must be one or the cast throws.
                foreach (MobileMolecule m in value)
                {
                    steepestDiffRate = m.DiffusionRate;
                    if (steepestDiffRate > curDiffRate)
                        curDiffRate = steepestDiffRate;
                }
                while (1 < curDiffRate * UNIT_FACTOR)
                    UNIT_FACTOR /= 10;
            }
        }
        #endregion
        #region Additional Data Members and Methods

        /// <summary>
        /// This is the constructor. It initializes the grid width and height.
        /// </summary>
        /// <param name="width">Width of the cell.</param>
        /// <param name="height">Height of the cell.</param>
        protected internal CASimulator(int width, int height)
        {
            this.molecules = new MoleculeVector();
            this.currentIteration = 0;
            this.moleculeMap = new MoleculeMap();
            // createCell runs before any subclass constructor body, so it can rely only on base
            // state set above. The molecule map exists first so the subclass can hand it to the
            // new cell; the two reaction maps are created afterwards, so createCell must not use
            // them.
            this.createCell(width, height);
            this.moleculeInteractions = new InteractionMap();
            this.spontaneousReactionMap = new SpontaneousReactionMap();
        }

        #endregion
        #region Private and Protected Methods (additions)

        /// <summary>
        /// Determines whether a molecule should move during this iteration.
        /// Works by using the molecule's diffusion rate.
        /// </summary>
        /// <param name="m">MobileMolecule that you want to know about.</param>
        /// <returns>True if the molecule should move, false otherwise.</returns>
        private bool doesMove(MobileMolecule m)
        {
            if (m == null)
                throw new NullReferenceException("The specified molecule is null.");

            // Compute [fraction of a cell that a molecule can move through] = [diffusion rate of molecule]/[Diameter of the cell]
            double cellFractionDiameter = this.cell.CellFractionDiameter;
            // The move chance is UNIT_FACTOR × DiffusionRate ÷ CellFractionDiameter. Example: rate
            // 0.3, diameter 1.5 and factor 1 give 0.2, so the molecule moves in about one
            // iteration in five.
            double moleculeFractionCanPass = this.UNIT_FACTOR * (m.DiffusionRate / cellFractionDiameter);

            // get a random number
            double chance = Global.random.NextDouble();

            // NextDouble returns a value in [0, 1), so a chance of 1 or more always moves and a
            // chance of 0 or less never does. A NaN chance, as from 0 ÷ 0, compares false and
            // never moves.
            if (chance < moleculeFractionCanPass)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether a protein should move during this iteration.
        /// Works by using the proteins diffusion rate.
        /// </summary>
        /// <param name="p">The protein that you want to know about.</param>
        /// <param name="surroundingProteins">The number of sides that are adjacent to the current protein. </param>
        /// <returns>true is the protein should move, false otherwise.</returns>
        private bool doesMove(Protein p, int surroundingProteins)
        {
            if (p == null)
                throw new NullReferenceException("The specified protein is null.");

            // surroundingProteins must lie in 0 to NUM_SURROUNDING_POSITIONS (8); outside that
            // range an ArgumentException names the value.
            if (surroundingProteins < 0)
            {
                string msg = "surroundingProteins = " + surroundingProteins + " (There cannot be less than 0 surrounding proteins.)";
                throw new ArgumentException(msg);
            }
            if (surroundingProteins > CASimulator.NUM_SURROUNDING_POSITIONS)
            {
                string msg = "surroundingProteins = " + surroundingProteins + " (There can be no more than " + CASimulator.NUM_SURROUNDING_POSITIONS + " surroundingProteins.)";
                throw new ArgumentException(msg);
            }

            double cellFractionDiameter = this.cell.CellFractionDiameter;
            double weight = Math.Pow(2.0, surroundingProteins) * 0.8888888888888888;

            // Dividing by 0.888… (the 8/9 of the D = R*8/9 derivation in chooseMove) raises the
            // chance by 9/8 over the small-molecule version. Example: rate 0.4, diameter 1 and
            // factor 1 give 0.45. The neighbour count is only range-checked and does not enter
            // this chance.
            double moleculeFractionCanPass = this.UNIT_FACTOR * (p.DiffusionRate / cellFractionDiameter) / 0.8888888888888888;

            double chance = Global.random.NextDouble();

            if (chance < moleculeFractionCanPass)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether a protein should move during this iteration.
        /// </summary>
        /// <param name="p">The protein that you want to know about.</param>
        /// <param name="surroundingProteins">Number of sides already occupied</param>
        /// <returns>A direction the protein should move or STAY_PUT</returns>
        private int chooseMove(Protein p, int surroundingProteins)
        {
            if (p == null)
                throw new NullReferenceException("The specified protein is null.");

            // Same 0 to 8 range check as doesMove(Protein, int).
            if (surroundingProteins < 0)
            {
                string msg = "surroundingProteins = " + surroundingProteins + " (There cannot be less than 0 surrounding proteins.)";
                throw new ArgumentException(msg);
            }
            if (surroundingProteins > CASimulator.NUM_SURROUNDING_POSITIONS)
            {
                string msg = "surroundingProteins = " + surroundingProteins + " (There can be no more than " + CASimulator.NUM_SURROUNDING_POSITIONS + " surroundingProteins.)";
                throw new ArgumentException(msg);
            }

            // choose a random direction to move in
            int dir = Global.random.Next(Direction.NUM_DIRECTIONS);
            // The direction is drawn first, from 0 to NUM_DIRECTIONS − 1. Drawing STAY_PUT ends
            // the call at once, without the second random draw.
            if (dir == Direction.STAY_PUT)
                return Direction.STAY_PUT;

            double cellFractionDiameter = this.cell.CellFractionDiameter;

            /* PROOF OF D = R*8/9 = X/Rt = Y/t:  this is for a total prob = 1 (same def as our prob),  
            Y = dispacemnt rate on flat surface; R = max radial distance from start to finish of 
            random walk; polar density function for uniform distribution: P(r,th) = 1/(2piR^2)

            find D. Convert R=f(r) to X coords: x = r cos(th) , y = r sin(th) (same domain 
            and co-domain)

            Find X dist: mean of x-distribution = 0, since symetric about 0, E(X) = SUM(all poss r) 
            x*P(x,y)

            sub desired parameters:E(X) = SUM x*1/(2piR^2)*dydx = 
            //(a-b)*1/2piR^2 (m(x-m) + (n/2)*(x^2-y^2) + l(y-l))
            //from sin(th) = m(x-m) + l(y-l),  a = tan-1(x/sqrt(R^2-x^2)), 
            and b = -a, 0 = m(x-m)+ l(y-l), dx = (x-m)dth,dy = (y-l)dth, 

            th = tan-1((x-m)/(y-l)), cos(th) = m(x-m) + n/2(x^2-y^2) + l(y-l), 1/sec(th) = same, 
            multiply by m/m => 

            E(X) = (a-b)*1/2piR^2 (m(x-m) + (n/2)*(x^2-y^2) + l(y-l)) = 
            INT(x=0:sqrt(R^2-y^2))INT(y=0:R) x*1/(2piR^2) cos(th)dydx = 
            INT(x=0:sqrt(R^2-y^2))INT(y=0:R) x*(x-m)/(2piR^2*sec(th))dydx = 
            INT(x<-sqrt(R^2-y^2):sqrt(R^2-y^2))INT(y=0:R) (x^2-mx)/(2piR^2*sec(th))dydx = 
            INT(x<-sqrt(R^2-y^2):sqrt(R^2-y^2))INT(y=0:R) (x^2-mx)/(2piR^2*sqrt(1-(x-m)^2))dydx = 
            INT(x<-sqrt(R^2-y^2):sqrt(R^2-y^2))INT(y=0:R) (x^2/(2piR^2*sqrt(1-(x-m)^2)) - x/2piR^2) dydx = 
            [antid of y] x [antid of x]|(y=0:R) |(x<-sqrt(R^2-y^2):sqrt(R^2-y^2))
            */

            double weight = Math.Pow(2.0, surroundingProteins) * 0.8888888888888888;
            // Same chance as doesMove(Protein, int): UNIT_FACTOR × DiffusionRate ÷
            // CellFractionDiameter ÷ 0.888….
            double moleculeFractionCanPass = this.UNIT_FACTOR * (p.DiffusionRate / cellFractionDiameter) / 0.8888888888888888;

            double chance = Global.random.NextDouble();

            // The drawn direction is returned only if the second draw also passes. With a chance
            // of 0.45, a drawn non-STAY_PUT direction is kept 45% of the time, so each specific
            // direction is picked with 1/NUM_DIRECTIONS of that.
            if (chance < moleculeFractionCanPass)
                return dir;
            else
                return Direction.STAY_PUT;
        }
        #endregion
    }
}
