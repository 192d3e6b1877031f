/*
 * Runs a one-enzyme model and checks that a Release interaction converting its substrate conserves
 * molecules. The 200 glucose end up split between glucose and G6P, while the 20 hexokinase are
 * unchanged.
 */
using ca;
using Xunit;

namespace SimCell.Tests
{
    [Collection("simulator output")]
    public class RunSimulationTests
    {
        [Fact]
        public void ReleaseConvertTurnsTheSubstrateIntoTheProduct()
        {
            // The model is key=value lines, with each object block ended by a dashed line. Seed=7
            // is passed to the global random generator before setup.
            string model = SimulationRun.WriteModel("hexokinase",
                "Grid Width=20", "Grid Height=20", "Seed=7", "-----",
                "Type Of Object=Molecule", "Name=Glucose", "Color=255 0 0", "Number of Molecules=200", "Velocity=1", "Location=InOut", "-----",
                "Type Of Object=Molecule", "Name=G6P", "Color=0 0 255", "Number of Molecules=0", "Velocity=1", "-----",
                "Type Of Object=Protein", "Name=Hexokinase", "Color=0 255 0", "Number of Molecules=20", "Velocity=0.5", "Location=InOut", "-----",
                "Type Of Object=Interaction", "Name=HK_Glc", "Object A Name=Hexokinase", "Object B Name=Glucose", "Action=Release",
                "Consequence to A : Action=Nothing", "Consequence to B : Action=Convert", "Consequence to B : Product=G6P",
                "Interaction Probability=0.5", "-----");

            Cell cell = SimulationRun.Run(model, 200).returnCell();

            int glucose = cell.getNumMolecules("Glucose"), g6p = cell.getNumMolecules("G6P");
            Assert.True(glucose < 200, "glucose left: " + glucose);
            Assert.True(g6p > 0, "G6P made: " + g6p);
            // Each conversion swaps one glucose for one G6P, so the two counts still add up to
            // 200.
            Assert.Equal(200, glucose + g6p);
            Assert.Equal(20, cell.getNumMolecules("Hexokinase"));
        }
    }
}
