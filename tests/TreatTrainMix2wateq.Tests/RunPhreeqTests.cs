using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TreatTrainMix2wateq;
using Xunit;

// The forms of all test classes run on one thread, one after another: Windows Forms under Mono
// crashes the test host when forms are made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RunPhreeqTests
{
    [Fact]
    public void GenerateSequentialKineticsOutputRunsTheCheckedStepsInOrder()
    {
        string workspace = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(workspace);
        using (var form = new Form1 { Workspace = workspace })
        {
            // Steps 1 to 3 of the eleven, step 2 first taken to pH 8.5 with caustic.
            for (int n = 4; n <= 11; n++) StartAndFileTests.Get<CheckBox>(form, "chkStep" + n).Checked = false;
            StartAndFileTests.Get<CheckBox>(form, "chkCausticStep2").Checked = true;
            StartAndFileTests.Get<TextBox>(form, "txtFixpH2").Text = "8.5";
            StartAndFileTests.Get<TextBox>(form, "txtHours3").Text = "2";

            StartAndFileTests.Call(form, "btnGraph_Click_1", null, EventArgs.Empty);

            string[][] rows = File.ReadAllLines(Path.Combine(workspace, "TreatTrainMix2wateq_water_quality_output.xls")).Select(l => l.Split('\t')).ToArray();
            int Col(string heading) => Array.IndexOf(rows[0], heading);
            double[] Column(string heading) => rows.Skip(1).Select(r => double.Parse(r[Col(heading)], System.Globalization.CultureInfo.InvariantCulture)).ToArray();

            // Waters A and B, the mix (3), 20 kinetic rows of step 1 from the mix, the caustic row
            // and step 2 from solution 4 (step 1's), then step 3 from solution 5.
            double[] expected = new double[] { 1, 2, 3 }.Concat(Enumerable.Repeat(3.0, 20)).Concat(Enumerable.Repeat(4.0, 21)).Concat(Enumerable.Repeat(5.0, 20)).ToArray();
            Assert.Equal(expected, Column("soln"));
            Assert.Equal(8.5, Column("pH")[23]);
            Assert.True(Column("Caustic.moles")[23] > 0);
            Assert.Equal(0, Column("Caustic.moles")[22]);
            Assert.Equal(2, Column("Hours").Last());
            Assert.Empty(File.ReadAllLines(Path.Combine(workspace, "phreeqerror.txt")));
            Assert.Equal("7200", StartAndFileTests.Get<TextBox>(form, "txtTime3").Text);
        }
        Directory.Delete(workspace, true);
    }
}
