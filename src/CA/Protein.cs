using System;
using System.Drawing;
using System.Collections.Generic;

namespace ca
{
	/// <summary>A protein. Extends MobileMolecule.
	/// </summary>
	public class Protein : MobileMolecule
	{
		/// <summary>Determines whether the protein is bounded to another molecule or not. </summary>
		/// <returns>True - if bounded, False if not.
		/// </returns>
		/// <summary>Mutator method that determines the bounded state of a protein. </summary>
		/// <param name="bounded"> true - if bounded, false - if not.
		/// </param>
		virtual public bool Bound {
			get { return m_isBound; }
			
			set { m_isBound = value; }
			
		}
		/// <summary> A "getter" method for the vector of bounded molecules to a protein.
		/// </summary>
		/// <returns> MoleculeVector A vector of bounded molecules
		/// </returns>
		virtual public MoleculeVector BoundedMolecules {
			get {
				return boundedMolecules;
			}
			
		}
		private MoleculeVector boundedMolecules = new MoleculeVector();
		
		/// <summary> A getter method for the _proteinType object.
		/// </summary>
		/// <returns> ProteinType The Protein Type of the protein
		/// </returns>
		/// <summary> A setter method for the _proteinType object.
		/// </summary>
		/// <param name="ProteinType">the new protein type
		/// </param>
		virtual public ProteinType ProteinType {
			get {
				return this.proteinType;
			}
			
			set {
				this.proteinType = value;
			}
			
		}
		public override string TypeAsString {
			get { return proteinType.ToString(); }
			
		}
		/// <summary>Returns probability that a protein will activate DNARegions.
		/// </summary>
		/// <returns> activatorProbability Probability that a protein activates DNARegions.
		/// </returns>
		/// <summary>Sets the probability that a protein activates DNARegions.
		/// </summary>
		/// <since>  10/26/2001
		/// </since>
		virtual public double ActivatorProbability {
			get { return activatorProbability; }
			
			set { this.activatorProbability = value; }
			
		}
		/// <summary>Contains affinity. </summary>
		private double affinity;
		/// <summary>Holds the names of the molecules still required for a complex reaction.</summary>
		private List<string> molecules_required_for_reaction;
		/// <summary>A setter method for the Affinity </summary>
		/// <param name="a">
		/// the new affinity for the protein
		/// </param>
		private double Affinity {
			set {
				if (value >= 0.0 && value <= 1.0) {
					this.affinity = value;
				}
				else {
					throw new System.ArgumentException("Affinity must be between 0.0 and 1.0: " + value);
				}
				
			}
			
		}
		virtual public Protein Parent{
			get{return parent;}
			
			set{this.parent = value;}
		}
		virtual public Protein ProteinInteractedWith{
			get{return this.interactedProtein; }
			
			set{this.interactedProtein = value;}
		}
		virtual public System.Drawing.Point Position{
			get{return myPosition;}
			
			set{this.myPosition = value;}
		}
		virtual public System.Drawing.Point PreferredPoint{
			get{return preferredPoint;}
			
			set{this.preferredPoint = value;}
		}
		virtual public double OriginalDiffusion{
			get{return originalDiffusion;}
		}
		virtual public bool MoleculesListNull{
			get{if(molecules_required_for_reaction == null){return true;}else{return false;}}
		}
		
		private System.Drawing.Point myPosition;
		private List<Protein> child = new List<Protein>();
		private Protein parent = null;
		private Protein interactedProtein =null;
		private System.Drawing.Point preferredPoint = Point.Empty;
		private double originalDiffusion = 0.0;
		
		/// <summary>Constructs a new Protein with the specified values for name,
		/// type, diffusion rate, and penetration ability.
		/// </summary>
		/// <param name="name">the name
		/// </param>
		/// <param name="type">the type
		/// </param>
		/// <param name="diffusionRate">the diffusion rate
		/// </param>
		/// <param name="penetrationAbility">the penetration ability
		/// </param>
		public Protein(System.String name, ProteinType type, double diffusionRate, int penetrationAbility)
			: base(name, MoleculeType.Protein, diffusionRate, penetrationAbility)
		{
			if (type != null)
			{
				this.proteinType = type;
			}
			else
			{
				throw new System.NullReferenceException("Protein type cannot be null");
			}
		}
		
