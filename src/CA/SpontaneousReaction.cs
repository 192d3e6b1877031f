namespace ca
{
	using System;
	using System.Collections.Generic;
	
	/// <summary>
	/// A spontaneous reaction has only one reactant. The reactant can 
	/// decay, or decay and convert into other molecules.
	/// 
	/// Spontaneous reactions are typically used when modeling a time
	/// delay cause by an intermediary process (the spontaneous reaction), 
	/// without explicitly modeling that intermediary process.
	/// 
	/// That is, a single Molecule instance represents an intermediary 
	/// molecule(s) in all its stages of modification.  All those 
	/// modifications are processed within one molecule with the help of 
	/// SpontaneousReactions.
	/// </summary>
	public class SpontaneousReaction : System.Object
	{
		
		
		private Molecule reactant;
		private System.Collections.Generic.Dictionary<Molecule, int> products;
		private bool m_reactantDisappears;
		
		/// <summary>
		/// Determines which distribution to use when calculating the 
		/// probability the spontaneous reaction will occur.
		/// </summary>
		private int reactionDistribution;
        private double reactionRate_or_halftime;

        private Cell cell;


		
        public SpontaneousReaction()
        {
        }

        
		/// <summary>
		/// </summary>
		/// <returns>a carbon copy of the reactant with all the modifications it has that might 
		/// be important to this reaction.
		/// eg. if the reaction is that Ack phosphorylates Pack then what value 
		/// is returned might have attributes : (its not Pack because the reaction 
		/// will not be applicable to it, and its not Ack because that 
		/// information is irrelevant.)
		/// id=5463;
		/// name=ack;
		/// phosphorylation = false;
		/// deactivated=false.
		/// dim=1.
		/// </returns>
		public virtual Molecule Reactant
		{
			get
			{
				return reactant.carbonCopy();
			}
			
		}
		/// <summary>
		/// </summary>
		/// <returns>the name of the molecule that reacts(applying exact same 
		/// formula and semantics as Molecule.getName).</returns>
		public virtual string ReactantName
		{
			get
			{
				return reactant.getName();
			}
			
		}
		
        /// <summary>
        /// A decay reaction is a reaction in which the amount of a molecule is 
        /// reduced with time but no other molecule is generated from it.
        /// </summary>
        /// <returns>true if this is a decay reaction.</returns>
        public virtual bool DecayReaction
        {
            get
            {
                return (products.Count == 0);
            }
            
        }
        /// <summary>
        /// products to add with quantities
        /// 
        /// </summary>
        /// <returns>Returns the products to add field as a molecule vector</returns>
        public virtual MoleculeVector ProductsToAddMoleculeVector
        {
            get
            {
                return convertMapToMoleculeVector(products);
            }
            
        }
		
		public SpontaneousReaction(Molecule reactant, System.Collections.Generic.Dictionary<Molecule, int> l_products, 
                                   int reactionDistribution, double reactionRate_or_halftime, Cell cell)
		{
            int reactantInProductsCount;
			if (reactant == null)
			{
				throw new System.NullReferenceException("reactant cannot be null");
			}

            this.setReactionDistribution(reactionDistribution, reactionRate_or_halftime);

            this.reactant = reactant;
			if (l_products == null)
			{
				products = new System.Collections.Generic.Dictionary<Molecule, int>();
			}
			else
			{
				products = new System.Collections.Generic.Dictionary<Molecule, int>(l_products);
			}
			this.cell = cell;
            
			//transform reactant-in-products-map definition into data members and products-map-without-reactant data structs
            reactantInProductsCount = 0;
            if (products.ContainsKey(reactant))
            {
                reactantInProductsCount = products[reactant];
            }

            if (reactantInProductsCount == 0)
            {
                m_reactantDisappears = true;
            }
            else
            {
                m_reactantDisappears = false;
                reactantInProductsCount--;
                
                if (reactantInProductsCount == 0)
                {
                    products.Remove(this.reactant);
                }
                else
                {
                    products[this.reactant] = reactantInProductsCount;
                }
            }
		}
		
        /// <summary>
        /// Use reactionDistribution to determine the time/space distribution 
        /// this reaction obeys.
        /// </summary>
        /// <param name="reactionRate_or_halftime">must be >= 0</param>
        public virtual void setReactionDistribution(int reactionDistribution, double reactionRate_or_halftime)
		{
			bool bvalid = (reactionDistribution == 555 || 
                           reactionDistribution == 777);
			if (!bvalid)
			{
				throw new System.ArgumentException("invalid value given for parameter reactionDistribution");
			}
	
            bvalid = !(reactionRate_or_halftime < 0);
			if (!bvalid)
			{
				throw new System.ArgumentException("parameter reactionRate_or_halftime must be >= 0");
			}
	
			this.reactionDistribution = reactionDistribution;
			this.reactionRate_or_halftime = reactionRate_or_halftime;
		}
		
		/// <summary>
		/// set distribution type (use existing type)
		/// </summary>
		/// <param name="reactionRate_or_halftime">must be >= 0</param>
		public virtual void  setReactionDistribution(double reactionRate_or_halftime)
		{
			setReactionDistribution(reactionDistribution, reactionRate_or_halftime);
		}
		
        /// <summary>
        /// Equations derived from linear and exponential plots of molecule quantity vs time.
        /// </summary>
        /// <param name="timeIntervalSeconds"></param>
        /// <param name="moleculeQuantities"></param>
        /// <returns></returns>
        public double getReactionProbability(double timeIntervalSeconds, System.Collections.Generic.Dictionary<System.String, System.Int32> moleculeQuantities)
		{
			double prob;
            int reactantQuantity;
			
            switch (reactionDistribution)
            {
                case 555: // linear
                    reactantQuantity = moleculeQuantities[reactant.getName()];
                    
                    if (reactantQuantity <= 0)
                    {
                        throw new System.SystemException("Determining probability of a spontaneous reactions for a molecule that apparently does not exist.");
                    }
                    prob = reactionRate_or_halftime * timeIntervalSeconds / reactantQuantity;
                    
                    if (prob > 1)
                    {
                        prob = 1;
                    }
                    break;
                case 777: // half life
                    prob = 1 - Math.Pow(2, -1 * timeIntervalSeconds/reactionRate_or_halftime);
                    
                    break;
                default: 
                throw new System.SystemException("Invalid value for this.reactionDistribution.");
            }
			return prob;
		}
		


        /// <summary>
        /// set during constructor
        /// handles case when reactant has quantity 0
        /// </summary>
        /// <returns>true if the reactant disappears from the map of products</returns>
        public virtual bool reactantDisappears()
		{
			return m_reactantDisappears;
		}


        /// <summary>
        /// </summary>
        /// <returns>true if this is a decay reaction(the amount of a molecule is 
        /// reduced with time but no other molecule is generated from it).
        /// </returns>
        public bool isDecayReaction()
        {
            return (products.Count == 0);
        }

        /// <summary>
        /// </summary>
        /// <returns>products to add with quantities</returns>
        public MoleculeVector getProductsToAddMoleculeVector()
        {
            return convertMapToMoleculeVector(products);
        }

        /// <summary>
		/// if we store molecules with quantities we have to carbon-copy them into MoleculeVector
        /// </summary>
        /// <param name="moleculesWithQuantities">
		/// the products to add as a map of molecules
		/// to quantities.
		/// </param>
        /// <returns></returns>
        private static MoleculeVector convertMapToMoleculeVector(
            System.Collections.Generic.Dictionary<Molecule, System.Int32> moleculesWithQuantities)
        {
            MoleculeVector returnMoleculeVector = new MoleculeVector();

            foreach (System.Collections.Generic.KeyValuePair<Molecule, System.Int32> moleculeWithQuantity in moleculesWithQuantities)
            {
                Molecule molecule = moleculeWithQuantity.Key;
                int quantity = moleculesWithQuantities[molecule];
                for (int l_index = 0; l_index < quantity; l_index++)
                {
                    returnMoleculeVector.Add(molecule.carbonCopy());
                }
            }
            
            return returnMoleculeVector;
        }
	}
}
