/*
 * Holds the editable settings of one item on the design pad as public fields, covering both single
 * objects such as regions or molecules and interactions that link two objects A and B. Most fields
 * keep their initial values until a caller sets them. The constructor fills both side maps so that
 * all eight compass sides start as "true" for molecule A and for molecule B.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ca
{

    public class Pad_Objects
    {

	   //Region properties
	   public string type_of_object;

	   public string name;
	   public string location;
	   public string Distribution;
	   public string Permeability;
	   public Color obj_color;
	   /// <summary>
	   /// Starts at -1 rather than 0, as do decay, lifetime, velocity, Trate, probability, affinity
	   /// and both durations, so a stored 0 is distinct from the initial value.
	   /// </summary>
	   public int num_Molecules = -1;
	   public int color_index;
	   public double decay = -1;
	   public double lifetime = -1;
	   public string decay_option;
	   public string creation_option;
	   public int start_pos;
	   public int end_pos;
	   public string DNA_name;
	   public double velocity = -1;

	   //interactions properties

	   public int x1;
	   public int y1;
	   public int x2;
	   public int y2;
	   public bool mem_prot_vertical;
	   public bool is_edittable;

	   public string Interaction_type;
	   public string Interaction_relation;
	   public List < string > Interaction_name = new List < string >();
	   public string A_Consequence;
	   public string B_Consequence;
	   /// <summary>
	   /// A and B hold references to the linked objects while A_name and B_name hold names
	   /// separately; nothing in this class keeps the two in step.
	   /// </summary>
	   public Pad_Objects A;
	   public Pad_Objects B;
	   public string A_name;
	   public string B_name;
	   public bool activator = false;
	   public bool inhibitor = false;
	   public Dictionary < string, Gene > Genes = new Dictionary < string, Gene >();
	   /// <summary>
	   /// New objects start as "Single Gene" unless a caller sets this.
	   /// </summary>
	   public string Operan = "Single Gene";
	   public Dictionary < string, Pad_Objects > products = new Dictionary < string, Pad_Objects >();
	   public double Trate = -1;
	   public double height = 0;
	   public double width = 0;
	   public int Membrane_size = 10;
	   public Dictionary < string, string > MoleculeA_sides = new Dictionary < string, string >();
	   public Dictionary < string, string > MoleculeB_sides = new Dictionary < string, string >();
	   public List < string > A_Products = new List < string >();
	   public List < string > B_Products = new List < string >();
	   public double transcription_factor = 0.0;
	   public double interaction_factor = 0.0;
	   public int numBindedMolecules = 0;
	   public string new_molecule;
	   public double probability = -1;
	   public double affinity = -1;
	   public int durationA = -1, durationB = -1;
	   public List < string > molA_Req_Molecules_To_React = new List < string >();
	   public List < string > molB_Req_Molecules_To_React = new List < string >();

	   public Pad_Objects()
	   {
		  // Field initializers run before this body and create both maps empty, so both checks
		  // pass for every new object.
		  if (MoleculeA_sides.Count <= 0)
			 initializeDefaultSides(MoleculeA_sides);
		  if (MoleculeB_sides.Count <= 0)
			 initializeDefaultSides(MoleculeB_sides);
	   }

	   private void initializeDefaultSides(Dictionary < string, string > moleculeSides)
	   {

		  // Keys use capitalised names such as "NorthEast", unlike the lowercase names in Bias,
		  // and values are the strings "true", not bools.
		  moleculeSides["North"] = "true";
		  moleculeSides["East"] = "true";
		  moleculeSides["South"] = "true";
		  moleculeSides["West"] = "true";
		  moleculeSides["NorthEast"] = "true";
		  moleculeSides["NorthWest"] = "true";
		  moleculeSides["SouthEast"] = "true";
		  moleculeSides["SouthWest"] = "true";
	   }

	   public virtual void Set_type(string szValue)
	   {
		  type_of_object = szValue;
	   }
    }

}
