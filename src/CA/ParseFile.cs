/*
 * Loads a text description of simulation objects into lookup tables. Parse_File reads the whole
 * file, keeps the first line as notes, and splits the rest into records separated by "-----"
 * lines. Each record is a block of "key=value" lines that Add_Element applies one at a time to a
 * new Pad_Objects. Finished records are stored by name, with their colours and type groupings
 * indexed alongside, while grid size and seed lines fill public fields instead. Interaction
 * records get their A and B objects linked by name only after every record is read, so the getters
 * give complete results only once Parse_File has returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace ca
{
    class ParseFile
    {
        /// <summary>
        /// Holds the first line of the file, including its trailing newline, or an empty string
        /// when that line is exactly "No Notes".
        /// </summary>
        String notes = null;

        /// <summary>
        /// Every stored record, keyed by its Name value; a later record with the same name replaces
        /// an earlier one.
        /// </summary>
        private Dictionary<String, Pad_Objects> m_PadObjectDict = new Dictionary<string, Pad_Objects>();
        /// <summary>
        /// Maps each "Type Of Object" value to the names of the records of that type, in file
        /// order; a repeated name is listed again.
        /// </summary>
        private Dictionary<String, List<String>> m_TypeList = new Dictionary<string, List<string>>();
        /// <summary>
        /// Record colours keyed by Color.ToString(), so records sharing an RGB value share one
        /// entry.
        /// </summary>
        private Dictionary<String, Color> v3 = new Dictionary<string, Color>();
        /// <summary>
        /// Filled from records holding "Grid Width", "Grid Height" or "Seed" keys rather than
        /// stored as objects; they keep their previous values if the file has no such lines.
        /// </summary>
        public int grid_width, grid_height, seed;
          
        /// <summary>
        /// None of the tables is cleared here, so parsing a second file adds to or overwrites what
        /// the first one left.
        /// </summary>
        public void Parse_File(String filename)
        {
                      
            StringBuilder sb = new StringBuilder();
            try
            {

                // Check if the file exists
                if (!File.Exists(filename))
                {
                    // A missing file is not an error: the method returns with every table and
                    // field unchanged.
                    return;
                }
                System.IO.FileStream fileInputStream = new System.IO.FileStream(@filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                long inputFileLength = fileInputStream.Length - fileInputStream.Position;
                int numInputBytes = (int)inputFileLength;
                // Each pass reads into a buffer sized to the whole file, and the loop ends only
                // when ReadInput reports -1.
                while (numInputBytes > 0)
                {
                    sbyte[] chrs = new sbyte[numInputBytes];
                    int n = SupportClass.ReadInput(fileInputStream, chrs, 0, chrs.Length);
                    if (n == -1) break;
                    sb.Append(new String(SupportClass.ToCharArray(SupportClass.ToByteArray(chrs))));
                }
                fileInputStream.Close();
            }
            catch (System.IO.IOException e)
            {
                // A read failure is logged to standard error, and parsing is skipped entirely.
                System.Console.Error.WriteLine(e);
                return;
            }

          
            bool first = true;
            // remove carriage returns
            String text = sb.ToString().Replace('\r', '\n');
            String szClassToken;
            String line2; int tokenIndex = text.IndexOf("\n");

            String line;

            // The header line is taken up to and including the first newline, so the comparison
            // includes the "\n".
            line2 = text.Substring(0, (tokenIndex + 1));
            if (line2 != "No Notes\n")
            {
                notes = line2;
            }
            else { notes = "";  }
            // Skipping two characters steps over the doubled newline that a "\r\n" line ending
            // becomes after the replacement above. For example, "No Notes\r\nName=X" becomes "No
            // Notes\n\nName=X", the first newline is at index 8, and the text resumes at index 10,
            // "Name=X".
            text = text.Substring(tokenIndex + 2).Replace('\r', '\n');

            szClassToken = "-----\n";
            int begin_position = 0;
            // Records are the text between separators; any text after the last "-----\n" is never
            // parsed.
            int end_position = text.IndexOf(szClassToken);
            while (end_position > -1)
            {
                Pad_Objects aVector;

                line = text.Substring(begin_position, (end_position - begin_position));

                aVector = new Pad_Objects();

                // A chunk that is just a newline is skipped; this is the empty piece left when a
                // "\r\n" after the separator becomes two newlines.
                if (String.CompareOrdinal(line, "\n") != 0)
                {
                    SupportClass.Tokenizer token = new SupportClass.Tokenizer(line, "\n");

                    while (token.HasMoreTokens())
                    {
                        String prop = token.NextToken();
                        SupportClass.Tokenizer val = new SupportClass.Tokenizer(prop, "=");
                        // The key is the text before the first '=' and the value is the next
                        // '='-separated piece, both trimmed. Because first is overwritten on every
                        // line, it reflects only the record's last property.
                        first=Add_Element(val.NextToken().Trim(), val.NextToken().Trim(), aVector);
                    }
                    // A record is stored only if its last line was not a grid width, grid height
                    // or seed setting. Such settings records are used for their side effects and
                    // are not stored as objects.
                    if (first)
                    {
                        // The colour indexing below assumes the record set a Color line; otherwise
                        // obj_color keeps whatever value Pad_Objects starts with.
                        m_PadObjectDict[aVector.name] = aVector;
                        //assume that if a colour exists, then it has already been parsed
                        v3[aVector.obj_color.ToString()] = aVector.obj_color;
                        List<string> temp = new List<string>();
                        // Builds the type index: the first name of a type creates its list, and
                        // later names are appended to the existing list.
                        if (!m_TypeList.ContainsKey(aVector.type_of_object))
                        {
                            temp.Add(aVector.name);
                            m_TypeList[aVector.type_of_object] = temp;
                        }
                        else
                        {
                            temp = m_TypeList[aVector.type_of_object];
                            temp.Add(aVector.name);                          
                            m_TypeList[aVector.type_of_object] = temp;
                        }
                    }
                }
                // Drops the parsed record and its separator so the next search starts at index 0
                // of the remaining text.
                text = text.Substring(end_position + szClassToken.Length, (text.Length) - (end_position + szClassToken.Length));
                begin_position = 0; end_position = text.IndexOf(szClassToken);
            }

            // Links are resolved only after every record is loaded, so an interaction may name
            // objects that appear later in the file.
            foreach (String vect in m_PadObjectDict.Keys)
            {
                Pad_Objects aVector = new Pad_Objects();
                aVector = m_PadObjectDict[vect.ToString()];

                if (String.CompareOrdinal(aVector.type_of_object, "Interaction") == 0)
                {
                    // The Dictionary indexer throws KeyNotFoundException if an interaction names
                    // an object that was never defined.
                    aVector.A = m_PadObjectDict[aVector.A_name];
                    aVector.B = m_PadObjectDict[aVector.B_name];
                }
            }


            
        }

        /// <summary>
        /// Expects three space-separated integers as red, green and blue. For example, "255 0 128"
        /// gives an opaque colour with R=255, G=0, B=128. A value outside 0–255 makes FromArgb
        /// throw, and a non-numeric part makes int.Parse throw.
        /// </summary>
        private System.Drawing.Color Get_Color_Value(String szValue)
        {
            System.Drawing.Color tempColor;
            SupportClass.Tokenizer token = new SupportClass.Tokenizer(szValue, " ");
            tempColor = Color.FromArgb(int.Parse(token.NextToken()), int.Parse(token.NextToken()), int.Parse(token.NextToken()));
            return tempColor;
        }


        /// <summary>
        /// Applies one property line to the record and returns false only for the grid width, grid
        /// height and seed keys, which set fields on this parser instead. Keys that match nothing
        /// are ignored and return true. Numeric values go through int.Parse or float.Parse, so a
        /// malformed number throws and ends the whole parse.
        /// </summary>
        Boolean Add_Element(String string1, String string2, Pad_Objects a_pad_object)
        {
            Boolean returnValue = true;
            String key, value;

            if (String.CompareOrdinal(string1, "Type Of Object") == 0)
            {
                a_pad_object.type_of_object = string2;
            }
            else if (String.CompareOrdinal(string1, "Color") == 0)
            {
                a_pad_object.obj_color = Get_Color_Value(string2);
            }
            else if (String.CompareOrdinal(string1, "X1") == 0)
            {
                
                a_pad_object.x1 = int.Parse(string2);
            }
            else if (String.CompareOrdinal(string1, "Y1") == 0)
            {
                a_pad_object.y1 = int.Parse(string2);
            }
            else if (String.CompareOrdinal(string1, "X2") == 0)
            {
                a_pad_object.x2 = int.Parse(string2);
            }
            else if (String.CompareOrdinal(string1, "Y2") == 0)
            {
                a_pad_object.y2 = int.Parse(string2);
            }
            else if (String.CompareOrdinal(string1, "Molecule A Sides") == 0)
            {
                // The value is split at its first space into a side key and its text. For example,
                // "left ABC" stores "ABC" under "left". A value with no space makes Substring
                // throw.
                key = string2.Substring(0, string2.IndexOf(" "));
                value = string2.Substring(string2.IndexOf(" ") + 1, string2.Length - (string2.IndexOf(" ") + 1));
                a_pad_object.MoleculeA_sides[key] = value;
            }
            else if (String.CompareOrdinal(string1, "Molecule B Sides") == 0)
            {
                key = string2.Substring(0, string2.IndexOf(" "));
                value = string2.Substring(string2.IndexOf(" ") + 1, string2.Length - (string2.IndexOf(" ") + 1));
                a_pad_object.MoleculeB_sides[key] = value;
            }
            else if (String.CompareOrdinal(string1, "Action") == 0)
            {
                a_pad_object.Interaction_type = string2;
            }
            else if (String.CompareOrdinal(string1, "SubAction") == 0)
            {
                a_pad_object.Interaction_relation = string2;
            }
            else if (String.CompareOrdinal(string1, "Affinity") == 0)
            {
                // An empty value is stored as -1. The other optional numeric keys below follow the
                // same rule except the interaction and transcription factors, which use 0 instead.
                if (String.CompareOrdinal(string2, "") == 0) { a_pad_object.affinity = -1; }
                else {a_pad_object.affinity = float.Parse(string2);}
            }
            else if (String.CompareOrdinal(string1, "Increase Interaction") == 0)
            {
                if (String.CompareOrdinal(string2, "") == 0) { a_pad_object.interaction_factor = 0; }
                else {a_pad_object.interaction_factor = float.Parse(string2);}
            }
            else if (String.CompareOrdinal(string1, "Decrease Interaction") == 0)
            {
                // Increase and Decrease write the same field, with Decrease negating the value.
                // For example, "0.5" becomes -0.5. If both lines appear in a record, the later one
                // wins.
                if (String.CompareOrdinal(string2, "") == 0) { a_pad_object.interaction_factor = 0; }
                else { a_pad_object.interaction_factor = float.Parse(string2) * -1; }
            }
            else if (String.CompareOrdinal(string1, "Interaction Probability") == 0)
            {
                if (String.CompareOrdinal(string2, "") == 0) { a_pad_object.probability = -1; }
                else {a_pad_object.probability = float.Parse(string2);}
            }
            else if (String.CompareOrdinal(string1, "Increase Transcription") == 0)
            {
                if (String.CompareOrdinal(string2, "") == 0) { a_pad_object.transcription_factor = 0; }
                else {a_pad_object.transcription_factor = float.Parse(string2);}
            }
            else if (String.CompareOrdinal(string1, "Decrease Transcription") == 0)
            {
                if (String.CompareOrdinal(string2, "") == 0) { a_pad_object.transcription_factor = 0; }
                else { a_pad_object.transcription_factor = float.Parse(string2) * -1; }
            }
            else if (String.CompareOrdinal(string1, "Duration ConsA") == 0)
            {
                a_pad_object.durationA = int.Parse(string2);

            }
            else if (String.CompareOrdinal(string1, "Duration ConsB") == 0)
            {
                a_pad_object.durationB = int.Parse(string2);
            }
            else if (String.CompareOrdinal(string1, "Binded Molecules") == 0)
            {
                a_pad_object.numBindedMolecules = int.Parse(string2);
            }
            else if (String.CompareOrdinal(string1, "New Molecule") == 0)
            {
                a_pad_object.new_molecule = string2;
            }
            else if (String.CompareOrdinal(string1, "Consequence to A : Action") == 0)
            {
                a_pad_object.A_Consequence = string2;
            }
            else if (String.CompareOrdinal(string1, "Consequence to A : Product") == 0)
            {
                a_pad_object.A_Products.Add(string2);
            }
            else if (String.CompareOrdinal(string1, "Consequence to B : Action") == 0)
            {
                a_pad_object.B_Consequence = string2;
            }
            else if (String.CompareOrdinal(string1, "Consequence to B : Product") == 0)
            {
                a_pad_object.B_Products.Add(string2);
            }
            else if (String.CompareOrdinal(string1, "Protein Vertical") == 0)
            {
                // Only the exact lowercase text "true" sets the flag; any other value, including
                // "True", clears it.
                if (String.CompareOrdinal(string2, "true") == 0) { a_pad_object.mem_prot_vertical = true; }
                else { a_pad_object.mem_prot_vertical = false; }
            }
            else if (String.CompareOrdinal(string1, "Creation Optional") == 0)
            {
                a_pad_object.creation_option = string2;
            }
            else if (String.CompareOrdinal(string1, "Decay Optional") == 0)
            {
                a_pad_object.decay_option = string2;
            }

            else if (String.CompareOrdinal(string1, "Transcription Rate") == 0)
            {
                a_pad_object.Trate = float.Parse(string2);
            }
            else if (String.CompareOrdinal(string1, "Velocity") == 0)
            {
                if (String.CompareOrdinal(string2, "") == 0) { a_pad_object.velocity = -1; }
                else { a_pad_object.velocity = float.Parse(string2); }
            }            
            else if (String.CompareOrdinal(string1, "Decay") == 0)
            {
                if (String.CompareOrdinal(string2, "") == 0) { a_pad_object.decay = -1; }
                else { a_pad_object.decay = float.Parse(string2); }
            }
            else if (String.CompareOrdinal(string1, "Lifetime") == 0)
            {
                if (String.CompareOrdinal(string2, "") == 0) { a_pad_object.lifetime = -1; }
                else { a_pad_object.lifetime = float.Parse(string2); }
            }
            else if (String.CompareOrdinal(string1, "Distribution") == 0)
            {
                // Short "NonUniform X" codes are expanded to the "Non-Uniform X-bias" form; any
                // other text is stored unchanged.
                if (String.CompareOrdinal(string2, "NonUniform N") == 0) { a_pad_object.Distribution = "Non-Uniform N-bias"; }
                else if (String.CompareOrdinal(string2, "NonUniform W") == 0) { a_pad_object.Distribution = "Non-Uniform W-bias"; }
                else if (String.CompareOrdinal(string2, "NonUniform E") == 0) { a_pad_object.Distribution = "Non-Uniform E-bias"; }
                else if (String.CompareOrdinal(string2, "NonUniform S") == 0) { a_pad_object.Distribution = "Non-Uniform S-bias"; }
                else if (String.CompareOrdinal(string2, "NonUniform NE") == 0) { a_pad_object.Distribution = "Non-Uniform NE-bias"; }
                else if (String.CompareOrdinal(string2, "NonUniform NW") == 0) { a_pad_object.Distribution = "Non-Uniform NW-bias"; }
                else if (String.CompareOrdinal(string2, "NonUniform SE") == 0) { a_pad_object.Distribution = "Non-Uniform SE-bias"; }
                else if (String.CompareOrdinal(string2, "NonUniform SW") == 0) { a_pad_object.Distribution = "Non-Uniform SW-bias"; }
                else { a_pad_object.Distribution = string2; }
            }
            else if (String.CompareOrdinal(string1, "Location") == 0)
            {
                a_pad_object.location = string2;
            }
            else if (String.CompareOrdinal(string1, "Permeability") == 0)
            {
                if (String.CompareOrdinal(string2, "SemiPermeableIO") == 0)
                    a_pad_object.Permeability = "Semi-Permeable IN->OUT";
                else if (String.CompareOrdinal(string2, "SemiPermeableOI") == 0)
                    a_pad_object.Permeability = "Semi-Permeable OUT->IN";
                else
                    a_pad_object.Permeability = string2;
            }
            else if (String.CompareOrdinal(string1, "Object A Name") == 0)
            {
                a_pad_object.A_name = string2;

            }
            else if (String.CompareOrdinal(string1, "Object B Name") == 0)
            {
                a_pad_object.B_name = string2;
            }
            else if (String.CompareOrdinal(string1, "Name") == 0)
            {
                a_pad_object.name = string2;
            }
            else if (String.CompareOrdinal(string1, "Operan") == 0)
            {
                a_pad_object.Operan = string2;
            }
            else if (String.CompareOrdinal(string1, "Location") == 0)
            {
                a_pad_object.location = string2;
            }
            else if (String.CompareOrdinal(string1, "Number of Molecules") == 0)
            {
                a_pad_object.num_Molecules = int.Parse(string2);
            }
            else if (String.CompareOrdinal(string1, "Height") == 0)
            {
                a_pad_object.height = float.Parse(string2);
            }
            else if (String.CompareOrdinal(string1, "Width") == 0)
            {
                a_pad_object.width = float.Parse(string2);
            }
            else if (String.CompareOrdinal(string1, "DNA") == 0)
            {
                a_pad_object.DNA_name = string2;
            }

            else if (String.CompareOrdinal(string1, "Products") == 0)
            {
                // Each Products line replaces the whole products table. Its entries are
                // placeholder objects with only a name set, and they are not linked to the stored
                // records.
                a_pad_object.products = new Dictionary<string, Pad_Objects>();
                parse_Dictionaries(string2, a_pad_object.products);

            }
            else if (String.CompareOrdinal(string1, "Interaction Name") == 0)
            {
                // Builds a fresh list from the comma-separated names, replacing any list set by an
                // earlier line.
                a_pad_object.Interaction_name = parse_vectors(string2, new List<string>());
            }

            else if (String.CompareOrdinal(string1, "Activator") == 0)
            {

                if (String.CompareOrdinal(string2, "true") == 0) { a_pad_object.activator = true; }
                else { a_pad_object.activator = false; }
            }
            else if (String.CompareOrdinal(string1, "Inhibitor") == 0)
            {
                if (String.CompareOrdinal(string2, "true") == 0) { a_pad_object.inhibitor = true; }
                else { a_pad_object.inhibitor = false; }
            }
            else if (String.CompareOrdinal(string1, "Complex Macromolecule A:") == 0)
            {
                // Appends to the record's existing list, so repeated lines accumulate entries
                // instead of replacing them.
                parse_complex(string2, a_pad_object.molA_Req_Molecules_To_React);
            }
            else if (String.CompareOrdinal(string1, "Complex Macromolecule B:") == 0)
            {
                parse_complex(string2, a_pad_object.molB_Req_Molecules_To_React);
            }

            else if (String.CompareOrdinal(string1, "Grid Width") == 0)
            {
                grid_width = int.Parse(string2);
                // Marks this record as a settings record so Parse_File does not store it as an
                // object.
                returnValue = false;
            }
            else if (String.CompareOrdinal(string1, "Grid Height") == 0)
            {
                grid_height = int.Parse(string2);
                returnValue = false;
            }
            else if (String.CompareOrdinal(string1, "Seed") == 0)
            {
                seed = int.Parse(string2);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Adds one placeholder object, with only its name set, per non-empty comma-separated name.
        /// A repeated name overwrites the earlier entry.
        /// </summary>
        private void parse_Dictionaries(String szValue, Dictionary<String, Pad_Objects> table)
        {
            SupportClass.Tokenizer token = new SupportClass.Tokenizer(szValue, ",");
            Pad_Objects temp;
            while (token.HasMoreTokens())
            {
                String value = token.NextToken();
                if (String.CompareOrdinal(value, "") != 0)
                {
                    temp = new Pad_Objects();
                    temp.name = value;
                    table[temp.name] = temp;
                }
            }
        }

        /// <summary>
        /// Appends every comma-separated piece to the given list and returns that same list. Unlike
        /// the other helpers, it does no filtering of empty strings itself.
        /// </summary>
        private List<String> parse_vectors(String szValue, List<String> vector)
        {
            SupportClass.Tokenizer token = new SupportClass.Tokenizer(szValue, ",");
            while (token.HasMoreTokens())
            {
                String value = token.NextToken();

                vector.Add(value);
            }

            return vector;
        }

        /// <summary>
        /// Appends each non-empty comma-separated name to the caller's list in order; duplicates
        /// are kept.
        /// </summary>
        private void parse_complex(String szValue, List<String> complexList)
        {
            SupportClass.Tokenizer token = new SupportClass.Tokenizer(szValue, ",");
            while (token.HasMoreTokens())
            {
                String aValue = token.NextToken();
                if (String.CompareOrdinal(aValue, "") != 0)
                    complexList.Add(aValue);
            }
        }

        /// <summary>
        /// Returns the live internal dictionary rather than a copy, so changes made by callers are
        /// visible to this parser and to later parses.
        /// </summary>
        public Dictionary<String, Pad_Objects> Get_Vector()
        {
            return m_PadObjectDict;
        }

        public Dictionary<String, Color> Get_Colours()
        {
            return v3;
        }
        public Dictionary<String, List<String>> Get_Types()
        {
            return m_TypeList;
        }
    }
}
