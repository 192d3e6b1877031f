using System;
namespace ca
{
	/// <summary> A Gene whose product is a protein.
	/// </summary>
	public class Gene:DNARegion
	{
		
		/// <summary>The default production rate is currently set to 0.001.
		/// </summary>
		public static double DEFAULT_RATE_OF_PRODUCTION = 0.001;
		
		/// <summary>Default Affinity.
		/// 
		/// </summary>
		public static double DEFAULT_AFFINITY = 0.0;
		
		
		/// <summary>Holds the protein produced by this gene. </summary>
		private Protein product;
		
		/// <summary>Holds the bound protein. </summary>
		virtual public Protein BoundProtein {
			get { return boundProtein; }
		}
		
		
		/// <since>10/23/2001
		/// </since>
		virtual public double NormalProductionRate {
			get { return normalProductionRate; }
		}
		/// <summary>The original gene production rate. </summary>
		
		private double normalProductionRate;
		
		private double actualProductionRate;
		
		private Protein boundProtein;
		
		/// <summary>Contains affinity. </summary>
		private double affinity;
		
		/// <summary>A setter method for the Affinity </summary>
		/// <param name="a">
		/// the new affinity for the gene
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
		
		
		/// <summary>Construct a Gene with a name, regularly produced protein product and production rate.
		/// </summary>
		/// <param name="name">
		/// the name
		/// </param>
		/// <param name="product">
		/// the protein produced by this gene
		/// </param>
		/// <param name="productionRate">
		/// the regular production rate of the gene
		/// </param>
		public Gene(System.String name, Protein product, double productionRate):base(name)
		{
			if (productionRate > 0.0)
			{
				this.product = product;
				this.normalProductionRate = productionRate;
				this.actualProductionRate = productionRate;
				this.boundProtein = null;
				// set up affinity for each Gene
				this.affinity = Gene.DEFAULT_AFFINITY;
			}
			else
			{
				throw new System.ArgumentException("Production Rate must be greater than 0: " + productionRate);
			}
		}
		
		/// <summary>Construct a Gene with a name and regularly produced protein product. Use default production rate value.
		/// </summary>
		/// <param name="name">the name
		/// </param>
		/// <param name="product">the protein produced by this gene
		/// </param>
		public Gene(System.String name, Protein product):this(name, product, DEFAULT_RATE_OF_PRODUCTION)
		{
		}
		
		/// <summary>Create a copy of this Gene
		/// </summary>
		/// <returns> a copy of the Gene
		/// </returns>
		public override Molecule carbonCopy()
		{
			System.String name = getName();
			Protein product = this.product;
			double productionRate = normalProductionRate;
			Gene copy = new Gene(name, product, productionRate);
			// do not copy bound protein
			// do not copy actual production rate
			return copy;
		}
		
		/// <summary>Bind a regulatory protein with this DNA region and adjust protein production rate.
		/// </summary>
		/// <param name="p">
		/// the protein to bind with this DNA region
		/// </param>
		/// <param name="productionRateChange">
		/// adjust the production rate of the DNA region
		/// </param>
		/// <param name="newAffinity">
		/// sets a new affinity.
		/// </param>
		public virtual void  bindProtein(Protein p, double productionRateChange, double newAffinity)
		{
			if (p != null)
			{
				boundProtein = p;
				boundProtein.Bound = true;
				setActualProductionRate(productionRateChange);
				this.Affinity = newAffinity;
			}
			else
			{
				throw new System.NullReferenceException("Protein argument cannot be null.");
			}
		}
		
		/// <summary>
		/// Removes the bound protein from the gene.
		/// 
		/// Unbinding is not guaranteed.
		/// </summary>
		/// <returns>A protein, the protein unbound from the DNA.</returns>
		public virtual Protein unbindProtein()
		{
			Protein temp = null;
			if (boundProtein != null)
			{
				if (boundProtein.isDecayed())
				{
					boundProtein.Bound = false;
					temp = boundProtein;
					boundProtein = null;
					resetProductionRate();
					resetAffinity();
				}
				else
				{
					double tempRandom = Global.random.NextDouble();
					if (tempRandom < affinity)
					{
						boundProtein.Bound = false;
						temp = boundProtein;
						boundProtein = null;
						resetProductionRate();
						resetAffinity();
					}
				}
				
			}
			return temp;
		}
		
		/// <summary>
		/// Returns true if there is a protein bound to this gene
		/// returns false if there is not a protein bound to this gene
		/// </summary>
		public virtual bool hasBoundProtein()
		{
			return ((boundProtein == null)?0:1) != 0;
		}
		
		/// <summary>
		/// Creates the gene product, a vector of proteins.
		/// The actual production rate divided by 1000 gives the number of
		/// copies; the fractional remainder is produced with that probability.
		/// </summary>
		/// <returns>
		/// A vector of zero or more products, the vector may contain more than one
		/// copy of the same protein.
		/// </returns>
		internal virtual MoleculeVector makeProduct()
		{
			MoleculeVector v = new MoleculeVector();
			double temp = actualProductionRate / 1000;
			while (temp >= 1)
			{
				v.Add(product.carbonCopy());
				temp--;
			}
			
			//temp is now the fractional remainder.
			if (Global.random.NextDouble() < temp)
			{
				v.Add(product.carbonCopy());
			}
			
			return v;
		}
		
		/// <summary>Get the actual production rate.
		/// </summary>
		/// <returns> the actual production rate
		/// </returns>
		public virtual double getActualProductionRate()
		{
			return actualProductionRate;
		}
		
		
		
	
		/// <summary> Set the actual production rate.
		/// </summary>
		/// <param name="rateChange">the factor applied to the normal production rate
		/// </param>
		private void setActualProductionRate(double rateChange)
		{
			if (rateChange >= 0.0)
			{
				actualProductionRate = rateChange * normalProductionRate;
			}
			else
			{
				throw new System.ArgumentException("Production Rate must be greater than 0: " + rateChange);
			}
			
		}
		
		/// <summary> Resets the production rate to the normal production rate
		/// 
		/// </summary>
		private void resetProductionRate()
		{
			
			actualProductionRate = normalProductionRate;
		}
		
		/// <summary> Resets the affinity to Default right after a gene is released.
		/// 
		/// </summary>
		private void resetAffinity()
		{
			affinity = Gene.DEFAULT_AFFINITY;
		}
	}
}
