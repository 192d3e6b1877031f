using System;
using System.Collections.Generic;

namespace ca
{
	
	/// <summary> The TouchAndGo class is an object that represents a interaction between two molecules
	/// The pointers are maintained on the alphabetical order of the molecule names, the first 
	/// molecule is always the alphabetically lower of the two. For instance an enzyme named Alpha
	/// reacts with a small molecule called Beta. The string the form: "Alpha","Beta". This 
	/// Class also contains the ouput which is the two molecules after the interaction
	/// </summary>
	public class TouchAndGo:Interaction
	{
		virtual public int TouchAndGoType
		{
			
			get
			{
				return type;
			}
			
		}
		//Denotes the type of the interaction
		public const int NO_CHANGE = 555;
		public const int ELIMINATION = 666;
		public const int CHANGE = 777;
		public const int UNBIND = 888;
		
		public const int TEMPCHANGEFIRSTMOLECULE = 991;
		public const int TEMPCHANGESECONDMOLECULE = 992;
		public const int TEMPCHANGEBOTHMOLECULE = 993;
		
		public const int SPLIT = 881;
		
		public const int COMPLEX = 333;
		
		/// <summary> Type of interaction</summary>
		protected internal int type;
		
		/// <summary> Molecules that form the output of the interaction</summary>
		protected internal Molecule firstMoleculeAfter;
		protected internal Molecule secondMoleculeAfter;
		
		/// <summary> Multiple products when needed and specified in XML</summary>
		protected internal List<Molecule> firstMoleculelistOfProducts;
		protected internal List<Molecule> secondMoleculelistOfProducts;
		
		/// <summary> String list of small molecules the touch and go need to occur</summary>
		protected internal List<string> listofRequiredSmallMolecules;
		/// <summary> This function returns the first molecule specified as the product of the
		/// interaction in the data(legacy) file
		/// Note: This function should never be called to check for reactants and in the simulation
		/// as it return a copy of the reactant with no state(bound or not) information to it
		/// Only method inside the chemical string that can access the state information
		/// which is not private or protected is doInteraction
		/// </summary>
		internal virtual Molecule FirstMoleculeAfter
		{
			
			get
			{
				if (firstMoleculeAfter != null)
					return firstMoleculeAfter.carbonCopy();
				
				return null;
			}
			
		}
		/// <summary> This function returns the second molecule specified as the product of the
		/// interaction in the data(legacy) file
		/// Note: This function should never be called to check for reactants and in the simulation
		/// as it return a copy of the reactant with no state(bound or not) information to it
		/// Only method inside the chemical string that can access the state information
		/// which is not private or protected is doInteraction
		/// </summary>
		internal virtual Molecule SecondMoleculeAfter
		{
			
			get
			{
				if (secondMoleculeAfter != null)
					return secondMoleculeAfter.carbonCopy();
				
				return null;
			}
			
		}
		
		/// <summary> The constructor verifies the input for correctness and sets up the interaction
		/// by doing an alphabetical sorting between the molecule input.
		/// </summary>
		/// <param name="firstMolecule">      one of the interacting molecules
		/// </param>
		/// <param name="secondMolecule">    the molecule or place that the first molecule interact with
		/// </param>
		/// <param name="firstMoleculeAfter">  the molecule that the first molecule will turn into after the interaction
		/// If the value is null, the molecule is removed from the cell at
		/// the end of the interaction
		/// </param>
		/// <param name="secondMoleculeAfter">the molecule that the second molecule will turn into after the interaction
		/// If the value is null, the molecule is removed from the cell at
		/// the end of the interaction
		/// </param>
		/// <param name="type">          type of interaction (e.g. TouchAndGo.ELIMINATION)
		/// </param>
		/// <param name="probability">the actual probability of the interaction occurring when the
		/// two interacting molecules touch or bind
		/// </param>
		/// <exception cref="NullReferenceException">thrown if any of the molecules are null
		/// 
		/// </exception>
		/// <exception cref="ArgumentException">thrown if the any of the molecules are invalid</exception>
		/// <exception cref="ArgumentException">thrown if the probability is less than 0.0 or greater than 1.0 </exception>
		/// <exception cref="ArgumentException">thrown if interaction type is invalid</exception>
		public TouchAndGo(Molecule firstMolecule, Molecule secondMolecule, Molecule firstMoleculeAfter, Molecule secondMoleculeAfter, int type, double probability)
		{
			validateInteraction(firstMolecule, secondMolecule, firstMoleculeAfter, secondMoleculeAfter, type, probability);
			
			System.String firstname = firstMolecule.getName();
			System.String secondName = secondMolecule.getName();
			
			// If needed, switch the two molecules with their products to ensure
			// that the first molecule follows the second in alphabetical order
			if (string.CompareOrdinal(firstname, secondName) < 0)
			{
				this.firstMolecule = firstMolecule;
				this.secondMolecule = secondMolecule;
				this.firstMoleculeAfter = firstMoleculeAfter;
				this.secondMoleculeAfter = secondMoleculeAfter;
			}
			else 
			{
				this.firstMolecule = secondMolecule;
				this.secondMolecule = firstMolecule;
				this.firstMoleculeAfter = secondMoleculeAfter;
				this.secondMoleculeAfter = firstMoleculeAfter;
			}
			this.interactionProbability = probability;
			this.type = type;
		}
		
