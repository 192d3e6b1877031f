/*
 * One cell of a membrane's perimeter. Membrane creates these in a ring, and each stores the
 * indexes of its neighbours in Membrane.regions, so Previous and Next walk the ring and wrap
 * around at its ends. A region reports its membrane's ID and name rather than its own, and treats
 * copying and conversion as no-ops. It holds at most one bound protein, setting that protein's
 * Bound flag as it binds and unbinds.
 */
using System;

namespace ca
{
    /// <summary>
    /// A single membrane. Can contain protein molecules on the membrane.
    /// </summary>
    public class MembraneRegion : Molecule
    {
        private Membrane membrane;
        private int prevIndex;
        private int nextIndex;
        /// <summary>
        /// At most one protein; null when the region is free.
        /// </summary>
        private Protein boundProtein;

        /// <summary>
        /// Gets the protein that is bound to this region of the membrane.
        /// </summary>
        public virtual Protein BoundProtein
        {
            get { return this.boundProtein; }
        }

        /// <summary>
        /// Gets the ID of the Membrane this region belongs to.
        /// </summary>
        public override int ID
        {
            get
            {
                // Every region of a membrane therefore reports the same ID, even though the base
                // constructor still drew its own from Global.ID.
                return this.membrane.ID;
            }
        }

        /// <summary>
        /// Gets the index of this MembraneRegion in the associated boundary.
        /// </summary>
        public virtual int Index
        {
            // The region's own index is not stored; it is recovered from a neighbour. In a
            // 12-region ring, region 5 has next 6 and yields 5, while region 11 has next 0 and
            // yields prev 10 + 1 = 11.
            get { return (this.nextIndex == 0 ? this.prevIndex + 1 : this.nextIndex - 1); }
        }

        /// <summary>
        /// Gets the previous MembraneRegion.
        /// </summary>
        public virtual MembraneRegion Previous
        {
            // Looked up through the membrane's array, so region 0's Previous is the last region.
            get { return this.membrane.regions[prevIndex]; }
        }

        /// <summary>
        /// Gets the previous index (index of the previous MembraneRegion).
        /// </summary>
        public virtual int PrevIndex
        {
            get { return this.prevIndex; }
        }

        /// <summary>
        /// Gets the next MembraneRegion.
        /// </summary>
        public virtual MembraneRegion Next
        {
            // Likewise the last region's Next is region 0.
            get { return this.membrane.regions[nextIndex]; }
        }

        /// <summary>
        /// Gets the next index (index of the next MembraneRegion).
        /// </summary>
        public virtual int NextIndex
        {
            get { return this.nextIndex; }
        }

        /// <summary>
        /// Gets the Membrane that this MembraneRegion is a part of.
        /// </summary>
        public virtual Membrane Membrane
        {
            get { return this.membrane; }
        }

        /// <summary>
        /// Constructs a region of the specified membrane, linked to its previous and next regions.
        /// </summary>
        /// <param name="membrane">The membrane this region belongs to.</param>
        /// <param name="prevIndex">Index of the previous region.</param>
        /// <param name="nextIndex">Index of the next region.</param>
        internal MembraneRegion(Membrane membrane, int prevIndex, int nextIndex)
            : base(membrane.Name, MoleculeType.Membrane)
        {
            // membrane must be non-null; its Name is already read by the base constructor call.
            this.membrane = membrane;
            this.prevIndex = prevIndex;
            this.nextIndex = nextIndex;
            this.boundProtein = null;
        }

        #region Public Methods

        /// <summary>
        /// Creates an exact copy of this membrane.
        /// </summary>
        /// <returns>The newly created membrane object.</returns>
        public override Molecule carbonCopy()
        {
            // Returns the same instance, not a copy, so any "copy" of a region still shares its
            // bound protein.
            return this;
        }

        /// <summary>
        /// This method does absolutely nothing.
        /// </summary>
        /// <param name="template">This parameter is thrown away.</param>
        public override void convertTo(Molecule template)
        {
            // Empty body
        }

        /// <summary>
        /// Bind a Protein to this MembraneRegion. For this to happen, the Protein must have the
        /// BINDS_MEMBRANE flag set.
        /// </summary>
        /// <param name="p">The protein we wish to bind to this MembraneRegion.</param>
        public virtual void bindProtein(Protein p)
        {
            if (p == null)
                throw new NullReferenceException("Protein argument cannot be null.");

            // Overwrites any earlier bound protein, clearing that protein's Bound flag first.
            if (this.boundProtein != null)
                this.boundProtein.Bound = false;
            this.boundProtein = p;
            this.boundProtein.Bound = true;
        }

        /// <summary>
        /// Unbind any bound protein and notify the protein that we just removed it.
        /// </summary>
        public virtual void unbindProtein()
        {
            if (this.boundProtein != null)
            {
                // With no bound protein this does nothing.
                this.boundProtein.Bound = false;
                this.boundProtein = null;
            }
        }

        /// <summary>
        /// Determines whether this MembraneRegion contains any bound proteins.
        /// </summary>
        /// <returns>True if this region contains a bound protein, false otherwise.</returns>
        public virtual bool hasBoundProtein()
        {
            if (this.boundProtein == null)
                return false;

            return true;
        }

        /// <summary>
        /// Gets the name of this Membrane.
        /// </summary>
        /// <returns>The name of the membrane.</returns>
        public override string getName()
        {
            // Reads the membrane's current Name rather than the name stored by the base class.
            return this.membrane.Name;
        }

        #endregion
    }
}
