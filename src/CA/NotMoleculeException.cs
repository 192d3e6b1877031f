namespace ca {
	
	using System;
	/// <summary> 
	/// Thrown when a class needs a Molecule, but is given something else.  NOT
	/// NECESSARILY ONLY FOR TYPES THAT DON'T EXTEND MOLECULE.
	/// </summary>
	[Serializable]
	public class NotMoleculeException:SystemException
	{
		public NotMoleculeException():base()
		{
		}
		public NotMoleculeException(System.String message):base(message)
		{
		}
		/// <summary> Creates a <code>NotMoleculeException</code> with a message saying that the
		/// object passed is not of type Molecule.
		/// </summary>
		/// <param name="o">the object that is not type Molecule
		/// </param>
		public NotMoleculeException(System.Object o):base(o.GetType().FullName + " is not of type Molecule")
		{
		}
	}
}