		/// <summary> This constructor uses the DEFAULT_PROBABILITY_OF_INTERACTION if the probability
		/// is not specified. At present it assumes always the probability of interaction to be 1.0
		/// </summary>
		/// <exception cref="NullReferenceException">thrown if any of the molecules are null</exception>
		/// <exception cref="ArgumentException">thrown if the any of the molecules are invalid</exception>
		/// <exception cref="ArgumentException">thrown if interaction type is invalid</exception>
		/// 
		public TouchAndGo(Molecule firstMolecule, Molecule secondMolecule, Molecule firstMoleculeAfter, Molecule secondMoleculeAfter, int type):this(firstMolecule, secondMolecule, firstMoleculeAfter, secondMoleculeAfter, type, DEFAULT_PROBABILITY_OF_INTERACTION)
		{
		}
		
		/// <summary> This constructor takes lists of products for each of the two molecules.
		/// </summary>
		public TouchAndGo(Molecule firstMolecule, Molecule secondMolecule, List<Molecule> firstMoleculeAfter, List<Molecule> secondMoleculeAfter, int type, double probability)
		{
			System.String firstname = firstMolecule.getName();
			System.String secondName = secondMolecule.getName();
			
			// If needed, switch the two molecules with their products to ensure
			// that the first molecule follows the second in alphabetical order
			if (string.CompareOrdinal(firstname, secondName) < 0)
			{
				this.firstMolecule = firstMolecule;
				this.secondMolecule = secondMolecule;
				this.firstMoleculelistOfProducts = firstMoleculeAfter;
				this.secondMoleculelistOfProducts = secondMoleculeAfter;
			}
			else 
			{
				this.firstMolecule = secondMolecule;
				this.secondMolecule = firstMolecule;
				this.firstMoleculelistOfProducts = secondMoleculeAfter;
				this.secondMoleculelistOfProducts = firstMoleculeAfter;
			}
			this.interactionProbability = probability;
			this.type = type;
		}
		
		public TouchAndGo(Molecule firstMolecule, Molecule secondMolecule, Molecule firstMoleculeAfter, Molecule secondMoleculeAfter, int type, double probability, List<string> requiredMacroMolecules)
		{
			validateInteraction(firstMolecule, secondMolecule, firstMoleculeAfter, secondMoleculeAfter, type, probability);
			
			System.String firstname = firstMolecule.getName();
			System.String secondName = secondMolecule.getName();
			
			// If needed, switch the two molecules with their products to ensure
			// that the first molecule follows the second in alphabetical order
			if (string.CompareOrdinal(firstname, secondName) < 0)
			{
				this.firstMolecule = firstMolecule;
				this.secondMolecule = secondMolecule;
				this.firstMoleculeAfter = firstMoleculeAfter;
				this.secondMoleculeAfter = secondMoleculeAfter;
			}
			else 
			{
				this.firstMolecule = secondMolecule;
				this.secondMolecule = firstMolecule;
				this.firstMoleculeAfter = secondMoleculeAfter;
				this.secondMoleculeAfter = firstMoleculeAfter;
			}
			this.interactionProbability = probability;
			this.type = type;
			
			listofRequiredSmallMolecules = requiredMacroMolecules;
		}
		
