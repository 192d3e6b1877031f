using System;
using System.Collections.Generic;
using System.Drawing;

namespace ca
{
    /// <summary>
    /// Every protein has the ability to bind with other molecules such as other proteins, and DNA sequences.
    /// </summary>
    public class BindAndStick : Interaction
    {

        #region Constants
        /// <summary>
        /// Indicates that the two molecules bind.
        /// </summary>
        public const int BIND = 444;
        /// <summary>
        /// Indicates that the two molecules binding should result in a new molecule being created.
        /// </summary>
        public const int NEW_MOLECULE = 555;
        /// <summary>
        /// Indicates that the one molecule binding with another should cause the other molecule's transcription rate to increase.
        /// </summary>
        public const int INCREASED_TRANSCRIPTION = 666;
        /// <summary>
        /// Indicates that the one molecule binding with another should cause the other molecule's transcription rate to decrease.
        /// </summary>
        public const int DECREASED_TRANSCRIPTION = 777;
        /// <summary>
        /// Indicates that the one molecule binding with another should cause the other molecule's interaction probability to increase.
        /// </summary>
        public const int INCREASED_INTERACTION = 888;
        /// <summary>
        /// Indicates that the one molecule binding with another should cause the other molecule's interaction probability to decrease.
        /// </summary>
        public const int DECREASED_INTERACTION = 999;
        /// <summary>
        /// Indicates that the molecule and protein will split to produce 2 new molecules.
        /// </summary>
        public const int SPLIT = 599;
        public const int Activiates = BIND, Activates = INCREASED_INTERACTION, Inhibits = DECREASED_INTERACTION, Dissociates = SPLIT;
        /// <summary>
        /// Indicates the default affinity for a Bind and Stick interaction.
        /// </summary>
        public const double DEFAULT_AFFINITY = 1.0; //100% affinity, alone the Bind and Stick will not decrease the activity of any molecule.
        #endregion Constant variables


        #region Fields and properties
        /// <summary>
        /// The type of Bind And Stick interaction.
        /// </summary>
        private int type;
        /// <summary>
        /// The molecule resulting from the binding interaction.
        /// </summary>
        private Molecule newMolecule;
        /// <summary>
        /// The number of molecules that one protein can bind.
        /// </summary>
        private int maxBindable;
        /// <summary>
        /// The change in transcription rate factor of DNA bound to this protein.
        /// </summary>
        private double transcriptionChange;
        /// <summary>
        /// In the case of one protein binding with another protein, this is the number to increase all probabilities by by in the case of an activataor, or decrease by in the case of an inhibitor.
        /// </summary>
        private double interactionChange;
        /// <summary>
        /// The probability of this interaction affecting another molecule.
        /// </summary>
        private double affinity;
        /// <summary>
        /// The activator probabilities for all proteins.
        /// </summary>
        private Dictionary<int, double> activatorInteractions = new Dictionary<int, double>();
        /// <summary>
        /// The molecules that will be dissociated from when this protein membrane binds to, or comes in close proximity.
        /// </summary>
        private Dictionary<int, Molecule> moleculeToDissociate = new Dictionary<int, Molecule>();
        /// <summary>
        /// One of resulting proteins from when a protein splits into two.
        /// </summary>
        private String product_Split1;
        /// <summary>
        /// The other resulting proteins from when a protein splits into two.
        /// </summary>
        private String product_Split2;
        /// <summary>
        /// The molecule not producing a split produces after interaction with the interaction molecule located within the interaction.
        /// </summary>
        private Molecule molecule_after;

        private Interaction subInteractionSplit = null;

