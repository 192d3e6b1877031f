using System;

namespace ca
{
    /// <summary>
    /// Describes characteristics of a molecule that is mobile, that
    /// is, can be transported in the cell by the process of diffusion.
    /// </summary>
    public abstract class MobileMolecule : Molecule
    {
        ///<summary>
        /// The default diffusion rate of a molecule is 0.0: the molecule
        /// does not diffuse.
        ///</summary>
        protected internal const double DEFAULT_DIFFUSION_RATE = 0.0;
        protected internal static readonly int DEFAULT_PENETRATION_ABILITY = 3;
        public const int PENETRATED_NONE = MoleculeBoundaryPenetrationAbilities.NONE, PENETRATED_OUTWARD = MoleculeBoundaryPenetrationAbilities.ACROSS_OUTWARD_FACING_MEMBRANES, PENETRATED_INWARD = MoleculeBoundaryPenetrationAbilities.ACROSS_INWARD_FACING_MEMBRANES, PENETRATED_BOTH = MoleculeBoundaryPenetrationAbilities.ACROSS_ALL_MEMBRANES;
        ///<summary>
        /// The rate at which a molecule diffuses. The diffusion rate represents
        /// the number of spatial units that a molecule can potentially move on each
        /// time iteration. Since this is the maximum number of spaces, a molecule
        /// may diffuse on any given time iteration.
        ///</summary>
        private double originalDiffusionRate;
        private double diffusionRate;
        ///<summary>
        /// The amount of movement a thing has made to date. This is a count of
        /// the number of spaces the thing or an ancestor of it has moved.
        ///</summary>
        private double totalMovement;
        ///<summary>
        /// Indicates whether a molecule has the ability to cross a membrane and, if
        /// so, what kind of membrane it can cross.
        ///</summary>
        private int penetrationAbility;
        ///<summary>Returns the rate at which a molecule diffuses.</summary>
        ///<returns>The rate at which a molecule diffuses.</returns>
        public virtual double DiffusionRate
        {
            get { return this.diffusionRate; }

            ///<summary>
            /// Sets the rate at which a molecule diffuses. The diffusion rate represents
            /// the number of spatial units (grid spaces) that a molecule can potentially move on each
            /// time iteration. Since this is the maximum number of spaces, a molecule
            /// may diffuse any distance less than this value on any given time iteration.
            /// The diffusion rate must be greater than or equal to 0.
            ///</summary>
            ///<param name="diffusionRate">The diffusion rate.</param>
            ///<exception cref="ArgumentException">Thrown if the rate is less
            /// than 0.0.</exception>
            set
            {
                if (value < 0)
                {
                    String message = "Diffusion rate must be greater than or " +
                                    "equal to 0.0 (Diffusion rate = " + value +
                                    ")";

                    throw new ArgumentException(message);
                }

                this.diffusionRate = value;
            }
        }

        public virtual double OriginalDiffusionRate
        {
            get { return this.originalDiffusionRate; }

            set { this.originalDiffusionRate = value; }
        }


        ///<summary>
        /// Returns the total amount of movement that a thing has made to date.
        /// If the thing consists of more than one molecule, then this method should
        /// return the total movement for each one of them added together.
        ///<returns>The total movement that the molecule or collection of
        /// molecules has made to date.</returns>
        ///</summary>
        public virtual double TotalMovement
        {
            get { return this.totalMovement; }
        }

        ///<summary>Returns the penetration ability of the molecule.</summary>
        ///<returns>The penetration ability of the molecule.</returns>
        public virtual int PenetrationAbility
        {
            get { return this.penetrationAbility; }

            ///<summary>
            /// Sets the penetration ability of the molecule. A molecule may
            /// only cross a membrane boundary if it has the ability to do so,
            /// that is, if its diffusion rate is greater than 0 and its
            /// penetration ability is different than that of the original
            /// membrane boundary that a molecule current resides inside.
            /// A molecule may have the ability to penetrate one, none, or all
            /// types of membrane boundaries.
            ///</summary>
            ///<param name="penetrationAbility">The type of membrane boundary that
            /// this molecule can penetrate. This must be one of the constant
            /// defined in this class.
            ///</param>
            ///<exception cref="ArgumentException">Thrown if the membrane
            /// boundary penetration ability is not valid.</exception>
            set
            {
                switch (value)
                {
                    case MoleculeBoundaryPenetrationAbilities.NONE:
                        {
                            this.penetrationAbility = value;

                            break;
                        }
                    case MoleculeBoundaryPenetrationAbilities
                        .ACROSS_INWARD_FACING_MEMBRANES:
                        {
                            this.penetrationAbility = value;

                            break;
                        }
                    case MoleculeBoundaryPenetrationAbilities
                        .ACROSS_OUTWARD_FACING_MEMBRANES:
                        {
                            this.penetrationAbility = value;

                            break;
                        }
                    case MoleculeBoundaryPenetrationAbilities
                        .ACROSS_ALL_MEMBRANES:
                        {
                            this.penetrationAbility = value;

                            break;
                        }
                    default:
                        {
                            throw new ArgumentException("Invalid " +
                                                        "penetration ability: " + value);
                        }
                }
            }
        }

