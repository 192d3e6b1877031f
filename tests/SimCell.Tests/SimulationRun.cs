/*
 * Builds and steps a simulator from a model file in the same way for every SimCell test. Its
 * output files go to one fixed folder that all of these tests share.
 */
using System.Collections.Generic;
using System.IO;
using ca;

namespace SimCell.Tests
{
    /// <summary>Runs a model file the way frmMain.RunSimulation does, without the window.</summary>
    static class SimulationRun
    {
        /// <summary>
        /// Because the path is fixed, every test that runs the simulator reads and writes the same
        /// files.
        /// </summary>
        public const string OutputFolder = "c:/temp/output";

        public static SimCellSimulator Run(string modelFile, int steps)
        {
            Directory.CreateDirectory(OutputFolder);
            ParseFile parser = new ParseFile();
            parser.Parse_File(modelFile);
            // The seed is set globally before setup and stepping.
            Global.RandomNumberGeneratorSeed = parser.seed;
            // A width or height below 1, such as 0, falls back to 50.
            int gridWidth = parser.grid_width < 1 ? 50 : parser.grid_width;
            int gridHeight = parser.grid_height < 1 ? 50 : parser.grid_height;
            SimCellSimulator simulator = new SimCellSimulator(gridWidth, gridHeight, 10);
            new SimCellSetup(simulator, parser.Get_Vector(), parser.Get_Types(), gridWidth, gridHeight, true, 1000, "test");
            // Both output streams are opened and names set before stepping. Close ends the run so
            // the files can be read afterwards.
            simulator.stream_MolvsTime_initialize();
            simulator.stream_MolvsSpace_initialize();
            simulator.setNameVector();
            for (int step = 0; step < steps; step++)
                simulator.step();
            simulator.Close();
            return simulator;
        }

        /// <summary>Writes a model file with CRLF line ends, the notes line first, and returns its path.</summary>
        public static string WriteModel(string name, params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".scf");
            // For example, lines A and B are written as No Notes\r\nA\r\nB\r\n.
            File.WriteAllText(path, "No Notes\r\n" + string.Join("\r\n", lines) + "\r\n");
            return path;
        }
    }
}
