/*
 * Names kinds of small molecule as shared static instances that each keep only a label, which
 * ToString joins with the small-molecule type's text.
 */
using System;

namespace ca 
{
    public class SmallMoleculeType
    {
        public static SmallMoleculeType Activator = new SmallMoleculeType("activator"),
                                        Inhibitor = new SmallMoleculeType("inhibitor"),
                                        Product = new SmallMoleculeType("product"),
                                        Substrate = new SmallMoleculeType("substrate");

        private string name;

        public SmallMoleculeType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            // Activator, for example, yields "activator", a space, then
            // MoleculeType.SmallMolecule's text.
            string str = name + " " + MoleculeType.SmallMolecule.ToString();
            return str;
        }
    }
}
