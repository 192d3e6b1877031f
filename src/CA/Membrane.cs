/*
 * Models a rectangular membrane of width by height grid cells whose perimeter is a ring of
 * MembraneRegion objects held in regions. The constructor checks the size, takes an ID from
 * Global.ID and stores the name and size. Only then does it build the ring, because each region's
 * constructor reads the membrane's Name. The PENETRATES constants are bit flags, with BOTH equal
 * to INSIDE | OUTSIDE = 3 so either side can be tested with &. INSIDE, OUTSIDE and
 * INSIDE_AND_OUTSIDE (4, 5, 6) are plain distinct codes, not flags.
 */
using System;

namespace ca
{    
    /// <summary>
    /// This is a geometry object associated with a specific molecule. The purpose of geometry
    /// objects is to more fully specify, via geometry, where the specified molecule can
    /// be located.
    /// </summary>
    public class Membrane
    {
        /// <summary>
        /// This protein penetrates neither the inside nor the outside.
        /// </summary>
        public const int PENETRATES_FROM_NEITHER = 0;
        /// <summary>
        /// This protein penetrates from the inside.
        /// </summary>
        public const int PENETRATES_FROM_INSIDE = 1;
        /// <summary>
        /// This protein penetrates from the outside.
        /// </summary>
        public const int PENETRATES_FROM_OUTSIDE = 2;
        /// <summary>
        /// This protein penetrates from both the inside and the outside.
        /// </summary>
        public const int PENETRATES_FROM_BOTH = Membrane.PENETRATES_FROM_INSIDE | Membrane.PENETRATES_FROM_OUTSIDE;

        /// <summary>
        /// This signifies the inside.
        /// </summary>
        public const int INSIDE = 4;
        /// <summary>
        /// This signifies the outside.
        /// </summary>
        public const int OUTSIDE = 5;
        /// <summary>
        /// This signifies both the inside and the outside.
        /// </summary>
        public const int INSIDE_AND_OUTSIDE = 6;

        /// <summary>
        /// This membrane's own ID; every region reports this value as its ID.
        /// </summary>
        private int id;
        private string name;
        private int width;
        private int height;

        /// <summary>
        /// internal so MembraneRegion can index it for Previous and Next.
        /// </summary>
        internal MembraneRegion[] regions;

        /// <summary>
        /// Gets the ID of this membrane.
        /// </summary>
        public virtual int ID
        {
            get { return this.id; }
        }

        /// <summary>
        /// Gets the name of this membrane.
        /// </summary>
        public virtual string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Gets the width of this membrane.
        /// </summary>
        public virtual int Width
        {
            get { return this.width; }
        }

        /// <summary>
        /// Gets the height of this membrane.
        /// </summary>
        public virtual int Height
        {
            get { return this.height; }
        }

        /// <summary>
        /// Gets the number of regions in this membrane.
        /// </summary>
        public virtual int NumRegions
        {
            // Always 2 × (width + height) − 4, so at least 4.
            get { return this.regions.Length; }
        }

        /// <summary>
        /// Gets the first region of this membrane.
        /// </summary>
        public virtual Molecule FirstRegion
        {
            // Cannot go out of range, since the size check guarantees at least four regions.
            get { return this.regions[0]; }
        }

        /// <summary>
        /// Constructs a membrane equal in width to the specified width and in height to the specified
        /// height.
        /// </summary>
        /// <param name="name">Name of the membrane.</param>
        /// <param name="width">Width of the membrane.</param>
        /// <param name="height">Height of the membrane.</param>
        public Membrane(string name, int width, int height)
        {
            // A minimum of 2 by 2 keeps the ring at four or more regions: 2 × (2 + 2) − 4 = 4.
            if (width < 2 || height < 2)
                throw new ArgumentException("Width and height must be greater than 1.");

            this.id = Global.ID;
            this.name = name;
            this.width = width;
            this.height = height;

            // Must stay after name is set, since each new region takes the membrane's Name.
            this.createMembraneRegions(width, height);
        }

        /// <summary>
        /// Constructs a square membrane equal in width and height to the specified length.
        /// </summary>
        /// <param name="name">Name of the membrane.</param>
        /// <param name="length">Width and height of the membrane.</param>
        public Membrane(string name, int length)
            : this(name, length, length)
        {
        }

        /// <summary>
        /// Creates all the embrane regions. This is called from the constructor.
        /// </summary>
        /// <param name="width">Width of this Membrane.</param>
        /// <param name="height">Height of this Membrane.</param>
        private void createMembraneRegions(int width, int height)
        {
            int prevIndex;
            int nextIndex;

            // We know the number of MembraneRegions contained in this Membrane. Also, we can
            // we can predict the next and previous indexes of each Memebrane region.
            int numMembraneRegions = 2 * (width + height) - 4;
            // The perimeter count: 2 × (width + height) counts each corner twice, so 4 is
            // subtracted; a 5 by 3 membrane has 2 × 8 − 4 = 12 regions.
            this.regions = new MembraneRegion[numMembraneRegions];
            for (int i = 0; i < numMembraneRegions; i++)
            {
                // Indexes wrap: in a 12-region ring, region 0's previous is 11 and region 11's
                // next is 0, closing the loop.
                prevIndex = (i - 1 < 0 ? numMembraneRegions - 1 : i - 1);
                nextIndex = (i + 1 == numMembraneRegions ? 0 : i + 1);
                regions[i] = new MembraneRegion(this, prevIndex, nextIndex);
            }
        }

        #region Public Methods

        /// <summary>
        /// Gets the region at the specified index.
        /// </summary>
        /// <param name="index">Index of the region.</param>
        /// <returns>The MembraneRegion at that index.</returns>
        public virtual MembraneRegion getRegion(int index)
        {
            // An index outside 0 to NumRegions − 1 throws IndexOutOfRangeException.
            return this.regions[index];
        }

        #endregion

    }
}
