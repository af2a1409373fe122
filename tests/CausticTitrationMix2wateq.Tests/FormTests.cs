/*
 * Drives Form1 from outside through its private members. Get reads a named private instance field
 * and Call invokes a named private instance method, so a renamed field or handler fails the test
 * at that call. A handler that ends in a message box blocks until the box closes, so
 * CloseMessageBoxes is armed before such a call.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CausticTitrationMix2wateq;
using Xunit;

public class FormTests
{
    /// <summary>
    /// GetField returns null for an unknown name, so a wrong name shows up as a
    /// NullReferenceException.
    /// </summary>
    internal static T Get<T>(Form1 form, string field) => (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    internal static void Call(Form1 form, string method, params object[] args) =>
        typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

    // Closes the message box a handler shows, so that the handler returns.
    internal static void CloseMessageBoxes()
    {
        // A Windows Forms timer ticks through the message loop, which the modal box keeps running,
        // so Tick can close the box on the same thread.
        var timer = new Timer { Interval = 200 };
        // The timer stops on the first tick that finds a modal form; until then it keeps ticking.
        timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { f.Close(); timer.Stop(); } };
        timer.Start();
    }

    [Fact]
    public void StartLoadsTheDefaultWaterQuality()
    {
        using (var form = new Form1())
        {
            Assert.Equal("3.5", Get<TextBox>(form, "txtpH").Text);
            Assert.Equal("6.5", Get<TextBox>(form, "txtpHB").Text);
            Assert.Equal("25", Get<ComboBox>(form, "comboBoxNaOHwtpct").SelectedItem);
            Assert.True(Get<RadioButton>(form, "radNotAerated").Checked);
        }
    }

    [Fact]
    public void SaveThenOpenRestoresTheBoxes()
    {
        string workspace = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(workspace);
        using (var form = new Form1 { Workspace = workspace })
        {
            Get<TextBox>(form, "txtpH").Text = "4.25";
            Get<ComboBox>(form, "comboBoxSIcceq").Text = "1.5";
            // Armed before the save, because the save handler ends in a message box.
            CloseMessageBoxes();
            Call(form, "SaveToolStripMenuItem_Click", null, EventArgs.Empty);

            Get<TextBox>(form, "txtpH").Text = "7";
            Get<ComboBox>(form, "comboBoxSIcceq").Text = "0.0";
            Call(form, "GetItemsFromXmlFile", Path.Combine(workspace, "water_quality_input_values.xml"));
            Call(form, "AssignValuesToTextBoxes");

            Assert.Equal("4.25", Get<TextBox>(form, "txtpH").Text);
            Assert.Equal("1.5", Get<ComboBox>(form, "comboBoxSIcceq").Text);
        }
    }
}
