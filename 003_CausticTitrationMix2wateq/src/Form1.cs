/*
 * Builds the main window of a reagent-dosing water chemistry model that holds an IPhreeqc COM
 * engine object, and sets up its start-up state and reagent constants. The constructor must call
 * InitializeComponent before any control is touched. It then creates a workspace folder under the
 * user's Documents folder and stores the paths of the two data files. Only after that does it call
 * InitializeEntryFormValues, which reads the defaults file into DataItems, copies values into the
 * text boxes and sets the default check and radio states. GetCausticNameAndConversionFactor reads
 * the reagent radio buttons, and for caustic soda the weight-percent combo box, into public fields
 * that other code reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IPhreeqcCOM;
using System.Windows.Forms;
using System.ComponentModel;


namespace CausticTitrationMix2wateq
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the IPhreeqc COM engine instance; it is protected so derived forms can reach the
        /// same engine object.
        /// </summary>
        protected IPhreeqcCOM.Object Phreeq;
        /// <summary>
        /// Backing field for the protected PHREEQDisplay property below; the shown code neither
        /// creates nor assigns it.
        /// </summary>
        Display pHREEQDisplay;
        /// <summary>
        /// CausticName and CausticFormula are set as a pair by GetCausticNameAndConversionFactor.
        /// The name is a mineral or compound name such as Portlandite or Lime, while the formula is
        /// the chemical formula such as Ca(OH)2 or CaO.
        /// </summary>
        public string CausticName;
        public string CausticFormula;
        /// <summary>
        /// Holds the reagent's molar mass (74.094 for Ca(OH)2, 39.997 for NaOH). The caustic soda
        /// branch divides by GFW / 1000, so this value must stay non-zero.
        /// </summary>
        public double GFW;
        /// <summary>
        /// Equivalents per mole of reagent: 2.0 for the lime and soda ash choices and 1.0 for NaOH.
        /// Dividing GFW by it gives grams per equivalent, for example 74.094 / 2 = 37.047 for
        /// Ca(OH)2.
        /// </summary>
        public double Equivalents;
        /// <summary>
        /// For the three solid reagents this is a fixed constant taken from the selected branch.
        /// For caustic soda it is computed from the weight percent chosen in comboBoxNaOHwtpct, so
        /// it changes with that selection.
        /// </summary>
        public double ConversionFactor;
        /// <summary>
        /// Fraction between 0 and 1 set per reagent: 0.80 for both limes, 0.60 for soda ash and
        /// 1.00 for NaOH.
        /// </summary>
        public double EfficiencyFactor;
        /// <summary>
        /// Fraction between 0 and 1 set per reagent: 0.96 for hydrated lime, 0.93 for quicklime and
        /// 0.99 for soda ash and NaOH.
        /// </summary>
        public double PurityFactor;

        /// <summary>
        /// Set to 100088.0 for the two-equivalent reagents and 50044.0 for NaOH. Because 100088 / 2
        /// = 50044, the value always equals 50044 times Equivalents across the four branches.
        /// </summary>
        public double CaCO3AcidityFactor;

        /// <summary>
        /// Container field that the Windows Forms designer pattern uses for components needing
        /// disposal along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblfactorH;
        private System.Windows.Forms.TextBox txtfactorH;
        private System.Windows.Forms.Label lblfactorkc1;
        private System.Windows.Forms.Label lblfactorko;
        private System.Windows.Forms.TextBox txtfactorko;
        private System.Windows.Forms.Label lblmpnbact;
        private System.Windows.Forms.TextBox txtmpnbact;
        private System.Windows.Forms.Label lblSIcc;
        private System.Windows.Forms.ComboBox comboBoxSIcceq;
        private System.Windows.Forms.Label lblCalciteFeII;
        private System.Windows.Forms.CheckBox chkGrph1;
        private System.Windows.Forms.CheckBox chkGrph2;
        private System.Windows.Forms.CheckBox chkGrph3;
        private System.Windows.Forms.CheckBox chkGrph4;
        private System.Windows.Forms.Button btnGraph;

        /// <summary>
        /// The series g, s, w and m2 each run from 1 to 11, one text box per numbered column; a
        /// field must be added or removed in every series together to keep the columns aligned.
        /// </summary>
        private System.Windows.Forms.TextBox txtHFOg1;
        private System.Windows.Forms.TextBox txtHFOg2;
        private System.Windows.Forms.TextBox txtHFOg3;
        private System.Windows.Forms.TextBox txtHFOg4;
        private System.Windows.Forms.TextBox txtHFOg5;
        private System.Windows.Forms.TextBox txtHFOg6;
        private System.Windows.Forms.TextBox txtHFOg7;
        private System.Windows.Forms.TextBox txtHFOg8;
        private System.Windows.Forms.TextBox txtHFOg9;
        private System.Windows.Forms.TextBox txtHFOg10;
        private System.Windows.Forms.TextBox txtHFOg11;
        private System.Windows.Forms.TextBox txtHFOs1;
        private System.Windows.Forms.TextBox txtHFOs2;
        private System.Windows.Forms.TextBox txtHFOs3;
        private System.Windows.Forms.TextBox txtHFOs4;
        private System.Windows.Forms.TextBox txtHFOs5;
        private System.Windows.Forms.TextBox txtHFOs6;
        private System.Windows.Forms.TextBox txtHFOs7;
        private System.Windows.Forms.TextBox txtHFOs8;
        private System.Windows.Forms.TextBox txtHFOs9;
        private System.Windows.Forms.TextBox txtHFOs10;
        private System.Windows.Forms.TextBox txtHFOs11;
        private System.Windows.Forms.TextBox txtHFOw1;
        private System.Windows.Forms.TextBox txtHFOw2;
        private System.Windows.Forms.TextBox txtHFOw3;
        private System.Windows.Forms.TextBox txtHFOw4;
        private System.Windows.Forms.TextBox txtHFOw5;
        private System.Windows.Forms.TextBox txtHFOw6;
        private System.Windows.Forms.TextBox txtHFOw7;
        private System.Windows.Forms.TextBox txtHFOw8;
        private System.Windows.Forms.TextBox txtHFOw9;
        private System.Windows.Forms.TextBox txtHFOw10;
        private System.Windows.Forms.TextBox txtHFOw11;
        private System.Windows.Forms.TextBox txtm2HFO1;
        private System.Windows.Forms.TextBox txtm2HFO2;
        private System.Windows.Forms.TextBox txtm2HFO3;
        private System.Windows.Forms.TextBox txtm2HFO4;
        private System.Windows.Forms.TextBox txtm2HFO5;
        private System.Windows.Forms.TextBox txtm2HFO6;
        private System.Windows.Forms.TextBox txtm2HFO7;
        private System.Windows.Forms.TextBox txtm2HFO8;
        private System.Windows.Forms.TextBox txtm2HFO9;
        private System.Windows.Forms.TextBox txtm2HFO10;
        private System.Windows.Forms.TextBox txtm2HFO11;
        /// <summary>
        /// The g, m, x and y series below also run from 1 to 11 and line up with the numbered
        /// columns of the series above.
        /// </summary>
        private System.Windows.Forms.TextBox txtHMOg1;
        private System.Windows.Forms.TextBox txtHMOg2;
        private System.Windows.Forms.TextBox txtHMOg3;
        private System.Windows.Forms.TextBox txtHMOg4;
        private System.Windows.Forms.TextBox txtHMOg5;
        private System.Windows.Forms.TextBox txtHMOg6;
        private System.Windows.Forms.TextBox txtHMOg7;
        private System.Windows.Forms.TextBox txtHMOg8;
        private System.Windows.Forms.TextBox txtHMOg9;
        private System.Windows.Forms.TextBox txtHMOg10;
        private System.Windows.Forms.TextBox txtHMOg11;
        private System.Windows.Forms.TextBox txtHMOm1;
        private System.Windows.Forms.TextBox txtHMOm2;
        private System.Windows.Forms.TextBox txtHMOm3;
        private System.Windows.Forms.TextBox txtHMOm4;
        private System.Windows.Forms.TextBox txtHMOm5;
        private System.Windows.Forms.TextBox txtHMOm6;
        private System.Windows.Forms.TextBox txtHMOm7;
        private System.Windows.Forms.TextBox txtHMOm8;
        private System.Windows.Forms.TextBox txtHMOm9;
        private System.Windows.Forms.TextBox txtHMOm10;
        private System.Windows.Forms.TextBox txtHMOm11;
        private System.Windows.Forms.TextBox txtHMOx1;
        private System.Windows.Forms.TextBox txtHMOx2;
        private System.Windows.Forms.TextBox txtHMOx3;
        private System.Windows.Forms.TextBox txtHMOx4;
        private System.Windows.Forms.TextBox txtHMOx5;
        private System.Windows.Forms.TextBox txtHMOx6;
        private System.Windows.Forms.TextBox txtHMOx7;
        private System.Windows.Forms.TextBox txtHMOx8;
        private System.Windows.Forms.TextBox txtHMOx9;
        private System.Windows.Forms.TextBox txtHMOx10;
        private System.Windows.Forms.TextBox txtHMOx11;
        private System.Windows.Forms.TextBox txtHMOy1;
        private System.Windows.Forms.TextBox txtHMOy2;
        private System.Windows.Forms.TextBox txtHMOy3;
        private System.Windows.Forms.TextBox txtHMOy4;
        private System.Windows.Forms.TextBox txtHMOy5;
        private System.Windows.Forms.TextBox txtHMOy6;
        private System.Windows.Forms.TextBox txtHMOy7;
        private System.Windows.Forms.TextBox txtHMOy8;
        private System.Windows.Forms.TextBox txtHMOy9;
        private System.Windows.Forms.TextBox txtHMOy10;
        private System.Windows.Forms.TextBox txtHMOy11;

        /// <summary>
        /// Two more 1 to 11 series, g-suffixed and plain, follow the same column numbering.
        /// </summary>
        private System.Windows.Forms.TextBox txtHAOg1;
        private System.Windows.Forms.TextBox txtHAOg2;
        private System.Windows.Forms.TextBox txtHAOg3;
        private System.Windows.Forms.TextBox txtHAOg4;
        private System.Windows.Forms.TextBox txtHAOg5;
        private System.Windows.Forms.TextBox txtHAOg6;
        private System.Windows.Forms.TextBox txtHAOg7;
        private System.Windows.Forms.TextBox txtHAOg8;
        private System.Windows.Forms.TextBox txtHAOg9;
        private System.Windows.Forms.TextBox txtHAOg10;
        private System.Windows.Forms.TextBox txtHAOg11;
        private System.Windows.Forms.TextBox txtHAO1;
        private System.Windows.Forms.TextBox txtHAO2;
        private System.Windows.Forms.TextBox txtHAO3;
        private System.Windows.Forms.TextBox txtHAO4;
        private System.Windows.Forms.TextBox txtHAO5;
        private System.Windows.Forms.TextBox txtHAO6;
        private System.Windows.Forms.TextBox txtHAO7;
        private System.Windows.Forms.TextBox txtHAO8;
        private System.Windows.Forms.TextBox txtHAO9;
        private System.Windows.Forms.TextBox txtHAO10;
        private System.Windows.Forms.TextBox txtHAO11;


        private System.Windows.Forms.Label lblK;
        private System.Windows.Forms.TextBox txtK;
        private System.Windows.Forms.Label lblSi;
        private System.Windows.Forms.TextBox txtSi;
        /// <summary>
        /// Controls without a suffix belong to the first water column under lblSolnA; the matching
        /// B-suffixed fields further down form the second column under lblSolnB.
        /// </summary>
        private System.Windows.Forms.Label lblSolnA;
        private System.Windows.Forms.Label lblNO3N;
        private System.Windows.Forms.TextBox txtNO3N;
        /// <summary>
        /// Fe2calc, NetAcid and TICcalc sit beside the check boxes chkFeToFe2, chkNetAcid and
        /// chkAlkToTIC, whose start-up states InitializeEntryFormValues sets.
        /// </summary>
        private System.Windows.Forms.TextBox txtFe2calc;
        private System.Windows.Forms.TextBox txtNetAcid;
        private System.Windows.Forms.TextBox txtTICcalc;
        private System.Windows.Forms.CheckBox chkNetAcid;
        private System.Windows.Forms.Label lblAcidity;
        private System.Windows.Forms.TextBox txtAcidity;
        private System.Windows.Forms.CheckBox chkFeToFe2;
        private System.Windows.Forms.CheckBox chkAlkToTIC;
        private System.Windows.Forms.Label lblTempC;
        private System.Windows.Forms.TextBox txtTempC;
        private System.Windows.Forms.Label lblAlk;
        private System.Windows.Forms.Label lblDO;
        private System.Windows.Forms.TextBox txtDO;
        private System.Windows.Forms.Label lblTIC;
        private System.Windows.Forms.TextBox txtTIC;
        private System.Windows.Forms.TextBox txtAlk;
        private System.Windows.Forms.Label lblSO4;
        private System.Windows.Forms.TextBox txtSO4;
        private System.Windows.Forms.Label lblCl;
        private System.Windows.Forms.TextBox txtCl;
        private System.Windows.Forms.Label lblNa;
        private System.Windows.Forms.TextBox txtNa;
        private System.Windows.Forms.Label lblMn;
        private System.Windows.Forms.TextBox txtMn;
        private System.Windows.Forms.Label lblFe2;
        private System.Windows.Forms.TextBox txtFe2;
        private System.Windows.Forms.Label lblFe;
        private System.Windows.Forms.TextBox txtFe;
        private System.Windows.Forms.Label lblAl;
        private System.Windows.Forms.TextBox txtAl;
        private System.Windows.Forms.Label lblMg;
        private System.Windows.Forms.TextBox txtMg;
        private System.Windows.Forms.Label lblCa;
        private System.Windows.Forms.TextBox txtCa;
        private System.Windows.Forms.Label lblpH;
        private System.Windows.Forms.TextBox txtpH;
        private System.Windows.Forms.Label lblFlowGPM;
        private System.Windows.Forms.TextBox txtFlowGPM;
        private System.Windows.Forms.Label lblSpCond;
        private System.Windows.Forms.TextBox txtSpCond;
        private System.Windows.Forms.Label labelTDS;
        private System.Windows.Forms.TextBox txtTDS;
        private System.Windows.Forms.Label lblDOC;
        private System.Windows.Forms.TextBox txtDOC;

        /// <summary>
        /// txtMixFracA here and txtMixFracB further down hold the share of each water column in the
        /// mixture.
        /// </summary>
        private System.Windows.Forms.Label lblMixFraction;
        private System.Windows.Forms.TextBox txtMixFracA;

        private System.Windows.Forms.Label lblHumate;
        private System.Windows.Forms.TextBox txtHumate;
        private System.Windows.Forms.TextBox txtH2O21;
        private System.Windows.Forms.Button btnWorkspace;
        private System.Windows.Forms.TextBox txtBoxWorkspace;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.TextBox txtfactorkc1;
        private System.Windows.Forms.ComboBox comboBoxkco2;
        private System.Windows.Forms.Label lblkc1;
        private System.Windows.Forms.Label lblH2O21;
        /// <summary>
        /// The three aeration radio buttons are radNotAerated, radPreAerated and radEqAerated;
        /// InitializeEntryFormValues checks radNotAerated at start-up.
        /// </summary>
        private System.Windows.Forms.RadioButton radNotAerated;
        private System.Windows.Forms.RadioButton radPreAerated;
        private System.Windows.Forms.Label lblTime0;
        /// <summary>
        /// The time boxes run from 0 to 11, twelve in all, one more than the 1 to 11 step series.
        /// </summary>
        private System.Windows.Forms.TextBox txtTime0;
        private System.Windows.Forms.TextBox txtTime1;
        private System.Windows.Forms.TextBox txtTime2;
        private System.Windows.Forms.TextBox txtTime3;
        private System.Windows.Forms.TextBox txtTime4;
        private System.Windows.Forms.TextBox txtTime5;
        private System.Windows.Forms.TextBox txtTime6;
        private System.Windows.Forms.TextBox txtTime7;
        private System.Windows.Forms.TextBox txtTime8;
        private System.Windows.Forms.TextBox txtTime9;
        private System.Windows.Forms.TextBox txtTime10;
        private System.Windows.Forms.TextBox txtTime11;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The four reagent radio buttons that GetCausticNameAndConversionFactor tests, each of
        /// which sets the full group of reagent fields.
        /// </summary>
        private System.Windows.Forms.RadioButton radSodaAsh;
        private System.Windows.Forms.RadioButton radPebbleQuickLime;
        private System.Windows.Forms.RadioButton radHydratedLime;
        private System.Windows.Forms.RadioButton radCausticSoda;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSndi;
        private System.Windows.Forms.RadioButton radEqAerated;
        private System.Windows.Forms.Label lblPCO2;
        private System.Windows.Forms.Label lblSIsid;
        private System.Windows.Forms.ComboBox comboBoxSIsideq;
        /// <summary>
        /// The B-suffixed fields from here down mirror the unsuffixed first-column controls one for
        /// one.
        /// </summary>
        private System.Windows.Forms.TextBox txtHumateB;
        private System.Windows.Forms.TextBox txtMixFracB;
        private System.Windows.Forms.TextBox txtDOCB;
        private System.Windows.Forms.TextBox txtKB;
        private System.Windows.Forms.TextBox txtSiB;
        private System.Windows.Forms.Label lblSolnB;
        private System.Windows.Forms.TextBox txtNO3NB;
        private System.Windows.Forms.TextBox txtFe2calcB;
        private System.Windows.Forms.TextBox txtNetAcidB;
        private System.Windows.Forms.TextBox txtTICcalcB;
        private System.Windows.Forms.TextBox txtAcidityB;
        private System.Windows.Forms.TextBox txtTempCB;
        private System.Windows.Forms.TextBox txtDOB;
        private System.Windows.Forms.TextBox txtTICB;
        private System.Windows.Forms.TextBox txtAlkB;
        private System.Windows.Forms.TextBox txtSO4B;
        private System.Windows.Forms.TextBox txtClB;
        private System.Windows.Forms.TextBox txtNaB;
        private System.Windows.Forms.TextBox txtMnB;
        private System.Windows.Forms.TextBox txtFe2B;
        private System.Windows.Forms.TextBox txtFeB;
        private System.Windows.Forms.TextBox txtAlB;
        private System.Windows.Forms.TextBox txtMgB;
        private System.Windows.Forms.TextBox txtCaB;
        private System.Windows.Forms.TextBox txtpHB;
        private System.Windows.Forms.TextBox txtFlowGPMB;
        private System.Windows.Forms.TextBox txtSpCondB;
        private System.Windows.Forms.TextBox txtTDSB;
        private System.Windows.Forms.Label lblTitleAuthorVersion;
        private System.Windows.Forms.Label lblNaOHwtpct;
        /// <summary>
        /// Its SelectedItem is converted to a number only when caustic soda is selected, to derive
        /// ConversionFactor.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxNaOHwtpct;
        private System.Windows.Forms.Label lblSatIndex;
        private System.Windows.Forms.Label lblSIschwert;
        private System.Windows.Forms.Label lblSIFeOH3;
        private System.Windows.Forms.ComboBox comboBoxSIFeOH3;
        private System.Windows.Forms.Label lblSIbasalum;
        private System.Windows.Forms.Label lblSIAlOH3;
        private System.Windows.Forms.Label lblDisequilibrium;
        private System.Windows.Forms.ComboBox comboBoxSIbasalum;
        private System.Windows.Forms.ComboBox comboBoxSIAlOH3;
        private System.Windows.Forms.ComboBox comboBoxSIschwert;
        private System.Windows.Forms.CheckBox chkOutputReport;
        private System.Windows.Forms.Label lblH2O2units;
        private System.Windows.Forms.Label lbl50wtpcH2O2;
        private System.Windows.Forms.TextBox txt50wtpc;
        private System.Windows.Forms.Label lbl35wtpcH2O2;
        private System.Windows.Forms.TextBox txt35wtpc;
        private System.Windows.Forms.TextBox txtH2O2calc;
        private System.Windows.Forms.CheckBox chkH2O2;
        /// <summary>
        /// comboBoxLgPco21 through comboBoxLgPco211 give one combo box per numbered column, 1 to
        /// 11.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxLgPco21;
        private System.Windows.Forms.Label lblfactorFeIIMnOx;
        private System.Windows.Forms.TextBox txtfactorFeIIMnOx;
        private System.Windows.Forms.Label lblfactorDOC;
        private System.Windows.Forms.TextBox txtfactorDOC;
        private System.Windows.Forms.Label lblfactorMnHOM;
        private System.Windows.Forms.TextBox txtfactorMnHOM;
        private System.Windows.Forms.Label lblfactorSOC;
        private System.Windows.Forms.TextBox txtfactorSOC;
        private System.Windows.Forms.Label lblfactorSHFO;
        private System.Windows.Forms.TextBox txtfactorSHFO;
        private System.Windows.Forms.Label lblfactorFeNO3;
        private System.Windows.Forms.TextBox txtfactorFeNO3;
        private System.Windows.Forms.Label lblfactorMnHFO;
        private System.Windows.Forms.TextBox txtfactorMnHFO;
        private System.Windows.Forms.Label lblfactorMnHMO;
        private System.Windows.Forms.TextBox txtfactorMnHMO;
        private System.Windows.Forms.Label lblfactorbact;
        private System.Windows.Forms.TextBox txtfactorbact;
        private System.Windows.Forms.Label lblEXPcc;
        private System.Windows.Forms.TextBox txtEXPcc;
        private System.Windows.Forms.Label lblfactorFeHOM;
        private System.Windows.Forms.TextBox txtfactorFeHOM;
        private System.Windows.Forms.Label lblfactorFeHET;
        private System.Windows.Forms.TextBox txtfactorFeHET;
        private System.Windows.Forms.ComboBox comboBoxLgPco211;
        private System.Windows.Forms.ComboBox comboBoxLgPco210;
        private System.Windows.Forms.ComboBox comboBoxLgPco29;
        private System.Windows.Forms.ComboBox comboBoxLgPco28;
        private System.Windows.Forms.ComboBox comboBoxLgPco27;
        private System.Windows.Forms.ComboBox comboBoxLgPco26;
        private System.Windows.Forms.ComboBox comboBoxLgPco25;
        private System.Windows.Forms.ComboBox comboBoxLgPco24;
        private System.Windows.Forms.ComboBox comboBoxLgPco23;
        private System.Windows.Forms.ComboBox comboBoxLgPco22;
        /// <summary>
        /// Only five FixpH boxes exist, numbered 1 to 5, unlike the eleven-wide series.
        /// </summary>
        private System.Windows.Forms.TextBox txtFixpH5;
        private System.Windows.Forms.TextBox txtFixpH4;
        private System.Windows.Forms.TextBox txtFixpH3;
        private System.Windows.Forms.TextBox txtFixpH2;
        private System.Windows.Forms.TextBox txtFixpH1;
        /// <summary>
        /// The Descrip series runs 1 to 11, one description box per numbered column.
        /// </summary>
        private System.Windows.Forms.TextBox txtDescrip11;
        private System.Windows.Forms.TextBox txtDescrip10;
        private System.Windows.Forms.TextBox txtDescrip9;
        private System.Windows.Forms.TextBox txtDescrip8;
        private System.Windows.Forms.TextBox txtDescrip7;
        private System.Windows.Forms.TextBox txtDescrip6;
        private System.Windows.Forms.TextBox txtDescrip5;
        private System.Windows.Forms.TextBox txtDescrip4;
        private System.Windows.Forms.TextBox txtDescrip3;
        private System.Windows.Forms.TextBox txtDescrip2;
        private System.Windows.Forms.TextBox txtDescrip1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox txtH2O22;
        private System.Windows.Forms.TextBox txtH2O23;
        private System.Windows.Forms.TextBox txtH2O24;
        private System.Windows.Forms.TextBox txtH2O25;
        private System.Windows.Forms.TextBox txtH2O26;
        private System.Windows.Forms.TextBox txtH2O27;
        private System.Windows.Forms.TextBox txtH2O28;
        private System.Windows.Forms.TextBox txtH2O29;
        private System.Windows.Forms.TextBox txtH2O210;
        private System.Windows.Forms.TextBox txtH2O211;
        /// <summary>
        /// The FePC, MSOC, MM0cc, SSolid, AlPC, MnPC, kc, SAcc and Temp series each run 1 to 11;
        /// the 10 and 11 boxes are declared here, ahead of their lower-numbered siblings.
        /// </summary>
        private System.Windows.Forms.TextBox txtFePC10;
        private System.Windows.Forms.TextBox txtFePC11;
        private System.Windows.Forms.TextBox txtMSOC10;
        private System.Windows.Forms.TextBox txtMSOC11;
        private System.Windows.Forms.TextBox txtMM0cc10;
        private System.Windows.Forms.TextBox txtMM0cc11;
        private System.Windows.Forms.TextBox txtSSolid10;
        private System.Windows.Forms.TextBox txtSSolid11;
        private System.Windows.Forms.TextBox txtAlPC10;
        private System.Windows.Forms.TextBox txtAlPC11;
        private System.Windows.Forms.TextBox txtMnPC10;
        private System.Windows.Forms.TextBox txtMnPC11;
        private System.Windows.Forms.TextBox txtkc10;
        private System.Windows.Forms.TextBox txtkc11;
        private System.Windows.Forms.TextBox txtSAcc10;
        private System.Windows.Forms.TextBox txtSAcc11;
        private System.Windows.Forms.TextBox txtTemp10;
        private System.Windows.Forms.TextBox txtTemp11;
        private System.Windows.Forms.TextBox txtFePC2;
        private System.Windows.Forms.TextBox txtFePC3;
        private System.Windows.Forms.TextBox txtFePC4;
        private System.Windows.Forms.TextBox txtFePC5;
        private System.Windows.Forms.TextBox txtFePC6;
        private System.Windows.Forms.TextBox txtFePC7;
        private System.Windows.Forms.TextBox txtFePC8;
        private System.Windows.Forms.TextBox txtFePC9;
        private System.Windows.Forms.TextBox txtMSOC1;
        private System.Windows.Forms.TextBox txtMSOC2;
        private System.Windows.Forms.TextBox txtMSOC3;
        private System.Windows.Forms.TextBox txtMSOC4;
        private System.Windows.Forms.TextBox txtMSOC5;
        private System.Windows.Forms.TextBox txtMSOC6;
        private System.Windows.Forms.TextBox txtMSOC7;
        private System.Windows.Forms.TextBox txtMSOC8;
        private System.Windows.Forms.TextBox txtMSOC9;
        private System.Windows.Forms.TextBox txtMM0cc2;
        private System.Windows.Forms.TextBox txtMM0cc3;
        private System.Windows.Forms.TextBox txtMM0cc4;
        private System.Windows.Forms.TextBox txtMM0cc5;
        private System.Windows.Forms.TextBox txtMM0cc6;
        private System.Windows.Forms.TextBox txtMM0cc7;
        private System.Windows.Forms.TextBox txtMM0cc8;
        private System.Windows.Forms.TextBox txtMM0cc9;
        private System.Windows.Forms.TextBox txtSSolid1;
        private System.Windows.Forms.TextBox txtSSolid2;
        private System.Windows.Forms.TextBox txtSSolid3;
        private System.Windows.Forms.TextBox txtSSolid4;
        private System.Windows.Forms.TextBox txtSSolid5;
        private System.Windows.Forms.TextBox txtSSolid6;
        private System.Windows.Forms.TextBox txtSSolid7;
        private System.Windows.Forms.TextBox txtSSolid8;
        private System.Windows.Forms.TextBox txtSSolid9;
        private System.Windows.Forms.TextBox txtAlPC1;
        private System.Windows.Forms.TextBox txtAlPC2;
        private System.Windows.Forms.TextBox txtAlPC3;
        private System.Windows.Forms.TextBox txtAlPC4;
        private System.Windows.Forms.TextBox txtAlPC5;
        private System.Windows.Forms.TextBox txtAlPC6;
        private System.Windows.Forms.TextBox txtAlPC7;
        private System.Windows.Forms.TextBox txtAlPC8;
        private System.Windows.Forms.TextBox txtAlPC9;
        private System.Windows.Forms.TextBox txtMnPC1;
        private System.Windows.Forms.TextBox txtMnPC2;
        private System.Windows.Forms.TextBox txtMnPC3;
        private System.Windows.Forms.TextBox txtMnPC4;
        private System.Windows.Forms.TextBox txtMnPC5;
        private System.Windows.Forms.TextBox txtMnPC6;
        private System.Windows.Forms.TextBox txtMnPC7;
        private System.Windows.Forms.TextBox txtMnPC8;
        private System.Windows.Forms.TextBox txtMnPC9;
        private System.Windows.Forms.TextBox txtMM0cc1;
        /// <summary>
        /// The Hours boxes run 1 to 11 in line with the other numbered series.
        /// </summary>
        private System.Windows.Forms.TextBox txtHours1;
        private System.Windows.Forms.TextBox txtHours2;
        private System.Windows.Forms.TextBox txtHours3;
        private System.Windows.Forms.TextBox txtHours4;
        private System.Windows.Forms.TextBox txtHours5;
        private System.Windows.Forms.TextBox txtHours6;
        private System.Windows.Forms.TextBox txtHours7;
        private System.Windows.Forms.TextBox txtHours8;
        private System.Windows.Forms.TextBox txtHours9;
        private System.Windows.Forms.TextBox txtHours10;
        private System.Windows.Forms.TextBox txtHours11;
        private System.Windows.Forms.TextBox txtkc1;
        private System.Windows.Forms.TextBox txtkc2;
        private System.Windows.Forms.TextBox txtkc3;
        private System.Windows.Forms.TextBox txtkc4;
        private System.Windows.Forms.TextBox txtkc5;
        private System.Windows.Forms.TextBox txtkc6;
        private System.Windows.Forms.TextBox txtkc7;
        private System.Windows.Forms.TextBox txtkc8;
        private System.Windows.Forms.TextBox txtkc9;
        private System.Windows.Forms.TextBox txtSAcc1;
        private System.Windows.Forms.TextBox txtSAcc2;
        private System.Windows.Forms.TextBox txtSAcc3;
        private System.Windows.Forms.TextBox txtSAcc4;
        private System.Windows.Forms.TextBox txtSAcc5;
        private System.Windows.Forms.TextBox txtSAcc6;
        private System.Windows.Forms.TextBox txtSAcc7;
        private System.Windows.Forms.TextBox txtSAcc8;
        private System.Windows.Forms.TextBox txtSAcc9;
        private System.Windows.Forms.TextBox txtTemp1;
        private System.Windows.Forms.TextBox txtTemp2;
        private System.Windows.Forms.TextBox txtTemp3;
        private System.Windows.Forms.TextBox txtTemp4;
        private System.Windows.Forms.TextBox txtTemp5;
        private System.Windows.Forms.TextBox txtTemp6;
        private System.Windows.Forms.TextBox txtTemp7;
        private System.Windows.Forms.TextBox txtTemp8;
        private System.Windows.Forms.TextBox txtTemp9;
        private System.Windows.Forms.TextBox txtFePC1;
        private System.Windows.Forms.Label lblKineticSteps;


        /// <summary>
        /// Protected wrapper over the pHREEQDisplay field with no checks, so assigning null is
        /// accepted.
        /// </summary>
        protected Display PHREEQDisplay
        {
            get { return pHREEQDisplay; }
            set { pHREEQDisplay = value; }
        }


        // properties to keep track of entry form variables
        public Dictionary<string, Dictionary<string, string>> DataItems { get; set; }

        /// <summary>
        /// Folder path under the user's Documents folder; the constructor sets it before
        /// InitializeEntryFormValues shows it in txtBoxWorkspace.
        /// </summary>
        public string Workspace { get; set; }
        /// <summary>
        /// Both data-file values come from the Resources class in the constructor;
        /// WaterQualityDefaultDataFile is the one passed to GetItemsFromXmlFile at start-up.
        /// </summary>
        public string PhreeqcAmdtreatDataFile { get; set; }
        public string WaterQualityDefaultDataFile { get; set; }

        /// <summary>
        /// The order matters here: controls must exist before anything writes to them, and
        /// Workspace and both file values must be set before InitializeEntryFormValues reads them.
        /// </summary>
        public Form1()
        {

            // This call must come first, because InitializeEntryFormValues later writes to
            // txtBoxWorkspace and many check boxes, which would still be null before it.
            InitializeComponent();

            // SpecialFolder.Personal resolves to the current user's Documents folder on Windows.
            string myDocumentsFolderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string appFolderName = Path.Combine(myDocumentsFolderName, "AMDTreat_geochem_data");
            // Directory.CreateDirectory does nothing if the folder already exists, so starting the
            // app again keeps the existing folder and its contents.
            Directory.CreateDirectory(appFolderName);
            Workspace = appFolderName;

            // These two values must be set before InitializeEntryFormValues, which passes
            // WaterQualityDefaultDataFile on to GetItemsFromXmlFile.
            this.PhreeqcAmdtreatDataFile = Resources.phreeqcAmdtreatDataFile;
            this.WaterQualityDefaultDataFile = Resources.waterQualityDefaultDataFile;
            InitializeEntryFormValues();
        }

        // This method fills the DataItems dictionary with the values in the
        // water quality default data and sets the initial state of the form.
        // Called from the ctor
        private void InitializeEntryFormValues()
        {
            // A new dictionary is created on every call, so any values gathered before are
            // discarded before the defaults file is read.
            DataItems = new Dictionary<string, Dictionary<string, string>>();
            // Must run before AssignValuesToTextBoxes so that the defaults read from the file are
            // the values copied into the controls.
            GetItemsFromXmlFile(WaterQualityDefaultDataFile);
            // Relies on the constructor having already set Workspace; otherwise the box would show
            // null.
            txtBoxWorkspace.Text = Workspace;
            AssignValuesToTextBoxes();
            // These default states are applied after the text boxes are filled, so they do not
            // depend on the data file.
            chkAlkToTIC.Checked = true;
            chkNetAcid.Checked = true;
            chkFeToFe2.Checked = false;
            chkH2O2.Checked = true;

            // Hydrated lime is the default reagent, so a call to GetCausticNameAndConversionFactor
            // with no user change takes the Ca(OH)2 branch.
            radHydratedLime.Checked = true;
            radNotAerated.Checked = true;
            // At start-up only the first of the four graph check boxes is checked.
            chkGrph1.Checked = true; chkGrph2.Checked = false; chkGrph3.Checked = false; chkGrph4.Checked = false;

            chkOutputReport.Checked = false;
        }

        /// <summary>
        /// Fills the nine public reagent fields from the selected reagent radio button. The four
        /// tests are separate if statements rather than else-if, so if more than one button were
        /// checked, the last matching block's values would stand. If none is checked, the fields
        /// keep whatever they held before, which is null or 0 on first use.
        /// </summary>
        private void GetCausticNameAndConversionFactor()
        {
            // Ca(OH)2 branch: molar mass 74.094, 2 equivalents, with fixed conversion, efficiency
            // and purity constants.
            if (radHydratedLime.Checked == true) //Hydrated lime: Ca(OH)2:
            {
                CausticName = "Portlandite";
                CausticFormula = "Ca(OH)2";
                GFW = 74.094;
                Equivalents = 2.0;
                ConversionFactor = 0.617722;
                EfficiencyFactor = 0.80;
				PurityFactor = 0.96;
				CaCO3AcidityFactor = 100088.0; // mg/L as CaCO3
            }
            // CaO branch: molar mass 56.079, 2 equivalents, and a lower purity (0.93) than
            // hydrated lime.
            if (radPebbleQuickLime.Checked == true) // Quicklime
            {
                CausticName = "Lime";
                CausticFormula = "CaO";
                GFW = 56.079;
                Equivalents = 2.0;
                ConversionFactor = 0.467531;
                EfficiencyFactor = 0.80;
				PurityFactor = 0.93;
				CaCO3AcidityFactor = 100088.0; // mg/L as CaCO3
            }
            // Na2CO3 branch: molar mass 105.988, 2 equivalents, and the lowest efficiency of the
            // four (0.60).
            if (radSodaAsh.Checked == true) // Soda ash: Na2CO3:
            {
                CausticName = "Na2CO3";
                CausticFormula = "Na2CO3";
                GFW = 105.988;
                Equivalents = 2.0;
                ConversionFactor = 0.883622;
                EfficiencyFactor = 0.60;
				PurityFactor = 0.99;
				CaCO3AcidityFactor = 100088.0; // mg/L as CaCO3
            }
            // NaOH is the only branch whose ConversionFactor depends on user input, and the only
            // one with 1 equivalent and the 50044 acidity factor.
            if (radCausticSoda.Checked == true) // Caustic Soda: NaOH:
            {
                CausticName = "NaOH";
                CausticFormula = "NaOH";
                GFW = 39.997;
                Equivalents = 1.0;
                double dblNaOHwtpct = System.Convert.ToDouble(comboBoxNaOHwtpct.SelectedItem);
                //Caustic soda = conversion factor based on weight % NaOH:
                //Caustic soda = 1 / ((0.010609 * sodawt% + 1.003411) * (sodawt% /100) / (GFW /1000))
                ConversionFactor = 1.0 / (((0.010609 * dblNaOHwtpct) + 1.003411) * (dblNaOHwtpct / 100.0 / (GFW / 1000.0)));
                // Worked example for 50 wt%: 0.010609 × 50 + 1.003411 = 1.533861; 50 / 100 /
                // 0.039997 = 12.50094; their product is 19.1747, so ConversionFactor = 1 / 19.1747
                // ≈ 0.05215.
                EfficiencyFactor = 1.00;

				PurityFactor = 0.99;
				// Half of the 100088.0 used in the other three branches, in step with Equivalents
				// being 1.0 here instead of 2.0.
				CaCO3AcidityFactor = 50044.0; // mg/L as CaCO3
            }

        }

    }
}
