/*
 * Exception signalling that a molecule has already decayed; the Molecule constructor builds its
 * message from that molecule's name and ID.
 */
using System;

namespace ca
{
	[Serializable]
	public class MoleculeAlreadyDecayedException : System.SystemException
	{
		public MoleculeAlreadyDecayedException() : base()
		{
		}

        public MoleculeAlreadyDecayedException(string message) : base(message)
		{
		}
		
		public MoleculeAlreadyDecayedException(Molecule m) : base(getErrorMessage(m))
		{
		}
		
		private static string getErrorMessage(Molecule m)
		{
			return m.getName() + " (" + m.ID + ") is already decayed.";
		}
	}
}