        ///<summary>
        /// Creates a new mobile molecule with the specified name, type,
        /// and diffusion rate. The membrane penetration ability is set
        /// to be the default value.
        ///</summary>
        ///<param name="name">The name of the molecule.</param>
        ///<param name="type">The type of the molecule. This may be null.</param>
        ///<param name="diffusionRate">The diffusion rate of the molecule.</param>
        ///<exception cref="ArgumentException">Thrown if the diffusion rate is
        /// less than 0.</exception>
        ///<exception cref="NullReferenceException">Thrown if the name is null or
        /// is an empty string or if the type is null.</exception>
        protected internal MobileMolecule(String name, MoleculeType type,
                                      double diffusionRate)
            : this(name, type, diffusionRate,
                   DEFAULT_PENETRATION_ABILITY)
        {
        }

        ///<summary>
        /// Creates a new mobile molecule with the specified name, type,
        /// diffusion rate, and membrane boundary penetration ability.
        ///</summary>
        ///<param name="name">The name of the molecule.</param>
        ///<param name="type">The type of the molecule. This
        /// may be null.</param>
        ///<param name="diffusionRate">The diffusion rate of the molecule. The
        /// diffusion rate must be greater than or equal to 0</param>
        ///<param name="penetrationAbility">The type of membrane boundary
        /// that this molecule can cross. This must be one of the allowed
        /// constants defined in this class and should be one of the
        /// </param>
        ///<exception cref="ArgumentException">Thrown if the diffusion rate is
        /// incorrect or if the penetration ability is incorrect.</exception>
        ///<exception cref="NullReferenceException">Thrown if the name is null or
        /// is an empty string or if the type is null.</exception>
        protected internal MobileMolecule(String name, MoleculeType type,
                                      double diffusionRate, int penetrationAbility)
            : base(name, type)
        {
            this.DiffusionRate = diffusionRate;
            this.totalMovement = 0.0;
            this.PenetrationAbility = penetrationAbility;

            if (this is Protein)
                OriginalDiffusionRate = diffusionRate;
        }

        ///<summary>
        /// Creates a new mobile molecule with the specified name, type,
        /// and penetration ability. The diffusion rate is set
        /// to be the default value.
        ///</summary>
        ///<param name="name">The name of the molecule.</param>
        ///<param name="type">The type of the molecule.
        /// This may be null.</param>
        ///<param name="penetrationAbility">The type of membrane boundary
        /// that this molecule can cross. This must be one of the allowed
        /// constants defined in this class and should be one of the
        /// </param>
        ///<exception cref="ArgumentException">Thrown if the penetration
        /// ability is incorrect.</exception>
        ///<exception cref="NullReferenceException">Thrown if the name is null or
        /// is an empty string or if the type is null.</exception>
        protected internal MobileMolecule(String name, MoleculeType type,
                                      int penetrationAbility)
            : this(name, type, DEFAULT_DIFFUSION_RATE, penetrationAbility)
        {
        }

        ///<summary>
        /// Creates a new mobile molecule with the specified name and type.
        /// The diffusion rate is set to be the default diffusion rate and
        /// the penetration ability is set to be the default value.
        ///</summary>
        ///<param name="name">The name of the molecule.</param>
        ///<param name="type">The type of the molecule. This may be null.</param>
        ///<exception cref="NullReferenceException">Thrown if the name is null or
        /// is an empty string.</exception>
        protected internal MobileMolecule(String name, MoleculeType type)
            : this(name, type, DEFAULT_DIFFUSION_RATE, DEFAULT_PENETRATION_ABILITY)
        {
        }

        ///<summary>
        /// Add a movement of a certain distance to the total movement of this
        /// molecule.
        ///<param name="distance">How far the molecule has moved. This must be
        /// greater than or equal to 0.</param>
        ///</summary>
        public virtual void addMovement(double distance)
        {
            if (distance < 0)
                throw new ArgumentException("Cannot move less than 0.");

            this.totalMovement += distance;
        }
    }
}
