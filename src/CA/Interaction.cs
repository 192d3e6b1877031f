using System;
using System.Collections.Generic;

namespace ca
{
	/// <summary> This interface defines common functions for a MetaClass that defines a
	/// particular type of interaction between two molecules(e.g. TouchAndGo)
	/// </summary>
	public abstract class Interaction
	{
		/// <summary> This function returns the first molecule specified in the data(legacy) file
		/// The first molecule is always put alphabetically lower in the data file with the second molecule
		/// The first molecule for TouchAndGo is input.
		/// Note: This function should never be called to check for reactants and in the simulation
		/// as it return a copy of the reactant with no state(bound or not) information to it
		/// Only method inside the chemical string that can access the state information
		/// which is not private or protected is doInteraction
		/// </summary>
		public virtual Molecule FirstMolecule
		{
			
			get
			{
				return firstMolecule.carbonCopy();
			}
			
		}
		/// <summary> This function returns the second molecule specified in the data(legacy) file
		/// The second molecule is always put alphabetically higher in the data file with the first molecule
		/// The second molecule for TouchAndGo is op.
		/// Note: This function should never be called to check for reactants and in the simulation
		/// as it return a copy of the reactant with no state(bound or not) information to it
		/// Only method inside the chemical string that can access the state information
		/// which is not private or protected is doInteraction
		/// </summary>
		public virtual Molecule SecondMolecule
		{
			
			get
			{
				return secondMolecule.carbonCopy();
			}
			
		}
		/// <summary> This function records the side of the molecule that have polarity
		/// 
		/// </summary>
		/// <param name="side">of the molecule that have polarity
		/// (possible values: North, South, East, West, NorthEast, SouthEast, SouthWest, NorthWest)
		/// </param>
		/// <param name="bValue">is true, if we want to set polarity and false, if we need to unset polarity
		/// 
		/// </param>
		public virtual void  setFirstMolecule_Polarity(System.String side, bool bValue)
		{
			int direction = getDirection(side);
			if (bValue)
				firstMolecule_Polarity[direction] = direction;
			else
			{
				if (firstMolecule_Polarity.ContainsKey(direction))
				{
					firstMolecule_Polarity.Remove(direction);
				}
			}
		}
		/// <summary> This function records the side of the molecule that have polarity
		/// 
		/// </summary>
		/// <param name="side">of the molecule that have polarity
		/// 
		/// </param>
		public virtual void  setSecondMolecule_Polarity(System.String side, bool bValue)
		{
			int direction = getDirection(side);
			if (bValue)
				secondMolecule_Polarity[direction] = direction;
			else
			{
				if (secondMolecule_Polarity.ContainsKey(direction))
				{
					secondMolecule_Polarity.Remove(direction);
				}
			}
		}
		/// <summary> This function is used by both setFirstMolecule_Polarity and setSecondMolecule_Polarity
		/// It returns the direction value in "int" depending on input which is in form of a string
		/// 
		/// </summary>
		/// <param name="direction">Defines the side of the molecule that have polarity
		/// 
		/// </param>
		/// <returns> dir which is an integer value
		/// </returns>
		private int getDirection(System.String direction)
		{
			if (direction.Equals("North"))
				return 1;
			else if (direction.Equals("East"))
				return 0;
			else if (direction.Equals("South"))
				return 4;
			else if (direction.Equals("West"))
				return 7;
			else if (direction.Equals("NorthEast"))
				return 2;
			else if (direction.Equals("NorthWest"))
				return 3;
			else if (direction.Equals("SouthEast"))
				return 5;
			else if (direction.Equals("SouthWest"))
				return 6;
			
			return - 1;
		}
		/// <summary> This function checks if the reactants hit along the polarity axis.
		/// In a 2D STACK the polarity is represented using a 2D array with each element 
		/// representing the direction with corresponding number:
		/// 0 1 2
		/// 7   3
		/// 6 5 4
		/// e.g.
		/// North is represented by 1, South By 4, East By 0, West By 7, North East By 2, North West By 3, South East By 5 and South West By 6
		/// 
		/// To check if a reactant has touched along the polarity axis or not we first identify the relative direction of molecule2 to molecule 1(that's the axis of movement)
		/// and then check if corresponding to that direction both molecule 1 and molecule2 have polarity or not and return accordingly
		/// 
		/// </summary>
		/// <param name="molecule1Pos">position of molecule 1
		/// </param>
		/// <param name="molecule2Pos">position of molecule 2
		/// </param>
        public virtual bool checkInteraction_Polarity(ref System.Drawing.Point molecule1Pos, ref System.Drawing.Point molecule2Pos)
        {
            int relativeDir = Direction.getDirectionRelativeTo(ref molecule1Pos, ref molecule2Pos);
			if (relativeDir == 1)
			{
				if ((firstMolecule_Polarity.ContainsKey(4)) && (secondMolecule_Polarity.ContainsKey(1)))
					return true;
			}
			else if (relativeDir == 4)
			{
				if ((firstMolecule_Polarity.ContainsKey(1)) && (secondMolecule_Polarity.ContainsKey(4)))
					return true;
			}
			else if (relativeDir == 0)
			{
				if ((firstMolecule_Polarity.ContainsKey(7)) && (secondMolecule_Polarity.ContainsKey(0)))
					return true;
			}
			else if (relativeDir == 7)
			{
				if ((firstMolecule_Polarity.ContainsKey(0)) && (secondMolecule_Polarity.ContainsKey(7)))
					return true;
			}
			else if (relativeDir == 3)
			{
				if ((firstMolecule_Polarity.ContainsKey(5)) && (secondMolecule_Polarity.ContainsKey(3)))
					return true;
			}
			else if (relativeDir == 2)
			{
				if ((firstMolecule_Polarity.ContainsKey(6)) && (secondMolecule_Polarity.ContainsKey(2)))
					return true;
			}
			else if (relativeDir == 6)
			{
				if ((firstMolecule_Polarity.ContainsKey(2)) && (secondMolecule_Polarity.ContainsKey(6)))
					return true;
			}
			else if (relativeDir == 5)
			{
				if ((firstMolecule_Polarity.ContainsKey(3)) && (secondMolecule_Polarity.ContainsKey(5)))
					return true;
			}
			return false;
		}
		
		
		/// <summary> This field reprsents the default probability of an interaction, we use this when
		/// the probability field is optional and is not specified by the user
		/// </summary>
		protected internal const double DEFAULT_PROBABILITY_OF_INTERACTION = 1.0;
		/// <summary> This variable stores the molecule that occupies the first(alphabetically lower) position
		/// in the interaction
		/// </summary>
		protected internal Molecule firstMolecule;
		/// <summary> This variable stores the molecule that occupies the second(alphabetically higher) position
		/// in the interaction
		/// </summary>
		protected internal Molecule secondMolecule;
		/// <summary> This is the probability of the interaction to occur when the molecules hit or bind</summary>
		protected internal double interactionProbability;
		/// <summary> Tracks the direction axis where polarity exist for molecule 1
		/// Uses the direction specified in the class Direction.
		/// Key: int (direction), Value: int (direction another useless thing)
		/// </summary>
		protected internal Dictionary<int, int> firstMolecule_Polarity = new Dictionary<int, int>();
		/// <summary> Tracks the direction axis where polarity exist for molecule 2
		/// Uses the direction specified in the class Direction.
		/// Key: int (direction), Value: int (direction another useless thing)
		/// </summary>
		protected internal Dictionary<int, int> secondMolecule_Polarity = new Dictionary<int, int>();
	}
}
