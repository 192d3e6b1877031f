using System;

namespace ca
{
    /// <summary>
    /// All molecules that are not polymers or poylmer fragments. These are simple molecules,
    /// such as substrates and ions.
    /// </summary>
    public class SmallMolecule : MobileMolecule
    {
        ///<summary>
        /// The default diffusion rate of a small molecule, 30.0,
        /// is higher than the
        /// default of 0.0 for all mobile molecules.
        ///</summary>
        public const double DEFAULT_DIFFUSION_RATE = 30;
        public static readonly SmallMoleculeType DEFAULT_TYPE = SmallMoleculeType.Substrate;
        private SmallMoleculeType smallMoleculeType;
        private Boolean m_isBound = false;

        ///<summary>
        /// Returns the type of this small molecule. Small molecules may be
        /// classified as unknown, ions, substrates, enzymes, or structural
        /// proteins.
        ///</summary>
        ///<returns>The type of this small molecule.</returns>
        ///<see cref="SmallMoleculeType"/>
        public virtual SmallMoleculeType SmallMoleculeType
        {
            get { return this.smallMoleculeType; }
            set { this.smallMoleculeType = value; }
        }

        public String getTypeAsString()
        {
            return this.smallMoleculeType.ToString();
        }

        public virtual Boolean Bound
        {
            get { return m_isBound; }
            set { m_isBound = value; }
        }

        public SmallMolecule(String name, SmallMoleculeType type,
                             double diffusionRate, int penetrationAbility)
            : base(name, MoleculeType.SmallMolecule, diffusionRate,
                   penetrationAbility)
        {
            if (type == null)
                throw new System.NullReferenceException("Small molecule " +
                    "type cannot be null");

            this.smallMoleculeType = type;
        }

        ///<summary>
        /// Creates a new small molecule with the specified name, penetration
        /// ability, and diffusion rate.
        /// The molecule boundary penetration ability determines what types of
        /// molecule boundaries this molecule can cross (with some probability).
        /// </summary>
        ///<param name="name">The name of the small molecule.</param>
        ///<param name="diffusionRate">The rate at which the small molecule diffuses.
        ///The diffusion rate must be greater than or equal to zero.</param>
        ///<param name="type">The type of the molecule.</param>
        ///<param name="penetrationAbility">Indicates what type of membrane boundary
        ///this molecule can cross, if any. This should be one of the constants
        ///defined in  MoleculeBoundaryPenetrationAbilities.</param>
        ///<exception cref="NullReferenceException">Thrown if the name is null or
        /// is an empty string or if the type is null.</exception>
        public SmallMolecule(String name, SmallMoleculeType type,
                             double diffusionRate)
            : this(name, type, diffusionRate, DEFAULT_PENETRATION_ABILITY)
        {
        }

        ///<summary>
        /// Creates a new small molecule with the specified name, type, and
        /// membrane boundary penetration ability.
        /// The small molecule diffusion rate is set to be the default diffusion
        /// rate for small molecules.
        ///</summary>
        ///<param name="name">The name of the small molecule.</param>
        ///<param name="type">The type of the molecule.</param>
        ///<param name="penetrationAbility">The type of membrane boundary
        /// that the small molecule can penetrate.
        /// This must be one of the constants defined in this
        ///class</param>
        ///<exception cref="NullReferenceException">Thrown if the name is null or
        /// is an empty string or if the type is null.</exception>
        public SmallMolecule(String name, SmallMoleculeType type,
                             int penetrationAbility)
            : this(name, type, DEFAULT_DIFFUSION_RATE, penetrationAbility)
        {
        }

        ///<summary>
        /// Creates a new small molecule with the specified name and diffusion rate.
        /// The small molecule type is set to the default type and the membrane
        /// boundary penetration ability is set to be the default.
        ///</summary>
        ///<param name="name">The name of the small molecule.</param>
        ///<param name="diffusionRate">The rate at which the small molecule diffuses.
        ///The diffusion rate must be greater than or equal to zero.</param>
        ///<exception cref="NullReferenceException">Thrown if the name is null or
        /// is an empty string.</exception>
        public SmallMolecule(String name, double diffusionRate)
            : this(name, DEFAULT_TYPE, diffusionRate,
                   DEFAULT_PENETRATION_ABILITY)
        {
        }

