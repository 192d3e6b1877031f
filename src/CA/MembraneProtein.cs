using System;
namespace ca
{
	/// <summary>A protein of the membrane type.
	/// </summary>
	public class MembraneProtein:Protein
	{
		/// <summary>A constructor that accepts name and diffusionrate.
		/// </summary>
		public MembraneProtein(string name, double diffusionRate):base(name, ProteinType.Membrane, diffusionRate)
		{
		}
		
		/// <summary>A constructor that accepts name as a parameter.
		/// </summary>
		public MembraneProtein(string name):this(name, 0.0)
		{
		}
		
		/// <summary> Changes the state of a MembraneProtein to that of another MembraneProtein.
		/// 
		/// </summary>
		public virtual void  convertTo(Molecule template, Molecule origMolecule)
		{
			if (template == null)
			{
				throw new System.NullReferenceException("Molecule argument cannot be null.");
			}
			
			Console.Out.WriteLine("Original Molecule " + origMolecule.getName());
			setName(template.getName());
			Console.Out.WriteLine("Original Molecule After " + origMolecule.getName());
			DiffusionRate = ((Protein) template).DiffusionRate;
			PenetrationAbility = ((Protein) template).PenetrationAbility;
		}
	}
}
