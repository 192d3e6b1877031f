/*
 * Keeps molecules in a dictionary keyed by molecule name, so at most one molecule per name is
 * held. putMolecule replaces any molecule with the same name and returns the one it displaced, or
 * null if the name was new.
 */
using System;
using System.Collections.Generic;

namespace ca
{

    [Serializable]
    public class MoleculeMap : Dictionary<string, Molecule>
    {
        public void putAll(Dictionary<string, Molecule> MoleculeList)
        {

            //testing cast exception
            if (!(MoleculeList is MoleculeMap))
            {
                // Only another MoleculeMap is accepted; a plain Dictionary with the same entries
                // is rejected.
                string message = "The specified map must be a MoleculeMap.";
                throw new ArgumentException(message);
            }

            foreach (string moleculeName in MoleculeList.Keys)
            {
                // Indexer assignment overwrites existing names instead of throwing as Add would.
                this[moleculeName] = MoleculeList[moleculeName];
            }
        }


        public virtual Molecule putMolecule(Molecule m)
        {
            Molecule previousMolecule = null;
            if (m == null)
                throw new NullReferenceException("The specified molecule is null.");

            if (ContainsKey(m.getName()))
            {
                previousMolecule = this[m.getName()];
                this[m.getName()] = m;
            }
            else
            {
                Add(m.getName(), m);
            }

            return previousMolecule;

        }


        public virtual Molecule getMolecule(string key)
        {
            // The indexer throws KeyNotFoundException for an unknown name, unlike removeMolecule.
            return this[key];

        }


        public virtual Molecule removeMolecule(string key)
        {
            Molecule removeVal;
            // A missing key leaves removeVal null, so removing an absent name returns null without
            // throwing.
            TryGetValue(key, out removeVal);
            base.Remove(key);
            return removeVal;
        }
    }

}