		/// <summary>Constructs a new Protein with the specified values for name,
		/// type, and diffusion rate.
		/// </summary>
		/// <remarks>
		/// 	The penetration ability is set to
		/// 	MobileMolecule#DEFAULT_PENETRATION_ABILITY.
		/// </remarks>
		/// <param name="name">the name
		/// </param>
		/// <param name="type">the type
		/// </param>
		/// <param name="diffusionRate">the diffusion rate
		/// </param>
		/// <seealso cref="Protein(String, ProteinType, double, int)">
		/// </seealso>
		public Protein(System.String name, ProteinType type, double diffusionRate)
			: this(name, type, diffusionRate, MobileMolecule.DEFAULT_PENETRATION_ABILITY) {}
		
		/// <summary>Constructs a new Protein with the specified values for name,
		/// type, and and penetration ability.
		/// </summary>
		/// <param name="name">the name
		/// </param>
		/// <param name="type">the type
		/// </param>
		/// <param name="penetrationAbility">the penetration ability
		/// </param>
		/// <seealso cref="Protein(String, ProteinType, double, int)">
		/// </seealso>
		public Protein(System.String name, ProteinType type, int penetrationAbility)
			: this(name, type, 0.0, penetrationAbility) {}
		
		/// <summary>Constructs a new Protein with the specified values for name
		/// and diffusion rate. The type is set to {@link ProteinType#DEFAULT_TYPE}
		/// and the penetration ability is set to {@link
		/// MobileMolecule#DEFAULT_PENETRATION_ABILITY}.
		/// </summary>
		/// <param name="name">the name
		/// </param>
		/// <param name="diffusionRate">the diffusion rate
		/// </param>
		/// <seealso cref="Protein(String, ProteinType, double, int)">
		/// </seealso>
		public Protein(System.String name, double diffusionRate)
			: this(name, DEFAULT_TYPE, diffusionRate, MobileMolecule.DEFAULT_PENETRATION_ABILITY) {}
		
		/// <summary>Constructs a new Protein with the specified values for name
		/// and penetration ability. The type is set to {@link
		/// ProteinType#DEFAULT_TYPE} and the diffusion rate is set to 0.0.
		/// </summary>
		/// <param name="name">the name
		/// </param>
		/// <param name="penetrationAbility">the penetration ability
		/// </param>
		/// <seealso cref="Protein(String, ProteinType, double, int)">
		/// </seealso>
		public Protein(System.String name, int penetrationAbility)
			: this(name, DEFAULT_TYPE, 0.0, penetrationAbility) {}
		
		/// <summary>Constructs a new Protein with the specified values for name
		/// and type. The diffusion rate is set to 0.0 and the penetration ability
		/// is set to {@link MobileMolecule#DEFAULT_PENETRATION_ABILITY}.
		/// </summary>
		/// <param name="name">the name
		/// </param>
		/// <param name="type">the type
		/// </param>
		/// <seealso cref="Protein(String, ProteinType, double, int)">
		/// </seealso>
		public Protein(System.String name, ProteinType type)
			: this(name, type, 0.0, MobileMolecule.DEFAULT_PENETRATION_ABILITY) {}
		
		/// <summary>Constructs a new Protein with the specified values for name.
		/// The type is set to {@link ProteinType#DEFAULT_TYPE}, the diffusion
		/// rate is set to 0.0 and the penetration ability is set to {@link
		/// MobileMolecule#DEFAULT_PENETRATION_ABILITY}.
		/// </summary>
		/// <param name="name">the name
		/// </param>
		/// <seealso cref="Protein(String, ProteinType, double, int)">
		/// </seealso>
		public Protein(System.String name)
			: this(name, DEFAULT_TYPE, 0.0, MobileMolecule.DEFAULT_PENETRATION_ABILITY) {}
		
		/// <summary>A copy method for a Protein.
		/// 
		/// Note that this method bypasses the copy constructor so that the
		/// internal fields of a subclass instance is correctly copied.
		/// </summary>
		/// <returns> a deep copy of the Protein
		/// </returns>
		public override Molecule carbonCopy()
		{
			Protein p = new Protein(getName(), this.ProteinType, PenetrationAbility);
			p.DiffusionRate = DiffusionRate;
			p.ActivatorProbability = ActivatorProbability;
			// the new molecule should have a new but identical boundary
			if (Boundary != null)
			{
				Boundary nbounds = new Boundary(Boundary.MinX, Boundary.MinY, Boundary.MaxX - Boundary.MinX + 1, Boundary.MaxY - Boundary.MinY + 1);
				p.Boundary = nbounds;
			}
			else
			{
				p.Boundary = null;
			}
			
			
			return p;
		}
		