        ///<summary>
        /// Creates a new small molecule with the specified name and membrane
        /// boundary penetration ability.
        /// The small molecule type is set to the default type and the small molecule
        /// diffusion rate is set to be the default diffusion rate for small molecules.
        ///</summary>
        ///<param name="name">The name of the small molecule.</param>
        ///<param name="penetrationAbility">The type of membrane boundary
        /// that the small molecule can penetrate.
        /// This must be one of the constants defined in this
        ///class</param>
        ///<exception cref="NullReferenceException">Thrown if the name is null or
        /// is an empty string.</exception>
        public SmallMolecule(String name, int penetrationAbility)
            : this(name, DEFAULT_TYPE, DEFAULT_DIFFUSION_RATE, penetrationAbility)
        {
        }

        ///<summary>
        /// Creates a new small molecule with the specified name, state, type and
        /// molecule boundary penetration ability which is set to be the default,
        /// the small molecule diffusion rate is set to be the default diffusion rate for small molecules.
        ///</summary>
        ///<param name="name">The name of the small molecule.</param>
        ///<param name="type">The small molecule type, which may be null.</param>
        ///<exception cref="NullReferenceException">Thrown if the name is null or
        /// is an empty string.</exception>
        public SmallMolecule(String name, SmallMoleculeType type)
            : this(name, type, DEFAULT_DIFFUSION_RATE,
                   DEFAULT_PENETRATION_ABILITY)
        {
        }

        ///<summary>Creates a new small molecule with the specified name, state, and type,
        /// which is set to be the default, the small molecule diffusion rate
        /// is set to be the default diffusion rate for small molecules,and the molecule
        /// boundary penetration ability which is set to be the default.</summary>
        ///<param name="name">The name of the small molecule.</param>
        ///<exception cref="NullReferenceException">Thrown if the name is null or
        /// is an empty string.</exception>
        public SmallMolecule(String name)
            : this(name, DEFAULT_TYPE, DEFAULT_DIFFUSION_RATE,
                   DEFAULT_PENETRATION_ABILITY)
        {
        }

        ///<summary>
        /// Produces an exact duplicate of this molecule, including all values for
        /// its component instance variables.
        /// The duplicate molecule has the same name, molecule type, diffusion rate,
        /// and membrane boundary penetration ability as the original. The total
        /// movement of the duplicate small molecule is zero, however. In addition, the
        /// duplicate gets its own copy of the membrane boundary if the original
        /// molecule has one.
        ///</summary>
        ///<returns>An almost exact replica of this molecule except that the total
        /// movement of the duplicate is zero.</returns>
        public override Molecule carbonCopy()
        {
            String name = getName();
            SmallMoleculeType type = this.SmallMoleculeType;
            int penetrationAbility = this.PenetrationAbility;

            SmallMolecule replica = new SmallMolecule(name, type, penetrationAbility);

            double diffusionRate = this.DiffusionRate;

            //Must set the diffusion rate separately after construction because the constructor
            //does not take the diffusion rate as an argument.
            replica.DiffusionRate = diffusionRate;

            //Now copy the membrane boundary reference if the original molecule has a membrane boundary
            if (this.Boundary != null)
            {
                Boundary membraneBoundary = new Boundary(
                    this.Boundary.MinX, this.Boundary.MinY,
                    this.Boundary.MaxX - this.Boundary.MinX + 1,
                    this.Boundary.MaxY - this.Boundary.MinY + 1);

                replica.Boundary = membraneBoundary;
            }
            else
                replica.Boundary = null;  //Redundant, but just to be safe...

            return replica;
        }

        ///<summary>
        /// Change this molecule into another molecule. The molecule must not be a
        /// decayed molecule (but may already be a small molecule).
        /// This is a convenience method provided so that it is not necessary to
        /// check the dynamic type of the molecule before it is converted -- this
        /// enhances transparency via encapsulation.
        ///</summary>
        ///<param name="template">The molecule whose characteristics should be
        /// copied and used for this molecule.</param>
        ///<exception cref="MoleculeAlreadyDecayedException">Thrown
        /// if this molecule is already a decayed molecule.</exception>
        ///<exception cref="InvalidMoleculeTypeException">Thrown if the template
        /// molecule is not a small molecule.</exception>
        ///<exception cref="NullReferenceException">Thrown if the template molecule
        /// is null.</exception>
        public override void convertTo(Molecule template)
        {
            if (template == null)
                throw new System.NullReferenceException(
                    "Molecule argument cannot be null.");

            if (template.Type != MoleculeType.SmallMolecule)
                throw new InvalidMoleculeTypeException("Molecule argument must be a small molecule.");

            if (isDecayed())
                throw new MoleculeAlreadyDecayedException(this);

            this.setName(template.getName());
            this.SmallMoleculeType = ((SmallMolecule)template).SmallMoleculeType;
            this.DiffusionRate = ((SmallMolecule)template).DiffusionRate;
            this.PenetrationAbility = ((SmallMolecule)template).PenetrationAbility;
        }
    }
}
