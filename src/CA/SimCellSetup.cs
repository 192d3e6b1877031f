using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ca
{
/// <summary>
/// The SimCellSetup class initializes the simulation's molecules from the setup window objects and
/// places them in their designated locations in the cell.
/// </summary>
public class SimCellSetup
{
    private MoleculeMap molecules;
    private ColourMap colours;
    private SpecialProteinMap proteinMap;
    private bool simError_Flag;
    private SpontaneousReactionMap spontaneousReactionMap;

    public virtual SpecialProteinMap SpecialProteinMap
    {
        get
        {
            return proteinMap;
        }

    }

    /// <summary>
    /// Constructor that accepts all the information that the cell simulation needs to create a cell.
    /// </summary>
    /// <param name="simulation">The cell simulation that contains the cell, molecules, boundaries, etc.</param>
    /// <param name="objects">All the different objects comprised within the setup window.</param>
    /// <param name="object_vector">A quick way to search through the objects map; also organizes the objects based on object type. </param>
    /// <param name="grid_width">How many grids do we divide the setup window into. </param>
    /// <param name="grid_height"> How many grids do we divide the setup window into. </param>
    /// <param name="autoStartSimulation">Whether or not the simulation should automatically start (debug purposes).</param>
    /// <param name="maxIterations">Maximum iterations that the simulation should run.</param>
    /// <param name="title">The title of the master window.</param>
    public SimCellSetup(SimCellSimulator simulation, Dictionary<string, Pad_Objects> objects, Dictionary<string, List<string>> object_vector,
         int grid_width, int grid_height, bool autoStartSimulation,
        int maxIterations, string title)
    {
        initialize(simulation, objects, object_vector, grid_width, grid_height, 
            autoStartSimulation, maxIterations, title);
    }

    private void initialize(SimCellSimulator simulation, Dictionary<string, Pad_Objects> objects,
        Dictionary<string, List<string>> object_vector,
        int grid_width, int grid_height,
        bool autoStartSimulation, int maxIterations, string title)
    {
        molecules = simulation.MoleculeMap;
        //
        // The cell simulation has already been initialized with a MoleculeMap, InteractionMap, and Cell object.
        // in cell simulation constructor.  get a reference to the molecules & interactions maps that the cell
        // simulation class should have created in its constructor.
        //
        InteractionMap interactions = simulation.MoleculeInteractions;
        spontaneousReactionMap = simulation.SpontaneousReactions;

        // A simple storage object, which keeps the temporarily converted molecules.
        SimCellTimedMoleculeConverter moleculeConverter = new SimCellTimedMoleculeConverter();
        colours = new ColourMap();
        proteinMap = new SpecialProteinMap();

        // was there a problem in the simualtion setup... if so, STOP simulation!
        simError_Flag = false;

        Cell cell = (Cell)simulation.Cell;

        //
        // ********************************************** M O L E C U L E ***********************************************
        //
        //
        // M E M'B R A N E   S E T U P
        //
        List<string> keys;
        Pad_Objects pad_object;
        Membrane membrane = null;
        MembraneRegion[] membraneRegions = null;

        if (objects.ContainsKey("Membrane"))
        {
            Pad_Objects p = objects["Membrane"];

            membrane = new Membrane(p.name,
                (int)(p.width / 100 * grid_width),
                (int)(p.height / 100 * grid_height));

            colours.put(p.name, p.obj_color);

            // Find the 'x' grid location in the Scroll Window
            int location = 1000, div_value = 1000;
            int grid_row = location / grid_width;
            int grid_col;
            for (grid_col = 0; grid_col < grid_width; grid_col++)
            {
                if (p.x1 < (grid_row * (grid_col + 1)))
                {
                    grid_row = grid_col;
                    break;
                }
            }

            // Find the 'y' grid location in the Scroll Window
            int grid_row2 = div_value / grid_height;
            int grid_col2;
            for (grid_col2 = 0; grid_col2 < grid_height; grid_col2++)
            {
                if (p.y1 < (grid_row2 * (grid_col2 + 1)))
                {
                    grid_row2 = grid_col2;
                    break;
                }
            }

            // Find out where to place Membrane in grid
            cell.addMembrane(membrane, grid_row, grid_row2);

            // Hold the membrane regions for future usage
            membraneRegions = new MembraneRegion[membrane.NumRegions];
            for (int i = 0; i < membrane.NumRegions; i++)
            {
                membraneRegions[i] = membrane.getRegion(i);

                // Add the molecules to the Molecule Map
                addMoleculeToHash(membraneRegions[i], ref p.obj_color);
            }



            if (object_vector.ContainsKey("Membrane Protein"))
            {
                keys = object_vector["Membrane Protein"];
                MembraneRegion region = null;
                for (int k = 0; k < keys.Count; k++)
                {
                    pad_object = objects[keys[k]];
                    setup_initialize(simulation, cell, pad_object.num_Molecules, 0, pad_object, p, membrane, region);
                }
            }

        }


        // M O L E C U L E
        if (object_vector.ContainsKey("Molecule"))
        {
            keys = object_vector["Molecule"];
            for (int k = 0; k < keys.Count; k++)
            {
                pad_object = objects[keys[k]];
                setup_initialize(simulation, cell, 0, pad_object.num_Molecules, pad_object, null, membrane, null);
            }
        }


        // P R O T E I N
        if (object_vector.ContainsKey("Protein"))
        {
            keys = object_vector["Protein"];
            for (int k = 0; k < keys.Count; k++)
            {
                pad_object = objects[keys[k]];
                setup_initialize(simulation, cell, pad_object.num_Molecules, 0, pad_object, null, membrane, null);
            }
        }


        // D N A
        if (object_vector.ContainsKey("DNA"))
        {
            // Create DNA with Genes 'ON' them
            keys = object_vector["DNA"];
            for (int k = 0; k < keys.Count; k++)
            {
                pad_object = objects[keys[k]];
                int dna_div_value = 1000 / grid_width;
                DNA dna = new DNA(pad_object.name, (pad_object.x2 - pad_object.x1) / dna_div_value);
                colours.put(pad_object.name, pad_object.obj_color);
               
               
                // G E N E
                // Does it have Genes??????? Put them on da DNA!
                if (object_vector.ContainsKey("Gene"))
                {
                    List<string> gene_objects = object_vector["Gene"];
                    for (int i = 0; i < gene_objects.Count; i++)
                    {
                        Pad_Objects g = objects[gene_objects[i]];
                        // Does the setup 'ON' this DNA? Then add it.
                        if (String.CompareOrdinal(g.DNA_name, pad_object.name) == 0)
                        {
                            // I M P O R T A N T ~~~~~~~~~~
                            // create gene from each product.
                            foreach (string k1 in g.products.Keys)
                            {
                                string protein_product = g.products[k1].name;
                                Protein product = (Protein)simulation.MoleculeMap.getMolecule(protein_product);
                                Gene gene = new Gene(g.name, product, g.Trate);
                                addMoleculeToHash(gene, ref g.obj_color);
                                int geneOnDna = gene_on_DNA(pad_object, g, (pad_object.x2 - pad_object.x1) / dna_div_value);
                                dna.setGeneAt((Gene)gene.carbonCopy(), geneOnDna);

                                colours.put(g.name, g.obj_color);
                            }
                        }
                    }
                }


                // Find the 'x' grid location in the Scroll Window
                int location = 1000, div_value = 1000;
                int grid_row = location / grid_width;
                int grid_col;
                for (grid_col = 0; grid_col < grid_width; grid_col++)
                {
                    if (pad_object.x1 < (grid_row * (grid_col + 1)))
                    {
                        grid_row = grid_col;
                        break;
                    }
                }

                // Find the 'y' grid location in the Scroll Window
                int grid_row2 = div_value / grid_height;
                int grid_col2;
                for (grid_col2 = 0; grid_col2 < grid_height; grid_col2++)
                {
                    if (pad_object.y1 < (grid_row2 * (grid_col2 + 1)))
                    {
                        grid_row2 = grid_col2;
                        break;
                    }
                }


                // Find out where to place DNA in grid
                cell.addDNA(dna, grid_row, grid_row2);
            }
        }

        //
        // F I N 'I S H   M O L E C U L E   C R E A T I O N
        //
        placeProteinsAndSmallMolecules(objects, object_vector, cell, membrane);


        // ********************************************* I N T E R A C T I O N ********************************************
        if (object_vector.ContainsKey("Interaction"))
        {
            keys = object_vector["Interaction"];
            for (int k = 0; k < keys.Count; k++)
            {
                pad_object = objects[keys[k]];

                if (String.CompareOrdinal(pad_object.Interaction_type, "Stick") == 0)
                {
                    interactionBindAndStick(simulation, pad_object, membraneRegions, membrane, interactions, cell);
                }
                else if (String.CompareOrdinal(pad_object.Interaction_type, "Transport") == 0)
                {
                    int relation = -1;
                    Interaction interaction = null;

                    if (String.CompareOrdinal(pad_object.Interaction_relation, "In") == 0)
                        relation = 2;
                    else if (String.CompareOrdinal(pad_object.Interaction_relation, "Out") == 0)
                        relation = 1;
                    else if (String.CompareOrdinal(pad_object.Interaction_relation, "Both") == 0)
                        relation = 3;

                    if (String.CompareOrdinal(pad_object.A.type_of_object, "Membrane Protein") == 0)
                    {
                        interaction = new Transport((MembraneProtein)molecules.getMolecule(pad_object.A.name), (MobileMolecule)molecules.getMolecule(pad_object.B.name), relation);
                        interactions.put(interaction);
                    }
                    else
                    {
                        interaction = new Transport((MembraneProtein)molecules.getMolecule(pad_object.B.name), (MobileMolecule)molecules.getMolecule(pad_object.A.name), relation);
                        interactions.put(interaction);
                    }
                    setSidesOfReactiveness(interaction, pad_object.MoleculeA_sides, true, false);
                    setSidesOfReactiveness(interaction, pad_object.MoleculeB_sides, false, true);
                }
                else if (String.CompareOrdinal(pad_object.Interaction_type, "Release") == 0)
                {
                    interactionTouchAndGo(pad_object, interactions, moleculeConverter);
                }
            }//end-for interactions
        }


        //
        // if error in simulation setup... dont' send molecule to simulation.
        if (simError_Flag == false)
        {
            simulation.set_ColorMap(colours);
            simulation.SpecialProteinMap = proteinMap;
            simulation.findFastestMolecule();
            simulation.initializeMembraneInteractions();
            simulation.MoleculeConverter = moleculeConverter;
        }
    }


    #region MOLECULE CREATION HELPER METHODS

    /// <summary>
    /// This method simply adds a molecule reference to the molecule map and creates a color HashMap between a 
    /// string, the molecule's name, and its assigned color.
    /// </summary>
    /// <param name="m">The molecule we want to add to the molecule's hash map</param>
    /// <param name="color">The color string we want to map for the molecule.</param>
    private void addMoleculeToHash(Molecule m, ref Color color)
    {
        molecules.putMolecule(m);
        colours.put(m.getName(), color);
    }


    /// <summary>
    /// Helper function to initialize membrane molecules' movement, location, and number.
    /// </summary>
    /// <param name="simulation">SimCellSimulator object that holds our molecules, boundaries, interactions, etc.</param>
    /// <param name="cell">The Cell object which holds our boundaries, etc.</param>
    /// <param name="numEnzyme">Number of enzymes that we want to initialize.</param>
    /// <param name="numSubstrate">Number of substrates that we want to initialize.</param>
    /// <param name="p_object">The object that stores the molecule's information</param>
    /// <param name="region">The membrane region that the enzyme will take part in, if any.</param>
    public virtual void setup_initialize(SimCellSimulator simulation, Cell cell, int numEnzyme, int numSubstrate,
       Pad_Objects p_object, Pad_Objects container_object, Membrane membrane, MembraneRegion region)
    {
        MoleculeVector mvector = new MoleculeVector();
        CellularLocation location = new CellularLocation(cell);

        Boundary nboundary = null;
        Dictionary<int, int> hash_pos = new Dictionary<int, int>();
        int permeability = -1;

        int bias, decay_option, location_option;

        //
        // Membrane Proteins have no permeability.
        //
        if (String.CompareOrdinal(p_object.type_of_object, "Membrane Protein") != 0)
        {
            //
            // Determine the instances' permeability
            permeability = determine_permeability(p_object.Permeability);
        }


        //
        // Determine other object characteristics
        bias = determine_bias(p_object.Distribution);
        decay_option = determine_decay(p_object.decay_option, p_object.decay);
        location_option = determine_location(p_object.location);

        // PROTEIN
        if (String.CompareOrdinal(p_object.type_of_object, "Protein") == 0)
        {
            ProteinType protein_type;
            if (p_object.activator == true)
                protein_type = ProteinType.Activator;
            else if (p_object.inhibitor == true)
                protein_type = ProteinType.Inhibitor;
            else
                protein_type = Protein.DEFAULT_TYPE;

            Protein protein = new Protein(p_object.name, protein_type, p_object.velocity, permeability);

            // Add the decay to the spontaneous reaction map in the simulation
            if (decay_option == 555 || decay_option == 777)
                spontaneousReactionMap.add(new SpontaneousReaction(protein, null, decay_option, p_object.decay, cell));
            protein.Boundary = setCreationBoundary(p_object, cell);

            // Assign color
            addMoleculeToHash(protein, ref p_object.obj_color);
            if (String.CompareOrdinal(p_object.creation_option, "Exponential") == 0)
                simulation.creationRate(p_object.name, (int)p_object.lifetime, location_option, bias);
            else
                simulation.creationRate(p_object.name, (int)p_object.lifetime, 1, location_option, bias);
        }
        // SMALL MOLECULE
        else if (String.CompareOrdinal(p_object.type_of_object, "Molecule") == 0)
        {
            SmallMolecule molecule = new SmallMolecule(p_object.name, SmallMolecule.DEFAULT_TYPE, p_object.velocity, permeability);

            if (decay_option == 555 || decay_option == 777)
                spontaneousReactionMap.add(new SpontaneousReaction(molecule, null, decay_option, p_object.decay, cell));
            molecule.Boundary = setCreationBoundary(p_object, cell);
            // Assign color
            addMoleculeToHash(molecule, ref p_object.obj_color);
            if (String.CompareOrdinal(p_object.creation_option, "Exponential") == 0)
                simulation.creationRate(p_object.name, (int)p_object.lifetime, location_option, bias);
            else
                simulation.creationRate(p_object.name, (int)p_object.lifetime, 1, location_option, bias);
        }
        else if (String.CompareOrdinal(p_object.type_of_object, "Membrane Protein") == 0)
        {
            MembraneProtein molecule = new MembraneProtein(p_object.name, p_object.velocity);

            if (decay_option == 555 || decay_option == 777)
                spontaneousReactionMap.add(new SpontaneousReaction(molecule, null, decay_option, p_object.decay, cell));
 
            // Assign color
            addMoleculeToHash(molecule, ref p_object.obj_color);

            if (p_object.num_Molecules > 0)
            {
                int mem_width = membrane.Width;
                int mem_height = membrane.Height;

                if (p_object.mem_prot_vertical)
                {
                    // Find the region that the pad object(drawed Membrane Protein) intersects in,
                    // using the container object(drawed membrane)          
                    // This info will be used to find the position of Mem. Prot. in membrane (divided into regions)
                    int membraneProtein_pos = get_region(container_object, p_object, true);

                    // Add it to the membrane, region proportional w.r.t to the pad object
                    int resizeBy = (container_object.y2 - container_object.y1) / (p_object.y2 - p_object.y1);
                    if (resizeBy < mem_height)
                    {
                        int memToPadQuotient = mem_height / resizeBy;
                        membraneProtein_pos *= memToPadQuotient;
                    }
                    else
                    {
                        int memToPadQuotient = resizeBy / mem_height;
                        membraneProtein_pos /= memToPadQuotient;
                    }

                    // Offset by mem_width - 1(0 index)
                    membraneProtein_pos += mem_width - 1;

                    // Search for an empty slot
                    if (Math.Abs(container_object.x2 - p_object.x1) < Math.Abs(container_object.x1 - p_object.x1))
                    {
                        region = membrane.getRegion(membraneProtein_pos);
                        while (region.hasBoundProtein())
                            region = membrane.getRegion(++membraneProtein_pos);
                    }
                    else
                    {
                        membraneProtein_pos = 3 * mem_width + 2 * mem_height - membraneProtein_pos - 3;
                        region = membrane.getRegion(membraneProtein_pos);
                        while (region.hasBoundProtein())
                            region = membrane.getRegion(--membraneProtein_pos);
                    }

                    region.bindProtein((Protein)molecule.carbonCopy());
                    hash_pos[membraneProtein_pos] = membraneProtein_pos;
                }
                else
                {
                    // Find the region that the pad object(drawed Membrane Protein) intersects in,
                    // using the container object(drawed membrane)          
                    // This info will be used to find the position of Mem. Prot. in membrane (divided into regions)
                    int membraneProtein_pos = get_region(container_object, p_object, false);

                    // Add it to the membrane, region proportional w.r.t to the pad object
                    int resizeBy = (container_object.x2 - container_object.x1) / (p_object.x2 - p_object.x1);
                    if (resizeBy < mem_width)
                    {
                        int memToPadQuotient = mem_width / resizeBy;
                        membraneProtein_pos *= memToPadQuotient;
                    }
                    else
                    {
                        int memToPadQuotient = resizeBy / mem_width;
                        membraneProtein_pos /= memToPadQuotient;
                    }

                    // Search for an empty slot
                    if (Math.Abs(container_object.y2 - p_object.y1) < Math.Abs(container_object.y1 - p_object.y1))
                    {
                        membraneProtein_pos = mem_height + 2 * mem_width - membraneProtein_pos - 3;
                        region = membrane.getRegion(membraneProtein_pos);
                        while (region.hasBoundProtein())
                            region = membrane.getRegion(--membraneProtein_pos);
                    }
                    else
                    {
                        region = membrane.getRegion(membraneProtein_pos);
                        while (region.hasBoundProtein())
                            region = membrane.getRegion(++membraneProtein_pos);
                    }

                    region.bindProtein((Protein)molecule.carbonCopy());
                    hash_pos[membraneProtein_pos] = membraneProtein_pos;
                }

                int numRegions = membrane.NumRegions;
                // Random region index on the membrane
                int randMembraneIndex = Global.random.Next(numRegions);

                for (int i = 0; i < numEnzyme - 1; i++)
                {
                    int grandTimeOutAccumulator = 0;

                    // Search for an empty slot
                    while (hash_pos.ContainsKey(randMembraneIndex) || membrane.getRegion(randMembraneIndex).hasBoundProtein())
                    {
                        randMembraneIndex = Global.random.Next(numRegions);
                        grandTimeOutAccumulator++;

                        // If we have tried to find an empty slot too many times, the membrane probably won't have
                        // anymore empty slots...
                        if (grandTimeOutAccumulator > (2 * (numEnzyme - 1)))
                            break;
                    }

                    // Is there an empty slot?      
                    if (grandTimeOutAccumulator > 2 * (numEnzyme - 1))
                    {
                        MessageBox.Show("Too many Membrane Proteins, Cannot place them all on Membrane", "Membrane Protein Error", MessageBoxButtons.OK);
                        simError_Flag = true;
                        break;
                    }

                    hash_pos[randMembraneIndex] = randMembraneIndex;

                    region = membrane.getRegion(randMembraneIndex);
                    region.bindProtein((Protein)molecule.carbonCopy());
                }
            }

            if (String.CompareOrdinal(p_object.creation_option, "Exponential") == 0)
                simulation.creationRate(p_object.name, (int)p_object.lifetime, 4, bias);
            else
                simulation.creationRate(p_object.name, (int)p_object.lifetime, 1, 4, bias);

            nboundary = cell.getMembraneBoundary("Membrane");

            // We want the membrane proteins to have access to the membrane boundary
            location.addInside(mvector, nboundary);
        }
    }


    private void placeProteinsAndSmallMolecules(Dictionary<string,Pad_Objects> objects, Dictionary<string, List<string>> object_vector, Cell cell, Membrane membrane)
    {
        // M O L E C U L E
        if (object_vector.ContainsKey("Molecule"))
        {
            List<string> keys = object_vector["Molecule"];
            for (int k = 0; k < keys.Count; k++)
            {
                Pad_Objects pad_object = objects[keys[k]];
                int bias = determine_bias(pad_object.Distribution);
                int numMolecules = pad_object.num_Molecules;
                SmallMolecule molecule = (SmallMolecule)molecules[pad_object.name];

                CellularLocation location = new CellularLocation(cell);
                Boundary nboundary = null;
                MoleculeVector mvector = new MoleculeVector();

                for (int x = 0; x < numMolecules; x++)
                    mvector.Add(molecule.carbonCopy());

                if (membrane != null)
                {
                    // Determine Location of a molecule
                    nboundary = cell.getMembraneBoundary("Membrane");
                }

                if (String.CompareOrdinal(pad_object.type_of_object, "Membrane Protein") != 0)
                {
                    if (pad_object.location != null)
                    {
                        if (String.CompareOrdinal(pad_object.location, "Inside Cell") == 0)
                        {
                            location.addInside(mvector, nboundary, bias);
                        }
                        else if (String.CompareOrdinal(pad_object.location, "Outside Cell") == 0)
                        {
                            location.addOutside(mvector, nboundary, bias);
                        }
                        else if (String.CompareOrdinal(pad_object.location, "InOut") == 0)
                        {
                            location.add(mvector, bias);
                        }
                    }
                    else
                    {
                        location.addOutside(mvector, new List<Boundary>(), bias);
                    }
                }
            }
        }

        // P R O T E I N
        if (object_vector.ContainsKey("Protein"))
        {
            List<string> keys = object_vector["Protein"];
            for (int k = 0; k < keys.Count; k++)
            {
                Pad_Objects pad_object = objects[keys[k]];
                int bias = determine_bias(pad_object.Distribution);
                int numMolecules = pad_object.num_Molecules;
                Protein sample_protein = (Protein)molecules[pad_object.name];

                CellularLocation location = new CellularLocation(cell);
                Boundary nboundary = null;
                MoleculeVector mvector = new MoleculeVector();

                for (int i = 0; i < numMolecules; i++)
                {
                    mvector.Add(sample_protein.carbonCopy());
                }

                if (membrane != null)
                {
                    // Determine Location of a molecule
                    nboundary = cell.getMembraneBoundary("Membrane");
                }

                if (String.CompareOrdinal(pad_object.type_of_object, "Membrane Protein") != 0)
                {
                    if (pad_object.location != null)
                    {
                        if (String.CompareOrdinal(pad_object.location, "Inside Cell") == 0)
                        {
                            location.addInside(mvector, nboundary, bias);
                        }
                        else if (String.CompareOrdinal(pad_object.location, "Outside Cell") == 0)
                        {
                            location.addOutside(mvector, nboundary, bias);
                        }
                        else if (String.CompareOrdinal(pad_object.location, "InOut") == 0)
                        {
                            location.add(mvector, bias);
                        }
                    }
                    else
                    {
                        location.addOutside(mvector, new List<Boundary>(), bias);
                    }
                }
            }
        }
    }

    #endregion



    #region INTERACTION CREATION HELPER METHODS

    /// <summary>
    /// This adds a bind and stick interaction to the interactions map which tells how to interact with other molecules
    /// that it encounters in the simulation.
    /// </summary>
    /// <param name="p">The information store containing the object's information that will be bound and stuck.</param>
    /// <param name="membraneRegions">The array of membrane regions (if any).</param>
    /// <param name="membrane">The membrane that the region should be located in, if any.</param>
    /// <param name="interactions">The interactions map that will contain all the interactions.</param>
    private void interactionBindAndStick(SimCellSimulator simulation, Pad_Objects p, MembraneRegion[] membraneRegions, Membrane membrane, InteractionMap interactions, Cell cell)
    {
        int rel = -1;
        double rel_value = 1;
        double th_value = 0;
        
        Interaction it = null;

        if (String.CompareOrdinal(p.Interaction_relation, "Increase") == 0)
        {
            rel = BindAndStick.INCREASED_TRANSCRIPTION;
            rel_value = p.transcription_factor;
        }
        else if (String.CompareOrdinal(p.Interaction_relation, "Decrease") == 0)
        {
            rel = BindAndStick.DECREASED_TRANSCRIPTION;
            rel_value = p.transcription_factor * -1;
        }
        else if (String.CompareOrdinal(p.Interaction_relation, "Stop") == 0)
        {
            rel = BindAndStick.NEW_MOLECULE;
        }
        else if (String.CompareOrdinal(p.Interaction_relation, "IncreaseInteraction") == 0)
        {
            rel = BindAndStick.INCREASED_INTERACTION;
            th_value = p.interaction_factor / 100;
        }
        else if (String.CompareOrdinal(p.Interaction_relation, "DecreaseInteraction") == 0)
        {
            rel = BindAndStick.DECREASED_INTERACTION;
            th_value = p.interaction_factor / 100;
        }
        else if (String.CompareOrdinal(p.Interaction_relation, "Bind") == 0)
        {
            rel = BindAndStick.BIND;
        }

        if (rel == BindAndStick.INCREASED_TRANSCRIPTION || rel == BindAndStick.DECREASED_TRANSCRIPTION)
        {
            if (String.CompareOrdinal(p.A.type_of_object, "Gene") == 0)
            {
                it = new BindAndStick((Protein)molecules.getMolecule(p.B.name),
                                                            (Gene)molecules.getMolecule(p.A.name),

                                                            p.probability, rel, rel_value, p.affinity);
                interactions.put(it);
            }
            else
            {
                it = new BindAndStick((Protein)molecules.getMolecule(p.A.name),
                                                            (Gene)molecules.getMolecule(p.B.name),

                                                             p.probability, rel, rel_value, p.affinity);
                interactions.put(it);
            }
        }
        else if (rel == BindAndStick.INCREASED_INTERACTION || rel == BindAndStick.DECREASED_INTERACTION)
        {
            // if A is protein
            if (String.CompareOrdinal(p.A.type_of_object, "Protein") == 0)
            {
                // if B is also protein
                if (String.CompareOrdinal(p.B.type_of_object, "Protein") == 0)
                {
                    it = new BindAndStick((Protein)molecules.getMolecule(p.A.name),
                                                            (Protein)molecules.getMolecule(p.B.name),
                                                            p.numBindedMolecules, p.probability, rel, th_value, p.affinity);

                    // Add to Protein Map only if we have Inc or Dec
                    if (rel == BindAndStick.INCREASED_INTERACTION) proteinMap.addInstance(p.A.name, p.B.name, th_value, 1);
                    else if (rel == BindAndStick.DECREASED_INTERACTION) proteinMap.addInstance(p.A.name, p.B.name, th_value, 2);
                }
                else if (String.CompareOrdinal(p.B.type_of_object, "Molecule") == 0)
                {
                    // B must be small molecule
                    it = new BindAndStick((Protein)molecules.getMolecule(p.A.name),
                                                            (SmallMolecule)molecules.getMolecule(p.B.name),
                                                            p.numBindedMolecules, p.probability, rel, th_value, p.affinity);

                    // Add to Protein Map only if we have Inc or Dec
                    if (rel == BindAndStick.INCREASED_INTERACTION) proteinMap.addInstance(p.B.name, p.A.name, th_value, 1);
                    else if (rel == BindAndStick.DECREASED_INTERACTION) proteinMap.addInstance(p.B.name, p.A.name, th_value, 2);

                    simulation.setInitialMoleculeAmount(p.B.name, p.B.num_Molecules);
                }

                interactions.put(it);
            }
            else
            {
                it = new BindAndStick((Protein)molecules.getMolecule(p.B.name),
                                                        (SmallMolecule)molecules.getMolecule(p.A.name),
                                                        p.numBindedMolecules, p.probability, rel, th_value, p.affinity);

                // Add to Protein Map only if we have Inc or Dec
                if (rel == BindAndStick.INCREASED_INTERACTION) proteinMap.addInstance(p.A.name, p.B.name, th_value, 1);
                else if (rel == BindAndStick.DECREASED_INTERACTION) proteinMap.addInstance(p.A.name, p.B.name, th_value, 2);

                simulation.setInitialMoleculeAmount(p.A.name, p.A.num_Molecules);
                interactions.put(it);
            }
        }
        else if (rel == BindAndStick.BIND)
        {
            if (p.A.type_of_object.Equals("Membrane") || p.B.type_of_object.Equals("Membrane"))
            {
                Protein protein = null;
                MembraneRegion membraneRegion = null;
                if (p.A.type_of_object.Equals("Protein"))
                    protein = (Protein)molecules.getMolecule(p.A.name);
                else if (p.B.type_of_object.Equals("Protein"))
                    protein = (Protein)molecules.getMolecule(p.B.name);

                for (int k = 0; k < membrane.NumRegions; k++)
                {
                    membraneRegion = (MembraneRegion)molecules.getMolecule(membraneRegions[k].getName());
                    it = new BindAndStick(protein, membraneRegion, rel, p.probability, p.affinity);
                    interactions.put(it);
                }
            }
            else
            {
                it = new BindAndStick((Protein)molecules.getMolecule(p.A.name), (Protein)molecules.getMolecule(p.B.name), rel,
                                                              p.probability, p.affinity);
                interactions.put(it);
            }
        }
        else
        {
            it = new TouchAndGo(molecules.getMolecule(p.A.name), molecules.getMolecule(p.B.name),
                                                molecules.getMolecule(p.new_molecule), null, TouchAndGo.CHANGE, p.probability);
            interactions.put(it);

            Dictionary<Molecule, int> dict = new Dictionary<Molecule, int>();
            dict[molecules.getMolecule(p.A.name)] = 1;
            dict[molecules.getMolecule(p.B.name)] = 1;
            SpontaneousReaction sreaction = new SpontaneousReaction(molecules.getMolecule(p.new_molecule), dict, 777, p.affinity, cell);

            spontaneousReactionMap.add(sreaction);
        }


        // Check sides of reactiveness
        setSidesOfReactiveness(it, p.MoleculeA_sides, true, false);
        setSidesOfReactiveness(it, p.MoleculeB_sides, false, true);
    }


    /// <summary>
    /// This adds a "touch and go" interaction to the interactions map which tells how to interact with other molecules
    /// that it encounters in the simulation.
    /// </summary>
    /// <param name="p">The information store containing the object's information that will be converted, released, transformed, 
    /// or split and released.</param>
    /// <param name="interactions">The interactions map that will contain all the interactions.</param>
    /// <param name="moleculeConverter">The simple converter helper class that converts a molecule that is bound to another molecule.</param>
    private void interactionTouchAndGo(Pad_Objects p, InteractionMap interactions, SimCellTimedMoleculeConverter moleculeConverter)
    {
        // Temporaries
        string firstNew_MoleculeA = null, secondNew_MoleculeA = null,
                  firstNew_MoleculeB = null, secondNew_MoleculeB = null;

        // There are default molecule that might change
        string MoleculeA_Name = p.A.name, MoleculeB_Name = p.B.name;

        // The Interaction that will be returned
        Interaction it = null;

        int pos;

        //
        // M A K E   M O L E C U L E S
        //
        if (p.A_Consequence.IndexOf("Convert") > -1 || 
            p.A_Consequence.IndexOf("Transform") > -1)
        {
            MoleculeA_Name = p.A_Products[0];

            // Are we doing a 'Temporarily' move
            pos = MoleculeA_Name.IndexOf("Temporarily");
            if (pos > -1)
                MoleculeA_Name = MoleculeA_Name.Substring(0, pos - 1); // Get the Molecule Name
        }
        else if (p.A_Consequence.IndexOf("Split") > -1)
        {
            firstNew_MoleculeA = p.A_Products[0];
            secondNew_MoleculeA = p.A_Products[1];
        }

        if (p.B_Consequence.IndexOf("Convert") > -1 || 
            p.B_Consequence.IndexOf("Transform") > -1)
        {
            MoleculeB_Name = p.B_Products[0];

            // Are we doing a 'Temporarily' move
            pos = MoleculeB_Name.IndexOf("Temporarily");
            if (pos > -1)
                MoleculeB_Name = MoleculeB_Name.Substring(0, pos - 1); // Get the Molecule Name
        }
        else if (p.B_Consequence.IndexOf("Split") > -1)
        {
            firstNew_MoleculeB = p.B_Products[0];
            secondNew_MoleculeB = p.B_Products[1];
        }

        Molecule moleculeA = molecules.getMolecule(MoleculeA_Name);
        Molecule moleculeB = molecules.getMolecule(MoleculeB_Name);

        if (String.CompareOrdinal(p.A_Consequence, "Disappears") == 0)
            moleculeA = null;

        if (String.CompareOrdinal(p.B_Consequence, "Disappears") == 0)
            moleculeB = null;



        // Unbinds from the membrane
        if (String.CompareOrdinal(p.A_Consequence, "Unbinds from Membrane") == 0 ||
            String.CompareOrdinal(p.B_Consequence, "Unbinds from Membrane") == 0)
        {
            it = new TouchAndGo(molecules.getMolecule(p.A.name), molecules.getMolecule(p.B.name),
                                                moleculeA, moleculeB,
                                                TouchAndGo.UNBIND);
            interactions.put(it);
        }

        // SPLIT A
        if (p.A_Consequence.IndexOf("Splits") > -1)
        {
            it = new BindAndStick((Protein)molecules.getMolecule(p.B.name),
                                                    molecules.getMolecule(p.A.name),
                                                    firstNew_MoleculeA, secondNew_MoleculeA,
                                                    moleculeB, 599,
                                                    p.probability);

            interactions.put(it);

            BindAndStick stickAtSplit = new BindAndStick(molecules.getMolecule(firstNew_MoleculeA),
                molecules.getMolecule(secondNew_MoleculeA), molecules.getMolecule(p.A.name),
                599);
            interactions.put(p.B.name, p.A.name, stickAtSplit);
        }
        // SPLIT B
        else if (p.B_Consequence.IndexOf("Splits") > -1)
        {
            it = new BindAndStick((Protein)molecules.getMolecule(p.A.name),
                                                    molecules.getMolecule(p.B.name),
                                                    firstNew_MoleculeB, secondNew_MoleculeB,
                                                    moleculeA, 599,
                                                    p.probability);


            interactions.put(it);

            BindAndStick stickAtSplit = new BindAndStick(molecules.getMolecule(firstNew_MoleculeB),
                molecules.getMolecule(secondNew_MoleculeB), molecules.getMolecule(p.B.name),
                599);
            interactions.put(p.B.name, p.A.name, stickAtSplit);
        }
        else if ((String.CompareOrdinal(p.A_Consequence, "Disappears") == 0) ||
            (String.CompareOrdinal(p.B_Consequence, "Disappears") == 0))
        {
            if (String.CompareOrdinal(p.A_Consequence, "Disappears") == 0)
                moleculeA = null;

            if (String.CompareOrdinal(p.B_Consequence, "Disappears") == 0)
                moleculeB = null;

            it = new TouchAndGo(molecules.getMolecule(p.A.name), molecules.getMolecule(p.B.name),
                                            moleculeA, moleculeB,
                                            TouchAndGo.ELIMINATION, p.probability);

            interactions.put(it);
        }
        // T E M P O R A R I L Y 
        else if (p.A_Consequence.IndexOf("Temporarily") > -1)
        {
            if (p.B_Consequence.IndexOf("Temporarily") > -1)
            {
                // Both converted at the same time
                moleculeConverter.addInstance(molecules.getMolecule(MoleculeA_Name),
                    molecules.getMolecule(p.A.name), p.durationA);

                moleculeConverter.addInstance(molecules.getMolecule(MoleculeB_Name),
                    molecules.getMolecule(p.B.name), p.durationB);

                it = new TouchAndGo(molecules.getMolecule(p.A.name),
                                                        molecules.getMolecule(p.B.name),
                                                        moleculeA, moleculeB, TouchAndGo.TEMPCHANGEBOTHMOLECULE,
                                                        p.probability);
            }
            else
            {
                // Convert A Temporarily
                moleculeConverter.addInstance(molecules.getMolecule(MoleculeA_Name),
                    molecules.getMolecule(p.A.name), p.durationA);

                it = new TouchAndGo(molecules.getMolecule(p.A.name),
                                                        molecules.getMolecule(p.B.name),
                                                        moleculeA, moleculeB, TouchAndGo.TEMPCHANGEFIRSTMOLECULE,
                                                        p.probability);
            }

            interactions.put(it);
        }
        else if (p.B_Consequence.IndexOf("Temporarily") > -1)
        {
            // Convert B Temporarily
            moleculeConverter.addInstance(molecules.getMolecule(MoleculeB_Name),
                molecules.getMolecule(p.B.name), p.durationB);

            it = new TouchAndGo(molecules.getMolecule(p.A.name),
                                                    molecules.getMolecule(p.B.name),
                                                    moleculeA, moleculeB, TouchAndGo.TEMPCHANGESECONDMOLECULE,
                                                    p.probability);

            interactions.put(it);
        }
        else if (p.A_Consequence.IndexOf("Transform") > -1)
        {
            // if we convert A, we want B to enlarge to the size of A.  
            // (e.g. small molecule into large eh... protein... is where B is the small molecule).
            // get a holder (temporary list) of requirements for use in our new interaction.
            List<string> reqList = new List<string>(p.molA_Req_Molecules_To_React.ToArray());

            it = new TouchAndGo((Protein)molecules.getMolecule(p.B.name),
                                molecules.getMolecule(p.A.name), moleculeB, moleculeA,
                                333, p.probability, reqList);

            interactions.put(it);
        }
        else if (p.B_Consequence.IndexOf("Transform") > -1)
        {
            // if we convert B to A, A's size must be based on B (e.g. B enlarges to size of A).
            // (e.g. small molecule into large eh... protein... is where A is the small molecule).

            // get a holder (temporary list) of requirements for use in our new interaction.
            List<string> reqList = new List<string>(p.molB_Req_Molecules_To_React.ToArray());

            it = new TouchAndGo((Protein)molecules.getMolecule(p.A.name),
                                                    molecules.getMolecule(p.B.name),
                                                    moleculeA, moleculeB,
                                                    333, p.probability, reqList);

            interactions.put(it);
        }
        else
        {
            // Nothing - unchanged
            it = new TouchAndGo(molecules.getMolecule(p.A.name), molecules.getMolecule(p.B.name),
                                                moleculeA, moleculeB,
                                                (MoleculeA_Name == p.A.name && MoleculeB_Name == p.B.name) ? TouchAndGo.NO_CHANGE : TouchAndGo.CHANGE, p.probability);

            interactions.put(it);
        }

        // Check sides of reactiveness
        setSidesOfReactiveness(it, p.MoleculeA_sides, true, false);
        setSidesOfReactiveness(it, p.MoleculeB_sides, false, true);
    }

    /// <summary>
    /// This helper function aids in determining what gene lies on the DNA if there is a gene to be bound on it.
    /// </summary>
    /// <param name="DNA">The DNA object in setup.</param>
    /// <param name="Gene">The Gene object in setup.</param>
    /// <param name="DNA_length">The length of the DNA.</param>
    /// <returns>The location of the gene on the the DNA.</returns>
    private int gene_on_DNA(Pad_Objects DNA, Pad_Objects Gene, int DNA_length)
    {
        double divideBy = (double)(DNA.x2 - DNA.x1) / (Gene.x2 - Gene.x1);
        double geneOnDna = get_region(DNA, Gene, false);

        // Search for proportional location
        if (divideBy > DNA_length)
        {
            // Make the genes sizes equal
            divideBy /= DNA_length;

            // Find proportional position
            geneOnDna /= divideBy;
        }

        return (int)geneOnDna;
    }

    /// <summary>
    /// This helper function determines the molecule's location and divides up containers.
    /// </summary>
    /// <param name="container_object">The molecule's location.</param>
    /// <param name="binding_object">The actual location of the molecule if not the location object.</param>
    /// <param name="vertical">Is the location vertical?</param>
    /// <returns>Where the divided location of the molecule is. </returns>
    private int get_region(Pad_Objects container_object, Pad_Objects binding_object, bool vertical)
    {
        int binding_object_Pos;
        if (!(vertical))
        {
            binding_object_Pos = Math.Abs(binding_object.x1 - container_object.x1);
            binding_object_Pos /= (Math.Abs(binding_object.x2 - binding_object.x1));
        }
        else
        {
            binding_object_Pos = Math.Abs(binding_object.y1 - container_object.y1);
            binding_object_Pos /= (Math.Abs(binding_object.y2 - binding_object.y1));
        }

        // Offset by 1
        return  binding_object_Pos + 1;
    }

    /// <summary>
    /// This helper function simply converts the string made by the setup window into an integer
    /// permeability value.
    /// </summary>
    /// <param name="permeable_state">The permeability state, defined by the user in setup.</param>
    /// <returns>The integer permeability value.</returns>
    private int determine_permeability(string permeable_state)
    {
        int permeability = 0;
        if (String.CompareOrdinal(permeable_state, "Impermeable") == 0)
        {
            permeability = 0;
        }
        else if (String.CompareOrdinal(permeable_state, "Fully Permeable") == 0)
        {
            permeability = 3;
        }
        else if (String.CompareOrdinal(permeable_state, "Semi-Permeable IN->OUT") == 0)
        {
            permeability = 1;
        }
        else if (String.CompareOrdinal(permeable_state, "Semi-Permeable OUT->IN") == 0)
        {
            permeability = 2;
        }

        return permeability;
    }

    /// <summary>
    /// This helper function simply converts the string made by the setup window into an integer
    /// value that is stored into the molecule's object.
    /// </summary>
    /// <param name="bias_state">The bias state if any that has been chosen in the setup window.</param>
    /// <returns>The integer which is what will be stored in bias object.</returns>
    private int determine_bias(string bias_state)
    {
        int bias = 8;

        // Set Location bias (if any)
        if (String.CompareOrdinal(bias_state, "Non-Uniform N-bias") == 0)
        {
            bias = 1;
        }
        else if (String.CompareOrdinal(bias_state, "Non-Uniform E-bias") == 0)
        {
            bias = 0;
        }
        else if (String.CompareOrdinal(bias_state, "Non-Uniform S-bias") == 0)
        {
            bias = 4;
        }
        else if (String.CompareOrdinal(bias_state, "Non-Uniform W-bias") == 0)
        {
            bias = 7;
        }
        else if (String.CompareOrdinal(bias_state, "Non-Uniform NE-bias") == 0)
        {
            bias = 2;
        }
        else if (String.CompareOrdinal(bias_state, "Non-Uniform NW-bias") == 0)
        {
            bias = 3;
        }
        else if (String.CompareOrdinal(bias_state, "Non-Uniform SE-bias") == 0)
        {
            bias = 5;
        }
        else if (String.CompareOrdinal(bias_state, "Non-Uniform SW-bias") == 0)
        {
            bias = 6;
        }

        return bias;
    }


    /// <summary>
    /// This function converts the decay into its numeric value.
    /// <note>See Spontaneouse Reaction Class</note>
    /// </summary>
    /// <param name="distribution">Linear or exponential.</param>
    /// <param name="decay_value">The decay value; zero means no decay.</param>
    /// <returns>The numeric value of the spontaneouse reaction: type and decay rule.</returns>
    private int determine_decay(string distribution, double decay_value)
    {
        if (decay_value == 0) return 2;
        if (String.CompareOrdinal(distribution, "Linear") == 0)
        {
            return 555; //Cell-wide distribution
        }
        else if (String.CompareOrdinal(distribution, "Exponential") == 0)
        {
            return 777;//Exponential Decay
        }
        else
        {
            return -1; // no Decay
        }
    }

    /// <summary>
    /// This function converts the location into a more computationally efficient integer.
    /// </summary>
    /// <param name="location">Where to place the molecule if at all!</param>
    /// <returns>The numeric value of the location.</returns>
    private int determine_location(String location)
    {
        if (location != null)
        {
            if (String.CompareOrdinal(location, "Inside Cell") == 0)
            {
                return 4;
            }
            else if (String.CompareOrdinal(location, "Outside Cell") == 0)
            {
                return 5;
            }
        }

        return 6;
    }

    /// <summary>
    /// This helper function simply sets the side of reactiveness for the molecule 
    /// so that different sides of a protein can react with things beyond itself.
    /// </summary>
    /// <param name="interaction">The interaction object that will telling the molecule how to react.</param>
    /// <param name="interaction_sides">The side of the molecule that is reactive.</param>
    /// <param name="setMoleculeA">If it is molecule A that we want to be reactive in that particular area.</param>
    /// <param name="setMoleculeB">If it is molecule B that we want to be reactive in that particular area.</param>
    private void setSidesOfReactiveness(Interaction interaction, Dictionary<string, string> interaction_sides,
        bool setMoleculeA, bool setMoleculeB)
    {
        string value;
        bool orientation;

        foreach (string key in interaction_sides.Keys)
        {
            value = interaction_sides[key];

            if (value.Equals("true")) orientation = true;
            else orientation = false;

            if (setMoleculeA)
                interaction.setFirstMolecule_Polarity(key, orientation);
            else
                interaction.setSecondMolecule_Polarity(key, orientation);
        }
    }
    #endregion





    /// <summary>
    /// This overrideable function sets the location of the small molecule or protein.
    /// </summary>
    /// <param name="p_object">The setup's information for the small molecule or protein.</param>
    /// <param name="cell">The target cell.</param>
    /// <returns>The membrane boundary if the molecule is created inside the cell, otherwise null.</returns>
    public virtual Boundary setCreationBoundary(Pad_Objects p_object, Cell cell)
    {
        if (p_object.location != null)
        {
            if (String.CompareOrdinal(p_object.location, "Inside Cell") == 0)
            {
                return cell.getMembraneBoundary("Membrane");
            }
        }

        return null;
    }

}
}