        /// <summary>
        /// Retrieves the resulting molecule of when two molecules bind with a BIND interaction.
        /// </summary>
        public virtual Molecule NewMolecule
        {
            get { if (newMolecule != null) return newMolecule.carbonCopy(); else return null; }
        }
        /// <summary>
        /// Retrieves the resulting transcription rate factor.
        /// </summary>
        public virtual double TranscriptionChangeFactor
        {
            get { return transcriptionChange; }
        }
        /// <summary>
        /// Retrieves the maximum number of molecules this protein can interact with.
        /// </summary>
        public virtual int BindNumber
        {
            get { return maxBindable; }
        }
        /// <summary>
        /// Retrieves the factor of interaction changed for proteins this protein interacts with.
        /// </summary>
        public virtual double InteractionChangeFactor
        {
            get { return interactionChange; }
        }
        /// <summary>
        /// Retrieves the affinity of the this interaction.
        /// </summary>
        public virtual double Affinity
        {
            get { return affinity; }
        }
        /// <summary>
        /// Sets the molecule to dissociate mapping for this interaction.
        /// </summary>
        public virtual Molecule ToDissociate
        {
            set{ moleculeToDissociate[value.ID] = value; }
        }
        /// <summary>
        /// Instantiation of the type of Bind and Stick that this interaction is.
        /// </summary>
        public virtual int BindAndStickType
        {
            get { return type; }
        }
        /// <summary>
        /// The resulting first proteins from when a protein splits into two.
        /// </summary>
        public virtual String FirstProduct
        {
            get { return product_Split1; }
        }
        /// <summary>
        /// The resulting second protein from when a protein splits into two. 
        /// </summary>
        public virtual String SecondProduct
        {
            get { return product_Split2; }
        }
        /// <summary>
        /// Identifies whether a Molecule resulting from an interaction remains unchanged after an interaction.
        /// </summary>
        public virtual Boolean Molecule_Aftermath
        {
            get { if (molecule_after == null) return true; else return false; }
        }
        #endregion Fields and properties


