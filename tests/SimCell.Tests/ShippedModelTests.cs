/*
 * Runs the Glycolysis model from the default pathway folder for 300 steps, then checks both output
 * files.
 */
using System.IO;
using System.Linq;
using ca;
using Xunit;

namespace SimCell.Tests
{
    [Collection("simulator output")]
    public class ShippedModelTests
    {
        [Fact]
        public void GlycolysisFromTheDefaultFolderTurnsGlucoseIntoPyruvateInTheOutputFiles()
        {
            SimulationRun.Run(Global.g_PathwayBasePath + "/Glycolysis.scf", 300);

            string[] rows = File.ReadAllLines(SimulationRun.OutputFolder + "/molvstimedata.txt");
            // Two header rows plus 30 data rows for 300 steps, which matches one row per 10 steps.
            Assert.Equal(2 + 30, rows.Length);
            var header = rows[0].Split('|').ToList();
            int glucose = header.IndexOf("\"Glucose\""), pyruvate = header.IndexOf("\"Pyruvate\"");
            string[] first = rows[2].Split('|'), last = rows.Last().Split('|');
            // rows[2] is the first data row, and pyruvate starts there at zero.
            Assert.Equal("0", first[pyruvate]);
            Assert.True(int.Parse(last[glucose]) < int.Parse(first[glucose]));
            Assert.True(int.Parse(last[pyruvate]) > 0);
            Assert.StartsWith("Molecules*", File.ReadLines(SimulationRun.OutputFolder + "/molvsspacedata.txt").First());
        }
    }
}
