/*
 * Runs a caustic titration of a mix of two waters through the form's graph handler. It then checks
 * the display's result grid and the files written to a fresh workspace. Any water quality not
 * typed here comes from the form's start-up values.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CausticTitrationMix2wateq;
using Xunit;

// The test classes run one after another, not in parallel: Windows Forms under Mono
// crashes the test host when forms are made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TitrationTests
{
    [Fact]
    public void GenerateTitrationOutputShowsBothWatersTheMixAndEachTarget()
    {
        string workspace = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(workspace);
        using (var form = new Form1 { Workspace = workspace })
        {
            // Both fractions 0, so they come from the flows: 100 and 300 give 0.25 and 0.75. The mix
            // pH, -log10(0.25·10^-2.8 + 0.75·10^-6.5) = 3.40, puts the targets at 3.5, 4.0, … 11.0.
            FormTests.Get<TextBox>(form, "txtpH").Text = "2.8";
            FormTests.Get<TextBox>(form, "txtFlowGPM").Text = "100";
            FormTests.Get<TextBox>(form, "txtFlowGPMB").Text = "300";
            FormTests.Get<TextBox>(form, "txtMixFracA").Text = "0";
            FormTests.Get<TextBox>(form, "txtMixFracB").Text = "0";

            FormTests.Call(form, "BtnGraph_Click_1", null, EventArgs.Empty);

            using (var display = (Display)typeof(Form1).GetProperty("PHREEQDisplay", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form))
            {
                var grid = (DataGridView)typeof(Display).GetField("grdDisplay", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(display);
                double[] Column(int c) => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells[c].Value)).ToArray();
                // n = 1 … 16 gives 3.5, 4.0 … 11.0, the targets that follow from the mix pH of
                // 3.40.
                double[] targets = Enumerable.Range(1, 16).Select(n => 3 + 0.5 * n).ToArray();

                // Grid columns: 0 SolNum, 1 pH, 2 Caustic moles, 5 Fe, 10 Ca, 12 SO4.
                Assert.Equal(new double[] { 1, 2, 3 }, Column(0).Take(3));
                Assert.Equal(3 + targets.Length, grid.Rows.Count);
                Assert.Equal(targets, Column(1).Skip(3));
                // Row 2 is the mix, flow-weighted from the start-up concentrations: 5 + 1.5 = 6.5
                // Fe, 12.5 + 45 = 57.5 Ca, and 125 + 150 = 275 SO4.
                Assert.Equal(0.25 * 20 + 0.75 * 2, Column(5)[2], 9);
                Assert.Equal(0.25 * 50 + 0.75 * 60, Column(10)[2], 9);
                Assert.Equal(0.25 * 500 + 0.75 * 200, Column(12)[2], 9);
                double[] caustic = Column(2).Skip(3).ToArray();
                // Each higher target needs more caustic, so the moles must rise strictly from one
                // row to the next.
                Assert.True(caustic[0] > 0);
                Assert.True(caustic.Zip(caustic.Skip(1), (a, b) => b > a).All(x => x));
                Assert.Equal("si_Schwert1.75", grid.Columns[31].HeaderText);
            }

            string[] selected = File.ReadAllLines(Path.Combine(workspace, "CausticTitrationMix2wateq_water_quality_output.xls"));
            // One header line, then one line for each of the 19 grid rows.
            Assert.Equal(1 + 3 + 16, selected.Length);
            Assert.StartsWith("soln\tDescription\tpH\tCaustic.moles\t", selected[0]);
            // The error file is written even when it is empty, and an empty file means the run
            // reported no errors.
            Assert.True(File.Exists(Path.Combine(workspace, "phreeqerror.txt")));
            Assert.Empty(File.ReadAllLines(Path.Combine(workspace, "phreeqerror.txt")));
            Assert.False(File.Exists(Path.Combine(workspace, "CausticTitrationMix2wateq_phreeqcReport.out")));
        }
        // The workspace is deleted only after the using block has disposed the form.
        Directory.Delete(workspace, true);
    }
}