		/// <summary> Perform the actual interaction between the two molecules.  Based on the
		/// supplied random value, this function may throw away the doInteraction
		/// Once it is decided to do the doInteraction it checks the type of it to perform
		/// the correct changes back in the cell and other places, if necessary.
		/// NOTE: The definition of each of the interaction types, e.g. Covalent_Modification, is 
		/// described where it is being handled in each different list where the interactions occur.
		/// </summary>
		/// <param name="m1">the first molecule in the TouchAndGo
		/// </param>
		/// <param name="m2">the second molecule in the TouchAndGo
		/// </param>
		/// <param name="proteinMap">the protein probabilities
		/// </param>
		/// <param name="moleculeConverter">the converter that will convert the molecules after the TouchAndGo - Only for protein
		/// </param>
		/// <param name="cell"> the cell where the proteins are located
		/// </param>
		public virtual void doInteraction(Molecule m1, Molecule m2, System.String smallMoleculeToRemove, SpecialProteinMap proteinMap, SimCellTimedMoleculeConverter moleculeConverter, Cell cell)
		{
			
			double probability = Global.random.NextDouble();
			double probabilityAdjustment = 0;
			
			if (m2.getName().Equals(firstMolecule.getName()))
			{
				Molecule temp = m1;
				m1 = m2;
				m2 = temp;
			}
			else if (m1.getName().Equals(secondMolecule.getName()))
			{
				Molecule temp = m1;
				m1 = m2;
				m2 = temp;
			}

			if (listofRequiredSmallMolecules == null)
			{
				if (m1 is Protein)
				{
					if (((Protein) (m1)).BoundedMolecules.Count > 0)
					{
						MoleculeVector listOfBoundMolecules = ((Protein) (m1)).BoundedMolecules;
						for (int i = 0; i < listOfBoundMolecules.Count; i++)
						{
							probabilityAdjustment += proteinMap.getModifiedProbability(m1.getName(), listOfBoundMolecules.moleculeAt(i).getName());
						}
					}
				}
				else
				{
					if (m2 is Protein)
					{
						if (((Protein) (m2)).BoundedMolecules.Count > 0)
						{
							MoleculeVector listOfBoundMolecules = ((Protein) (m2)).BoundedMolecules;
							for (int i = 0; i < listOfBoundMolecules.Count; i++)
							{
								probabilityAdjustment += proteinMap.getModifiedProbability(m2.getName(), listOfBoundMolecules.moleculeAt(i).getName());
							}
						}
					}
				}
				
				probabilityAdjustment = probabilityAdjustment + interactionProbability;
				
				if (probabilityAdjustment > 1.0)
					probabilityAdjustment = 1.0;
				if (probabilityAdjustment < 0.0)
					probabilityAdjustment = 0.0;
				
				if (probability <= probabilityAdjustment)
				{
					// elimination: in our model elimination is only done to or
					// by a protein, so either action1 or action2 is ignored
					// action1 should be an enzyme and action2 other type
					// e.g.reaction: Hexokinase - Glucose (format: Hexokinase_Glucose)
					// 	   reaction: E3_bulk - p19Cdkn2aInac (format: E3_bulk_p19Cdkn2aInac)
					if (type == UNBIND)
					{
						if (m1 is Protein)
						{
							if (((Protein) (m1)).Bound)
							{
								while (((Protein) (m1)).Parent != null)
								{
									m1 = ((Protein) (m1)).Parent;
								}
								((Protein) (m1)).Bound = false;
							}
						}
						else
						{
							if (m2 is Protein)
							{
								if (((Protein) (m2)).Bound)
								{
									while (((Protein) (m2)).Parent != null)
									{
										m2 = ((Protein) (m2)).Parent;
									}
									((Protein) (m2)).Bound = false;
								}
							}
						}
					}
                    else if (type == TEMPCHANGEFIRSTMOLECULE) {
						((Protein) (m1)).Bound = false;						
						m1.convertTo(firstMoleculeAfter);
						moleculeConverter.addMolecule(firstMoleculeAfter, m1.ID);
					}
					else if (type == TEMPCHANGESECONDMOLECULE) {
						((Protein) (m2)).Bound = false;						
						m2.convertTo(secondMoleculeAfter);
						moleculeConverter.addMolecule(secondMoleculeAfter, m2.ID);
					}
                    else if (type == TEMPCHANGEBOTHMOLECULE) {
						if (m1 is Protein)
						{
							if (((Protein) (m1)).Bound)
							{
								while (((Protein) (m1)).Parent != null)
								{
									m1 = ((Protein) (m1)).Parent;
								}
								((Protein) (m1)).Bound = false;
								((Protein) (m2)).Bound = false;
								moleculeConverter.addMoleculeToInsert(((Protein) (m1)).BoundedMolecules);
								moleculeConverter.addMoleculeToInsert(((Protein) (m2)).BoundedMolecules);
								((Protein) (m1)).dissociateAllBoundMolecules();
								System.Drawing.Point temp = System.Drawing.Point.Empty;
								((Protein) (m1)).PreferredPoint = temp;
								m1.convertTo(firstMoleculeAfter);
								m2.convertTo(secondMoleculeAfter);
								moleculeConverter.addMolecule(firstMoleculeAfter, m1.ID);
								moleculeConverter.addMolecule(secondMoleculeAfter, m2.ID);

							}
						}
						else
						{
							if (m2 is Protein)
							{
								if (((Protein) (m2)).Bound)
								{
									while (((Protein) (m2)).Parent != null)
									{
										m2 = ((Protein) (m2)).Parent;
									}
									if (m1 is Protein)
										((Protein) (m1)).Bound = false;
									((Protein) (m2)).Bound = false;
									if (m1 is Protein)
										moleculeConverter.addMoleculeToInsert(((Protein) (m1)).BoundedMolecules);
									moleculeConverter.addMoleculeToInsert(((Protein) (m2)).BoundedMolecules);
									((Protein) (m2)).dissociateAllBoundMolecules();
									System.Drawing.Point tempPoint = System.Drawing.Point.Empty;
									((Protein) (m2)).PreferredPoint = tempPoint;
									m1.convertTo(firstMoleculeAfter);
									m2.convertTo(secondMoleculeAfter);
									moleculeConverter.addMolecule(firstMoleculeAfter, m1.ID);
									moleculeConverter.addMolecule(secondMoleculeAfter, m2.ID);
								}
							}
						}
					}
					else
					{
						if (firstMoleculeAfter == null)
						{
							m1.setDecayed();
						}
					
						// convert molecules into new types: e.g. in bio-chemical networks the
						// inputs A: Abl and Epinephrine, into D: Abl*_Epinephrine and
						// F: Epinephrine*, and (probability.85) into A: Abl and Epinephrine.
						// Used primarily for converting molecules from one type to another
						// e.g. a substrate into a product,
						// and to model the dissassociation of compounds into molecules.
						else if (m1 is MembraneProtein)
						{
							((MembraneProtein) (m1)).convertTo(firstMoleculeAfter, firstMolecule);
						}
					
						else if ((firstMoleculeAfter != null) && (!(firstMoleculeAfter.getName().Equals(m1.getName()))))
						{
							m1.convertTo(firstMoleculeAfter);
						}
					
						if (secondMoleculeAfter == null)
						{
							m2.setDecayed();
						}
					
						else if (m2 is MembraneProtein)
						{
							((MembraneProtein) (m2)).convertTo(secondMoleculeAfter, secondMolecule);
						}
					
						else if ((secondMoleculeAfter != null) && (!(secondMoleculeAfter.getName().Equals(m2.getName()))))
						{
							m2.convertTo(secondMoleculeAfter);
						}
					}
				}
			}
			else
			{
				if (m1 is Protein)
				{
					if (((Protein) (m1)).MoleculesListNull)
					{
						((Protein) (m1)).initializeMoleculesList(listofRequiredSmallMolecules);
					}
					if (((Protein) (m1)).readyToConvertIntoComplex())
					{
						if (firstMoleculeAfter == null)
						{
							m1.setDecayed();
						}
						else if (!(firstMoleculeAfter.getName().Equals(m1.getName())))
						{
							m1.convertTo(firstMoleculeAfter);
						}
						if (secondMoleculeAfter == null)
						{
							m2.setDecayed();
						}
						else if (!(secondMoleculeAfter.getName().Equals(m2.getName())))
						{
							m2.convertTo(secondMoleculeAfter);
						}
					}
					else
					{
						((Protein) (m1)).addComplexComponent(m2);
						m2.setDecayed();
					}
				}
				else
				{
					if (m2 is Protein)
					{
						if (((Protein) (m2)).MoleculesListNull)
						{
							((Protein) (m2)).initializeMoleculesList(listofRequiredSmallMolecules);
						}
						if (((Protein) (m2)).readyToConvertIntoComplex())
						{
							if (firstMoleculeAfter == null)
							{
								m1.setDecayed();
							}
							else if (!(firstMoleculeAfter.getName().Equals(m1.getName())))
							{
								m1.convertTo(firstMoleculeAfter);
							}
							if (secondMoleculeAfter == null)
							{
								m2.setDecayed();
							}
							else if (!(secondMoleculeAfter.getName().Equals(m2.getName())))
							{
								m2.convertTo(secondMoleculeAfter);
							}
						}
						else
						{
							((Protein) (m2)).addComplexComponent(m1);
							m1.setDecayed();
						}
					}
				}
			}
		}
		/// <summary> This function checks that the input molecules and input modifications to the molecules
		/// are valid and are in alphabetical order
		/// </summary>
		/// <param name="firstMolecule">           one of the interacting molecules
		/// </param>
		/// <param name="secondMolecule">         the molecule or place that the first molecule interact with
		/// </param>
		/// <param name="firstMoleculeAfter">       the molecule that the first molecule will turn into after the interaction.
		/// if null, the molecule is removed from the cell at the end of the doInteraction
		/// </param>
		/// <param name="secondMoleculeAfter">      the molecule that the second molecule turns into after the interaction.
		/// If the value is null, the molecule is removed from the cell at the end of the doInteraction.
		/// </param>
		/// <param name="type">                    type of interaction (e.g. TouchAndGo.ELIMINATION)
		/// </param>
		/// <param name="probability">             the actual probability of the interaction occurring when the
		/// two interacting molecules touch or bind
		/// </param>
		/// <exception cref="NullReferenceException">      thrown if any of the molecules are null</exception>
		/// <exception cref="ArgumentException">         thrown if the any of the molecules are invalid</exception>
		/// <exception cref="ArgumentException">         thrown if the probability is less than 0.0 or greater than 1.0</exception>
		/// <exception cref="ArgumentException">         thrown if interaction type (e.g. TouchAndGo.ELIMINATION) is invalid</exception>
		/// 
		private static void validateInteraction(Molecule firstMolecule, Molecule secondMolecule, Molecule firstMoleculeAfter, Molecule secondMoleculeAfter, int type, double probability)
		{
			
			System.String message;
			if (firstMolecule == null || secondMolecule == null)
				throw new System.NullReferenceException("One or both of the interacting molecules is null.");
			if (probability < 0 || probability > 1)
			{
				System.Console.Out.WriteLine("Probability " + probability + " " + firstMolecule.getName() + " " + secondMolecule.getName());
				throw new System.ArgumentException("Probability of interaction must be between 0.0 and 1.0");
			}
			else if (firstMoleculeAfter != null && !(firstMolecule).GetType().Equals(firstMoleculeAfter.GetType()))
			{
				System.Console.Out.WriteLine("First Molecule " + firstMolecule.getName() + " " + firstMolecule.GetType() + " After " + firstMoleculeAfter.getName() + " " + firstMoleculeAfter.GetType());
				message = "A molecule and its consequence must be of the same type.";
				throw new System.ArgumentException(message);
			}
			else if (secondMoleculeAfter != null && !(secondMolecule).GetType().Equals(secondMoleculeAfter.GetType()))
			{
				message = "A molecule and its consequence must be of the same type.";
				throw new System.ArgumentException(message);
			}
			else if (type == UNBIND)
			{
				return ;
			}

			else if ((type >= TEMPCHANGEFIRSTMOLECULE) && (type <= TEMPCHANGEBOTHMOLECULE))
			{
				return;
			}	
			else if (type == TouchAndGo.ELIMINATION)
			{
				if (firstMoleculeAfter != null && secondMoleculeAfter != null)
				{
					message = "Touch & Go (Elimination) Error: Neither molecule gets eliminated.";
					throw new System.ArgumentException(message);
				}
			}
			else if (type == TouchAndGo.CHANGE)
			{
				if (firstMolecule.getName().Equals(firstMoleculeAfter.getName()) && secondMolecule.getName().Equals(secondMoleculeAfter.getName()))
				{
					message = "Touch & Go (Change) Error: Neither molecule changes.";
					throw new System.ArgumentException(message);
				}
			}
			else if (type == TouchAndGo.NO_CHANGE)
			{
				if (!firstMolecule.getName().Equals(firstMoleculeAfter.getName()) || !secondMolecule.getName().Equals(secondMoleculeAfter.getName()))
				{
					message = "Touch & Go (No Change) Error: One or more molecules change.";
					throw new System.ArgumentException(message);
				}
			}
			else if (type == TouchAndGo.SPLIT) 
			{
				return;
			}

			else if (type == TouchAndGo.COMPLEX) 
			{
				return;
			}	
			else
			{
				throw new System.ArgumentException("Invalid type of Touch & Go interaction" + " (" + type + ")");
			}
		}
	}
}
