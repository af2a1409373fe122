/*
 * Moves the form's inputs to and from XML and handles the File menu and the workspace folder. Save
 * copies every text box and combo box into DataItems as raw strings, then writes DataItems to a
 * fixed file name inside the Workspace folder. Open reads a user-chosen XML file into DataItems
 * and then pushes those values back onto the controls. Workspace is set only by the folder button,
 * so Save writes wherever that button last pointed. The class's Dispose override also lives here,
 * so no other part of Form1 may declare one.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace CausticTitrationMix2wateq
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Copies each control's current Text into the "value" slot of its DataItems entry, with no
        /// parsing or trimming, so an empty box is stored as an empty string and validation is left
        /// to whoever reads DataItems later. The entries are grouped in this order: water A, water
        /// B (mostly the same names with a "B" suffix), the factor settings, the per-step series,
        /// the combo boxes and the FixpH fields. Save calls this first, so any control left out
        /// here keeps its old or loaded value in the saved file.
        /// </summary>
        private void AssignTextBoxesValuesToDataItems()
        {
            // A key is not always the control's name spelled out: "designFlow" reads txtFlowGPM,
            // and the B flow is stored under "typicalFlowB". The key strings are what end up in
            // the XML, so renaming a key changes which entry a saved file fills.
            DataItems["designFlow"]["value"] = txtFlowGPM.Text;
            DataItems["mixFracA"]["value"] = txtMixFracA.Text;
            DataItems["tempC"]["value"] = txtTempC.Text;
            DataItems["specificConductance"]["value"] = txtSpCond.Text;
            DataItems["dissolvedOxygen"]["value"] = txtDO.Text;
            DataItems["pH"]["value"] = txtpH.Text;
            DataItems["acidity"]["value"] = txtAcidity.Text;
            DataItems["netAcidity"]["value"] = txtNetAcid.Text;
            DataItems["alkalinity"]["value"] = txtAlk.Text;
            DataItems["totalInorganicCarbon"]["value"] = txtTIC.Text;
            DataItems["totalInorganicCarbonCalc"]["value"] = txtTICcalc.Text;
            DataItems["totalIron"]["value"] = txtFe.Text;
            DataItems["ferrousIron"]["value"] = txtFe2.Text;
            DataItems["ferrousIronCalc"]["value"] = txtFe2calc.Text;
            DataItems["aluminum"]["value"] = txtAl.Text;
            DataItems["manganese"]["value"] = txtMn.Text;
            DataItems["sulfate"]["value"] = txtSO4.Text;
            DataItems["chloride"]["value"] = txtCl.Text;
            DataItems["calcium"]["value"] = txtCa.Text;
            DataItems["magnesium"]["value"] = txtMg.Text;
            DataItems["sodium"]["value"] = txtNa.Text;
            DataItems["potassium"]["value"] = txtK.Text;
            DataItems["silicon"]["value"] = txtSi.Text;
            DataItems["nitrate"]["value"] = txtNO3N.Text;
            DataItems["dissolvedOrganicCarbon"]["value"] = txtDOC.Text;
            DataItems["Humate"]["value"] = txtHumate.Text;
            DataItems["totalDissolvedSolids"]["value"] = txtTDS.Text;
            // H2O2calc and sulfide are written only for water A; the water B block below has no
            // entries for them.
            DataItems["H2O2calc"]["value"] = txtH2O2calc.Text;
            // "sulfide" is filled from txtSndi, so a search by key will not find the control by
            // name.
            DataItems["sulfide"]["value"] = txtSndi.Text;
            // The water B block starts here and mirrors the water A block in the same order.
            DataItems["typicalFlowB"]["value"] = txtFlowGPMB.Text;
            DataItems["mixFracB"]["value"] = txtMixFracB.Text;
            DataItems["tempCB"]["value"] = txtTempCB.Text;
            DataItems["specificConductanceB"]["value"] = txtSpCondB.Text;
            DataItems["dissolvedOxygenB"]["value"] = txtDOB.Text;
            DataItems["pHB"]["value"] = txtpHB.Text;
            DataItems["acidityB"]["value"] = txtAcidityB.Text;
            DataItems["netAcidityB"]["value"] = txtNetAcidB.Text;
            DataItems["alkalinityB"]["value"] = txtAlkB.Text;
            DataItems["totalInorganicCarbonB"]["value"] = txtTICB.Text;
            DataItems["totalInorganicCarbonCalcB"]["value"] = txtTICcalcB.Text;
            DataItems["totalIronB"]["value"] = txtFeB.Text;
            DataItems["ferrousIronB"]["value"] = txtFe2B.Text;
            DataItems["ferrousIronCalcB"]["value"] = txtFe2calcB.Text;
            DataItems["aluminumB"]["value"] = txtAlB.Text;
            DataItems["manganeseB"]["value"] = txtMnB.Text;
            DataItems["sulfateB"]["value"] = txtSO4B.Text;
            DataItems["chlorideB"]["value"] = txtClB.Text;
            DataItems["calciumB"]["value"] = txtCaB.Text;
            DataItems["magnesiumB"]["value"] = txtMgB.Text;
            DataItems["sodiumB"]["value"] = txtNaB.Text;
            DataItems["potassiumB"]["value"] = txtKB.Text;
            DataItems["siliconB"]["value"] = txtSiB.Text;
            DataItems["nitrateB"]["value"] = txtNO3NB.Text;
            DataItems["dissolvedOrganicCarbonB"]["value"] = txtDOCB.Text;
            DataItems["HumateB"]["value"] = txtHumateB.Text;
            DataItems["totalDissolvedSolidsB"]["value"] = txtTDSB.Text;
            // The factor fields and mpnbact are single values, not per-step series.
            DataItems["factorko"]["value"] = txtfactorko.Text;
            DataItems["factorkc1"]["value"] = txtfactorkc1.Text;
            DataItems["factorH"]["value"] = txtfactorH.Text;
            DataItems["factorFeHOM"]["value"] = txtfactorFeHOM.Text;
            DataItems["factorFeNO3"]["value"] = txtfactorFeNO3.Text;
            DataItems["factorFeHET"]["value"] = txtfactorFeHET.Text;
            DataItems["factorMnHOM"]["value"] = txtfactorMnHOM.Text;
            DataItems["factorMnHFO"]["value"] = txtfactorMnHFO.Text;
            DataItems["factorMnHMO"]["value"] = txtfactorMnHMO.Text;
            DataItems["factorSHFO"]["value"] = txtfactorSHFO.Text;
            DataItems["factorFeIIMnOx"]["value"] = txtfactorFeIIMnOx.Text;
            DataItems["factorSOC"]["value"] = txtfactorSOC.Text;
            DataItems["factorDOC"]["value"] = txtfactorDOC.Text;
            DataItems["factorbact"]["value"] = txtfactorbact.Text;
            DataItems["mpnbact"]["value"] = txtmpnbact.Text;
            DataItems["EXPcc"]["value"] = txtEXPcc.Text;
            // Time runs from 0 to 11, which gives twelve entries. The series that follow (Hours,
            // kc, SAcc, MM0cc, MSOC, Temp, SSolid, FePC, MnPC, AlPC, H2O2, Descrip, LogPco2) run
            // from 1 to 11, which gives eleven. An added step needs a key and a control in every
            // series.
            DataItems["Time0"]["value"] = txtTime0.Text;
            DataItems["Time1"]["value"] = txtTime1.Text;
            DataItems["Time2"]["value"] = txtTime2.Text;
            DataItems["Time3"]["value"] = txtTime3.Text;
            DataItems["Time4"]["value"] = txtTime4.Text;
            DataItems["Time5"]["value"] = txtTime5.Text;
            DataItems["Time6"]["value"] = txtTime6.Text;
            DataItems["Time7"]["value"] = txtTime7.Text;
            DataItems["Time8"]["value"] = txtTime8.Text;
            DataItems["Time9"]["value"] = txtTime9.Text;
            DataItems["Time10"]["value"] = txtTime10.Text;
            DataItems["Time11"]["value"] = txtTime11.Text;
            DataItems["Hours1"]["value"] = txtHours1.Text;
            DataItems["Hours2"]["value"] = txtHours2.Text;
            DataItems["Hours3"]["value"] = txtHours3.Text;
            DataItems["Hours4"]["value"] = txtHours4.Text;
            DataItems["Hours5"]["value"] = txtHours5.Text;
            DataItems["Hours6"]["value"] = txtHours6.Text;
            DataItems["Hours7"]["value"] = txtHours7.Text;
            DataItems["Hours8"]["value"] = txtHours8.Text;
            DataItems["Hours9"]["value"] = txtHours9.Text;
            DataItems["Hours10"]["value"] = txtHours10.Text;
            DataItems["Hours11"]["value"] = txtHours11.Text;
            DataItems["kc1"]["value"] = txtkc1.Text;
            DataItems["kc2"]["value"] = txtkc2.Text;
            DataItems["kc3"]["value"] = txtkc3.Text;
            DataItems["kc4"]["value"] = txtkc4.Text;
            DataItems["kc5"]["value"] = txtkc5.Text;
            DataItems["kc6"]["value"] = txtkc6.Text;
            DataItems["kc7"]["value"] = txtkc7.Text;
            DataItems["kc8"]["value"] = txtkc8.Text;
            DataItems["kc9"]["value"] = txtkc9.Text;
            DataItems["kc10"]["value"] = txtkc10.Text;
            DataItems["kc11"]["value"] = txtkc11.Text;
            DataItems["SAcc1"]["value"] = txtSAcc1.Text;
            DataItems["SAcc2"]["value"] = txtSAcc2.Text;
            DataItems["SAcc3"]["value"] = txtSAcc3.Text;
            DataItems["SAcc4"]["value"] = txtSAcc4.Text;
            DataItems["SAcc5"]["value"] = txtSAcc5.Text;
            DataItems["SAcc6"]["value"] = txtSAcc6.Text;
            DataItems["SAcc7"]["value"] = txtSAcc7.Text;
            DataItems["SAcc8"]["value"] = txtSAcc8.Text;
            DataItems["SAcc9"]["value"] = txtSAcc9.Text;
            DataItems["SAcc10"]["value"] = txtSAcc10.Text;
            DataItems["SAcc11"]["value"] = txtSAcc11.Text;
            DataItems["MM0cc1"]["value"] = txtMM0cc1.Text;
            DataItems["MM0cc2"]["value"] = txtMM0cc2.Text;
            DataItems["MM0cc3"]["value"] = txtMM0cc3.Text;
            DataItems["MM0cc4"]["value"] = txtMM0cc4.Text;
            DataItems["MM0cc5"]["value"] = txtMM0cc5.Text;
            DataItems["MM0cc6"]["value"] = txtMM0cc6.Text;
            DataItems["MM0cc7"]["value"] = txtMM0cc7.Text;
            DataItems["MM0cc8"]["value"] = txtMM0cc8.Text;
            DataItems["MM0cc9"]["value"] = txtMM0cc9.Text;
            DataItems["MM0cc10"]["value"] = txtMM0cc10.Text;
            DataItems["MM0cc11"]["value"] = txtMM0cc11.Text;
            DataItems["MSOC1"]["value"] = txtMSOC1.Text;
            DataItems["MSOC2"]["value"] = txtMSOC2.Text;
            DataItems["MSOC3"]["value"] = txtMSOC3.Text;
            DataItems["MSOC4"]["value"] = txtMSOC4.Text;
            DataItems["MSOC5"]["value"] = txtMSOC5.Text;
            DataItems["MSOC6"]["value"] = txtMSOC6.Text;
            DataItems["MSOC7"]["value"] = txtMSOC7.Text;
            DataItems["MSOC8"]["value"] = txtMSOC8.Text;
            DataItems["MSOC9"]["value"] = txtMSOC9.Text;
            DataItems["MSOC10"]["value"] = txtMSOC10.Text;
            DataItems["MSOC11"]["value"] = txtMSOC11.Text;
            DataItems["Temp1"]["value"] = txtTemp1.Text;
            DataItems["Temp2"]["value"] = txtTemp2.Text;
            DataItems["Temp3"]["value"] = txtTemp3.Text;
            DataItems["Temp4"]["value"] = txtTemp4.Text;
            DataItems["Temp5"]["value"] = txtTemp5.Text;
            DataItems["Temp6"]["value"] = txtTemp6.Text;
            DataItems["Temp7"]["value"] = txtTemp7.Text;
            DataItems["Temp8"]["value"] = txtTemp8.Text;
            DataItems["Temp9"]["value"] = txtTemp9.Text;
            DataItems["Temp10"]["value"] = txtTemp10.Text;
            DataItems["Temp11"]["value"] = txtTemp11.Text;
            DataItems["SSolid1"]["value"] = txtSSolid1.Text;
            DataItems["SSolid2"]["value"] = txtSSolid2.Text;
            DataItems["SSolid3"]["value"] = txtSSolid3.Text;
            DataItems["SSolid4"]["value"] = txtSSolid4.Text;
            DataItems["SSolid5"]["value"] = txtSSolid5.Text;
            DataItems["SSolid6"]["value"] = txtSSolid6.Text;
            DataItems["SSolid7"]["value"] = txtSSolid7.Text;
            DataItems["SSolid8"]["value"] = txtSSolid8.Text;
            DataItems["SSolid9"]["value"] = txtSSolid9.Text;
            DataItems["SSolid10"]["value"] = txtSSolid10.Text;
            DataItems["SSolid11"]["value"] = txtSSolid11.Text;
            DataItems["FePC1"]["value"] = txtFePC1.Text;
            DataItems["FePC2"]["value"] = txtFePC2.Text;
            DataItems["FePC3"]["value"] = txtFePC3.Text;
            DataItems["FePC4"]["value"] = txtFePC4.Text;
            DataItems["FePC5"]["value"] = txtFePC5.Text;
            DataItems["FePC6"]["value"] = txtFePC6.Text;
            DataItems["FePC7"]["value"] = txtFePC7.Text;
            DataItems["FePC8"]["value"] = txtFePC8.Text;
            DataItems["FePC9"]["value"] = txtFePC9.Text;
            DataItems["FePC10"]["value"] = txtFePC10.Text;
            DataItems["FePC11"]["value"] = txtFePC11.Text;
            DataItems["MnPC1"]["value"] = txtMnPC1.Text;
            DataItems["MnPC2"]["value"] = txtMnPC2.Text;
            DataItems["MnPC3"]["value"] = txtMnPC3.Text;
            DataItems["MnPC4"]["value"] = txtMnPC4.Text;
            DataItems["MnPC5"]["value"] = txtMnPC5.Text;
            DataItems["MnPC6"]["value"] = txtMnPC6.Text;
            DataItems["MnPC7"]["value"] = txtMnPC7.Text;
            DataItems["MnPC8"]["value"] = txtMnPC8.Text;
            DataItems["MnPC9"]["value"] = txtMnPC9.Text;
            DataItems["MnPC10"]["value"] = txtMnPC10.Text;
            DataItems["MnPC11"]["value"] = txtMnPC11.Text;
            DataItems["AlPC1"]["value"] = txtAlPC1.Text;
            DataItems["AlPC2"]["value"] = txtAlPC2.Text;
            DataItems["AlPC3"]["value"] = txtAlPC3.Text;
            DataItems["AlPC4"]["value"] = txtAlPC4.Text;
            DataItems["AlPC5"]["value"] = txtAlPC5.Text;
            DataItems["AlPC6"]["value"] = txtAlPC6.Text;
            DataItems["AlPC7"]["value"] = txtAlPC7.Text;
            DataItems["AlPC8"]["value"] = txtAlPC8.Text;
            DataItems["AlPC9"]["value"] = txtAlPC9.Text;
            DataItems["AlPC10"]["value"] = txtAlPC10.Text;
            DataItems["AlPC11"]["value"] = txtAlPC11.Text;
            // The keys join the prefix "H2O2" and the step number, so "H2O21" is step 1 and
            // "H2O211" is step 11. The txt controls follow the same pattern.
            DataItems["H2O21"]["value"] = txtH2O21.Text;
            DataItems["H2O22"]["value"] = txtH2O22.Text;
            DataItems["H2O23"]["value"] = txtH2O23.Text;
            DataItems["H2O24"]["value"] = txtH2O24.Text;
            DataItems["H2O25"]["value"] = txtH2O25.Text;
            DataItems["H2O26"]["value"] = txtH2O26.Text;
            DataItems["H2O27"]["value"] = txtH2O27.Text;
            DataItems["H2O28"]["value"] = txtH2O28.Text;
            DataItems["H2O29"]["value"] = txtH2O29.Text;
            DataItems["H2O210"]["value"] = txtH2O210.Text;
            DataItems["H2O211"]["value"] = txtH2O211.Text;
            DataItems["Descrip1"]["value"] = txtDescrip1.Text;
            DataItems["Descrip2"]["value"] = txtDescrip2.Text;
            DataItems["Descrip3"]["value"] = txtDescrip3.Text;
            DataItems["Descrip4"]["value"] = txtDescrip4.Text;
            DataItems["Descrip5"]["value"] = txtDescrip5.Text;
            DataItems["Descrip6"]["value"] = txtDescrip6.Text;
            DataItems["Descrip7"]["value"] = txtDescrip7.Text;
            DataItems["Descrip8"]["value"] = txtDescrip8.Text;
            DataItems["Descrip9"]["value"] = txtDescrip9.Text;
            DataItems["Descrip10"]["value"] = txtDescrip10.Text;
            DataItems["Descrip11"]["value"] = txtDescrip11.Text;
            // Combo boxes are read through Text, so the stored value is whatever is shown, whether
            // picked from the list or typed by the user.
            DataItems["NaOHwtpct"]["value"] = comboBoxNaOHwtpct.Text;
            DataItems["kco2"]["value"] = comboBoxkco2.Text;
            // The keys say "LogPco2" while the controls say "LgPco2"; the key spelling is the one
            // stored in the file.
            DataItems["LogPco21"]["value"] = comboBoxLgPco21.Text;
            DataItems["LogPco22"]["value"] = comboBoxLgPco22.Text;
            DataItems["LogPco23"]["value"] = comboBoxLgPco23.Text;
            DataItems["LogPco24"]["value"] = comboBoxLgPco24.Text;
            DataItems["LogPco25"]["value"] = comboBoxLgPco25.Text;
            DataItems["LogPco26"]["value"] = comboBoxLgPco26.Text;
            DataItems["LogPco27"]["value"] = comboBoxLgPco27.Text;
            DataItems["LogPco28"]["value"] = comboBoxLgPco28.Text;
            DataItems["LogPco29"]["value"] = comboBoxLgPco29.Text;
            DataItems["LogPco210"]["value"] = comboBoxLgPco210.Text;
            DataItems["LogPco211"]["value"] = comboBoxLgPco211.Text;
            DataItems["SIcceq"]["value"] = comboBoxSIcceq.Text;
            DataItems["SIsideq"]["value"] = comboBoxSIsideq.Text;
            DataItems["SIFeOH3"]["value"] = comboBoxSIFeOH3.Text;
            // The key is "SISchwert" with a capital S, while the control is comboBoxSIschwert.
            DataItems["SISchwert"]["value"] = comboBoxSIschwert.Text;
            DataItems["SIAlOH3"]["value"] = comboBoxSIAlOH3.Text;
            DataItems["SIBasalum"]["value"] = comboBoxSIbasalum.Text;
            // FixpH has only five entries, unlike the eleven-step series above.
            DataItems["FixpH1"]["value"] = txtFixpH1.Text;
            DataItems["FixpH2"]["value"] = txtFixpH2.Text;
            DataItems["FixpH3"]["value"] = txtFixpH3.Text;
            DataItems["FixpH4"]["value"] = txtFixpH4.Text;
            DataItems["FixpH5"]["value"] = txtFixpH5.Text;
        }
        /// <summary>
        /// Lets the user pick a file, checks that it can be opened, loads it into DataItems and
        /// then refreshes the controls from DataItems. Any exception on this path is caught and
        /// shown in a message box, so a bad file does not end the program.
        /// </summary>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.InitialDirectory = "c:\\";
            theDialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 2 preselects "All files (*.*)" rather than the XML
            // filter.
            theDialog.FilterIndex = 2;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing here does not change where relative paths resolve.
            theDialog.RestoreDirectory = true;

            // The using block disposes the dialog when the block ends, whether or not a file was
            // chosen.
            using (OpenFileDialog openFileDialog1 = theDialog)
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // OpenFile opens the selected file for reading. The pattern match skips
                        // loading only if it returns null; a file that cannot be opened throws
                        // instead, and the catch below handles that.
                        if (openFileDialog1.OpenFile() is Stream theFile)
                        {
                            // The stream serves only to prove the file can be read and is closed
                            // at once, before the loader opens the same file again by its path.
                            theFile.Dispose();
                            // DataItems must be filled before AssignValuesToTextBoxes runs,
                            // because that call reads from it. If loading throws, the controls are
                            // not touched.
                            GetItemsFromXmlFile(openFileDialog1.FileName);
                            AssignValuesToTextBoxes();
                        }
                    }
                    catch (Exception exMsg)
                    {
                        // Only the exception's Message is shown; the stack trace and exception
                        // type are not.
                        MessageBox.Show("Error: Could not read file from disk. Original error: " + exMsg.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the on-screen values, not whatever was last loaded: the controls are copied into
        /// DataItems first and only then is DataItems written. The target is always
        /// "water_quality_input_values.xml" in Workspace, whatever file Open last read. This
        /// handler has no try/catch, so a write failure is not caught here.
        /// </summary>
        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignTextBoxesValuesToDataItems();
            // Path.Combine throws if Workspace is null. If Workspace is an empty string it returns
            // just the file name, which resolves against the current directory.
            string xmlPath = Path.Combine(Workspace, "water_quality_input_values.xml");
            XmlHelper.SaveXmlData(DataItems, xmlPath);
            // The full path is shown after a blank line so the user can see which folder received
            // the file.
            MessageBox.Show("The water quality data was saved to:" +
                Environment.NewLine + Environment.NewLine + xmlPath,
                "Water Quality Data Saved");
        }

        /// <summary>
        /// Asks before closing. Only Yes closes the form; No, Cancel and closing the message box
        /// all leave it open.
        /// </summary>
        private void ExitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to exit?", "Exit Program", MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Yes)
            {
                // Close goes through the normal form-closing sequence, so any closing handlers on
                // the form still run.
                Close();
            }
        }
        /// <summary>
        /// Lets the user choose the folder that Save writes into. Workspace and the text box that
        /// shows it are updated together and only on OK, so cancelling keeps the previous folder.
        /// </summary>
        private void BtnWorkspace_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                DialogResult dialogResult = dialog.ShowDialog();
                dialog.RootFolder = Environment.SpecialFolder.Recent;

                if (dialogResult == DialogResult.OK)
                {
                    Workspace = dialog.SelectedPath;
                    // The text box only displays the path; Save reads Workspace, not this box.
                    txtBoxWorkspace.Text = Workspace;
                }
            }
        }

        /// <summary>
        /// Releases the designer-created components, then lets the base Form release the window and
        /// its controls. components is null when the designer created none, and that case is
        /// guarded. base.Dispose is called whether disposing is true or false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