        #region Constructors
        public BindAndStick(Protein protein, Molecule otherMolecule, Protein newMolecule, int type, double probability, double affinity)
        {
            // Validate parameters
            validateInteraction(protein, otherMolecule, newMolecule, type, probability, affinity);

            // Create the two molecules
            String protein1 = protein.getName();
            String protein2 = otherMolecule.getName();
            bool moveProt1 = (String.CompareOrdinal(protein1, protein2) >= 0);
            if (!moveProt1)
            {
                firstMolecule = protein;
                secondMolecule = otherMolecule;
            }
            else
            {
                firstMolecule = otherMolecule;
                secondMolecule = protein;
            }

            // Setup new molecule
            if (newMolecule != null)
                this.newMolecule = newMolecule.carbonCopy();
            else this.newMolecule = null;

            // Set other variables
            interactionProbability = probability;
            this.affinity = affinity;
            this.type = type;
        }
        public BindAndStick(Protein protein, Molecule otherMolecule, Protein newMolecule, int type)
            : this(protein, otherMolecule, newMolecule, type, 1.0, 1.0) { }
        // increase/decrease transcription rate
        public BindAndStick(Protein protein, Gene gene, double probability, int increase_decrease, double factor, double affinity)
            : this(protein, gene, null, increase_decrease, probability, affinity)
        {
            type = increase_decrease;

            // Validate value of factor
            if (factor <= 1.0) throw new ArgumentException("The increase/decrease factor must be greater than 1.0"); // Factor must be greater than 1.0
            if (increase_decrease == INCREASED_TRANSCRIPTION) transcriptionChange = factor;
            else if (increase_decrease == DECREASED_TRANSCRIPTION) transcriptionChange = 1 / factor;    // resulting factor is between 0.0 and 1.0
            else throw new ArgumentException("This method can only be used for BindAndStick interactions that modify transcription rate.");
        }
        public BindAndStick(Protein protein, Gene gene, int increase_decrease, double factor, double affinity) : this(protein, gene, 1.0, increase_decrease, factor, affinity) { }
        public BindAndStick(Protein protein, Gene gene, int increase_decrease, double factor) : this(protein, gene, 1.0, increase_decrease, factor, 1.0) { }
        /// <summary>
        /// Bind and Stick interaction in the form of a protein changing the probability,
        /// to interact of any proteins it interacts with.
        /// </summary>
        /// <param name="protein">The the molecule binding.</param>
        /// <param name="otherMolecule">The molecule to which the protein is binding.</param>
        /// <param name="type">The type of interaction to be taking place.</param>
        /// <param name="probability">The probability of the protein having a bind and stick interaction.</param>
        /// <param name="affinity">The change in affinity if the interaction were to occur.</param>
        public BindAndStick(Protein protein, Molecule otherMolecule, int maxBindNum, double probability, int type, double adjustment, double affinity)
        {
            String protein1 = protein.getName();
            String protein2 = otherMolecule.getName();
            if (otherMolecule is Protein)
            {
                if (type == INCREASED_INTERACTION) ((Protein)otherMolecule).ProteinType = ProteinType.Activator;
                else if (type == DECREASED_INTERACTION) ((Protein)otherMolecule).ProteinType = ProteinType.Inhibitor;
            }

            bool moveProt1 = (String.CompareOrdinal(protein1, protein2) >= 0);
            if (!moveProt1)
            {
                firstMolecule = protein;
                secondMolecule = otherMolecule;
            }
            else
            {
                firstMolecule = otherMolecule;
                secondMolecule = protein;
            }
            maxBindable = maxBindNum;
            interactionProbability = probability;
            this.affinity = affinity;
            this.type = type;
            interactionChange = adjustment;
        }
        /// <summary>
        /// Bind and Stick interaction in the form of protein-protein binding.
        /// </summary>
        /// <param name="protein">The protein that will interact with another protein.</param>
        /// <param name="otherProtein">The protein that will bind with protein.</param>
        /// <param name="type">The type of interaction to be taking place.</param>
        /// <param name="probability">The probability of binding.</param>
        /// <param name="affinity">The likelihood of binding compared to other molecules.</param>
        public BindAndStick(Protein protein, Protein otherProtein, int type, double probability, double affinity)
        {
            String protein1 = protein.getName();
            String protein2 = otherProtein.getName();
            if (String.CompareOrdinal(protein1, protein2) < 0) 
            {
                firstMolecule = protein;
                secondMolecule = otherProtein;
            }
            else
            {
                firstMolecule = otherProtein;
                secondMolecule = protein;
            }
            interactionProbability = probability;
            this.affinity = affinity;
            this.type = type;
        }
        /// <summary>
        /// Bind and Stick interaction in the form of protein-protein binding.
        /// </summary>
        /// <param name="protein">The protein that will interact with another protein.</param>
        /// <param name="membraneRegion">The protein that will bind with protein.</param>
        /// <param name="type">The type of interaction to be taking place.</param>
        /// <param name="probability">The probability of binding.</param>
        /// <param name="affinity">The likelihood of binding compared to other molecules.</param>
        public BindAndStick(Protein protein, MembraneRegion membraneRegion, int type, double probability, double affinity)
            : this(protein, membraneRegion, null, type, probability, affinity) { }
        /// <summary>
        /// For an Bind and Stick interaction of type Split. In this interaction there is a molecule and a protein
        /// that will interact with each other. Where the result will be the split of the protein. 
        /// This BindAndStick is the interaction call for the molecule side of the interaction rather than the protein side.
        /// </summary>
        /// <param name="protein">The protein that would be divided.</param>
        /// <param name="molecule">The molecule that interacts with the protein.</param>
        /// <param name="molecule1">The name of the molecule the protein splits into.</param>
        /// <param name="molecule2">The name of the other molecule the protein splits into.</param>
        /// <param name="nonSplitting_MoleculeAfter">If the molecule following interaction is not split, then tell what it should be.</param>
        /// <param name="type">The type of BindAndStick</param>
        /// <param name="probability">The probability of an interaction.</param>
        public BindAndStick(Protein protein, Molecule molecule, String molecule1, String molecule2, Molecule nonSplitting_MoleculeAfter, int type, double probability)
        {
            String protein1 = protein.getName();
            String molecule2_get = molecule.getName();
            if (String.CompareOrdinal(protein1, molecule2_get) < 0) 
            {
                firstMolecule = protein;
                secondMolecule = molecule;
            }
            else
            {
                firstMolecule = molecule;
                secondMolecule = protein;
            }
            product_Split1 = molecule1;
            product_Split2 = molecule2;
            interactionProbability = probability;
            this.type = type;
            molecule_after = nonSplitting_MoleculeAfter;
        }
        public BindAndStick(Molecule molecule1, Molecule molecule2, Molecule complexMolecule, int type)
        {
            String protein1 = molecule1.getName();
            String protein2 = molecule2.getName();
            if (String.CompareOrdinal(protein1, protein2) < 0)
            {
                firstMolecule = molecule1;
                secondMolecule = molecule2;
            }
            else
            {
                firstMolecule = molecule2;
                secondMolecule = molecule1;
            }
            if (complexMolecule != null)
                newMolecule = complexMolecule.carbonCopy();
            else
                newMolecule = null;

            interactionProbability = 1.0;
            affinity = 0.0;
            this.type = type;
        }
        #endregion Constructors


