/*
 * Creates every Form1 control, configures the first batch and the graph button's click handler,
 * then calls three further setup methods in order.
 */
using System;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Timers;
using System.Windows.Forms;

namespace TreatTrainMix2wateq
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Layout is suspended before properties are set, so each change doesn't trigger a separate
        /// relayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnGraph = new System.Windows.Forms.Button();
            this.txtTime1 = new System.Windows.Forms.TextBox();
            this.txtTime2 = new System.Windows.Forms.TextBox();
            this.txtTime3 = new System.Windows.Forms.TextBox();
            this.txtTime4 = new System.Windows.Forms.TextBox();
            this.txtTime5 = new System.Windows.Forms.TextBox();
            this.txtTime6 = new System.Windows.Forms.TextBox();
            this.txtTime7 = new System.Windows.Forms.TextBox();
            this.txtTime8 = new System.Windows.Forms.TextBox();
            this.txtTime9 = new System.Windows.Forms.TextBox();
            this.txtTime10 = new System.Windows.Forms.TextBox();
            this.txtTime11 = new System.Windows.Forms.TextBox();
            this.txtHFOg1 = new System.Windows.Forms.TextBox();
            this.txtHFOg2 = new System.Windows.Forms.TextBox();
            this.txtHFOg3 = new System.Windows.Forms.TextBox();
            this.txtHFOg4 = new System.Windows.Forms.TextBox();
            this.txtHFOg5 = new System.Windows.Forms.TextBox();
            this.txtHFOg6 = new System.Windows.Forms.TextBox();
            this.txtHFOg7 = new System.Windows.Forms.TextBox();
            this.txtHFOg8 = new System.Windows.Forms.TextBox();
            this.txtHFOg9 = new System.Windows.Forms.TextBox();
            this.txtHFOg10 = new System.Windows.Forms.TextBox();
            this.txtHFOg11 = new System.Windows.Forms.TextBox();
            this.txtHFOs1 = new System.Windows.Forms.TextBox();
            this.txtHFOs2 = new System.Windows.Forms.TextBox();
            this.txtHFOs3 = new System.Windows.Forms.TextBox();
            this.txtHFOs4 = new System.Windows.Forms.TextBox();
            this.txtHFOs5 = new System.Windows.Forms.TextBox();
            this.txtHFOs6 = new System.Windows.Forms.TextBox();
            this.txtHFOs7 = new System.Windows.Forms.TextBox();
            this.txtHFOs8 = new System.Windows.Forms.TextBox();
            this.txtHFOs9 = new System.Windows.Forms.TextBox();
            this.txtHFOs10 = new System.Windows.Forms.TextBox();
            this.txtHFOs11 = new System.Windows.Forms.TextBox();
            this.txtHFOw1 = new System.Windows.Forms.TextBox();
            this.txtHFOw2 = new System.Windows.Forms.TextBox();
            this.txtHFOw3 = new System.Windows.Forms.TextBox();
            this.txtHFOw4 = new System.Windows.Forms.TextBox();
            this.txtHFOw5 = new System.Windows.Forms.TextBox();
            this.txtHFOw6 = new System.Windows.Forms.TextBox();
            this.txtHFOw7 = new System.Windows.Forms.TextBox();
            this.txtHFOw8 = new System.Windows.Forms.TextBox();
            this.txtHFOw9 = new System.Windows.Forms.TextBox();
            this.txtHFOw10 = new System.Windows.Forms.TextBox();
            this.txtHFOw11 = new System.Windows.Forms.TextBox();
            this.txtm2HFO1 = new System.Windows.Forms.TextBox();
            this.txtm2HFO2 = new System.Windows.Forms.TextBox();
            this.txtm2HFO3 = new System.Windows.Forms.TextBox();
            this.txtm2HFO4 = new System.Windows.Forms.TextBox();
            this.txtm2HFO5 = new System.Windows.Forms.TextBox();
            this.txtm2HFO6 = new System.Windows.Forms.TextBox();
            this.txtm2HFO7 = new System.Windows.Forms.TextBox();
            this.txtm2HFO8 = new System.Windows.Forms.TextBox();
            this.txtm2HFO9 = new System.Windows.Forms.TextBox();
            this.txtm2HFO10 = new System.Windows.Forms.TextBox();
            this.txtm2HFO11 = new System.Windows.Forms.TextBox();
            this.txtHMOg1 = new System.Windows.Forms.TextBox();
            this.txtHMOg2 = new System.Windows.Forms.TextBox();
            this.txtHMOg3 = new System.Windows.Forms.TextBox();
            this.txtHMOg4 = new System.Windows.Forms.TextBox();
            this.txtHMOg5 = new System.Windows.Forms.TextBox();
            this.txtHMOg6 = new System.Windows.Forms.TextBox();
            this.txtHMOg7 = new System.Windows.Forms.TextBox();
            this.txtHMOg8 = new System.Windows.Forms.TextBox();
            this.txtHMOg9 = new System.Windows.Forms.TextBox();
            this.txtHMOg10 = new System.Windows.Forms.TextBox();
            this.txtHMOg11 = new System.Windows.Forms.TextBox();
            this.txtHMOm1 = new System.Windows.Forms.TextBox();
            this.txtHMOm2 = new System.Windows.Forms.TextBox();
            this.txtHMOm3 = new System.Windows.Forms.TextBox();
            this.txtHMOm4 = new System.Windows.Forms.TextBox();
            this.txtHMOm5 = new System.Windows.Forms.TextBox();
            this.txtHMOm6 = new System.Windows.Forms.TextBox();
            this.txtHMOm7 = new System.Windows.Forms.TextBox();
            this.txtHMOm8 = new System.Windows.Forms.TextBox();
            this.txtHMOm9 = new System.Windows.Forms.TextBox();
            this.txtHMOm10 = new System.Windows.Forms.TextBox();
            this.txtHMOm11 = new System.Windows.Forms.TextBox();
            this.txtHMOx1 = new System.Windows.Forms.TextBox();
            this.txtHMOx2 = new System.Windows.Forms.TextBox();
            this.txtHMOx3 = new System.Windows.Forms.TextBox();
            this.txtHMOx4 = new System.Windows.Forms.TextBox();
            this.txtHMOx5 = new System.Windows.Forms.TextBox();
            this.txtHMOx6 = new System.Windows.Forms.TextBox();
            this.txtHMOx7 = new System.Windows.Forms.TextBox();
            this.txtHMOx8 = new System.Windows.Forms.TextBox();
            this.txtHMOx9 = new System.Windows.Forms.TextBox();
            this.txtHMOx10 = new System.Windows.Forms.TextBox();
            this.txtHMOx11 = new System.Windows.Forms.TextBox();
            this.txtHMOy1 = new System.Windows.Forms.TextBox();
            this.txtHMOy2 = new System.Windows.Forms.TextBox();
            this.txtHMOy3 = new System.Windows.Forms.TextBox();
            this.txtHMOy4 = new System.Windows.Forms.TextBox();
            this.txtHMOy5 = new System.Windows.Forms.TextBox();
            this.txtHMOy6 = new System.Windows.Forms.TextBox();
            this.txtHMOy7 = new System.Windows.Forms.TextBox();
            this.txtHMOy8 = new System.Windows.Forms.TextBox();
            this.txtHMOy9 = new System.Windows.Forms.TextBox();
            this.txtHMOy10 = new System.Windows.Forms.TextBox();
            this.txtHMOy11 = new System.Windows.Forms.TextBox();
            this.txtHAOg1 = new System.Windows.Forms.TextBox();
            this.txtHAOg2 = new System.Windows.Forms.TextBox();
            this.txtHAOg3 = new System.Windows.Forms.TextBox();
            this.txtHAOg4 = new System.Windows.Forms.TextBox();
            this.txtHAOg5 = new System.Windows.Forms.TextBox();
            this.txtHAOg6 = new System.Windows.Forms.TextBox();
            this.txtHAOg7 = new System.Windows.Forms.TextBox();
            this.txtHAOg8 = new System.Windows.Forms.TextBox();
            this.txtHAOg9 = new System.Windows.Forms.TextBox();
            this.txtHAOg10 = new System.Windows.Forms.TextBox();
            this.txtHAOg11 = new System.Windows.Forms.TextBox();
            this.txtHAO1 = new System.Windows.Forms.TextBox();
            this.txtHAO2 = new System.Windows.Forms.TextBox();
            this.txtHAO3 = new System.Windows.Forms.TextBox();
            this.txtHAO4 = new System.Windows.Forms.TextBox();
            this.txtHAO5 = new System.Windows.Forms.TextBox();
            this.txtHAO6 = new System.Windows.Forms.TextBox();
            this.txtHAO7 = new System.Windows.Forms.TextBox();
            this.txtHAO8 = new System.Windows.Forms.TextBox();
            this.txtHAO9 = new System.Windows.Forms.TextBox();
            this.txtHAO10 = new System.Windows.Forms.TextBox();
            this.txtHAO11 = new System.Windows.Forms.TextBox();
            this.txtKB = new System.Windows.Forms.TextBox();
            this.lblK = new System.Windows.Forms.Label();
            this.txtK = new System.Windows.Forms.TextBox();
            this.txtSiB = new System.Windows.Forms.TextBox();
            this.lblSi = new System.Windows.Forms.Label();
            this.txtSi = new System.Windows.Forms.TextBox();
            this.lblSolnB = new System.Windows.Forms.Label();
            this.lblSolnA = new System.Windows.Forms.Label();
            this.txtNO3NB = new System.Windows.Forms.TextBox();
            this.txtFe2calcB = new System.Windows.Forms.TextBox();
            this.txtNetAcidB = new System.Windows.Forms.TextBox();
            this.txtTICcalcB = new System.Windows.Forms.TextBox();
            this.txtAcidityB = new System.Windows.Forms.TextBox();
            this.txtTempCB = new System.Windows.Forms.TextBox();
            this.txtDOXB = new System.Windows.Forms.TextBox();
            this.txtTICB = new System.Windows.Forms.TextBox();
            this.txtAlkB = new System.Windows.Forms.TextBox();
            this.txtSO4B = new System.Windows.Forms.TextBox();
            this.txtClB = new System.Windows.Forms.TextBox();
            this.txtNaB = new System.Windows.Forms.TextBox();
            this.txtMnB = new System.Windows.Forms.TextBox();
            this.txtFe2B = new System.Windows.Forms.TextBox();
            this.txtFeB = new System.Windows.Forms.TextBox();
            this.txtAlB = new System.Windows.Forms.TextBox();
            this.txtMgB = new System.Windows.Forms.TextBox();
            this.txtCaB = new System.Windows.Forms.TextBox();
            this.txtpHB = new System.Windows.Forms.TextBox();
            this.txtFlowGPMB = new System.Windows.Forms.TextBox();
            this.txtSpCondB = new System.Windows.Forms.TextBox();
            this.txtFB = new System.Windows.Forms.TextBox();
            this.lblNO3N = new System.Windows.Forms.Label();
            this.txtNO3N = new System.Windows.Forms.TextBox();
            this.txtFe2calc = new System.Windows.Forms.TextBox();
            this.txtNetAcid = new System.Windows.Forms.TextBox();
            this.txtTICcalc = new System.Windows.Forms.TextBox();
            this.chkNetAcid = new System.Windows.Forms.CheckBox();
            this.lblAcidity = new System.Windows.Forms.Label();
            this.txtAcidity = new System.Windows.Forms.TextBox();
            this.chkFeToFe2 = new System.Windows.Forms.CheckBox();
            this.chkAlkToTIC = new System.Windows.Forms.CheckBox();
            this.lblTempC = new System.Windows.Forms.Label();
            this.txtTempC = new System.Windows.Forms.TextBox();
            this.lblAlk = new System.Windows.Forms.Label();
            this.lblDO = new System.Windows.Forms.Label();
            this.txtDOX = new System.Windows.Forms.TextBox();
            this.lblTIC = new System.Windows.Forms.Label();
            this.txtTIC = new System.Windows.Forms.TextBox();
            this.txtAlk = new System.Windows.Forms.TextBox();
            this.lblSO4 = new System.Windows.Forms.Label();
            this.txtSO4 = new System.Windows.Forms.TextBox();
            this.lblCl = new System.Windows.Forms.Label();
            this.txtCl = new System.Windows.Forms.TextBox();
            this.lblNa = new System.Windows.Forms.Label();
            this.txtNa = new System.Windows.Forms.TextBox();
            this.lblMn = new System.Windows.Forms.Label();
            this.txtMn = new System.Windows.Forms.TextBox();
            this.lblFe2 = new System.Windows.Forms.Label();
            this.txtFe2 = new System.Windows.Forms.TextBox();
            this.lblFe = new System.Windows.Forms.Label();
            this.txtFe = new System.Windows.Forms.TextBox();
            this.lblAl = new System.Windows.Forms.Label();
            this.txtAl = new System.Windows.Forms.TextBox();
            this.lblMg = new System.Windows.Forms.Label();
            this.txtMg = new System.Windows.Forms.TextBox();
            this.lblCa = new System.Windows.Forms.Label();
            this.txtCa = new System.Windows.Forms.TextBox();
            this.lblpH = new System.Windows.Forms.Label();
            this.txtpH = new System.Windows.Forms.TextBox();
            this.lblFlowGPM = new System.Windows.Forms.Label();
            this.txtFlowGPM = new System.Windows.Forms.TextBox();
            this.lblSpCond = new System.Windows.Forms.Label();
            this.lblSndi = new System.Windows.Forms.Label();
            this.txtSpCond = new System.Windows.Forms.TextBox();
            this.labelF = new System.Windows.Forms.Label();
            this.txtF = new System.Windows.Forms.TextBox();
            this.txtDOCB = new System.Windows.Forms.TextBox();
            this.lblDOC = new System.Windows.Forms.Label();
            this.txtDOC = new System.Windows.Forms.TextBox();
            this.txtMixFracB = new System.Windows.Forms.TextBox();
            this.lblMixFraction = new System.Windows.Forms.Label();
            this.txtMixFracA = new System.Windows.Forms.TextBox();
            this.txtSndi = new System.Windows.Forms.TextBox();
            this.txtOxalateB = new System.Windows.Forms.TextBox();
            this.lbOxalate = new System.Windows.Forms.Label();
            this.txtOxalate = new System.Windows.Forms.TextBox();
            this.btnWorkspace = new System.Windows.Forms.Button();
            this.txtBoxWorkspace = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxkco2 = new System.Windows.Forms.ComboBox();
            this.txtDescrip1 = new System.Windows.Forms.TextBox();
            this.txtDescrip2 = new System.Windows.Forms.TextBox();
            this.txtDescrip3 = new System.Windows.Forms.TextBox();
            this.txtDescrip4 = new System.Windows.Forms.TextBox();
            this.txtDescrip5 = new System.Windows.Forms.TextBox();
            this.txtDescrip6 = new System.Windows.Forms.TextBox();
            this.txtDescrip7 = new System.Windows.Forms.TextBox();
            this.txtDescrip8 = new System.Windows.Forms.TextBox();
            this.txtDescrip9 = new System.Windows.Forms.TextBox();
            this.txtDescrip10 = new System.Windows.Forms.TextBox();
            this.txtDescrip11 = new System.Windows.Forms.TextBox();
            this.lblTitleAuthorVersion = new System.Windows.Forms.Label();
            this.txtTime0 = new System.Windows.Forms.TextBox();
            this.txtHA1 = new System.Windows.Forms.TextBox();
            this.txtHA2 = new System.Windows.Forms.TextBox();
            this.txtHA3 = new System.Windows.Forms.TextBox();
            this.txtHA4 = new System.Windows.Forms.TextBox();
            this.txtHA5 = new System.Windows.Forms.TextBox();
            this.txtHA6 = new System.Windows.Forms.TextBox();
            this.txtHA7 = new System.Windows.Forms.TextBox();
            this.txtHA8 = new System.Windows.Forms.TextBox();
            this.txtHA9 = new System.Windows.Forms.TextBox();
            this.txtHA10 = new System.Windows.Forms.TextBox();
            this.txtHA11 = new System.Windows.Forms.TextBox();
            this.txtPO4PB = new System.Windows.Forms.TextBox();
            this.lblPO4P = new System.Windows.Forms.Label();
            this.txtPO4P = new System.Windows.Forms.TextBox();
            this.comboBoxLgPco211 = new System.Windows.Forms.ComboBox();
            this.comboBoxLgPco210 = new System.Windows.Forms.ComboBox();
            this.comboBoxLgPco29 = new System.Windows.Forms.ComboBox();
            this.comboBoxLgPco28 = new System.Windows.Forms.ComboBox();
            this.comboBoxLgPco27 = new System.Windows.Forms.ComboBox();
            this.comboBoxLgPco26 = new System.Windows.Forms.ComboBox();
            this.comboBoxLgPco25 = new System.Windows.Forms.ComboBox();
            this.comboBoxLgPco24 = new System.Windows.Forms.ComboBox();
            this.comboBoxLgPco23 = new System.Windows.Forms.ComboBox();
            this.comboBoxLgPco22 = new System.Windows.Forms.ComboBox();
            this.txtFixpH5 = new System.Windows.Forms.TextBox();
            this.chkCausticStep5 = new System.Windows.Forms.CheckBox();
            this.txtFixpH4 = new System.Windows.Forms.TextBox();
            this.chkCausticStep4 = new System.Windows.Forms.CheckBox();
            this.txtFixpH3 = new System.Windows.Forms.TextBox();
            this.chkCausticStep3 = new System.Windows.Forms.CheckBox();
            this.txtFixpH2 = new System.Windows.Forms.TextBox();
            this.chkCausticStep2 = new System.Windows.Forms.CheckBox();
            this.lblSIsid = new System.Windows.Forms.Label();
            this.txtFixpH1 = new System.Windows.Forms.TextBox();
            this.comboBoxSIAlOH3 = new System.Windows.Forms.ComboBox();
            this.comboBoxSIbasalum = new System.Windows.Forms.ComboBox();
            this.lblSIbasalum = new System.Windows.Forms.Label();
            this.lblSIAlOH3 = new System.Windows.Forms.Label();
            this.comboBoxSIschwert = new System.Windows.Forms.ComboBox();
            this.lblSIschwert = new System.Windows.Forms.Label();
            this.lblSIFeOH3 = new System.Windows.Forms.Label();
            this.comboBoxSIFeOH3 = new System.Windows.Forms.ComboBox();
            this.chkCausticStep1 = new System.Windows.Forms.CheckBox();
            this.lblfactorFeIIMnOx = new System.Windows.Forms.Label();
            this.txtfactorFeIIMnOx = new System.Windows.Forms.TextBox();
            this.lblfactorDOC = new System.Windows.Forms.Label();
            this.txtfactorDOC = new System.Windows.Forms.TextBox();
            this.lblfactorMnHOM = new System.Windows.Forms.Label();
            this.txtfactorMnHOM = new System.Windows.Forms.TextBox();
            this.lblfactorSOC = new System.Windows.Forms.Label();
            this.txtfactorSOC = new System.Windows.Forms.TextBox();
            this.lblfactorSHFO = new System.Windows.Forms.Label();
            this.txtfactorSHFO = new System.Windows.Forms.TextBox();
            this.lblfactorFeNO3 = new System.Windows.Forms.Label();
            this.txtfactorFeNO3 = new System.Windows.Forms.TextBox();
            this.lblfactorMnHFO = new System.Windows.Forms.Label();
            this.txtfactorMnHFO = new System.Windows.Forms.TextBox();
            this.lblfactorMnHMO = new System.Windows.Forms.Label();
            this.txtfactorMnHMO = new System.Windows.Forms.TextBox();
            this.lblfactorbact = new System.Windows.Forms.Label();
            this.txtfactorbact = new System.Windows.Forms.TextBox();
            this.lblCalciteFeII = new System.Windows.Forms.Label();
            this.lblEXPcc = new System.Windows.Forms.Label();
            this.txtEXPcc = new System.Windows.Forms.TextBox();
            this.lblfactorkc1 = new System.Windows.Forms.Label();
            this.txtfactorkc1 = new System.Windows.Forms.TextBox();
            this.lblfactorko = new System.Windows.Forms.Label();
            this.txtfactorko = new System.Windows.Forms.TextBox();
            this.lblfactorFeHOM = new System.Windows.Forms.Label();
            this.txtfactorFeHOM = new System.Windows.Forms.TextBox();
            this.lblfactorFeHET = new System.Windows.Forms.Label();
            this.txtfactorFeHET = new System.Windows.Forms.TextBox();
            this.lblfactorH = new System.Windows.Forms.Label();
            this.txtfactorH = new System.Windows.Forms.TextBox();
            this.lblSIcc = new System.Windows.Forms.Label();
            this.chkStep11 = new System.Windows.Forms.CheckBox();
            this.chkStep10 = new System.Windows.Forms.CheckBox();
            this.chkStep9 = new System.Windows.Forms.CheckBox();
            this.chkStep8 = new System.Windows.Forms.CheckBox();
            this.chkStep7 = new System.Windows.Forms.CheckBox();
            this.chkStep6 = new System.Windows.Forms.CheckBox();
            this.chkStep5 = new System.Windows.Forms.CheckBox();
            this.chkStep4 = new System.Windows.Forms.CheckBox();
            this.chkStep3 = new System.Windows.Forms.CheckBox();
            this.chkStep2 = new System.Windows.Forms.CheckBox();
            this.chkStep1 = new System.Windows.Forms.CheckBox();
            this.comboBoxSIsideq = new System.Windows.Forms.ComboBox();
            this.comboBoxLgPco21 = new System.Windows.Forms.ComboBox();
            this.comboBoxSIcceq = new System.Windows.Forms.ComboBox();
            this.txtH2O21 = new System.Windows.Forms.TextBox();
            this.txtH2O22 = new System.Windows.Forms.TextBox();
            this.txtH2O23 = new System.Windows.Forms.TextBox();
            this.txtH2O24 = new System.Windows.Forms.TextBox();
            this.txtH2O25 = new System.Windows.Forms.TextBox();
            this.txtH2O26 = new System.Windows.Forms.TextBox();
            this.txtH2O27 = new System.Windows.Forms.TextBox();
            this.txtH2O28 = new System.Windows.Forms.TextBox();
            this.txtH2O29 = new System.Windows.Forms.TextBox();
            this.txtH2O210 = new System.Windows.Forms.TextBox();
            this.txtH2O211 = new System.Windows.Forms.TextBox();
            this.txtFePC10 = new System.Windows.Forms.TextBox();
            this.txtFePC11 = new System.Windows.Forms.TextBox();
            this.txtMSOC10 = new System.Windows.Forms.TextBox();
            this.txtMSOC11 = new System.Windows.Forms.TextBox();
            this.txtMM0cc10 = new System.Windows.Forms.TextBox();
            this.txtMM0cc11 = new System.Windows.Forms.TextBox();
            this.txtSSolid10 = new System.Windows.Forms.TextBox();
            this.txtSSolid11 = new System.Windows.Forms.TextBox();
            this.txtAlPC10 = new System.Windows.Forms.TextBox();
            this.txtAlPC11 = new System.Windows.Forms.TextBox();
            this.txtMnPC10 = new System.Windows.Forms.TextBox();
            this.txtMnPC11 = new System.Windows.Forms.TextBox();
            this.lblStep10 = new System.Windows.Forms.Label();
            this.lblStep11 = new System.Windows.Forms.Label();
            this.txtkc10 = new System.Windows.Forms.TextBox();
            this.txtkc11 = new System.Windows.Forms.TextBox();
            this.txtSAcc10 = new System.Windows.Forms.TextBox();
            this.txtSAcc11 = new System.Windows.Forms.TextBox();
            this.txtTemp10 = new System.Windows.Forms.TextBox();
            this.txtTemp11 = new System.Windows.Forms.TextBox();
            this.txtFePC2 = new System.Windows.Forms.TextBox();
            this.txtFePC3 = new System.Windows.Forms.TextBox();
            this.txtFePC4 = new System.Windows.Forms.TextBox();
            this.txtFePC5 = new System.Windows.Forms.TextBox();
            this.txtFePC6 = new System.Windows.Forms.TextBox();
            this.txtFePC7 = new System.Windows.Forms.TextBox();
            this.txtFePC8 = new System.Windows.Forms.TextBox();
            this.txtFePC9 = new System.Windows.Forms.TextBox();
            this.txtMSOC1 = new System.Windows.Forms.TextBox();
            this.txtMSOC2 = new System.Windows.Forms.TextBox();
            this.txtMSOC3 = new System.Windows.Forms.TextBox();
            this.txtMSOC4 = new System.Windows.Forms.TextBox();
            this.txtMSOC5 = new System.Windows.Forms.TextBox();
            this.txtMSOC6 = new System.Windows.Forms.TextBox();
            this.txtMSOC7 = new System.Windows.Forms.TextBox();
            this.txtMSOC8 = new System.Windows.Forms.TextBox();
            this.txtMSOC9 = new System.Windows.Forms.TextBox();
            this.txtMM0cc2 = new System.Windows.Forms.TextBox();
            this.txtMM0cc3 = new System.Windows.Forms.TextBox();
            this.txtMM0cc4 = new System.Windows.Forms.TextBox();
            this.txtMM0cc5 = new System.Windows.Forms.TextBox();
            this.txtMM0cc6 = new System.Windows.Forms.TextBox();
            this.txtMM0cc7 = new System.Windows.Forms.TextBox();
            this.txtMM0cc8 = new System.Windows.Forms.TextBox();
            this.txtMM0cc9 = new System.Windows.Forms.TextBox();
            this.txtSSolid1 = new System.Windows.Forms.TextBox();
            this.txtSSolid2 = new System.Windows.Forms.TextBox();
            this.txtSSolid3 = new System.Windows.Forms.TextBox();
            this.txtSSolid4 = new System.Windows.Forms.TextBox();
            this.txtSSolid5 = new System.Windows.Forms.TextBox();
            this.txtSSolid6 = new System.Windows.Forms.TextBox();
            this.txtSSolid7 = new System.Windows.Forms.TextBox();
            this.txtSSolid8 = new System.Windows.Forms.TextBox();
            this.txtSSolid9 = new System.Windows.Forms.TextBox();
            this.txtAlPC1 = new System.Windows.Forms.TextBox();
            this.txtAlPC2 = new System.Windows.Forms.TextBox();
            this.txtAlPC3 = new System.Windows.Forms.TextBox();
            this.txtAlPC4 = new System.Windows.Forms.TextBox();
            this.txtAlPC5 = new System.Windows.Forms.TextBox();
            this.txtAlPC6 = new System.Windows.Forms.TextBox();
            this.txtAlPC7 = new System.Windows.Forms.TextBox();
            this.txtAlPC8 = new System.Windows.Forms.TextBox();
            this.txtAlPC9 = new System.Windows.Forms.TextBox();
            this.txtMnPC1 = new System.Windows.Forms.TextBox();
            this.txtMnPC2 = new System.Windows.Forms.TextBox();
            this.txtMnPC3 = new System.Windows.Forms.TextBox();
            this.txtMnPC4 = new System.Windows.Forms.TextBox();
            this.txtMnPC5 = new System.Windows.Forms.TextBox();
            this.txtMnPC6 = new System.Windows.Forms.TextBox();
            this.txtMnPC7 = new System.Windows.Forms.TextBox();
            this.txtMnPC8 = new System.Windows.Forms.TextBox();
            this.txtMnPC9 = new System.Windows.Forms.TextBox();
            this.txtMM0cc1 = new System.Windows.Forms.TextBox();
            this.lblKineticSteps = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.lblStep6 = new System.Windows.Forms.Label();
            this.lblStep7 = new System.Windows.Forms.Label();
            this.lblStep8 = new System.Windows.Forms.Label();
            this.lblStep9 = new System.Windows.Forms.Label();
            this.txtHours1 = new System.Windows.Forms.TextBox();
            this.txtHours2 = new System.Windows.Forms.TextBox();
            this.txtHours3 = new System.Windows.Forms.TextBox();
            this.txtHours4 = new System.Windows.Forms.TextBox();
            this.txtHours5 = new System.Windows.Forms.TextBox();
            this.txtHours6 = new System.Windows.Forms.TextBox();
            this.txtHours7 = new System.Windows.Forms.TextBox();
            this.txtHours8 = new System.Windows.Forms.TextBox();
            this.txtHours9 = new System.Windows.Forms.TextBox();
            this.txtHours10 = new System.Windows.Forms.TextBox();
            this.txtHours11 = new System.Windows.Forms.TextBox();
            this.txtkc1 = new System.Windows.Forms.TextBox();
            this.txtkc2 = new System.Windows.Forms.TextBox();
            this.txtkc3 = new System.Windows.Forms.TextBox();
            this.txtkc4 = new System.Windows.Forms.TextBox();
            this.txtkc5 = new System.Windows.Forms.TextBox();
            this.txtkc6 = new System.Windows.Forms.TextBox();
            this.txtkc7 = new System.Windows.Forms.TextBox();
            this.txtkc8 = new System.Windows.Forms.TextBox();
            this.txtkc9 = new System.Windows.Forms.TextBox();
            this.txtSAcc1 = new System.Windows.Forms.TextBox();
            this.txtSAcc2 = new System.Windows.Forms.TextBox();
            this.txtSAcc3 = new System.Windows.Forms.TextBox();
            this.txtSAcc4 = new System.Windows.Forms.TextBox();
            this.txtSAcc5 = new System.Windows.Forms.TextBox();
            this.txtSAcc6 = new System.Windows.Forms.TextBox();
            this.txtSAcc7 = new System.Windows.Forms.TextBox();
            this.txtSAcc8 = new System.Windows.Forms.TextBox();
            this.txtSAcc9 = new System.Windows.Forms.TextBox();
            this.txtTemp1 = new System.Windows.Forms.TextBox();
            this.txtTemp2 = new System.Windows.Forms.TextBox();
            this.txtTemp3 = new System.Windows.Forms.TextBox();
            this.txtTemp4 = new System.Windows.Forms.TextBox();
            this.txtTemp5 = new System.Windows.Forms.TextBox();
            this.txtTemp6 = new System.Windows.Forms.TextBox();
            this.txtTemp7 = new System.Windows.Forms.TextBox();
            this.txtTemp8 = new System.Windows.Forms.TextBox();
            this.txtTemp9 = new System.Windows.Forms.TextBox();
            this.txtFePC1 = new System.Windows.Forms.TextBox();
            this.txtmpnbact = new System.Windows.Forms.TextBox();
            this.lblHMeOsiteDensity = new System.Windows.Forms.Label();
            this.lblSurfaceArea = new System.Windows.Forms.Label();
            this.lblHMeOsorbent = new System.Windows.Forms.Label();
            this.lblSorbent = new System.Windows.Forms.Label();
            this.txtHFONm2g = new System.Windows.Forms.TextBox();
            this.txtHFOm2g = new System.Windows.Forms.TextBox();
            this.txtHMONm2g = new System.Windows.Forms.TextBox();
            this.txtHMOm2g = new System.Windows.Forms.TextBox();
            this.txtHAONm2g = new System.Windows.Forms.TextBox();
            this.txtHAOm2g = new System.Windows.Forms.TextBox();
            this.txtHAOsitesnm2 = new System.Windows.Forms.TextBox();
            this.txtHAONsitesnm2 = new System.Windows.Forms.TextBox();
            this.txtHMOsitesnm2 = new System.Windows.Forms.TextBox();
            this.txtHMONsitesnm2 = new System.Windows.Forms.TextBox();
            this.txtHFOsitesnm2 = new System.Windows.Forms.TextBox();
            this.txtHFONsitesnm2 = new System.Windows.Forms.TextBox();
            this.txtHFONsmsites = new System.Windows.Forms.TextBox();
            this.txtHFONwmsites = new System.Windows.Forms.TextBox();
            this.txtHFONm2m = new System.Windows.Forms.TextBox();
            this.txtHFOsmsites = new System.Windows.Forms.TextBox();
            this.txtHFOwmsites = new System.Windows.Forms.TextBox();
            this.txtHFOm2m = new System.Windows.Forms.TextBox();
            this.txtHMONxmsites = new System.Windows.Forms.TextBox();
            this.txtHMONymsites = new System.Windows.Forms.TextBox();
            this.txtHMONm2m = new System.Windows.Forms.TextBox();
            this.txtHMOxmsites = new System.Windows.Forms.TextBox();
            this.txtHMOymsites = new System.Windows.Forms.TextBox();
            this.txtHMOm2m = new System.Windows.Forms.TextBox();
            this.txtHAONmsites = new System.Windows.Forms.TextBox();
            this.txtHAONm2m = new System.Windows.Forms.TextBox();
            this.txtHAOmsites = new System.Windows.Forms.TextBox();
            this.txtHAOm2m = new System.Windows.Forms.TextBox();
            this.lblHFON = new System.Windows.Forms.Label();
            this.lblHFO = new System.Windows.Forms.Label();
            this.lblHMO = new System.Windows.Forms.Label();
            this.lblHMON = new System.Windows.Forms.Label();
            this.lblHAO = new System.Windows.Forms.Label();
            this.lblHAON = new System.Windows.Forms.Label();
            this.comboBoxSIFeOH2 = new System.Windows.Forms.ComboBox();
            this.lblSIFeOH2 = new System.Windows.Forms.Label();
            this.comboBoxSIMnOH2 = new System.Windows.Forms.ComboBox();
            this.lblSIMnOH2 = new System.Windows.Forms.Label();
            this.comboBoxSIMnOOH = new System.Windows.Forms.ComboBox();
            this.lblSIMnOOH = new System.Windows.Forms.Label();
            this.chkGrph4 = new System.Windows.Forms.CheckBox();
            this.chkGrph1 = new System.Windows.Forms.CheckBox();
            this.chkGrph3 = new System.Windows.Forms.CheckBox();
            this.chkGrph2 = new System.Windows.Forms.CheckBox();
            this.chkOutputReport = new System.Windows.Forms.CheckBox();
            this.txtCoB = new System.Windows.Forms.TextBox();
            this.txtBaB = new System.Windows.Forms.TextBox();
            this.txtAsB = new System.Windows.Forms.TextBox();
            this.lblCo = new System.Windows.Forms.Label();
            this.txtCo = new System.Windows.Forms.TextBox();
            this.lblBa = new System.Windows.Forms.Label();
            this.txtBa = new System.Windows.Forms.TextBox();
            this.lblAs = new System.Windows.Forms.Label();
            this.txtAs = new System.Windows.Forms.TextBox();
            this.txtSrB = new System.Windows.Forms.TextBox();
            this.lblSr = new System.Windows.Forms.Label();
            this.txtSr = new System.Windows.Forms.TextBox();
            this.txtUB = new System.Windows.Forms.TextBox();
            this.lblU = new System.Windows.Forms.Label();
            this.txtU = new System.Windows.Forms.TextBox();
            this.txtNiB = new System.Windows.Forms.TextBox();
            this.txtPbB = new System.Windows.Forms.TextBox();
            this.txtSeB = new System.Windows.Forms.TextBox();
            this.txtCuB = new System.Windows.Forms.TextBox();
            this.txtCrB = new System.Windows.Forms.TextBox();
            this.txtScB = new System.Windows.Forms.TextBox();
            this.txtCdB = new System.Windows.Forms.TextBox();
            this.txtZnB = new System.Windows.Forms.TextBox();
            this.lblNi = new System.Windows.Forms.Label();
            this.txtNi = new System.Windows.Forms.TextBox();
            this.lblPb = new System.Windows.Forms.Label();
            this.txtPb = new System.Windows.Forms.TextBox();
            this.lblSe = new System.Windows.Forms.Label();
            this.txtSe = new System.Windows.Forms.TextBox();
            this.lblCu = new System.Windows.Forms.Label();
            this.txtCu = new System.Windows.Forms.TextBox();
            this.lblCr = new System.Windows.Forms.Label();
            this.txtCr = new System.Windows.Forms.TextBox();
            this.lblSc = new System.Windows.Forms.Label();
            this.txtSc = new System.Windows.Forms.TextBox();
            this.lblCd = new System.Windows.Forms.Label();
            this.txtCd = new System.Windows.Forms.TextBox();
            this.lblZn = new System.Windows.Forms.Label();
            this.txtZn = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtPrB = new System.Windows.Forms.TextBox();
            this.txtCeB = new System.Windows.Forms.TextBox();
            this.txtLaB = new System.Windows.Forms.TextBox();
            this.lblPr = new System.Windows.Forms.Label();
            this.txtPr = new System.Windows.Forms.TextBox();
            this.lblCe = new System.Windows.Forms.Label();
            this.txtCe = new System.Windows.Forms.TextBox();
            this.lblLa = new System.Windows.Forms.Label();
            this.txtLa = new System.Windows.Forms.TextBox();
            this.txtYB2 = new System.Windows.Forms.TextBox();
            this.lblY = new System.Windows.Forms.Label();
            this.txtY = new System.Windows.Forms.TextBox();
            this.txtErB = new System.Windows.Forms.TextBox();
            this.lblEr = new System.Windows.Forms.Label();
            this.txtEr = new System.Windows.Forms.TextBox();
            this.txtTmB = new System.Windows.Forms.TextBox();
            this.lblTm = new System.Windows.Forms.Label();
            this.txtTm = new System.Windows.Forms.TextBox();
            this.txtYbB = new System.Windows.Forms.TextBox();
            this.txtEuB = new System.Windows.Forms.TextBox();
            this.txtGdB = new System.Windows.Forms.TextBox();
            this.txtHoB = new System.Windows.Forms.TextBox();
            this.txtSmB = new System.Windows.Forms.TextBox();
            this.txtNdB = new System.Windows.Forms.TextBox();
            this.txtDyB = new System.Windows.Forms.TextBox();
            this.txtTbB = new System.Windows.Forms.TextBox();
            this.txtLuB = new System.Windows.Forms.TextBox();
            this.lblYb = new System.Windows.Forms.Label();
            this.txtYb = new System.Windows.Forms.TextBox();
            this.lblEu = new System.Windows.Forms.Label();
            this.txtEu = new System.Windows.Forms.TextBox();
            this.lblGd = new System.Windows.Forms.Label();
            this.txtGd = new System.Windows.Forms.TextBox();
            this.lblHo = new System.Windows.Forms.Label();
            this.txtHo = new System.Windows.Forms.TextBox();
            this.lblSm = new System.Windows.Forms.Label();
            this.txtSm = new System.Windows.Forms.TextBox();
            this.lblNd = new System.Windows.Forms.Label();
            this.txtNd = new System.Windows.Forms.TextBox();
            this.lblDy = new System.Windows.Forms.Label();
            this.txtDy = new System.Windows.Forms.TextBox();
            this.lblTb = new System.Windows.Forms.Label();
            this.txtTb = new System.Windows.Forms.TextBox();
            this.lblLu = new System.Windows.Forms.Label();
            this.txtLu = new System.Windows.Forms.TextBox();
            this.lblSatIndex = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblH2O2computation = new System.Windows.Forms.Label();
            this.lblH2O2units = new System.Windows.Forms.Label();
            this.lbl50wtpcH2O2 = new System.Windows.Forms.Label();
            this.txt50wtpc = new System.Windows.Forms.TextBox();
            this.lbl35wtpcH2O2 = new System.Windows.Forms.Label();
            this.txt35wtpc = new System.Windows.Forms.TextBox();
            this.txtH2O2calc = new System.Windows.Forms.TextBox();
            this.chkH2O2 = new System.Windows.Forms.CheckBox();
            this.txtFeAB = new System.Windows.Forms.TextBox();
            this.txtFe2AB = new System.Windows.Forms.TextBox();
            this.txtFe3AB = new System.Windows.Forms.TextBox();
            this.txtMnAB = new System.Windows.Forms.TextBox();
            this.txtAlAB = new System.Windows.Forms.TextBox();
            this.txtPO4PAB = new System.Windows.Forms.TextBox();
            this.txtCaAB = new System.Windows.Forms.TextBox();
            this.txtMgAB = new System.Windows.Forms.TextBox();
            this.txtNaAB = new System.Windows.Forms.TextBox();
            this.txtSO4AB = new System.Windows.Forms.TextBox();
            this.txtSAB = new System.Windows.Forms.TextBox();
            this.txtpHAB = new System.Windows.Forms.TextBox();
            this.comboBoxSIREEOXL = new System.Windows.Forms.ComboBox();
            this.lblSIREEOXL = new System.Windows.Forms.Label();
            this.lblSIREEOH = new System.Windows.Forms.Label();
            this.comboBoxSIREEOH3 = new System.Windows.Forms.ComboBox();
            this.lblSIREECO3 = new System.Windows.Forms.Label();
            this.comboBoxSIREECO3 = new System.Windows.Forms.ComboBox();
            this.lblSequentialTreat = new System.Windows.Forms.Label();
            this.lblAeration = new System.Windows.Forms.Label();
            this.lblHMeO = new System.Windows.Forms.Label();
            this.lblLimestone = new System.Windows.Forms.Label();
            this.txtHumateB = new System.Windows.Forms.TextBox();
            this.txtHumate = new System.Windows.Forms.TextBox();
            this.txtTDSB = new System.Windows.Forms.TextBox();
            this.txtTDS = new System.Windows.Forms.TextBox();
            this.txtSndiB = new System.Windows.Forms.TextBox();
            this.lblSIMnPO4 = new System.Windows.Forms.Label();
            this.comboBoxSIMnPO4 = new System.Windows.Forms.ComboBox();
            this.lblSICaPO4 = new System.Windows.Forms.Label();
            this.comboBoxSICaPO4 = new System.Windows.Forms.ComboBox();
            this.lblSIFePO4 = new System.Windows.Forms.Label();
            this.comboBoxSIFePO4 = new System.Windows.Forms.ComboBox();
            this.lblSIAlPO4 = new System.Windows.Forms.Label();
            this.comboBoxSIAlPO4 = new System.Windows.Forms.ComboBox();
            this.lblSIREEPO4 = new System.Windows.Forms.Label();
            this.comboBoxSIREEPO4 = new System.Windows.Forms.ComboBox();
            this.txtOxalateAB = new System.Windows.Forms.TextBox();
            this.txtSndiAB = new System.Windows.Forms.TextBox();
            this.grpTreatmentType = new System.Windows.Forms.GroupBox();
            this.radCalcite = new System.Windows.Forms.RadioButton();
            this.lblNaOHwtpct = new System.Windows.Forms.Label();
            this.comboBoxNaOHwtpct = new System.Windows.Forms.ComboBox();
            this.radSodaAsh = new System.Windows.Forms.RadioButton();
            this.radPebbleQuickLime = new System.Windows.Forms.RadioButton();
            this.radHydratedLime = new System.Windows.Forms.RadioButton();
            this.radCausticSoda = new System.Windows.Forms.RadioButton();
            this.comboBoxSISolSoln = new System.Windows.Forms.ComboBox();
            this.comboBoxSIREECl3 = new System.Windows.Forms.ComboBox();
            this.menuStrip1.SuspendLayout();
            this.grpTreatmentType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGraph
            // 
            this.btnGraph.Location = new System.Drawing.Point(566, 706);
            this.btnGraph.Name = "btnGraph";
            this.btnGraph.Size = new System.Drawing.Size(220, 23);
            this.btnGraph.TabIndex = 68;
            this.btnGraph.Text = "Generate Sequential Kinetics Output";
            this.btnGraph.UseVisualStyleBackColor = true;
            this.btnGraph.Click += new System.EventHandler(this.btnGraph_Click_1);
            // 
            // txtTime1
            // 
            this.txtTime1.Location = new System.Drawing.Point(1531, 680);
            this.txtTime1.Name = "txtTime1";
            this.txtTime1.Size = new System.Drawing.Size(100, 20);
            this.txtTime1.TabIndex = 535;
            // 
            // txtTime2
            // 
            this.txtTime2.Location = new System.Drawing.Point(1531, 680);
            this.txtTime2.Name = "txtTime2";
            this.txtTime2.Size = new System.Drawing.Size(100, 20);
            this.txtTime2.TabIndex = 536;
            this.txtTime2.Visible = false;
            // 
            // txtTime3
            // 
            this.txtTime3.Location = new System.Drawing.Point(1531, 680);
            this.txtTime3.Name = "txtTime3";
            this.txtTime3.Size = new System.Drawing.Size(100, 20);
            this.txtTime3.TabIndex = 537;
            this.txtTime3.Visible = false;
            // 
            // txtTime4
            // 
            this.txtTime4.Location = new System.Drawing.Point(1531, 680);
            this.txtTime4.Name = "txtTime4";
            this.txtTime4.Size = new System.Drawing.Size(100, 20);
            this.txtTime4.TabIndex = 538;
            this.txtTime4.Visible = false;
            // 
            // txtTime5
            // 
            this.txtTime5.Location = new System.Drawing.Point(1531, 680);
            this.txtTime5.Name = "txtTime5";
            this.txtTime5.Size = new System.Drawing.Size(100, 20);
            this.txtTime5.TabIndex = 539;
            this.txtTime5.Visible = false;
            // 
            // txtTime6
            // 
            this.txtTime6.Location = new System.Drawing.Point(1531, 680);
            this.txtTime6.Name = "txtTime6";
            this.txtTime6.Size = new System.Drawing.Size(100, 20);
            this.txtTime6.TabIndex = 540;
            this.txtTime6.Visible = false;
            // 
            // txtTime7
            // 
            this.txtTime7.Location = new System.Drawing.Point(1531, 680);
            this.txtTime7.Name = "txtTime7";
            this.txtTime7.Size = new System.Drawing.Size(100, 20);
            this.txtTime7.TabIndex = 541;
            this.txtTime7.Visible = false;
            // 
            // txtTime8
            // 
            this.txtTime8.Location = new System.Drawing.Point(1531, 680);
            this.txtTime8.Name = "txtTime8";
            this.txtTime8.Size = new System.Drawing.Size(100, 20);
            this.txtTime8.TabIndex = 542;
            this.txtTime8.Visible = false;
            // 
            // txtTime9
            // 
            this.txtTime9.Location = new System.Drawing.Point(1531, 680);
            this.txtTime9.Name = "txtTime9";
            this.txtTime9.Size = new System.Drawing.Size(100, 20);
            this.txtTime9.TabIndex = 543;
            this.txtTime9.Visible = false;
            // 
            // txtTime10
            // 
            this.txtTime10.Location = new System.Drawing.Point(1531, 680);
            this.txtTime10.Name = "txtTime10";
            this.txtTime10.Size = new System.Drawing.Size(100, 20);
            this.txtTime10.TabIndex = 544;
            this.txtTime10.Visible = false;
            // 
            // txtTime11
            // 
            this.txtTime11.Location = new System.Drawing.Point(1531, 680);
            this.txtTime11.Name = "txtTime11";
            this.txtTime11.Size = new System.Drawing.Size(100, 20);
            this.txtTime11.TabIndex = 545;
            this.txtTime11.Visible = false;
            // 
            // txtHFOg1
            // 
            this.txtHFOg1.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOg1.Name = "txtHFOg1";
            this.txtHFOg1.Size = new System.Drawing.Size(100, 20);
            this.txtHFOg1.TabIndex = 0;
            // 
            // txtHFOg2
            // 
            this.txtHFOg2.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOg2.Name = "txtHFOg2";
            this.txtHFOg2.Size = new System.Drawing.Size(100, 20);
            this.txtHFOg2.TabIndex = 0;
            // 
            // txtHFOg3
            // 
            this.txtHFOg3.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOg3.Name = "txtHFOg3";
            this.txtHFOg3.Size = new System.Drawing.Size(100, 20);
            this.txtHFOg3.TabIndex = 0;
            // 
            // txtHFOg4
            // 
            this.txtHFOg4.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOg4.Name = "txtHFOg4";
            this.txtHFOg4.Size = new System.Drawing.Size(100, 20);
            this.txtHFOg4.TabIndex = 0;
            // 
            // txtHFOg5
            // 
            this.txtHFOg5.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOg5.Name = "txtHFOg5";
            this.txtHFOg5.Size = new System.Drawing.Size(100, 20);
            this.txtHFOg5.TabIndex = 0;
            // 
            // txtHFOg6
            // 
            this.txtHFOg6.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOg6.Name = "txtHFOg6";
            this.txtHFOg6.Size = new System.Drawing.Size(100, 20);
            this.txtHFOg6.TabIndex = 0;
            // 
            // txtHFOg7
            // 
            this.txtHFOg7.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOg7.Name = "txtHFOg7";
            this.txtHFOg7.Size = new System.Drawing.Size(100, 20);
            this.txtHFOg7.TabIndex = 0;
            // 
            // txtHFOg8
            // 
            this.txtHFOg8.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOg8.Name = "txtHFOg8";
            this.txtHFOg8.Size = new System.Drawing.Size(100, 20);
            this.txtHFOg8.TabIndex = 0;
            // 
            // txtHFOg9
            // 
            this.txtHFOg9.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOg9.Name = "txtHFOg9";
            this.txtHFOg9.Size = new System.Drawing.Size(100, 20);
            this.txtHFOg9.TabIndex = 0;
            // 
            // txtHFOg10
            // 
            this.txtHFOg10.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOg10.Name = "txtHFOg10";
            this.txtHFOg10.Size = new System.Drawing.Size(100, 20);
            this.txtHFOg10.TabIndex = 0;
            // 
            // txtHFOg11
            // 
            this.txtHFOg11.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOg11.Name = "txtHFOg11";
            this.txtHFOg11.Size = new System.Drawing.Size(100, 20);
            this.txtHFOg11.TabIndex = 0;
            // 
            // txtHFOs1
            // 
            this.txtHFOs1.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOs1.Name = "txtHFOs1";
            this.txtHFOs1.Size = new System.Drawing.Size(100, 20);
            this.txtHFOs1.TabIndex = 0;
            // 
            // txtHFOs2
            // 
            this.txtHFOs2.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOs2.Name = "txtHFOs2";
            this.txtHFOs2.Size = new System.Drawing.Size(100, 20);
            this.txtHFOs2.TabIndex = 0;
            // 
            // txtHFOs3
            // 
            this.txtHFOs3.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOs3.Name = "txtHFOs3";
            this.txtHFOs3.Size = new System.Drawing.Size(100, 20);
            this.txtHFOs3.TabIndex = 0;
            // 
            // txtHFOs4
            // 
            this.txtHFOs4.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOs4.Name = "txtHFOs4";
            this.txtHFOs4.Size = new System.Drawing.Size(100, 20);
            this.txtHFOs4.TabIndex = 0;
            // 
            // txtHFOs5
            // 
            this.txtHFOs5.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOs5.Name = "txtHFOs5";
            this.txtHFOs5.Size = new System.Drawing.Size(100, 20);
            this.txtHFOs5.TabIndex = 0;
            // 
            // txtHFOs6
            // 
            this.txtHFOs6.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOs6.Name = "txtHFOs6";
            this.txtHFOs6.Size = new System.Drawing.Size(100, 20);
            this.txtHFOs6.TabIndex = 0;
            // 
            // txtHFOs7
            // 
            this.txtHFOs7.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOs7.Name = "txtHFOs7";
            this.txtHFOs7.Size = new System.Drawing.Size(100, 20);
            this.txtHFOs7.TabIndex = 0;
            // 
            // txtHFOs8
            // 
            this.txtHFOs8.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOs8.Name = "txtHFOs8";
            this.txtHFOs8.Size = new System.Drawing.Size(100, 20);
            this.txtHFOs8.TabIndex = 0;
            // 
            // txtHFOs9
            // 
            this.txtHFOs9.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOs9.Name = "txtHFOs9";
            this.txtHFOs9.Size = new System.Drawing.Size(100, 20);
            this.txtHFOs9.TabIndex = 0;
            // 
            // txtHFOs10
            // 
            this.txtHFOs10.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOs10.Name = "txtHFOs10";
            this.txtHFOs10.Size = new System.Drawing.Size(100, 20);
            this.txtHFOs10.TabIndex = 0;
            // 
            // txtHFOs11
            // 
            this.txtHFOs11.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOs11.Name = "txtHFOs11";
            this.txtHFOs11.Size = new System.Drawing.Size(100, 20);
            this.txtHFOs11.TabIndex = 0;
            // 
            // txtHFOw1
            // 
            this.txtHFOw1.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOw1.Name = "txtHFOw1";
            this.txtHFOw1.Size = new System.Drawing.Size(100, 20);
            this.txtHFOw1.TabIndex = 0;
            // 
            // txtHFOw2
            // 
            this.txtHFOw2.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOw2.Name = "txtHFOw2";
            this.txtHFOw2.Size = new System.Drawing.Size(100, 20);
            this.txtHFOw2.TabIndex = 0;
            // 
            // txtHFOw3
            // 
            this.txtHFOw3.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOw3.Name = "txtHFOw3";
            this.txtHFOw3.Size = new System.Drawing.Size(100, 20);
            this.txtHFOw3.TabIndex = 0;
            // 
            // txtHFOw4
            // 
            this.txtHFOw4.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOw4.Name = "txtHFOw4";
            this.txtHFOw4.Size = new System.Drawing.Size(100, 20);
            this.txtHFOw4.TabIndex = 0;
            // 
            // txtHFOw5
            // 
            this.txtHFOw5.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOw5.Name = "txtHFOw5";
            this.txtHFOw5.Size = new System.Drawing.Size(100, 20);
            this.txtHFOw5.TabIndex = 0;
            // 
            // txtHFOw6
            // 
            this.txtHFOw6.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOw6.Name = "txtHFOw6";
            this.txtHFOw6.Size = new System.Drawing.Size(100, 20);
            this.txtHFOw6.TabIndex = 0;
            // 
            // txtHFOw7
            // 
            this.txtHFOw7.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOw7.Name = "txtHFOw7";
            this.txtHFOw7.Size = new System.Drawing.Size(100, 20);
            this.txtHFOw7.TabIndex = 0;
            // 
            // txtHFOw8
            // 
            this.txtHFOw8.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOw8.Name = "txtHFOw8";
            this.txtHFOw8.Size = new System.Drawing.Size(100, 20);
            this.txtHFOw8.TabIndex = 0;
            // 
            // txtHFOw9
            // 
            this.txtHFOw9.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOw9.Name = "txtHFOw9";
            this.txtHFOw9.Size = new System.Drawing.Size(100, 20);
            this.txtHFOw9.TabIndex = 0;
            // 
            // txtHFOw10
            // 
            this.txtHFOw10.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOw10.Name = "txtHFOw10";
            this.txtHFOw10.Size = new System.Drawing.Size(100, 20);
            this.txtHFOw10.TabIndex = 0;
            // 
            // txtHFOw11
            // 
            this.txtHFOw11.Location = new System.Drawing.Point(1000, 1000);
            this.txtHFOw11.Name = "txtHFOw11";
            this.txtHFOw11.Size = new System.Drawing.Size(100, 20);
            this.txtHFOw11.TabIndex = 0;
            // 
            // txtm2HFO1
            // 
            this.txtm2HFO1.Location = new System.Drawing.Point(1000, 1000);
            this.txtm2HFO1.Name = "txtm2HFO1";
            this.txtm2HFO1.Size = new System.Drawing.Size(100, 20);
            this.txtm2HFO1.TabIndex = 0;
            // 
            // txtm2HFO2
            // 
            this.txtm2HFO2.Location = new System.Drawing.Point(1000, 1000);
            this.txtm2HFO2.Name = "txtm2HFO2";
            this.txtm2HFO2.Size = new System.Drawing.Size(100, 20);
            this.txtm2HFO2.TabIndex = 0;
            // 
            // txtm2HFO3
            // 
            this.txtm2HFO3.Location = new System.Drawing.Point(1000, 1000);
            this.txtm2HFO3.Name = "txtm2HFO3";
            this.txtm2HFO3.Size = new System.Drawing.Size(100, 20);
            this.txtm2HFO3.TabIndex = 0;
            // 
            // txtm2HFO4
            // 
            this.txtm2HFO4.Location = new System.Drawing.Point(1000, 1000);
            this.txtm2HFO4.Name = "txtm2HFO4";
            this.txtm2HFO4.Size = new System.Drawing.Size(100, 20);
            this.txtm2HFO4.TabIndex = 0;
            // 
            // txtm2HFO5
            // 
            this.txtm2HFO5.Location = new System.Drawing.Point(1000, 1000);
            this.txtm2HFO5.Name = "txtm2HFO5";
            this.txtm2HFO5.Size = new System.Drawing.Size(100, 20);
            this.txtm2HFO5.TabIndex = 0;
            // 
            // txtm2HFO6
            // 
            this.txtm2HFO6.Location = new System.Drawing.Point(1000, 1000);
            this.txtm2HFO6.Name = "txtm2HFO6";
            this.txtm2HFO6.Size = new System.Drawing.Size(100, 20);
            this.txtm2HFO6.TabIndex = 0;
            // 
            // txtm2HFO7
            // 
            this.txtm2HFO7.Location = new System.Drawing.Point(1000, 1000);
            this.txtm2HFO7.Name = "txtm2HFO7";
            this.txtm2HFO7.Size = new System.Drawing.Size(100, 20);
            this.txtm2HFO7.TabIndex = 0;
            // 
            // txtm2HFO8
            // 
            this.txtm2HFO8.Location = new System.Drawing.Point(1000, 1000);
            this.txtm2HFO8.Name = "txtm2HFO8";
            this.txtm2HFO8.Size = new System.Drawing.Size(100, 20);
            this.txtm2HFO8.TabIndex = 0;
            // 
            // txtm2HFO9
            // 
            this.txtm2HFO9.Location = new System.Drawing.Point(1000, 1000);
            this.txtm2HFO9.Name = "txtm2HFO9";
            this.txtm2HFO9.Size = new System.Drawing.Size(100, 20);
            this.txtm2HFO9.TabIndex = 0;
            // 
            // txtm2HFO10
            // 
            this.txtm2HFO10.Location = new System.Drawing.Point(1000, 1000);
            this.txtm2HFO10.Name = "txtm2HFO10";
            this.txtm2HFO10.Size = new System.Drawing.Size(100, 20);
            this.txtm2HFO10.TabIndex = 0;
            // 
            // txtm2HFO11
            // 
            this.txtm2HFO11.Location = new System.Drawing.Point(1000, 1000);
            this.txtm2HFO11.Name = "txtm2HFO11";
            this.txtm2HFO11.Size = new System.Drawing.Size(100, 20);
            this.txtm2HFO11.TabIndex = 0;
            // 
            // txtHMOg1
            // 
            this.txtHMOg1.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOg1.Name = "txtHMOg1";
            this.txtHMOg1.Size = new System.Drawing.Size(100, 20);
            this.txtHMOg1.TabIndex = 0;
            // 
            // txtHMOg2
            // 
            this.txtHMOg2.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOg2.Name = "txtHMOg2";
            this.txtHMOg2.Size = new System.Drawing.Size(100, 20);
            this.txtHMOg2.TabIndex = 0;
            // 
            // txtHMOg3
            // 
            this.txtHMOg3.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOg3.Name = "txtHMOg3";
            this.txtHMOg3.Size = new System.Drawing.Size(100, 20);
            this.txtHMOg3.TabIndex = 0;
            // 
            // txtHMOg4
            // 
            this.txtHMOg4.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOg4.Name = "txtHMOg4";
            this.txtHMOg4.Size = new System.Drawing.Size(100, 20);
            this.txtHMOg4.TabIndex = 0;
            // 
            // txtHMOg5
            // 
            this.txtHMOg5.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOg5.Name = "txtHMOg5";
            this.txtHMOg5.Size = new System.Drawing.Size(100, 20);
            this.txtHMOg5.TabIndex = 0;
            // 
            // txtHMOg6
            // 
            this.txtHMOg6.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOg6.Name = "txtHMOg6";
            this.txtHMOg6.Size = new System.Drawing.Size(100, 20);
            this.txtHMOg6.TabIndex = 0;
            // 
            // txtHMOg7
            // 
            this.txtHMOg7.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOg7.Name = "txtHMOg7";
            this.txtHMOg7.Size = new System.Drawing.Size(100, 20);
            this.txtHMOg7.TabIndex = 0;
            // 
            // txtHMOg8
            // 
            this.txtHMOg8.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOg8.Name = "txtHMOg8";
            this.txtHMOg8.Size = new System.Drawing.Size(100, 20);
            this.txtHMOg8.TabIndex = 0;
            // 
            // txtHMOg9
            // 
            this.txtHMOg9.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOg9.Name = "txtHMOg9";
            this.txtHMOg9.Size = new System.Drawing.Size(100, 20);
            this.txtHMOg9.TabIndex = 0;
            // 
            // txtHMOg10
            // 
            this.txtHMOg10.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOg10.Name = "txtHMOg10";
            this.txtHMOg10.Size = new System.Drawing.Size(100, 20);
            this.txtHMOg10.TabIndex = 0;
            // 
            // txtHMOg11
            // 
            this.txtHMOg11.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOg11.Name = "txtHMOg11";
            this.txtHMOg11.Size = new System.Drawing.Size(100, 20);
            this.txtHMOg11.TabIndex = 0;
            // 
            // txtHMOm1
            // 
            this.txtHMOm1.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOm1.Name = "txtHMOm1";
            this.txtHMOm1.Size = new System.Drawing.Size(100, 20);
            this.txtHMOm1.TabIndex = 0;
            // 
            // txtHMOm2
            // 
            this.txtHMOm2.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOm2.Name = "txtHMOm2";
            this.txtHMOm2.Size = new System.Drawing.Size(100, 20);
            this.txtHMOm2.TabIndex = 0;
            // 
            // txtHMOm3
            // 
            this.txtHMOm3.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOm3.Name = "txtHMOm3";
            this.txtHMOm3.Size = new System.Drawing.Size(100, 20);
            this.txtHMOm3.TabIndex = 0;
            // 
            // txtHMOm4
            // 
            this.txtHMOm4.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOm4.Name = "txtHMOm4";
            this.txtHMOm4.Size = new System.Drawing.Size(100, 20);
            this.txtHMOm4.TabIndex = 0;
            // 
            // txtHMOm5
            // 
            this.txtHMOm5.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOm5.Name = "txtHMOm5";
            this.txtHMOm5.Size = new System.Drawing.Size(100, 20);
            this.txtHMOm5.TabIndex = 0;
            // 
            // txtHMOm6
            // 
            this.txtHMOm6.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOm6.Name = "txtHMOm6";
            this.txtHMOm6.Size = new System.Drawing.Size(100, 20);
            this.txtHMOm6.TabIndex = 0;
            // 
            // txtHMOm7
            // 
            this.txtHMOm7.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOm7.Name = "txtHMOm7";
            this.txtHMOm7.Size = new System.Drawing.Size(100, 20);
            this.txtHMOm7.TabIndex = 0;
            // 
            // txtHMOm8
            // 
            this.txtHMOm8.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOm8.Name = "txtHMOm8";
            this.txtHMOm8.Size = new System.Drawing.Size(100, 20);
            this.txtHMOm8.TabIndex = 0;
            // 
            // txtHMOm9
            // 
            this.txtHMOm9.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOm9.Name = "txtHMOm9";
            this.txtHMOm9.Size = new System.Drawing.Size(100, 20);
            this.txtHMOm9.TabIndex = 0;
            // 
            // txtHMOm10
            // 
            this.txtHMOm10.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOm10.Name = "txtHMOm10";
            this.txtHMOm10.Size = new System.Drawing.Size(100, 20);
            this.txtHMOm10.TabIndex = 0;
            // 
            // txtHMOm11
            // 
            this.txtHMOm11.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOm11.Name = "txtHMOm11";
            this.txtHMOm11.Size = new System.Drawing.Size(100, 20);
            this.txtHMOm11.TabIndex = 0;
            // 
            // txtHMOx1
            // 
            this.txtHMOx1.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOx1.Name = "txtHMOx1";
            this.txtHMOx1.Size = new System.Drawing.Size(100, 20);
            this.txtHMOx1.TabIndex = 0;
            // 
            // txtHMOx2
            // 
            this.txtHMOx2.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOx2.Name = "txtHMOx2";
            this.txtHMOx2.Size = new System.Drawing.Size(100, 20);
            this.txtHMOx2.TabIndex = 0;
            // 
            // txtHMOx3
            // 
            this.txtHMOx3.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOx3.Name = "txtHMOx3";
            this.txtHMOx3.Size = new System.Drawing.Size(100, 20);
            this.txtHMOx3.TabIndex = 0;
            // 
            // txtHMOx4
            // 
            this.txtHMOx4.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOx4.Name = "txtHMOx4";
            this.txtHMOx4.Size = new System.Drawing.Size(100, 20);
            this.txtHMOx4.TabIndex = 0;
            // 
            // txtHMOx5
            // 
            this.txtHMOx5.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOx5.Name = "txtHMOx5";
            this.txtHMOx5.Size = new System.Drawing.Size(100, 20);
            this.txtHMOx5.TabIndex = 0;
            // 
            // txtHMOx6
            // 
            this.txtHMOx6.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOx6.Name = "txtHMOx6";
            this.txtHMOx6.Size = new System.Drawing.Size(100, 20);
            this.txtHMOx6.TabIndex = 0;
            // 
            // txtHMOx7
            // 
            this.txtHMOx7.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOx7.Name = "txtHMOx7";
            this.txtHMOx7.Size = new System.Drawing.Size(100, 20);
            this.txtHMOx7.TabIndex = 0;
            // 
            // txtHMOx8
            // 
            this.txtHMOx8.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOx8.Name = "txtHMOx8";
            this.txtHMOx8.Size = new System.Drawing.Size(100, 20);
            this.txtHMOx8.TabIndex = 0;
            // 
            // txtHMOx9
            // 
            this.txtHMOx9.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOx9.Name = "txtHMOx9";
            this.txtHMOx9.Size = new System.Drawing.Size(100, 20);
            this.txtHMOx9.TabIndex = 0;
            // 
            // txtHMOx10
            // 
            this.txtHMOx10.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOx10.Name = "txtHMOx10";
            this.txtHMOx10.Size = new System.Drawing.Size(100, 20);
            this.txtHMOx10.TabIndex = 0;
            // 
            // txtHMOx11
            // 
            this.txtHMOx11.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOx11.Name = "txtHMOx11";
            this.txtHMOx11.Size = new System.Drawing.Size(100, 20);
            this.txtHMOx11.TabIndex = 0;
            // 
            // txtHMOy1
            // 
            this.txtHMOy1.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOy1.Name = "txtHMOy1";
            this.txtHMOy1.Size = new System.Drawing.Size(100, 20);
            this.txtHMOy1.TabIndex = 0;
            // 
            // txtHMOy2
            // 
            this.txtHMOy2.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOy2.Name = "txtHMOy2";
            this.txtHMOy2.Size = new System.Drawing.Size(100, 20);
            this.txtHMOy2.TabIndex = 0;
            // 
            // txtHMOy3
            // 
            this.txtHMOy3.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOy3.Name = "txtHMOy3";
            this.txtHMOy3.Size = new System.Drawing.Size(100, 20);
            this.txtHMOy3.TabIndex = 0;
            // 
            // txtHMOy4
            // 
            this.txtHMOy4.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOy4.Name = "txtHMOy4";
            this.txtHMOy4.Size = new System.Drawing.Size(100, 20);
            this.txtHMOy4.TabIndex = 0;
            // 
            // txtHMOy5
            // 
            this.txtHMOy5.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOy5.Name = "txtHMOy5";
            this.txtHMOy5.Size = new System.Drawing.Size(100, 20);
            this.txtHMOy5.TabIndex = 0;
            // 
            // txtHMOy6
            // 
            this.txtHMOy6.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOy6.Name = "txtHMOy6";
            this.txtHMOy6.Size = new System.Drawing.Size(100, 20);
            this.txtHMOy6.TabIndex = 0;
            // 
            // txtHMOy7
            // 
            this.txtHMOy7.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOy7.Name = "txtHMOy7";
            this.txtHMOy7.Size = new System.Drawing.Size(100, 20);
            this.txtHMOy7.TabIndex = 0;
            // 
            // txtHMOy8
            // 
            this.txtHMOy8.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOy8.Name = "txtHMOy8";
            this.txtHMOy8.Size = new System.Drawing.Size(100, 20);
            this.txtHMOy8.TabIndex = 0;
            // 
            // txtHMOy9
            // 
            this.txtHMOy9.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOy9.Name = "txtHMOy9";
            this.txtHMOy9.Size = new System.Drawing.Size(100, 20);
            this.txtHMOy9.TabIndex = 0;
            // 
            // txtHMOy10
            // 
            this.txtHMOy10.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOy10.Name = "txtHMOy10";
            this.txtHMOy10.Size = new System.Drawing.Size(100, 20);
            this.txtHMOy10.TabIndex = 0;
            // 
            // txtHMOy11
            // 
            this.txtHMOy11.Location = new System.Drawing.Point(1000, 1000);
            this.txtHMOy11.Name = "txtHMOy11";
            this.txtHMOy11.Size = new System.Drawing.Size(100, 20);
            this.txtHMOy11.TabIndex = 0;
            // 
            // txtHAOg1
            // 
            this.txtHAOg1.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAOg1.Name = "txtHAOg1";
            this.txtHAOg1.Size = new System.Drawing.Size(100, 20);
            this.txtHAOg1.TabIndex = 0;
            // 
            // txtHAOg2
            // 
            this.txtHAOg2.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAOg2.Name = "txtHAOg2";
            this.txtHAOg2.Size = new System.Drawing.Size(100, 20);
            this.txtHAOg2.TabIndex = 0;
            // 
            // txtHAOg3
            // 
            this.txtHAOg3.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAOg3.Name = "txtHAOg3";
            this.txtHAOg3.Size = new System.Drawing.Size(100, 20);
            this.txtHAOg3.TabIndex = 0;
            // 
            // txtHAOg4
            // 
            this.txtHAOg4.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAOg4.Name = "txtHAOg4";
            this.txtHAOg4.Size = new System.Drawing.Size(100, 20);
            this.txtHAOg4.TabIndex = 0;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
