/*
 * Holds how a named molecule is created at a location with a bias, in one of two forms: a constant
 * rate per millisecond (distribution 555) or a per-millisecond probability from a doubling time
 * (distribution 777).
 */
namespace ca
{
	public class SimCellMoleculeCreation
	{
		virtual internal string Name
		{
			get
			{
				return molecule;
			}
			
		}
		virtual internal double MoleculesCreatedPerMilliecond
		{
			get
			{
				return moleculesCreatedPerMillisecond;
			}
			
		}
		virtual internal double CreationProbability
		{
			get
			{
				return creationProbability;
			}
			
		}
		virtual internal int Location
		{
			get
			{
				return location;
			}
			
		}
		virtual internal int Bias
		{
			get
			{
				return bias;
			}
			
		}
		virtual internal int CreationDistribution
		{
			get
			{
				return distribution;
			}
			
		}
		private string molecule;
		private double moleculesCreatedPerMillisecond;
		private double creationProbability;
		private int location;
		private int bias;
		private int distribution;
		
		internal SimCellMoleculeCreation(string molecule, int quantity, double seconds, int location, int bias)
		{
			this.molecule = molecule;
			// E.g. quantity 500 over 10 seconds gives 0.001*500/10 = 0.05 per millisecond;
			// creationProbability stays 0.
			moleculesCreatedPerMillisecond = 0.001 * quantity / seconds;
			this.location = location;
			this.bias = bias;
			this.distribution = 555;
		}
		internal SimCellMoleculeCreation(string molecule, double doublingRate, int location, int bias)
		{
			this.molecule = molecule;
			double decayRate = System.Math.Log(2) / doublingRate;
			// Rate ln2/doublingRate applied over 0.001; e.g. doublingRate 0.693 gives rate 1 and
			// 1-e^-0.001 ≈ 0.001. The per-millisecond rate stays 0.
			creationProbability = 1 - System.Math.Exp(- decayRate * 0.001);
			this.location = location;
			this.bias = bias;
			this.distribution = 777;
		}
	}
}
