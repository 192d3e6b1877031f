/*
 * Groups spontaneous reactions by reactant name. For a reactant, it picks at most one to occur in
 * a time interval by comparing a single uniform random number with the running sum of the
 * reactions' probabilities.
 */
namespace ca
{
	public class SpontaneousReactionMap
	{
		private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<SpontaneousReaction>> internalMap;
		
		public SpontaneousReactionMap() : base()
		{
			internalMap = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<SpontaneousReaction>>();
		}
		
		public SpontaneousReactionMap(int initialCapacity)
		{
			internalMap = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<SpontaneousReaction>>();
		}
		
		public SpontaneousReactionMap(int initialCapacity, float loadFactor)
		{
			internalMap = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<SpontaneousReaction>>();
		}
		
		public virtual void  add(SpontaneousReaction spontaneousReaction)
		{
			// The first reaction for a name creates its list; later ones append, and that order
			// decides which reaction is matched first when rolling.
			string reactantName = spontaneousReaction.ReactantName;
			
			if (!internalMap.ContainsKey(reactantName))
			{
				System.Collections.Generic.List<SpontaneousReaction> arList = new System.Collections.Generic.List<SpontaneousReaction>();
				arList.Add(spontaneousReaction);
				internalMap[reactantName] = arList;
			}
			else
			{
				System.Collections.Generic.List<SpontaneousReaction> arList = internalMap[reactantName];
				arList.Add(spontaneousReaction);
			}
		}
		
		public virtual bool containsKey(string moleculeName)
		{
			return internalMap.ContainsKey(moleculeName);
		}
		
		public SpontaneousReaction rollWhichSpontaneousReactionOccurs(string reactantName, double timeIntervalSeconds, System.Collections.Generic.Dictionary<string, int> moleculeQuantities)
		{
			long t1 = 0;
			long t2 = 0;
			bool bMeasurePerformance = false;
			
			
			System.Collections.Generic.List<SpontaneousReaction> possibleReactions;
			// Throws when the reactant has no entry; containsKey can be checked first.
			internalMap.TryGetValue(reactantName, out possibleReactions);
			if (possibleReactions == null)
			{
				throw new System.SystemException("No SpontaneousReactions exist for given reactantName.");
			}
			
			SpontaneousReaction spontaneousReaction = null;
			double rnd = Global.random.NextDouble();
			double sum = 0.0;
			SpontaneousReaction dummyReaction = null;
			System.Collections.Generic.List<SpontaneousReaction>.Enumerator e = possibleReactions.GetEnumerator();
			while (e.MoveNext())
			{
				SpontaneousReaction possibleSpontaneousReaction = e.Current;
				if (bMeasurePerformance)
				{
					t1 = System.DateTime.Now.Millisecond;
				}
				sum += possibleSpontaneousReaction.getReactionProbability(timeIntervalSeconds, moleculeQuantities);
				if (bMeasurePerformance)
				{
					t2 = System.DateTime.Now.Millisecond;
				}
				// Keeps only the first reaction whose cumulative sum exceeds rnd; e.g.
				// probabilities 0.3 and 0.2 with rnd 0.4 give sums 0.3 and 0.5, selecting the
				// second, while rnd 0.6 selects none and null is returned.
				if ((rnd < sum) && (dummyReaction == null))
				{
					dummyReaction = possibleSpontaneousReaction;
				}
			}
			
			// A total above 1 is normalized in a second pass so the sums end at 1; e.g. 0.9 and
			// 0.6 (total 1.5) with rnd 0.7 give 0.6 then 1.0, selecting the second. Probabilities
			// are recomputed here, so they must match the first pass.
			if (sum > 1.0)
			{
				double scaledSum = sum;
				sum = 0.0;
				System.Collections.Generic.List<SpontaneousReaction>.Enumerator e2 = possibleReactions.GetEnumerator();
				while (e2.MoveNext())
				{
					SpontaneousReaction possibleSpontaneousReaction = e2.Current;
					sum += possibleSpontaneousReaction.getReactionProbability(timeIntervalSeconds, moleculeQuantities) / scaledSum;
					if (rnd < sum)
					{
						spontaneousReaction = possibleSpontaneousReaction;
						break;
					}
				}
			}
			else
			{
				spontaneousReaction = dummyReaction;
			}
			
			return spontaneousReaction;
		}
		
		public virtual SpontaneousReaction getDecayReaction(Molecule decayingMolecule)
		{
			System.Collections.Generic.List<SpontaneousReaction> reactionList;
			// Returns the first decay reaction listed under the molecule's name, or null if the
			// name is unmapped or no reaction in its list is a decay reaction.
			if (!internalMap.TryGetValue(decayingMolecule.getName(), out reactionList) || reactionList == null)
			{
				return null;
			}
			
			foreach (SpontaneousReaction decayReaction in reactionList)
			{
				if (decayReaction.isDecayReaction())
				{
					return decayReaction;
				}
			}
			return null;
		}
	}
}