		/// <summary>Changes the state of a protein to that of another Protein:
		/// name, type, diffusion rate and penetration ability.
		/// </summary>
		public override void convertTo(Molecule template)
		{
			if (template == null)
			{
				throw new System.NullReferenceException("Molecule argument cannot be null.");
			}
			if (template.Type != MoleculeType.Protein)
			{
				throw new InvalidMoleculeTypeException("Molecule argument must be a protein.");
			}
			if (isDecayed())
			{
				throw new MoleculeAlreadyDecayedException(this);
			}
			setName(template.getName());
			this.ProteinType = ((Protein) template).ProteinType;
			DiffusionRate = ((Protein) template).DiffusionRate;
			PenetrationAbility = ((Protein) template).PenetrationAbility;
		}
		
		/// <summary>Bind a small molecule to a protein.
		/// </summary>
		/// <param name="m">the small molecule to be bounded.
		/// </param>
		public virtual void bindMolecule(Molecule m, double newAffinity)
		{
			if (m == null)
			{
				
				throw new System.NullReferenceException("Molecule argument cannot be null.");
			}
			
			if (m is Protein)
			{
				((Protein) m).Bound = true;
			}
			else if (m is SmallMolecule)
			{
				
				((SmallMolecule) m).Bound = true;
			}
			boundedMolecules.Add(m);
			this.Affinity = newAffinity;
		}
		/// <summary>Removes the specified molecule from the bounded molecules vector.
		/// </summary>
		/// <param name="molecule">the molecule to be removed
		/// </param>
		/// <returns>True if molecule removed, false if not
		/// </returns>
		public virtual bool removeBoundedMolecule(Molecule molecule)
		{
			int originalSize = boundedMolecules.Count;
			boundedMolecules.removeMolecule(molecule.ID);
			if (originalSize == boundedMolecules.Count)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>Dissociate all bounded molecules from proteins vector, flip bounded flag variable.
		/// </summary>
		virtual public void  dissociateAllBoundMolecules()
		{
			
			
			Molecule tempMolecule;
			for (int i = boundedMolecules.Count - 1; i >= 0; i--)
			{
				if (i >= boundedMolecules.Count)
				{
					continue;
				}
				
				tempMolecule = boundedMolecules.moleculeAt(i);
				// set flag 'bound' to false
				if (tempMolecule is Protein)
				{
					
					((Protein) tempMolecule).Bound = false;
				}
				else if (tempMolecule is SmallMolecule)
				{
					((SmallMolecule) tempMolecule).Bound = false;
				}
				
				this.removeBoundedMolecule(tempMolecule);
				
			}
		}
		virtual public void  addChild(Protein protein)
		{
			child.Add(protein);
		}
		virtual public void  removeParent()
		{
			parent = null;
		}
		virtual public void  removeChild(Protein protein)
		{
			child.Remove(protein);
		}
		public List<Protein> getChildren()
		{
			return child;
		}
		/// <summary>Initializes molecules required for a complex reaction.
		/// </summary>
		virtual public void  initializeMoleculesList(List<string> moleculesRequired)
		{
			molecules_required_for_reaction = new List<string>();
			for (int i = 0; i < moleculesRequired.Count; i++)
			{
				string tempS = moleculesRequired[i];
				molecules_required_for_reaction.Add(tempS);
			}
		}
		/// <summary>Returns whether or not more molecules are required to create a complex or not.
		/// </summary>
		virtual public bool readyToConvertIntoComplex()
		{
			if (molecules_required_for_reaction.Count > 1)
				return false;
			return true;
		}
		/// <summary>Removes a component from the molecules_required list if its available.
		/// </summary>
		virtual public void  addComplexComponent(Molecule m)
		{
			System.String name = m.getName();
			int i = molecules_required_for_reaction.IndexOf(name);
			if (i > - 1)
				molecules_required_for_reaction.RemoveAt(i);
		}
		
		/// <summary>Diffusion rate of a Protein in water.
		/// </summary>
		public const double DIFFUSION_RATE_IN_WATER = 27.0;
		
		/// <summary>Default Diffusion Rate.
		/// </summary>
		public const double DEFAULT_DIFFUSION_RATEa = 3.0;
		public static readonly ProteinType DEFAULT_TYPE = ProteinType.Enzyme;
		private ProteinType proteinType;
		private bool m_isBound;
		private double activatorProbability;
	}
}
