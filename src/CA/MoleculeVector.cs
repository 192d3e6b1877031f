/*
 * List of molecules with lookup and removal helpers that match either by ID or by ordinal name
 * comparison. ID lookups return the first match or null, name lookups collect every match into a
 * new vector, and the removal helpers go through removeMolecule(Molecule), which reports whether
 * the molecule was present.
 */
using System;

namespace ca
{
	[Serializable]
	public class MoleculeVector : System.Collections.Generic.List<Molecule>
	{
		public MoleculeVector()
		{
		}

        public MoleculeVector(System.Collections.Generic.List<Molecule> molecules)
        {
            addAll(molecules);
        }

        public virtual System.Collections.IEnumerator molecules() { return this.GetEnumerator(); }
        public virtual Molecule moleculeAt(int index) { return this[index]; }
        public virtual Molecule firstMolecule() { return this[0]; }
        public virtual Molecule lastMolecule() { return this[this.Count - 1]; }
        public virtual void setMoleculeAt(Molecule m, int index) { this[index] = m; }
        public virtual void removeMoleculeAt(int index) { this.RemoveAt(index); }

        /// <summary>
        /// Returns whether m was present before the call; only its first occurrence is removed.
        /// </summary>
        public virtual bool removeMolecule(Molecule m)
        {
            bool tempBoolean;
            tempBoolean = this.Contains(m);
            this.Remove(m);
            return tempBoolean;
        }
        public virtual void removeAllMolecules() { this.Clear(); }

        public virtual Molecule getMolecule(int id) 
        {
			Molecule element;
			
			foreach (Molecule moleculeInArray_element in this)
			{
				element = moleculeInArray_element;
				if (element.ID == id)
				{
					return element;
				}
			}
			
			// Reached when no molecule has this ID.
			return null;
        }
        public virtual MoleculeVector getMolecules(string name) 
        {
			MoleculeVector v = new MoleculeVector();
			Molecule element;
			
			foreach (Molecule moleculeInArray_element in this)
			{
				element = moleculeInArray_element;
				// Ordinal, case-sensitive comparison: "ATP" and "atp" count as different names.
				if (string.CompareOrdinal(name, element.getName()) == 0)
				{
					v.Add(element);
				}
			}
			
			return v;
        }
        public virtual void removeMolecules(string name) 
        {
			// Iterates a copy because removing from the list being enumerated would make the
			// enumerator throw; each match is removed from this list.
			MoleculeVector cv = new MoleculeVector(this);
			Molecule element;
			
			foreach (Molecule moleculeInArray_element in cv)
			{
				element = moleculeInArray_element;
				if (string.CompareOrdinal(name, element.getName()) == 0)
					removeMolecule(element);
			}
        }

        public virtual Molecule setMolecule(int index, Molecule m) 
        {
			Molecule tempObject = this[index];
			this[index] = m;
			return tempObject;
        }
        public virtual Molecule removeMolecule(int id) 
        {
			Molecule element;
			
			foreach (Molecule moleculeInArray_element in this)
			{
				element = moleculeInArray_element;
				// Returns right after the removal so the enumerator over this list is never
				// advanced after the list has changed.
				if (element.ID == id)
				{
					this.removeMolecule(element);
					return element;
				}
			}
			
			return null;
        }

        public object set(int index, Molecule element)
        {
            // A null element throws NotMoleculeException instead of being stored; otherwise the
            // replaced molecule is returned.
            if (element != null)
            {
                object tempObject;
                tempObject = this[index];
                this[index] = element;
                return tempObject;
            }
            else throw new NotMoleculeException(element);
        }

        public bool addAll(System.Collections.Generic.List<Molecule> molecules)
        {
            this.AddRange(molecules);
            return true;
        }

        /// <summary>
        /// Inserts before index; an index equal to Count appends.
        /// </summary>
        public bool addAll(int index, System.Collections.Generic.List<Molecule> molecules)
        {
            this.InsertRange(index, molecules);
            return true;
        }
    }
}