        #region Methods
        /// <summary>
        /// Changes the probability for a protein's activator interaction by the protein's activator probability
        /// when it binds and sticks to a protein.
        /// </summary>
        public virtual void changeInteractionRate(Protein substrate)
        {
            // Get probability of substrate, if key doesn't exist probability will be 0.0
            double probability = 0.0;
            if (activatorInteractions.ContainsKey(substrate.ID))
            {
                probability = activatorInteractions[substrate.ID];
            }

            // Modify the probability
            probability += interactionChange;

            // Make sure probability is between -1 and 1 to indicate the percentage change.
            if (probability > 1.0) probability = 1.0;
            else if (probability < -1.0) probability = -1.0;

            // Modify probability.
            activatorInteractions[substrate.ID] = probability;
        }

        public virtual void reverseInteractionRate(Protein substrate)
        {
            // Get probability of substrate, if key doesn't exist probability will be 0.0
            double probability = 0.0;
            if (activatorInteractions.ContainsKey(substrate.ID))
            {
                probability = activatorInteractions[substrate.ID];
            }

            // Modify the probability
            probability -= interactionChange;

            // Make sure probability is between -1 and 1 to indicate the percentage change.
            if (probability > 1.0) probability = 1.0;
            else if (probability < -1.0) probability = -1.0;

            // Modify probability.
            activatorInteractions[substrate.ID] = probability;
        }
        /// <summary>
        /// Adjusts the two proteins to accomodate for the binding of a child
        /// to a parent protein and vice-versa. [Normally used for membranes].
        /// </summary>
        /// <param name="parentProtein">Membrane - Normal it is used to modify the expandBlock in a membrane.</param>
        /// <param name="parentPoint">Called by reference to obtain the most updated parent point.</param>
        /// <param name="childProtein">The protein bound to the membrane.</param>
        /// <param name="childPoint">Called by reference to obtain the most updated child point.</param>
        /// <param name="cell">A cell; this method will use this to travese the cell and make adjustments to other objects.</param>
        public virtual void bindParentChild(Protein parentProtein, ref Point parentPoint, Protein childProtein, ref Point childPoint, Cell cell)
        {
            bool a = cell.checkChild(parentProtein, childProtein);
            if (!a)
            {
                if (childProtein.Parent == null)
                {
                    childProtein.Bound = true;
                    parentProtein.addChild(childProtein);
                    childProtein.Parent = parentProtein;

                    childProtein.Position = childPoint;
                    parentProtein.Position = parentPoint;
                }
                else
                {
                    Protein temp = new Protein(childProtein.getName());
                    temp.Parent = childProtein.Parent;
                    while (temp.Parent != null)
                    { temp = temp.Parent; }
                    temp.Bound = true;
                    temp.Parent = parentProtein;
                    parentProtein.addChild(temp);
                }
                childProtein.ProteinInteractedWith = parentProtein;
                parentProtein.ProteinInteractedWith = childProtein;
            }
        }


        /// <summary>
        /// Retrieves the probability for two proteins to interact.
        /// </summary>
        /// <param name="ID">The ID of the proteins to check.</param>
        /// <returns>The probility of interaction.</returns>
        public virtual double getActivatorProbability(int ID)
        {
            return activatorInteractions[ID];
        }
        /// <summary>
        /// Determines whether a molecule is to be split in an interaction.
        /// </summary>
        /// <param name="molecule">The molecule to look for.</param>
        /// <returns>If the molecule is one that will be split.</returns>
        public virtual Boolean checkSplitting_Molecule(Molecule molecule)
        {
            if (moleculeToDissociate.ContainsKey(molecule.ID))
                return true;
            
            return false;
        }
        public virtual void removeSplitted_Molecule(Molecule molecule)
        {
            moleculeToDissociate.Remove(molecule.ID);
        }

