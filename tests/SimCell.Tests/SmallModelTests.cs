/*
 * Each test writes a small model on a 20 by 20 grid with seed 11, runs it through SimulationRun,
 * then checks molecule counts in the returned cell or in molvstimedata.txt. The cases cover Stick
 * with IncreaseInteraction, a Release that changes nothing, membrane protein counting, and a
 * temporary conversion that turns back.
 */
using System.IO;
using System.Linq;
using ca;
using Xunit;

namespace SimCell.Tests
{
    /// <summary>Interaction and counting rules of a pathway run, each through a small model.</summary>
    [Collection("simulator output")]
    public class SmallModelTests
    {
        /// <summary>
        /// A shared header placed ahead of every model; Model appends the object blocks after it.
        /// </summary>
        static readonly string[] Grid = { "Grid Width=20", "Grid Height=20", "Seed=11", "-----" };

        static string[] Model(params string[] blocks) => Grid.Concat(blocks).ToArray();

        [Fact]
        public void IncreaseInteractionBindsTheMoleculeOnFirstMeeting()
        {
            // 20 kinases each bind up to 2 cAMP through the Stick interaction.
            string model = SimulationRun.WriteModel("increase-interaction", Model(
                "Type Of Object=Protein", "Name=Kinase", "Number of Molecules=20", "Velocity=0.5", "Location=InOut", "-----",
                "Type Of Object=Molecule", "Name=cAMP", "Number of Molecules=100", "Velocity=1", "Location=InOut", "-----",
                "Type Of Object=Interaction", "Name=Activation", "Object A Name=Kinase", "Object B Name=cAMP", "Action=Stick",
                "SubAction=IncreaseInteraction", "Increase Interaction=50", "Binded Molecules=2", "Interaction Probability=0.5", "Affinity=0.5", "-----"));

            Cell cell = SimulationRun.Run(model, 100).returnCell();

            // Bound cAMP leaves the free count. At most 20 × 2 = 40 can be bound, which gives the
            // lower bound of 60, and at least one binding keeps the count below 100.
            int free = cell.getNumMolecules("cAMP");
            Assert.InRange(free, 60, 99);   // each kinase binds at most 2 of the 100
        }

        [Fact]
        public void ReleaseThatChangesNeitherMoleculeIsAccepted()
        {
            // With probability 1 every meeting fires, yet with Nothing on both sides neither count
            // may change.
            string model = SimulationRun.WriteModel("unchanged-release", Model(
                "Type Of Object=Protein", "Name=Chaperone", "Number of Molecules=10", "Velocity=0.5", "Location=InOut", "-----",
                "Type Of Object=Molecule", "Name=Peptide", "Number of Molecules=50", "Velocity=1", "Location=InOut", "-----",
                "Type Of Object=Interaction", "Name=Touch", "Object A Name=Chaperone", "Object B Name=Peptide", "Action=Release",
                "Consequence to A : Action=Nothing", "Consequence to B : Action=Nothing", "Interaction Probability=1", "-----"));

            Cell cell = SimulationRun.Run(model, 50).returnCell();

            Assert.Equal(10, cell.getNumMolecules("Chaperone"));
            Assert.Equal(50, cell.getNumMolecules("Peptide"));
        }

        [Fact]
        public void MembraneProteinsAreCountedOnceInTheOutput()
        {
            // Four channel proteins sit in the membrane. One step is enough, since only the first
            // data row is read.
            string model = SimulationRun.WriteModel("membrane-protein", Model(
                "Type Of Object=Membrane", "Name=Membrane", "X1=200", "Y1=200", "X2=800", "Y2=800", "Width=60", "Height=60", "-----",
                "Type Of Object=Membrane Protein", "Name=Channel", "Number of Molecules=4", "Velocity=0.1",
                "X1=400", "X2=500", "Y1=200", "Y2=250", "Protein Vertical=false", "-----",
                "Type Of Object=Molecule", "Name=Ion", "Number of Molecules=20", "Velocity=1", "Location=Inside Cell", "-----"));

            SimulationRun.Run(model, 1);

            string[] rows = File.ReadAllLines(SimulationRun.OutputFolder + "/molvstimedata.txt");
            int column = rows[0].Split('|').ToList().IndexOf("\"Channel\"");
            // rows[2] is the first data row, and the channel count there must equal the 4 placed.
            Assert.Equal("4", rows[2].Split('|')[column]);
        }

        [Fact]
        public void TemporaryConversionTurnsBackAfterItsDuration()
        {
            // Every meeting turns a kinase into Kinase active for 5 steps, after which it turns
            // back.
            string model = SimulationRun.WriteModel("temporary-conversion", Model(
                "Type Of Object=Protein", "Name=Kinase", "Number of Molecules=20", "Velocity=0.5", "Location=InOut", "-----",
                "Type Of Object=Protein", "Name=Kinase active", "Number of Molecules=0", "Velocity=0.5", "-----",
                "Type Of Object=Molecule", "Name=Substrate", "Number of Molecules=200", "Velocity=1", "Location=InOut", "-----",
                "Type Of Object=Interaction", "Name=Activation", "Object A Name=Kinase", "Object B Name=Substrate", "Action=Release",
                "Consequence to A : Action=Convert Temporarily", "Consequence to A : Product=Kinase active Temporarily",
                "Consequence to B : Action=Nothing", "Duration ConsA=5", "Interaction Probability=1", "-----"));

            SimulationRun.Run(model, 300);

            // the Kinase column over time: it falls as kinases are converted and rises again as they turn back
            string[] rows = File.ReadAllLines(SimulationRun.OutputFolder + "/molvstimedata.txt");
            int column = rows[0].Split('|').ToList().IndexOf("\"Kinase\"");
            // Data rows start at index 2. The column is found by its quoted header name.
            int[] kinase = rows.Skip(2).Select(row => int.Parse(row.Split('|')[column])).ToArray();
            Assert.Contains(kinase, count => count < 20);
            // At least one step must show the kinase count above the step before, which shows
            // converted kinases returning. On failure, the message lists the whole series.
            Assert.True(Enumerable.Range(1, kinase.Length - 1).Any(i => kinase[i] > kinase[i - 1]), string.Join(",", kinase));
        }
    }
}
