using System;
namespace ca
{
	
	/// <summary> Defines a type for the class Protein.
	/// There are nine such distinct types.
	/// </summary>
	public class ProteinType
	{
		
        /// <summary>
        /// Constructs a new ProteinType with a certain name.  Used by the XML input file for
        /// new protein types.
        /// </summary>
        /// <param name="name">the type's name</param>
		public ProteinType(System.String name)
		{
            this.name = name;
		}
		/// <summary>  
		/// Print out the name of the protein type with "(protein)" following
		/// </summary>
		public override System.String ToString()
		{
			System.String returnString = name + " " + MoleculeType.Protein.ToString();
			return returnString;
		}
		
        public static ProteinType Activator = new ProteinType("activator");
		public static ProteinType Complex = new ProteinType("complex");
        public static ProteinType Enzyme = new ProteinType("enzyme");
		public static ProteinType Inhibitor = new ProteinType("inhibitor");
		public static ProteinType Receptor = new ProteinType("receptor");
        public static ProteinType Structural = new ProteinType("structural");
		public static ProteinType Transcription_Factor = new ProteinType("transcription");
		public static ProteinType Transporter = new ProteinType("transporter");
		public static ProteinType Membrane = new ProteinType("membrane");
		
		private System.String name;
	}
}
