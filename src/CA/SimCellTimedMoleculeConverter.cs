namespace ca
{
	using System;
	
	/// <summary> A class which holds multiple instances/conversions.
	/// An instance consists of how long a particular molecule
	/// will stay in the world (duration) and what that 
	/// molecule is supposed to convert into (revert).
    /// 
	///<B>History:</B>
	///05/28/2004 update checkin (p38 updates)
	///08/12/2004 renamed from TimedMoleculeConverter to avoid confusion
    ///          for developers
    /// </summary>
	public class SimCellTimedMoleculeConverter
	{
		internal System.Collections.Generic.Dictionary<string, int> durationMap;
		internal System.Collections.Generic.Dictionary<string, Molecule> revertMap;
		
		internal System.Collections.Generic.Dictionary<int, Molecule> hashID;
		
		internal System.Collections.Generic.Dictionary<int, int> hashTime;
		
		internal System.Collections.Generic.Dictionary<int, Molecule> moleculesToConvert;
		
		internal MoleculeVector moleculesToInsert;

        /// <summary>
        /// the mapping of molecule names to the molecules they revert into
        /// </summary>
		public virtual System.Collections.Generic.Dictionary<string, Molecule> Map
		{
			get
			{
				return revertMap;
			}
			
		}
		/// <summary> a mapping of id of molecules with the equivalent spontaneous reactions.</summary>
		public virtual System.Collections.Generic.Dictionary<int, Molecule> MoleculesToConvert
		{
			get
			{
				return moleculesToConvert;
			}
			
		}
		/// <summary> Returns where the molecules are tossed out that they 
		/// are to be converted. To be taken out of the cell by the simulator.
		/// 
		/// </summary>
		public virtual MoleculeVector MoleculesToInsert
		{
			get
			{
				return moleculesToInsert;
			}
			
		}
		public SimCellTimedMoleculeConverter()
		{
			durationMap = new System.Collections.Generic.Dictionary<string, int>();
			revertMap = new System.Collections.Generic.Dictionary<string, Molecule>();
			
			hashID = new System.Collections.Generic.Dictionary<int, Molecule>();
			hashTime = new System.Collections.Generic.Dictionary<int, int>();
			
			moleculesToConvert = new System.Collections.Generic.Dictionary<int, Molecule>();
			
			moleculesToInsert = new MoleculeVector();
		}
		
        /// <summary>
        /// initializes the revertMap and durationMap entries for molecule1
        /// </summary>
		public virtual void  addInstance(Molecule molecule1, Molecule molecule2, int duration)
		{
			revertMap[molecule1.getName()] = molecule2;
			durationMap[molecule1.getName()] = duration;
            System.Console.Out.WriteLine("Molecule " + molecule1.getName() + " duration " + duration);
		}
		
		public virtual void  addMolecule(Molecule molecule, int ID)
		{
			string nameString = molecule.getName();
			int duration;
			duration = durationMap[nameString];
			if (!hashID.ContainsKey(ID))
			{
				hashID[ID] = molecule;
				hashTime[ID] = duration;
			}
		}
		
		public virtual void  step()
		{
			int molID, index, decr_duration;
			Molecule reverted, originalMol;
			System.Collections.Generic.List<int> toBeDeleted = new System.Collections.Generic.List<int>();
		
			using (System.Collections.Generic.List<int>.Enumerator it = new System.Collections.Generic.List<int>(hashTime.Keys).GetEnumerator())
            {
                while (it.MoveNext())
                {
                    int l_key = it.Current;
                    int duration = hashTime[l_key];
                    decr_duration = duration;
                    decr_duration--;
                    duration = decr_duration;

                    if (decr_duration <= 0)
                    {
                        originalMol = hashID[l_key];

                        

                        reverted = revertMap[originalMol.getName()];
                        if (originalMol is Protein)
                        {
                            moleculesToConvert[l_key] = reverted;
                        }
                        toBeDeleted.Add(l_key);

                    }
                    else
                        hashTime[l_key] = duration;
                }
            }
		    for (index = 0; index < toBeDeleted.Count; index++)
			{
				molID = toBeDeleted[index];
				if (hashID.ContainsKey(molID))
				{
					hashID.Remove(molID);
					hashTime.Remove(molID);
				}
			}
		}
		
		public virtual void  addMoleculeToInsert(MoleculeVector moleculeVector)
		{
            for (int index = 0; index < moleculeVector.Count; index++)
                moleculesToInsert.Add(moleculeVector.moleculeAt(index));
		}
        
        /// <summary>
        /// true if a molecule with the given id is being tracked
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
		public virtual bool containsKey(int ID)
		{
			if (hashID.ContainsKey(ID))
				return true;
			else
				return false;
		}
	}
}
