/*
 * Sets up a Windows form for a treatment-train run. On construction it creates a working folder
 * under the user's personal documents folder, reads a default water-quality XML resource and loads
 * its values into the entry text boxes. It then presets the option check boxes and picks hydrated
 * lime as the reagent. When called, GetCausticNameAndConversionFactor turns the selected reagent
 * radio button into shared public fields holding the reagent's name, formula and numeric factors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TreatTrainMix2wateq {
    public partial class Form1 : Form {
        #region Global declarations

        public string Workspace { get; set; }

        // location of example data files
        public string wateq4fREYsKineticsDataFile { get; set; }
        public string WaterQualityDefaultDataFile { get; set; }

        // user selected data
        public Dictionary<string, Dictionary<string, string>> DataItems { get; set; }

        /// <summary>
        /// Reagent fields filled by GetCausticNameAndConversionFactor; until it runs they hold null
        /// or zero.
        /// </summary>
        public string CausticName;
        public string CausticFormula;
        public double GFW;
        public double Equivalents;
        public double ConversionFactor;
        public double EfficiencyFactor;
        public double PurityFactor;
        public double CaCO3AcidityFactor;

        #endregion Global declarations

        public Form1() {
            InitializeComponent();

            // dedicate a workspace
            string personalFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string workspace = Path.Combine(personalFolderPath, "AMDTreatTrainREYs_wateq");
            // CreateDirectory does nothing if the folder already exists, so restarting the form
            // keeps earlier output.
            Directory.CreateDirectory(workspace);
            Workspace = workspace;

            // Both resource paths must be assigned before InitializeEntryFormValues runs, because
            // it reads WaterQualityDefaultDataFile.
            wateq4fREYsKineticsDataFile = Resources.wateq4fREYsKineticsDataFile;
            WaterQualityDefaultDataFile = Resources.waterQualityDefaultDataFile;

            InitializeEntryFormValues();
        }

        private void InitializeEntryFormValues() {
            // The dictionary is replaced with an empty one before the default file is read, so
            // values from an earlier initialisation are discarded.
            DataItems = new Dictionary<string, Dictionary<string, string>>();

            GetItemsFromXmlFile(WaterQualityDefaultDataFile);
            txtBoxWorkspace.Text = Workspace;
            AssignValuesToTextBoxes();

            // Hydrated lime is the default reagent, so GetCausticNameAndConversionFactor has a
            // checked branch to take unless the user changes the selection.
            radHydratedLime.Checked = true;
            chkNetAcid.Checked = true;
            chkH2O2.Checked = true;
            chkOutputReport.Checked = true;

            chkStep1.Checked = true;
            chkStep2.Checked = true;
            chkStep3.Checked = true;
            chkStep4.Checked = true;
            chkStep5.Checked = true;
            chkStep6.Checked = true;
            chkStep7.Checked = true;
            chkStep8.Checked = true;
            chkStep9.Checked = true;
            chkStep10.Checked = true;
            chkStep11.Checked = true;
            chkGrph1.Checked = true;
        }

        /// <summary>
        /// The checks are separate ifs rather than else-ifs, so when more than one button is
        /// checked the last match wins. If none is checked, the fields keep their previous values.
        /// </summary>
        private void GetCausticNameAndConversionFactor() {
            if (radHydratedLime.Checked) {
                CausticName = "Portlandite";
                CausticFormula = "Ca(OH)2";
                GFW = 74.094;
                Equivalents = 2.0;
                ConversionFactor = 0.617722;
                EfficiencyFactor = 0.80;
                PurityFactor = 0.96;
                CaCO3AcidityFactor = 100088;
            }
            if (radPebbleQuickLime.Checked) {
                CausticName = "Lime";
                CausticFormula = "CaO";
                GFW = 56.0790;
                Equivalents = 2.0;
                ConversionFactor = 0.467531;
                EfficiencyFactor = 0.80;
                PurityFactor = 0.93;
                CaCO3AcidityFactor = 100088;
            }
            if (radSodaAsh.Checked) {
                CausticName = "Na2CO3";
                CausticFormula = "Na2CO3";
                GFW = 105.988;
                Equivalents = 2.0;
                ConversionFactor = 0.883622;
                EfficiencyFactor = 0.60;
                PurityFactor = 0.99;
                CaCO3AcidityFactor = 100088;
            }
            if (radCausticSoda.Checked) {
                CausticName = "NaOH";
                CausticFormula = "NaOH";
                GFW = 39.997;
                Equivalents = 1.0;
                double wtpct = Convert.ToDouble(comboBoxNaOHwtpct.SelectedItem);
                // For caustic soda the factor depends on the chosen weight percent. For example,
                // at 50 the first bracket is 1.533861 and the second is 0.5/0.039997 ≈ 12.5009, so
                // the factor ≈ 1/19.175 ≈ 0.05215.
                ConversionFactor = 1.0 / ((0.010609 * wtpct + 1.003411) * (wtpct / 100.0 / (GFW / 1000)));
                EfficiencyFactor = 1.00;
                PurityFactor = 0.99;
                CaCO3AcidityFactor = 50044;
            }
            if (radCalcite.Checked) {
                CausticName = "CaCO3";
                CausticFormula = "CaCO3";
                GFW = 100.088;
                Equivalents = 2.0;
                ConversionFactor = 0.834434;
                EfficiencyFactor = 0.30;
                PurityFactor = 0.85;
                CaCO3AcidityFactor = 100088;
            }
        }
    }
}
