/*
 * Stores a probability modifier for each activator or inhibitor molecule name, and records which
 * substrate and molecule pairs have a special interaction. getModifiedProbability first checks
 * that the pair was registered, then looks up that molecule's modifier. Pairs are keyed as the
 * substrate, a space, then the molecule name, so the order of the arguments matters.
 */
using System;
using System.Collections.Generic;

namespace ca
{
    public class SpecialProteinMap
    {
        public const int NORMAL    = 0;
        public const int ACTIVATOR = 1;
        public const int INHIBITOR = 2;

        private Dictionary<string, double> activators;
        private Dictionary<string, double> inhibitors;
        private Dictionary<string, string> specialInteraction;

        public SpecialProteinMap() {
            activators = new Dictionary<string, double>();
            inhibitors = new Dictionary<string, double>();
            specialInteraction = new Dictionary<string, string>();
        }


        /// <summary>
        /// Any type other than ACTIVATOR or INHIBITOR records only the pairing, so a later lookup
        /// of that pair yields 0. A name added again under the other type stays in the first
        /// dictionary too, and the activator entry is checked first.
        /// </summary>
        public virtual void addInstance(string moleculeName, string substrate, double probabilityModifier, int type ) {
            if(type == ACTIVATOR)
                activators[moleculeName] = probabilityModifier;
            else if(type == INHIBITOR)
                inhibitors[moleculeName] = probabilityModifier;
            
            specialInteraction[substrate + " " + moleculeName] = moleculeName;
        }


        /// <summary>
        /// Returns 0.0 for a pair that was never added; e.g. after addInstance("A", "S", 0.3,
        /// ACTIVATOR), getModifiedProbability("S", "A") is 0.3, but ("A", "S") is 0.0.
        /// </summary>
        public virtual double getModifiedProbability(string substrate, string molecule) {
            string key;
            double value = 0;
            if(specialInteraction.ContainsKey(substrate + " " + molecule)) {
                key = specialInteraction[substrate + " " + molecule];
                if(activators.ContainsKey(key))
                    value = activators[key];
                else if(inhibitors.ContainsKey(key))
                    value = inhibitors[key];

                return value;
            }
            else
                return 0.0;
        }


        public virtual int isActivator(string moleculeName) {            
            if(activators.ContainsKey(moleculeName))
                return ACTIVATOR;
            else if(inhibitors.ContainsKey(moleculeName))
                return INHIBITOR;
            else
                return NORMAL;
        }

        public virtual void print() {
            Console.Out.WriteLine("In here");
            foreach(string key in activators.Keys)
                Console.Out.WriteLine("Activator " + key + " Probability " + activators[key]);
            foreach(string key in inhibitors.Keys)
                Console.Out.WriteLine("Inhibitors " + key + " Probability " + inhibitors[key]);
            foreach(string key in specialInteraction.Keys)
                Console.Out.WriteLine("specialInteraction " + key + " Probability " + specialInteraction[key]);
                


        }
    }
}