        /// <summary>
        /// The interaction to take place when a protein binds to another molecule.
        /// </summary>
        /// <returns>A new molecule that will be the result of binding.</returns>
        public virtual Molecule doInteraction()
        {
            double prob = Global.random.NextDouble();
            double rate = 0.0;

            Molecule m1 = FirstMolecule;
            Molecule m2 = SecondMolecule;

            if (m1 is Protein)
            {
                if (!(((Protein)m1).ProteinType.Equals(ProteinType.Inhibitor) && ((Protein)m1).ProteinType.Equals(ProteinType.Activator)))
                    rate = ((Protein)m1).BoundedMolecules.Count * ((Protein)m1).ActivatorProbability;
            }

            if (m2 is Protein)
            {
                if (!(((Protein)m2).ProteinType.Equals(ProteinType.Inhibitor) && ((Protein)m2).ProteinType.Equals(ProteinType.Activator)))
                {
                    double new_rate = ((Protein)m2).BoundedMolecules.Count * ((Protein)m2).ActivatorProbability;
                    if (new_rate > rate)
                        rate = new_rate;
                }
            }

            rate += interactionProbability;
            if (rate > 1.0) rate = 1.0;
            else if (rate < 0.0) rate = 0.0;

            if (prob <= rate) return NewMolecule;
            return null;
        }

