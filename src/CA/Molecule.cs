/*
 * Abstract base for every molecule. The constructor rejects a null name or type, takes an ID from
 * Global.ID, and starts the lifetime at 0 and the decayed flag at false. Subclasses supply
 * convertTo and carbonCopy and may override ID and getName, as MembraneRegion does. The decayed
 * flag is one-way: setDecayed raises it and nothing here clears it.
 */
using System;

namespace ca
{
    /// <summary>
    /// Base class for all molecules
    /// </summary>
    public abstract class Molecule
    {
        /// Does not decay.
        protected internal const int DOES_NOT_DECAY = 2;

        /// <summary>
        /// Taken once from Global.ID in the constructor and not changed afterwards in this class.
        /// </summary>
        private int id;
        private string name;
        private MoleculeType moleculeType;
        /// <summary>
        /// Set to 0 in the constructor; this class has no setter for it.
        /// </summary>
        private double lifetime;
        /// <summary>
        /// Null until the Boundary property is set.
        /// </summary>
        private Boundary creationBoundary;

        private bool m_isDecayed = false;

        /// <summary>
        /// Gets the ID of the specific molecule.
        /// </summary>
        public virtual int ID
        {
            get { return this.id; }
        }
        /// <summary>
        /// Gets the type of the molecule.
        /// </summary>
        public virtual MoleculeType Type
        {
            get { return this.moleculeType; }
        }

        /// <summary>
        /// Gets the type of the molecule as a string.
        /// </summary>
        public virtual string TypeAsString
        {
            get { return this.moleculeType.ToString(); }
        }

        /// <summary>
        /// Gets the lifetime of the molecule.
        /// </summary>
        public virtual double Lifetime
        {
            get { return this.lifetime; }
        }
        /// <summary>
        /// Gets or sets the boundary of this molecule.
        /// </summary>
        public virtual Boundary Boundary
        {
            get { return this.creationBoundary; }
            set { this.creationBoundary = value; }
        }

        /// <summary>
        /// This constructor creates a basic molecule with specified name and type.
        /// </summary>
        /// <param name="name">Name of the molecule.</param>
        /// <param name="type">Type of the molecule.</param>
        protected internal Molecule(string name, MoleculeType type)
        {
            // Checked before any field is assigned, so a rejected call leaves no partial state;
            // the exception is NullReferenceException, not ArgumentNullException.
            if (name == null || type == null)
                throw new NullReferenceException("Molecule name/type cannot be null.");

            this.id = Global.ID;
            this.name = name;
            this.moleculeType = type;
            this.lifetime = 0;
            m_isDecayed = false;
        }

        #region Public Methods

        /// <summary>
        /// Takes in another molecule and makes this molecule equal to that molecule.
        /// </summary>
        /// <param name="template">The molecule we wish to be equal to.</param>
        public abstract void convertTo(Molecule template);

        /// <summary>
        /// Creates an exact copy of this molecule.
        /// </summary>
        /// <returns>The newly created molecule object.</returns>
        public abstract Molecule carbonCopy();

        /// <summary>
        /// Gets the name of this molecule.
        /// </summary>
        /// <returns>The name of the molecule.</returns>
        public virtual string getName()
        {
            return this.name;
        }

        /// <summary>
        /// Sets the name of this molecule.
        /// </summary>
        /// <param name="name">The new name for the molecule.</param>
        protected internal virtual void setName(string name)
        {
           // protected internal, so subclasses and this assembly can rename a molecule after
           // construction.
           this.name = name;
        }

        /// <summary>
        /// Determines whether this molecule is decayed.
        /// </summary>
        /// <returns>Returns true if the molecule is decayed.</returns>
        public virtual bool isDecayed()
        {
            return m_isDecayed;
        }

        /// <summary>
        /// Sets the decayed property of this molecule.
        /// </summary>
        public virtual void setDecayed()
        {
            m_isDecayed = true;
        }

        #endregion
    }

}
