/*
 * Tests that a new Form1 starts with its default water quality and that saving and then reopening
 * brings the boxes back, reaching the form's private fields and handlers through reflection. Get
 * and Call look up non-public instance members by name, so a renamed field or handler fails the
 * test at run time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TreatTrainMix2wateq;
using Xunit;

public class StartAndFileTests
{
    internal static T Get<T>(Form1 form, string field) => (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    internal static void Call(Form1 form, string method, params object[] args) =>
        typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

    // Closes the message box a handler shows, so that the handler returns.
    static void CloseMessageBoxes()
    {
        var timer = new Timer { Interval = 200 };
        // This is a Windows Forms timer, so it ticks on the UI thread while the modal box runs its
        // own message loop. It stops only after closing a form.
        timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { f.Close(); timer.Stop(); } };
        timer.Start();
    }

    [Fact]
    public void StartLoadsTheDefaultWaterQuality()
    {
        using (var form = new Form1())
        {
            Assert.Equal("3.5", Get<TextBox>(form, "txtpH").Text);
            Assert.Equal("100", Get<TextBox>(form, "txtCe").Text);
            Assert.Equal("Step 1", Get<TextBox>(form, "txtDescrip1").Text);
            Assert.Equal("25", Get<ComboBox>(form, "comboBoxNaOHwtpct").SelectedItem);
            Assert.True(Get<RadioButton>(form, "radHydratedLime").Checked);
            Assert.True(Get<CheckBox>(form, "chkStep11").Checked);
        }
    }

    [Fact]
    public void SaveThenOpenRestoresTheBoxes()
    {
        string workspace = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(workspace);
        using (var form = new Form1 { Workspace = workspace })
        {
            Get<TextBox>(form, "txtLa").Text = "42";
            Get<ComboBox>(form, "comboBoxSIREEPO4").Text = "-1.5";
            Get<ComboBox>(form, "comboBoxSIMnPO4").Text = "0.3";
            CloseMessageBoxes();
            Call(form, "saveToolStripMenuItem_Click", null, EventArgs.Empty);

            // The boxes are changed after saving, so matching values at the end must come from the
            // file.
            Get<TextBox>(form, "txtLa").Text = "0";
            Get<ComboBox>(form, "comboBoxSIREEPO4").Text = "0.0";
            // Loading and assigning are two steps: the first reads the file, the second copies its
            // items into the boxes.
            Call(form, "GetItemsFromXmlFile", Path.Combine(workspace, "water_quality_input_values_REYs.xml"));
            Call(form, "AssignValuesToTextBoxes");

            Assert.Equal("42", Get<TextBox>(form, "txtLa").Text);
            Assert.Equal("-1.5", Get<ComboBox>(form, "comboBoxSIREEPO4").Text);
            Assert.Equal("0.3", Get<ComboBox>(form, "comboBoxSIMnPO4").Text);
        }
    }
}