        /// <summary>
        /// Determines whether the interaction occurs.
        /// </summary>
        /// <param name="p">The protein whose probability must be determined.</param>
        /// <param name="proteinMap">The Special protein map that must be checked.</param>
        /// <returns>Whetehr the probability is considered a success or a failure.</returns>
        public virtual Boolean doInteraction(Protein p, SpecialProteinMap proteinMap)
        {
            double prob = Global.random.NextDouble();
            double rate = 0.0;

            activatorInteractions.TryGetValue(p.ID, out rate);
            rate += interactionProbability;
            if (rate > 1.0) rate = 1.0;
            else if (rate < 0.0) rate = 0.0;

            if (prob <= rate)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Determines whether the interaction occurs.
        /// </summary>
        /// <param name="m1">Moleculge 1.</param>
        /// <param name="m2">Molecule 2.</param>
        /// <param name="proteinMap">The Special protein map that must be checked.</param>
        /// <returns>Whetehr the probability is considered a success or a failure.</returns>
        public virtual Boolean doProbability(Molecule m1, Molecule m2, SpecialProteinMap proteinMap)
        {
            double prob = Global.random.NextDouble();
            double rate = 0.0;

            if (m1 is Protein)
            {
                if (((Protein)m1).BoundedMolecules.Count > 0)
                {
                    MoleculeVector tempV = ((Protein)m1).BoundedMolecules;
                    for (int i = 0; i < tempV.Count; ++i)
                    {
                        rate += proteinMap.getModifiedProbability(m1.getName(), tempV.moleculeAt(i).getName());
                    }
                }
            }
            else if (m2 is Protein)
            {
                if (((Protein)m2).BoundedMolecules.Count > 0)
                {
                    MoleculeVector tempV = ((Protein)m2).BoundedMolecules;
                    for (int i = 0; i < tempV.Count; ++i)
                    {
                        rate += proteinMap.getModifiedProbability(m2.getName(), tempV.moleculeAt(i).getName());
                    }
                }
            }
            rate += interactionProbability;
            if (rate > 1.0) rate = 1.0;
            else if (rate < 0.0) rate = 0.0;

            if (prob <= rate) return true;
            return false;
        }

        /// <summary>
        /// Determines whether the interaction occurs.
        /// </summary>
        /// <returns>Whether the probability is considered a success or a failure.</returns>
        public virtual Boolean doProbability()
        {
            double prob = Global.random.NextDouble();
            double rate = 0.0;
            
            rate += interactionProbability;
            if (rate > 1.0) rate = 1.0;
            else if (rate < 0.0) rate = 0.0;

            if (prob <= rate) return true;
            return false;
        }

        /// <summary>
        /// Determines whether the interaction occurs.
        /// </summary>
        /// <param name="m1">Moleculge 1.</param>
        /// <param name="m2">Membrane 2.</param>
        /// <param name="proteinMap">The Special protein map that must be checked.</param>
        /// <returns>Whetehr the probability is considered a success or a failure.</returns>
        public virtual Boolean doProbability(Molecule m1, Membrane m2, SpecialProteinMap proteinMap)
        {
            double prob = Global.random.NextDouble();
            double rate = 0.0;

            if (m1 is Protein)
            {
                if (((Protein)m1).BoundedMolecules.Count > 0)
                {
                    MoleculeVector tempV = ((Protein)m1).BoundedMolecules;
                    for (int i = 0; i < tempV.Count; ++i)
                    {
                        rate += proteinMap.getModifiedProbability(m1.getName(), tempV.moleculeAt(i).getName());
                    }
                }
            }
            rate += interactionProbability;
            if (rate > 1.0) rate = 1.0;
            else if (rate < 0.0) rate = 0.0;

            if (prob <= rate) return true;
            return false;
        }

        /// <summary>
        /// Helper function for making sure all children in all parents receive modification to their probability.
        /// </summary>
        /// <param name="parent">The parent protein of the daughter proteins to traverse.</param>
        /// <returns>The amount of children bound to the parent protein.</returns>
        private int getNumChildren(Protein parent)
        {
            int numChildren = 0;
            List<Protein> allChildren = parent.getChildren();
            numChildren = allChildren.Count;

            //Traversal code within a tree.  <(Every tree is made up a bunch of nodes and leaves)
            for (int j = 0; j < allChildren.Count; j++)
            {
                numChildren += getNumChildren(allChildren[j]);
            }
            return numChildren;
        }

        /// <summary>
        /// Retrieves the probability that a protein with interact with another particullar protein.
        /// </summary>
        /// <param name="substrateID">The ID of the protein with which the interaction is desired.</param>
        /// <returns>The probability that the to proteins will interact.</returns>
        public virtual double getSubstrateProbability(int substrateID)
        {
            double output;
            foreach (int i in activatorInteractions.Keys)
            {
                if (i == substrateID)
                {
                    output = (double)activatorInteractions[i];
                    return (double)output;
                }
            }

            return 0.0;
        }
        #endregion Methods



        /// <summary>
        /// Verify that the interaction creation data is valid.
        /// </summary>
        /// <param name="protein">First molecule protein to be set</param>
        /// <param name="otherMolecule">Second molecule to be set</param>
        /// <param name="newMolecule">The new molecule to generate</param>
        /// <param name="type">The protein interaction type</param>
        private static void validateInteraction(Protein protein, Molecule otherMolecule, Protein newMolecule,
            int type, double probability, double affinity)
        {
            if (protein == null || otherMolecule == null)
                throw new NullReferenceException("One or more of the specified interacting molecules are null.");
            if (probability < 0.0 || probability > 1.0)
                throw new ArgumentException("Probability of interaction must be between 0.0 and 1.0");
            if (affinity < 0.0 || affinity > 1.0)
                throw new ArgumentException("Affinity must be between 0.0 and 1.0");

            switch (type)
            {
                case NEW_MOLECULE:
                    if (newMolecule == null)
                        throw new NullReferenceException("New molecule cannot be null when two molecules form a complex.");
                    if (newMolecule.Type != MoleculeType.Protein)
                        throw new ArgumentException("The new molecule must be a protein.");
                    break;
                case INCREASED_TRANSCRIPTION:
                    if (otherMolecule.Type != MoleculeType.DNA)
                    {
                        String error = "Bind and Stick that affects transcription rate must involve protein and DNA.";
                        throw new ArgumentException(error);
                    }
                    break;
                case DECREASED_TRANSCRIPTION:
                    if (otherMolecule.Type != MoleculeType.DNA)
                    {
                        String error = "Bind and Stick that affects transcription rate must involve protein and DNA.";
                        throw new ArgumentException(error);
                    }
                    break;
                case INCREASED_INTERACTION:
                    break;
                case DECREASED_INTERACTION:
                    break;
                case BIND:
                    break;
                case SPLIT:
                    break;
                default:
                    throw new ArgumentException("Invalid type of BindAndStick interaction.");
            }
        }
    }
}
