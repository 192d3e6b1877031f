using System;
using System.Collections.Generic;

namespace ca
{
	/// <summary>
	/// Keeps the interactions of the simulation, keyed by the names of their two molecules
	/// in either order (key = pair of molecule names, value = the interaction between them).
	/// A split's sub-interaction is kept under the pair of the split molecules together with
	/// the pair of its two products.
	/// </summary>
	public class InteractionMap
	{
		/// <summary> molecule name -> partner name -> their interaction, stored under both names. </summary>
		private Dictionary<string, Dictionary<string, Interaction>> interactions = new Dictionary<string, Dictionary<string, Interaction>>();
		private Dictionary<string, Interaction> splitInteractions = new Dictionary<string, Interaction>();

		/// <returns> the key of the pair of names a and b, the same in either order. </returns>
		private static string pairKey(string a, string b)
		{
			return (String.CompareOrdinal(a, b) <= 0) ? a + "\n" + b : b + "\n" + a;
		}

		private void add(string name, string partner, Interaction i)
		{
			Dictionary<string, Interaction> partners;
			if (!interactions.TryGetValue(name, out partners))
			{
				partners = new Dictionary<string, Interaction>();
				interactions[name] = partners;
			}
			partners[partner] = i;
		}

		/// <summary> Stores an interaction under the names of its two molecules; a later
		/// interaction of the same pair replaces an earlier one. </summary>
		public virtual void put(Interaction i)
		{
			string a = i.firstMolecule.getName();
			string b = i.secondMolecule.getName();
			add(a, b, i);
			add(b, a, i);
		}

		/// <summary> Stores the sub-interaction of a split of molecules a and b; it is found
		/// again by a, b and the names of its two molecules (the products). </summary>
		public virtual void put(string a, string b, Interaction subInteraction)
		{
			splitInteractions[pairKey(a, b) + "\n\n" + pairKey(subInteraction.firstMolecule.getName(), subInteraction.secondMolecule.getName())] = subInteraction;
		}

		/// <returns> the interaction between the molecules named a and b, or null. </returns>
		public virtual Interaction get(string a, string b)
		{
			Dictionary<string, Interaction> partners;
			Interaction i = null;
			if (interactions.TryGetValue(a, out partners))
				partners.TryGetValue(b, out i);
			return i;
		}

		/// <returns> the interaction between molecules a and b, or null. </returns>
		public virtual Interaction get(Molecule a, Molecule b)
		{
			return get(a.getName(), b.getName());
		}

		/// <returns> the sub-interaction of the split of a and b into the two products, or null. </returns>
		public virtual Interaction get(string a, string b, string firstProduct, string secondProduct)
		{
			Interaction i;
			splitInteractions.TryGetValue(pairKey(a, b) + "\n\n" + pairKey(firstProduct, secondProduct), out i);
			return i;
		}

		/// <returns> true if the molecule takes part in any interaction. </returns>
		public virtual bool interacts(Molecule m)
		{
			return interactions.ContainsKey(m.getName());
		}

		/// <returns> the names of the molecules that interact with the molecule of that name. </returns>
		public virtual List<string> getMoleculesInteractingWith(string name)
		{
			Dictionary<string, Interaction> partners;
			return interactions.TryGetValue(name, out partners) ? new List<string>(partners.Keys) : new List<string>();
		}
	}
}
