/*
 * Tests both reading modes of the graph control by hosting it on a throwaway form and inspecting
 * the ZedGraph pane it builds. The normal graph reads molvstimedata.txt from the output folder the
 * simulator runs write to. Sharing their xunit collection keeps these tests from running in
 * parallel with those runs.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ca;
using Xunit;
using ZedGraph;

namespace SimCell.Tests
{
    /// <summary>The graph window's reading of the output file (Display Graph) and of the reference data (Display Reference Graph).</summary>
    [Collection("simulator output")]
    public class GraphTests
    {
        class GraphProbe : ctlMoleculeGraph
        {
            /// <summary>
            /// Exposes the control's myPane so the tests can read its curves and axes.
            /// </summary>
            public GraphPane Pane => myPane;
        }

        static GraphPane ShowGraph(eGraphType type)
        {
            GraphProbe graph = new GraphProbe { GraphType = type, Dock = DockStyle.Fill };
            using (Form form = new Form())
            {
                form.Controls.Add(graph);
                // Showing the form and pumping messages lets the control read its data before the
                // pane is returned. The form is disposed afterwards.
                form.Show();
                Application.DoEvents();
                return graph.Pane;
            }
        }

        [Fact]
        public void DisplayGraphDrawsOneCurvePerMoleculeOfTheLastRun()
        {
            Directory.CreateDirectory(SimulationRun.OutputFolder);
            // The file holds a header row of quoted names, a colour row of R-G-B triples, then
            // time|count rows. So G6P's curve is 0-0-255 blue, and the highest count, 200, becomes
            // the Y axis maximum.
            File.WriteAllText(SimulationRun.OutputFolder + "/molvstimedata.txt",
                "\"Time\"|\"Glucose\"|\"G6P\"\nTime|255-0-0|0-0-255\n0|200|0\n1|120|80\n2|50|150\n");

            GraphPane pane = ShowGraph(eGraphType.egtNormal);

            Assert.Equal(new[] { "\"Glucose\"", "\"G6P\"" }, pane.CurveList.Select(c => c.Label.Text));
            Assert.Equal(System.Drawing.Color.FromArgb(0, 0, 255).ToArgb(), pane.CurveList[1].Color.ToArgb());
            Assert.Equal(new[] { 200.0, 120, 50 }, Enumerable.Range(0, 3).Select(i => pane.CurveList[0].Points[i].Y));
            Assert.Equal(new[] { 0.0, 1, 2 }, Enumerable.Range(0, 3).Select(i => pane.CurveList[1].Points[i].X));
            Assert.Equal(200, pane.YAxis.Scale.Max);
        }

        [Fact]
        public void DisplayReferenceGraphDrawsTheShippedReferenceRun()
        {
            GraphPane pane = ShowGraph(eGraphType.egtReference);

            Assert.NotEmpty(pane.CurveList);
            Assert.All(pane.CurveList, curve => Assert.True(curve.Points.Count > 1));
        }
    }
}
