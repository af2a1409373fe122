namespace CausticTitrationMix2wateq
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.btnGraph = new System.Windows.Forms.Button();
            this.lblCalciteFeII = new System.Windows.Forms.Label();
            this.lblfactorkc1 = new System.Windows.Forms.Label();
            this.lblfactorko = new System.Windows.Forms.Label();
            this.txtfactorko = new System.Windows.Forms.TextBox();
            this.lblfactorH = new System.Windows.Forms.Label();
            this.txtfactorH = new System.Windows.Forms.TextBox();
            this.lblSIcc = new System.Windows.Forms.Label();
            this.comboBoxSIcceq = new System.Windows.Forms.ComboBox();
            this.lblmpnbact = new System.Windows.Forms.Label();
            this.txtmpnbact = new System.Windows.Forms.TextBox();
            this.chkGrph1 = new System.Windows.Forms.CheckBox();
            this.chkGrph2 = new System.Windows.Forms.CheckBox();
            this.chkGrph3 = new System.Windows.Forms.CheckBox();
            this.chkGrph4 = new System.Windows.Forms.CheckBox();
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
            this.lblK = new System.Windows.Forms.Label();
            this.txtK = new System.Windows.Forms.TextBox();
            this.lblSi = new System.Windows.Forms.Label();
            this.txtSi = new System.Windows.Forms.TextBox();
            this.lblSolnA = new System.Windows.Forms.Label();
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
            this.txtDO = new System.Windows.Forms.TextBox();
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
            this.txtSpCond = new System.Windows.Forms.TextBox();
            this.labelTDS = new System.Windows.Forms.Label();
            this.txtTDS = new System.Windows.Forms.TextBox();
            this.lblDOC = new System.Windows.Forms.Label();
            this.txtDOC = new System.Windows.Forms.TextBox();
            this.lblMixFraction = new System.Windows.Forms.Label();
            this.txtMixFracA = new System.Windows.Forms.TextBox();
            this.lblHumate = new System.Windows.Forms.Label();
            this.txtHumate = new System.Windows.Forms.TextBox();
            this.txtH2O21 = new System.Windows.Forms.TextBox();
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
            this.txtfactorkc1 = new System.Windows.Forms.TextBox();
            this.comboBoxkco2 = new System.Windows.Forms.ComboBox();
            this.lblkc1 = new System.Windows.Forms.Label();
            this.lblH2O21 = new System.Windows.Forms.Label();
            this.radNotAerated = new System.Windows.Forms.RadioButton();
            this.radPreAerated = new System.Windows.Forms.RadioButton();
            this.lblTime0 = new System.Windows.Forms.Label();
            this.txtTime0 = new System.Windows.Forms.TextBox();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblNaOHwtpct = new System.Windows.Forms.Label();
            this.comboBoxNaOHwtpct = new System.Windows.Forms.ComboBox();
            this.radSodaAsh = new System.Windows.Forms.RadioButton();
            this.radPebbleQuickLime = new System.Windows.Forms.RadioButton();
            this.radHydratedLime = new System.Windows.Forms.RadioButton();
            this.radCausticSoda = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSndi = new System.Windows.Forms.TextBox();
            this.radEqAerated = new System.Windows.Forms.RadioButton();
            this.lblPCO2 = new System.Windows.Forms.Label();
            this.lblSIsid = new System.Windows.Forms.Label();
            this.comboBoxSIsideq = new System.Windows.Forms.ComboBox();
            this.txtHumateB = new System.Windows.Forms.TextBox();
            this.txtMixFracB = new System.Windows.Forms.TextBox();
            this.txtDOCB = new System.Windows.Forms.TextBox();
            this.txtKB = new System.Windows.Forms.TextBox();
            this.txtSiB = new System.Windows.Forms.TextBox();
            this.lblSolnB = new System.Windows.Forms.Label();
            this.txtNO3NB = new System.Windows.Forms.TextBox();
            this.txtFe2calcB = new System.Windows.Forms.TextBox();
            this.txtNetAcidB = new System.Windows.Forms.TextBox();
            this.txtTICcalcB = new System.Windows.Forms.TextBox();
            this.txtAcidityB = new System.Windows.Forms.TextBox();
            this.txtTempCB = new System.Windows.Forms.TextBox();
            this.txtDOB = new System.Windows.Forms.TextBox();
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
            this.txtTDSB = new System.Windows.Forms.TextBox();
            this.lblTitleAuthorVersion = new System.Windows.Forms.Label();
            this.lblSatIndex = new System.Windows.Forms.Label();
            this.lblSIschwert = new System.Windows.Forms.Label();
            this.lblSIFeOH3 = new System.Windows.Forms.Label();
            this.comboBoxSIFeOH3 = new System.Windows.Forms.ComboBox();
            this.lblSIbasalum = new System.Windows.Forms.Label();
            this.lblSIAlOH3 = new System.Windows.Forms.Label();
            this.lblDisequilibrium = new System.Windows.Forms.Label();
            this.comboBoxSIbasalum = new System.Windows.Forms.ComboBox();
            this.comboBoxSIAlOH3 = new System.Windows.Forms.ComboBox();
            this.comboBoxSIschwert = new System.Windows.Forms.ComboBox();
            this.chkOutputReport = new System.Windows.Forms.CheckBox();
            this.lblH2O2units = new System.Windows.Forms.Label();
            this.lbl50wtpcH2O2 = new System.Windows.Forms.Label();
            this.txt50wtpc = new System.Windows.Forms.TextBox();
            this.lbl35wtpcH2O2 = new System.Windows.Forms.Label();
            this.txt35wtpc = new System.Windows.Forms.TextBox();
            this.txtH2O2calc = new System.Windows.Forms.TextBox();
            this.chkH2O2 = new System.Windows.Forms.CheckBox();
            this.comboBoxLgPco21 = new System.Windows.Forms.ComboBox();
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
            this.lblEXPcc = new System.Windows.Forms.Label();
            this.txtEXPcc = new System.Windows.Forms.TextBox();
            this.lblfactorFeHOM = new System.Windows.Forms.Label();
            this.txtfactorFeHOM = new System.Windows.Forms.TextBox();
            this.lblfactorFeHET = new System.Windows.Forms.Label();
            this.txtfactorFeHET = new System.Windows.Forms.TextBox();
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
            this.txtFixpH4 = new System.Windows.Forms.TextBox();
            this.txtFixpH3 = new System.Windows.Forms.TextBox();
            this.txtFixpH2 = new System.Windows.Forms.TextBox();
            this.txtFixpH1 = new System.Windows.Forms.TextBox();
            this.txtDescrip11 = new System.Windows.Forms.TextBox();
            this.txtDescrip10 = new System.Windows.Forms.TextBox();
            this.txtDescrip9 = new System.Windows.Forms.TextBox();
            this.txtDescrip8 = new System.Windows.Forms.TextBox();
            this.txtDescrip7 = new System.Windows.Forms.TextBox();
            this.txtDescrip6 = new System.Windows.Forms.TextBox();
            this.txtDescrip5 = new System.Windows.Forms.TextBox();
            this.txtDescrip4 = new System.Windows.Forms.TextBox();
            this.txtDescrip3 = new System.Windows.Forms.TextBox();
            this.txtDescrip2 = new System.Windows.Forms.TextBox();
            this.txtDescrip1 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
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
            this.lblKineticSteps = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGraph
            // 
            this.btnGraph.Location = new System.Drawing.Point(421, 660);
            this.btnGraph.Name = "btnGraph";
            this.btnGraph.Size = new System.Drawing.Size(220, 23);
            this.btnGraph.TabIndex = 68;
            this.btnGraph.Text = "Generate Titration Output";
            this.btnGraph.UseVisualStyleBackColor = true;
            this.btnGraph.Click += new System.EventHandler(this.BtnGraph_Click_1);
            // 
            // lblCalciteFeII
            // 
            this.lblCalciteFeII.AutoSize = true;
            this.lblCalciteFeII.Location = new System.Drawing.Point(1122, 52);
            this.lblCalciteFeII.Name = "lblCalciteFeII";
            this.lblCalciteFeII.Size = new System.Drawing.Size(190, 13);
            this.lblCalciteFeII.TabIndex = 66;
            this.lblCalciteFeII.Text = "Kinetics Constants, Adjustment Factors";
            this.lblCalciteFeII.Visible = false;
            // 
            // lblfactorkc1
            // 
            this.lblfactorkc1.AutoSize = true;
            this.lblfactorkc1.Location = new System.Drawing.Point(455, 286);
            this.lblfactorkc1.Name = "lblfactorkc1";
            this.lblfactorkc1.Size = new System.Drawing.Size(58, 13);
            this.lblfactorkc1.TabIndex = 74;
            this.lblfactorkc1.Text = "factr.kCO2";
            // 
            // lblfactorko
            // 
            this.lblfactorko.AutoSize = true;
            this.lblfactorko.Location = new System.Drawing.Point(455, 310);
            this.lblfactorko.Name = "lblfactorko";
            this.lblfactorko.Size = new System.Drawing.Size(51, 13);
            this.lblfactorko.TabIndex = 72;
            this.lblfactorko.Text = "factr.kO2";
            // 
            // txtfactorko
            // 
            this.txtfactorko.Location = new System.Drawing.Point(590, 305);
            this.txtfactorko.Name = "txtfactorko";
            this.txtfactorko.Size = new System.Drawing.Size(71, 20);
            this.txtfactorko.TabIndex = 71;
            // 
            // lblfactorH
            // 
            this.lblfactorH.AutoSize = true;
            this.lblfactorH.Location = new System.Drawing.Point(455, 431);
            this.lblfactorH.Name = "lblfactorH";
            this.lblfactorH.Size = new System.Drawing.Size(77, 13);
            this.lblfactorH.TabIndex = 78;
            this.lblfactorH.Text = "factr.kFeH2O2";
            // 
            // txtfactorH
            // 
            this.txtfactorH.Location = new System.Drawing.Point(590, 430);
            this.txtfactorH.Name = "txtfactorH";
            this.txtfactorH.Size = new System.Drawing.Size(71, 20);
            this.txtfactorH.TabIndex = 77;
            // 
            // lblSIcc
            // 
            this.lblSIcc.AutoSize = true;
            this.lblSIcc.Location = new System.Drawing.Point(389, 625);
            this.lblSIcc.Name = "lblSIcc";
            this.lblSIcc.Size = new System.Drawing.Size(41, 13);
            this.lblSIcc.TabIndex = 88;
            this.lblSIcc.Text = "CaCO3";
            // 
            // comboBoxSIcceq
            // 
            this.comboBoxSIcceq.Items.AddRange(new object[] {
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "1.0",
            "1.5",
            "2.0",
            "2.5",
            "3.0",
            "99"});
            this.comboBoxSIcceq.Location = new System.Drawing.Point(477, 622);
            this.comboBoxSIcceq.Name = "comboBoxSIcceq";
            this.comboBoxSIcceq.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIcceq.TabIndex = 87;
            // 
            // lblmpnbact
            // 
            this.lblmpnbact.AutoSize = true;
            this.lblmpnbact.Location = new System.Drawing.Point(940, 235);
            this.lblmpnbact.Name = "lblmpnbact";
            this.lblmpnbact.Size = new System.Drawing.Size(66, 13);
            this.lblmpnbact.TabIndex = 82;
            this.lblmpnbact.Text = "bact.MPN/L";
            this.lblmpnbact.Visible = false;
            // 
            // txtmpnbact
            // 
            this.txtmpnbact.Location = new System.Drawing.Point(1055, 232);
            this.txtmpnbact.Name = "txtmpnbact";
            this.txtmpnbact.Size = new System.Drawing.Size(71, 20);
            this.txtmpnbact.TabIndex = 81;
            this.txtmpnbact.Visible = false;
            // 
            // chkGrph1
            // 
            this.chkGrph1.AutoSize = true;
            this.chkGrph1.Location = new System.Drawing.Point(338, 689);
            this.chkGrph1.Name = "chkGrph1";
            this.chkGrph1.Size = new System.Drawing.Size(106, 21);
            this.chkGrph1.TabIndex = 105;
            this.chkGrph1.Text = "Plot Dis. Metals";
            this.chkGrph1.UseVisualStyleBackColor = true;
            // 
            // chkGrph2
            // 
            this.chkGrph2.AutoSize = true;
            this.chkGrph2.Location = new System.Drawing.Point(467, 689);
            this.chkGrph2.Name = "chkGrph2";
            this.chkGrph2.Size = new System.Drawing.Size(107, 21);
            this.chkGrph2.TabIndex = 103;
            this.chkGrph2.Text = "Plot Ca,  Acidity";
            this.chkGrph2.UseVisualStyleBackColor = true;
            // 
            // chkGrph3
            // 
            this.chkGrph3.AutoSize = true;
            this.chkGrph3.Location = new System.Drawing.Point(605, 689);
            this.chkGrph3.Name = "chkGrph3";
            this.chkGrph3.Size = new System.Drawing.Size(99, 21);
            this.chkGrph3.TabIndex = 104;
            this.chkGrph3.Text = "Plot Sat Index";
            this.chkGrph3.UseVisualStyleBackColor = true;
            // 
            // chkGrph4
            // 
            this.chkGrph4.AutoSize = true;
            this.chkGrph4.Location = new System.Drawing.Point(750, 689);
            this.chkGrph4.Name = "chkGrph4";
            this.chkGrph4.Size = new System.Drawing.Size(106, 21);
            this.chkGrph4.TabIndex = 374;
            this.chkGrph4.Text = "Plot PPT Solids";
            this.chkGrph4.UseVisualStyleBackColor = true;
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
            // 
            // txtHAOg5
            // 
            this.txtHAOg5.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAOg5.Name = "txtHAOg5";
            this.txtHAOg5.Size = new System.Drawing.Size(100, 20);
            this.txtHAOg5.TabIndex = 0;
            // 
            // txtHAOg6
            // 
            this.txtHAOg6.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAOg6.Name = "txtHAOg6";
            this.txtHAOg6.Size = new System.Drawing.Size(100, 20);
            this.txtHAOg6.TabIndex = 0;
            // 
            // txtHAOg7
            // 
            this.txtHAOg7.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAOg7.Name = "txtHAOg7";
            this.txtHAOg7.Size = new System.Drawing.Size(100, 20);
            this.txtHAOg7.TabIndex = 0;
            // 
            // txtHAOg8
            // 
            this.txtHAOg8.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAOg8.Name = "txtHAOg8";
            this.txtHAOg8.Size = new System.Drawing.Size(100, 20);
            this.txtHAOg8.TabIndex = 0;
            // 
            // txtHAOg9
            // 
            this.txtHAOg9.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAOg9.Name = "txtHAOg9";
            this.txtHAOg9.Size = new System.Drawing.Size(100, 20);
            this.txtHAOg9.TabIndex = 0;
            // 
            // txtHAOg10
            // 
            this.txtHAOg10.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAOg10.Name = "txtHAOg10";
            this.txtHAOg10.Size = new System.Drawing.Size(100, 20);
            this.txtHAOg10.TabIndex = 0;
            // 
            // txtHAOg11
            // 
            this.txtHAOg11.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAOg11.Name = "txtHAOg11";
            this.txtHAOg11.Size = new System.Drawing.Size(100, 20);
            this.txtHAOg11.TabIndex = 0;
            // 
            // txtHAO1
            // 
            this.txtHAO1.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAO1.Name = "txtHAO1";
            this.txtHAO1.Size = new System.Drawing.Size(100, 20);
            this.txtHAO1.TabIndex = 0;
            // 
            // txtHAO2
            // 
            this.txtHAO2.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAO2.Name = "txtHAO2";
            this.txtHAO2.Size = new System.Drawing.Size(100, 20);
            this.txtHAO2.TabIndex = 0;
            // 
            // txtHAO3
            // 
            this.txtHAO3.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAO3.Name = "txtHAO3";
            this.txtHAO3.Size = new System.Drawing.Size(100, 20);
            this.txtHAO3.TabIndex = 0;
            // 
            // txtHAO4
            // 
            this.txtHAO4.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAO4.Name = "txtHAO4";
            this.txtHAO4.Size = new System.Drawing.Size(100, 20);
            this.txtHAO4.TabIndex = 0;
            // 
            // txtHAO5
            // 
            this.txtHAO5.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAO5.Name = "txtHAO5";
            this.txtHAO5.Size = new System.Drawing.Size(100, 20);
            this.txtHAO5.TabIndex = 0;
            // 
            // txtHAO6
            // 
            this.txtHAO6.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAO6.Name = "txtHAO6";
            this.txtHAO6.Size = new System.Drawing.Size(100, 20);
            this.txtHAO6.TabIndex = 0;
            // 
            // txtHAO7
            // 
            this.txtHAO7.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAO7.Name = "txtHAO7";
            this.txtHAO7.Size = new System.Drawing.Size(100, 20);
            this.txtHAO7.TabIndex = 0;
            // 
            // txtHAO8
            // 
            this.txtHAO8.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAO8.Name = "txtHAO8";
            this.txtHAO8.Size = new System.Drawing.Size(100, 20);
            this.txtHAO8.TabIndex = 0;
            // 
            // txtHAO9
            // 
            this.txtHAO9.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAO9.Name = "txtHAO9";
            this.txtHAO9.Size = new System.Drawing.Size(100, 20);
            this.txtHAO9.TabIndex = 0;
            // 
            // txtHAO10
            // 
            this.txtHAO10.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAO10.Name = "txtHAO10";
            this.txtHAO10.Size = new System.Drawing.Size(100, 20);
            this.txtHAO10.TabIndex = 0;
            // 
            // txtHAO11
            // 
            this.txtHAO11.Location = new System.Drawing.Point(1000, 1000);
            this.txtHAO11.Name = "txtHAO11";
            this.txtHAO11.Size = new System.Drawing.Size(100, 20);
            this.txtHAO11.TabIndex = 0;
            // 
            // lblK
            // 
            this.lblK.AutoSize = true;
            this.lblK.Location = new System.Drawing.Point(43, 610);
            this.lblK.Name = "lblK";
            this.lblK.Size = new System.Drawing.Size(48, 13);
            this.lblK.TabIndex = 620;
            this.lblK.Text = "K (mg/L)";
            // 
            // txtK
            // 
            this.txtK.Location = new System.Drawing.Point(163, 607);
            this.txtK.Name = "txtK";
            this.txtK.Size = new System.Drawing.Size(60, 20);
            this.txtK.TabIndex = 619;
            // 
            // lblSi
            // 
            this.lblSi.AutoSize = true;
            this.lblSi.Location = new System.Drawing.Point(43, 635);
            this.lblSi.Name = "lblSi";
            this.lblSi.Size = new System.Drawing.Size(50, 13);
            this.lblSi.TabIndex = 617;
            this.lblSi.Text = "Si (mg/L)";
            // 
            // txtSi
            // 
            this.txtSi.Location = new System.Drawing.Point(163, 632);
            this.txtSi.Name = "txtSi";
            this.txtSi.Size = new System.Drawing.Size(60, 20);
            this.txtSi.TabIndex = 616;
            // 
            // lblSolnA
            // 
            this.lblSolnA.AutoSize = true;
            this.lblSolnA.Location = new System.Drawing.Point(169, 64);
            this.lblSolnA.Name = "lblSolnA";
            this.lblSolnA.Size = new System.Drawing.Size(42, 13);
            this.lblSolnA.TabIndex = 614;
            this.lblSolnA.Text = "Soln#A";
            // 
            // lblNO3N
            // 
            this.lblNO3N.AutoSize = true;
            this.lblNO3N.Location = new System.Drawing.Point(43, 660);
            this.lblNO3N.Name = "lblNO3N";
            this.lblNO3N.Size = new System.Drawing.Size(71, 13);
            this.lblNO3N.TabIndex = 591;
            this.lblNO3N.Text = "NO3N (mg/L)";
            // 
            // txtNO3N
            // 
            this.txtNO3N.Location = new System.Drawing.Point(163, 657);
            this.txtNO3N.Name = "txtNO3N";
            this.txtNO3N.Size = new System.Drawing.Size(60, 20);
            this.txtNO3N.TabIndex = 590;
            // 
            // txtFe2calc
            // 
            this.txtFe2calc.Location = new System.Drawing.Point(163, 407);
            this.txtFe2calc.Name = "txtFe2calc";
            this.txtFe2calc.Size = new System.Drawing.Size(60, 20);
            this.txtFe2calc.TabIndex = 589;
            // 
            // txtNetAcid
            // 
            this.txtNetAcid.Location = new System.Drawing.Point(162, 257);
            this.txtNetAcid.Name = "txtNetAcid";
            this.txtNetAcid.Size = new System.Drawing.Size(60, 20);
            this.txtNetAcid.TabIndex = 588;
            // 
            // txtTICcalc
            // 
            this.txtTICcalc.Location = new System.Drawing.Point(163, 332);
            this.txtTICcalc.Name = "txtTICcalc";
            this.txtTICcalc.Size = new System.Drawing.Size(60, 20);
            this.txtTICcalc.TabIndex = 587;
            // 
            // chkNetAcid
            // 
            this.chkNetAcid.AutoSize = true;
            this.chkNetAcid.Location = new System.Drawing.Point(43, 259);
            this.chkNetAcid.Name = "chkNetAcid";
            this.chkNetAcid.Size = new System.Drawing.Size(124, 21);
            this.chkNetAcid.TabIndex = 586;
            this.chkNetAcid.Text = "Estimate NetAcidity";
            this.chkNetAcid.UseVisualStyleBackColor = true;
            // 
            // lblAcidity
            // 
            this.lblAcidity.AutoSize = true;
            this.lblAcidity.Location = new System.Drawing.Point(43, 235);
            this.lblAcidity.Name = "lblAcidity";
            this.lblAcidity.Size = new System.Drawing.Size(72, 13);
            this.lblAcidity.TabIndex = 585;
            this.lblAcidity.Text = "Acidity (mg/L)";
            // 
            // txtAcidity
            // 
            this.txtAcidity.Location = new System.Drawing.Point(162, 232);
            this.txtAcidity.Name = "txtAcidity";
            this.txtAcidity.Size = new System.Drawing.Size(60, 20);
            this.txtAcidity.TabIndex = 584;
            // 
            // chkFeToFe2
            // 
            this.chkFeToFe2.AutoSize = true;
            this.chkFeToFe2.Location = new System.Drawing.Point(43, 410);
            this.chkFeToFe2.Name = "chkFeToFe2";
            this.chkFeToFe2.Size = new System.Drawing.Size(94, 21);
            this.chkFeToFe2.TabIndex = 581;
            this.chkFeToFe2.Text = "Estimate Fe2";
            this.chkFeToFe2.UseVisualStyleBackColor = true;
            // 
            // chkAlkToTIC
            // 
            this.chkAlkToTIC.AutoSize = true;
            this.chkAlkToTIC.Location = new System.Drawing.Point(43, 334);
            this.chkAlkToTIC.Name = "chkAlkToTIC";
            this.chkAlkToTIC.Size = new System.Drawing.Size(93, 21);
            this.chkAlkToTIC.TabIndex = 580;
            this.chkAlkToTIC.Text = "Estimate TIC";
            this.chkAlkToTIC.UseVisualStyleBackColor = true;
            // 
            // lblTempC
            // 
            this.lblTempC.AutoSize = true;
            this.lblTempC.Location = new System.Drawing.Point(43, 135);
            this.lblTempC.Name = "lblTempC";
            this.lblTempC.Size = new System.Drawing.Size(50, 13);
            this.lblTempC.TabIndex = 579;
            this.lblTempC.Text = "Temp (C)";
            // 
            // txtTempC
            // 
            this.txtTempC.Location = new System.Drawing.Point(162, 132);
            this.txtTempC.Name = "txtTempC";
            this.txtTempC.Size = new System.Drawing.Size(60, 20);
            this.txtTempC.TabIndex = 578;
            // 
            // lblAlk
            // 
            this.lblAlk.AutoSize = true;
            this.lblAlk.Location = new System.Drawing.Point(43, 285);
            this.lblAlk.Name = "lblAlk";
            this.lblAlk.Size = new System.Drawing.Size(56, 13);
            this.lblAlk.TabIndex = 569;
            this.lblAlk.Text = "Alk (mg/L)";
            // 
            // lblDO
            // 
            this.lblDO.AutoSize = true;
            this.lblDO.Location = new System.Drawing.Point(43, 185);
            this.lblDO.Name = "lblDO";
            this.lblDO.Size = new System.Drawing.Size(57, 13);
            this.lblDO.TabIndex = 573;
            this.lblDO.Text = "DO (mg/L)";
            // 
            // txtDO
            // 
            this.txtDO.Location = new System.Drawing.Point(162, 182);
            this.txtDO.Name = "txtDO";
            this.txtDO.Size = new System.Drawing.Size(60, 20);
            this.txtDO.TabIndex = 572;
            // 
            // lblTIC
            // 
            this.lblTIC.AutoSize = true;
            this.lblTIC.Location = new System.Drawing.Point(43, 310);
            this.lblTIC.Name = "lblTIC";
            this.lblTIC.Size = new System.Drawing.Size(82, 13);
            this.lblTIC.TabIndex = 571;
            this.lblTIC.Text = "TIC (mg/L as C)";
            // 
            // txtTIC
            // 
            this.txtTIC.Location = new System.Drawing.Point(163, 307);
            this.txtTIC.Name = "txtTIC";
            this.txtTIC.Size = new System.Drawing.Size(60, 20);
            this.txtTIC.TabIndex = 570;
            // 
            // txtAlk
            // 
            this.txtAlk.Location = new System.Drawing.Point(162, 282);
            this.txtAlk.Name = "txtAlk";
            this.txtAlk.Size = new System.Drawing.Size(60, 20);
            this.txtAlk.TabIndex = 568;
            // 
            // lblSO4
            // 
            this.lblSO4.AutoSize = true;
            this.lblSO4.Location = new System.Drawing.Point(43, 485);
            this.lblSO4.Name = "lblSO4";
            this.lblSO4.Size = new System.Drawing.Size(62, 13);
            this.lblSO4.TabIndex = 567;
            this.lblSO4.Text = "SO4 (mg/L)";
            // 
            // txtSO4
            // 
            this.txtSO4.Location = new System.Drawing.Point(163, 482);
            this.txtSO4.Name = "txtSO4";
            this.txtSO4.Size = new System.Drawing.Size(60, 20);
            this.txtSO4.TabIndex = 566;
            // 
            // lblCl
            // 
            this.lblCl.AutoSize = true;
            this.lblCl.Location = new System.Drawing.Point(43, 510);
            this.lblCl.Name = "lblCl";
            this.lblCl.Size = new System.Drawing.Size(50, 13);
            this.lblCl.TabIndex = 565;
            this.lblCl.Text = "Cl (mg/L)";
            // 
            // txtCl
            // 
            this.txtCl.Location = new System.Drawing.Point(163, 507);
            this.txtCl.Name = "txtCl";
            this.txtCl.Size = new System.Drawing.Size(60, 20);
            this.txtCl.TabIndex = 564;
            // 
            // lblNa
            // 
            this.lblNa.AutoSize = true;
            this.lblNa.Location = new System.Drawing.Point(43, 585);
            this.lblNa.Name = "lblNa";
            this.lblNa.Size = new System.Drawing.Size(55, 13);
            this.lblNa.TabIndex = 563;
            this.lblNa.Text = "Na (mg/L)";
            // 
            // txtNa
            // 
            this.txtNa.Location = new System.Drawing.Point(163, 582);
            this.txtNa.Name = "txtNa";
            this.txtNa.Size = new System.Drawing.Size(60, 20);
            this.txtNa.TabIndex = 562;
            // 
            // lblMn
            // 
            this.lblMn.AutoSize = true;
            this.lblMn.Location = new System.Drawing.Point(43, 460);
            this.lblMn.Name = "lblMn";
            this.lblMn.Size = new System.Drawing.Size(56, 13);
            this.lblMn.TabIndex = 561;
            this.lblMn.Text = "Mn (mg/L)";
            // 
            // txtMn
            // 
            this.txtMn.Location = new System.Drawing.Point(163, 457);
            this.txtMn.Name = "txtMn";
            this.txtMn.Size = new System.Drawing.Size(60, 20);
            this.txtMn.TabIndex = 560;
            // 
            // lblFe2
            // 
            this.lblFe2.AutoSize = true;
            this.lblFe2.Location = new System.Drawing.Point(43, 385);
            this.lblFe2.Name = "lblFe2";
            this.lblFe2.Size = new System.Drawing.Size(59, 13);
            this.lblFe2.TabIndex = 559;
            this.lblFe2.Text = "Fe2 (mg/L)";
            // 
            // txtFe2
            // 
            this.txtFe2.Location = new System.Drawing.Point(163, 382);
            this.txtFe2.Name = "txtFe2";
            this.txtFe2.Size = new System.Drawing.Size(60, 20);
            this.txtFe2.TabIndex = 558;
            // 
            // lblFe
            // 
            this.lblFe.AutoSize = true;
            this.lblFe.Location = new System.Drawing.Point(43, 360);
            this.lblFe.Name = "lblFe";
            this.lblFe.Size = new System.Drawing.Size(53, 13);
            this.lblFe.TabIndex = 557;
            this.lblFe.Text = "Fe (mg/L)";
            // 
            // txtFe
            // 
            this.txtFe.Location = new System.Drawing.Point(163, 357);
            this.txtFe.Name = "txtFe";
            this.txtFe.Size = new System.Drawing.Size(60, 20);
            this.txtFe.TabIndex = 556;
            // 
            // lblAl
            // 
            this.lblAl.AutoSize = true;
            this.lblAl.Location = new System.Drawing.Point(43, 435);
            this.lblAl.Name = "lblAl";
            this.lblAl.Size = new System.Drawing.Size(50, 13);
            this.lblAl.TabIndex = 555;
            this.lblAl.Text = "Al (mg/L)";
            // 
            // txtAl
            // 
            this.txtAl.Location = new System.Drawing.Point(163, 432);
            this.txtAl.Name = "txtAl";
            this.txtAl.Size = new System.Drawing.Size(60, 20);
            this.txtAl.TabIndex = 554;
            // 
            // lblMg
            // 
            this.lblMg.AutoSize = true;
            this.lblMg.Location = new System.Drawing.Point(43, 560);
            this.lblMg.Name = "lblMg";
            this.lblMg.Size = new System.Drawing.Size(56, 13);
            this.lblMg.TabIndex = 553;
            this.lblMg.Text = "Mg (mg/L)";
            // 
            // txtMg
            // 
            this.txtMg.Location = new System.Drawing.Point(163, 557);
            this.txtMg.Name = "txtMg";
            this.txtMg.Size = new System.Drawing.Size(60, 20);
            this.txtMg.TabIndex = 552;
            // 
            // lblCa
            // 
            this.lblCa.AutoSize = true;
            this.lblCa.Location = new System.Drawing.Point(43, 535);
            this.lblCa.Name = "lblCa";
            this.lblCa.Size = new System.Drawing.Size(54, 13);
            this.lblCa.TabIndex = 551;
            this.lblCa.Text = "Ca (mg/L)";
            // 
            // txtCa
            // 
            this.txtCa.Location = new System.Drawing.Point(163, 532);
            this.txtCa.Name = "txtCa";
            this.txtCa.Size = new System.Drawing.Size(60, 20);
            this.txtCa.TabIndex = 550;
            // 
            // lblpH
            // 
            this.lblpH.AutoSize = true;
            this.lblpH.Location = new System.Drawing.Point(43, 210);
            this.lblpH.Name = "lblpH";
            this.lblpH.Size = new System.Drawing.Size(21, 13);
            this.lblpH.TabIndex = 549;
            this.lblpH.Text = "pH";
            // 
            // txtpH
            // 
            this.txtpH.Location = new System.Drawing.Point(162, 207);
            this.txtpH.Name = "txtpH";
            this.txtpH.Size = new System.Drawing.Size(60, 20);
            this.txtpH.TabIndex = 548;
            // 
            // lblFlowGPM
            // 
            this.lblFlowGPM.AutoSize = true;
            this.lblFlowGPM.Location = new System.Drawing.Point(43, 85);
            this.lblFlowGPM.Name = "lblFlowGPM";
            this.lblFlowGPM.Size = new System.Drawing.Size(91, 13);
            this.lblFlowGPM.TabIndex = 577;
            this.lblFlowGPM.Text = "Design flow (gpm)";
            // 
            // txtFlowGPM
            // 
            this.txtFlowGPM.Location = new System.Drawing.Point(162, 82);
            this.txtFlowGPM.Name = "txtFlowGPM";
            this.txtFlowGPM.Size = new System.Drawing.Size(60, 20);
            this.txtFlowGPM.TabIndex = 574;
            // 
            // lblSpCond
            // 
            this.lblSpCond.AutoSize = true;
            this.lblSpCond.Location = new System.Drawing.Point(43, 160);
            this.lblSpCond.Name = "lblSpCond";
            this.lblSpCond.Size = new System.Drawing.Size(62, 13);
            this.lblSpCond.TabIndex = 576;
            this.lblSpCond.Text = "SC (uS/cm)";
            // 
            // txtSpCond
            // 
            this.txtSpCond.Location = new System.Drawing.Point(162, 157);
            this.txtSpCond.Name = "txtSpCond";
            this.txtSpCond.Size = new System.Drawing.Size(60, 20);
            this.txtSpCond.TabIndex = 575;
            // 
            // labelTDS
            // 
            this.labelTDS.AutoSize = true;
            this.labelTDS.Location = new System.Drawing.Point(43, 685);
            this.labelTDS.Name = "labelTDS";
            this.labelTDS.Size = new System.Drawing.Size(63, 13);
            this.labelTDS.TabIndex = 583;
            this.labelTDS.Text = "TDS (mg/L)";
            // 
            // txtTDS
            // 
            this.txtTDS.Location = new System.Drawing.Point(163, 682);
            this.txtTDS.Name = "txtTDS";
            this.txtTDS.Size = new System.Drawing.Size(60, 20);
            this.txtTDS.TabIndex = 582;
            // 
            // lblDOC
            // 
            this.lblDOC.AutoSize = true;
            this.lblDOC.Location = new System.Drawing.Point(43, 710);
            this.lblDOC.Name = "lblDOC";
            this.lblDOC.Size = new System.Drawing.Size(88, 13);
            this.lblDOC.TabIndex = 625;
            this.lblDOC.Text = "DOC (mg/L as C)";
            // 
            // txtDOC
            // 
            this.txtDOC.Location = new System.Drawing.Point(163, 707);
            this.txtDOC.Name = "txtDOC";
            this.txtDOC.Size = new System.Drawing.Size(60, 20);
            this.txtDOC.TabIndex = 624;
            // 
            // lblMixFraction
            // 
            this.lblMixFraction.AutoSize = true;
            this.lblMixFraction.Location = new System.Drawing.Point(43, 110);
            this.lblMixFraction.Name = "lblMixFraction";
            this.lblMixFraction.Size = new System.Drawing.Size(61, 13);
            this.lblMixFraction.TabIndex = 635;
            this.lblMixFraction.Text = "Mix fraction";
            // 
            // txtMixFracA
            // 
            this.txtMixFracA.Location = new System.Drawing.Point(163, 107);
            this.txtMixFracA.Name = "txtMixFracA";
            this.txtMixFracA.Size = new System.Drawing.Size(60, 20);
            this.txtMixFracA.TabIndex = 634;
            // 
            // lblHumate
            // 
            this.lblHumate.AutoSize = true;
            this.lblHumate.Location = new System.Drawing.Point(43, 735);
            this.lblHumate.Name = "lblHumate";
            this.lblHumate.Size = new System.Drawing.Size(102, 13);
            this.lblHumate.TabIndex = 639;
            this.lblHumate.Text = "Humate (mg/L as C)";
            // 
            // txtHumate
            // 
            this.txtHumate.Location = new System.Drawing.Point(163, 732);
            this.txtHumate.Name = "txtHumate";
            this.txtHumate.Size = new System.Drawing.Size(60, 20);
            this.txtHumate.TabIndex = 638;
            // 
            // txtH2O21
            // 
            this.txtH2O21.Location = new System.Drawing.Point(590, 329);
            this.txtH2O21.Name = "txtH2O21";
            this.txtH2O21.Size = new System.Drawing.Size(71, 20);
            this.txtH2O21.TabIndex = 644;
            // 
            // btnWorkspace
            // 
            this.btnWorkspace.Location = new System.Drawing.Point(16, 31);
            this.btnWorkspace.Name = "btnWorkspace";
            this.btnWorkspace.Size = new System.Drawing.Size(119, 23);
            this.btnWorkspace.TabIndex = 782;
            this.btnWorkspace.Text = "Select Workspace";
            this.btnWorkspace.UseVisualStyleBackColor = true;
            this.btnWorkspace.Click += new System.EventHandler(this.BtnWorkspace_Click);
            // 
            // txtBoxWorkspace
            // 
            this.txtBoxWorkspace.Location = new System.Drawing.Point(141, 33);
            this.txtBoxWorkspace.Name = "txtBoxWorkspace";
            this.txtBoxWorkspace.ReadOnly = true;
            this.txtBoxWorkspace.Size = new System.Drawing.Size(705, 20);
            this.txtBoxWorkspace.TabIndex = 781;
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(851, 36);
            this.menuStrip1.TabIndex = 783;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem1});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(54, 32);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(158, 34);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(158, 34);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(155, 6);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(158, 34);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.ExitToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(16, 32);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(16, 32);
            // 
            // txtfactorkc1
            // 
            this.txtfactorkc1.Location = new System.Drawing.Point(590, 281);
            this.txtfactorkc1.Name = "txtfactorkc1";
            this.txtfactorkc1.Size = new System.Drawing.Size(71, 20);
            this.txtfactorkc1.TabIndex = 73;
            // 
            // comboBoxkco2
            // 
            this.comboBoxkco2.AutoCompleteCustomSource.AddRange(new string[] {
            "0.05",
            "0.03",
            "0.02",
            "0.01",
            "0.005",
            "0.001",
            "0.0005",
            "0.0001",
            "0.00005",
            "0.00001",
            "0"});
            this.comboBoxkco2.FormattingEnabled = true;
            this.comboBoxkco2.Items.AddRange(new object[] {
            "0.05",
            "0.03",
            "0.01",
            "0.005",
            "0.0001",
            "0.0005",
            "0.00001",
            "0.000005",
            "0.000001"});
            this.comboBoxkco2.Location = new System.Drawing.Point(590, 256);
            this.comboBoxkco2.Name = "comboBoxkco2";
            this.comboBoxkco2.Size = new System.Drawing.Size(71, 21);
            this.comboBoxkco2.TabIndex = 785;
            // 
            // lblkc1
            // 
            this.lblkc1.AutoSize = true;
            this.lblkc1.Location = new System.Drawing.Point(455, 262);
            this.lblkc1.Name = "lblkc1";
            this.lblkc1.Size = new System.Drawing.Size(65, 13);
            this.lblkc1.TabIndex = 784;
            this.lblkc1.Text = "kLaCO2.1/s";
            // 
            // lblH2O21
            // 
            this.lblH2O21.AutoSize = true;
            this.lblH2O21.Location = new System.Drawing.Point(455, 334);
            this.lblH2O21.Name = "lblH2O21";
            this.lblH2O21.Size = new System.Drawing.Size(54, 13);
            this.lblH2O21.TabIndex = 786;
            this.lblH2O21.Text = "H2O2.mol";
            // 
            // radNotAerated
            // 
            this.radNotAerated.AutoSize = true;
            this.radNotAerated.Location = new System.Drawing.Point(418, 210);
            this.radNotAerated.Name = "radNotAerated";
            this.radNotAerated.Size = new System.Drawing.Size(89, 20);
            this.radNotAerated.TabIndex = 787;
            this.radNotAerated.TabStop = true;
            this.radNotAerated.Text = "Not Aerated";
            this.radNotAerated.UseVisualStyleBackColor = true;
            // 
            // radPreAerated
            // 
            this.radPreAerated.AutoSize = true;
            this.radPreAerated.Location = new System.Drawing.Point(418, 233);
            this.radPreAerated.Name = "radPreAerated";
            this.radPreAerated.Size = new System.Drawing.Size(88, 20);
            this.radPreAerated.TabIndex = 788;
            this.radPreAerated.Text = "Pre-Aerated";
            this.radPreAerated.UseVisualStyleBackColor = true;
            // 
            // lblTime0
            // 
            this.lblTime0.AutoSize = true;
            this.lblTime0.Location = new System.Drawing.Point(528, 236);
            this.lblTime0.Name = "lblTime0";
            this.lblTime0.Size = new System.Drawing.Size(54, 13);
            this.lblTime0.TabIndex = 790;
            this.lblTime0.Text = "TimeSecs";
            // 
            // txtTime0
            // 
            this.txtTime0.Location = new System.Drawing.Point(590, 232);
            this.txtTime0.Name = "txtTime0";
            this.txtTime0.Size = new System.Drawing.Size(71, 20);
            this.txtTime0.TabIndex = 789;
            // 
            // txtTime1
            // 
            this.txtTime1.Location = new System.Drawing.Point(1000, 1000);
            this.txtTime1.Name = "txtTime1";
            this.txtTime1.Size = new System.Drawing.Size(100, 20);
            this.txtTime1.TabIndex = 535;
            // 
            // txtTime2
            // 
            this.txtTime2.Location = new System.Drawing.Point(1000, 1000);
            this.txtTime2.Name = "txtTime2";
            this.txtTime2.Size = new System.Drawing.Size(100, 20);
            this.txtTime2.TabIndex = 536;
            // 
            // txtTime3
            // 
            this.txtTime3.Location = new System.Drawing.Point(1000, 1000);
            this.txtTime3.Name = "txtTime3";
            this.txtTime3.Size = new System.Drawing.Size(100, 20);
            this.txtTime3.TabIndex = 537;
            // 
            // txtTime4
            // 
            this.txtTime4.Location = new System.Drawing.Point(1000, 1000);
            this.txtTime4.Name = "txtTime4";
            this.txtTime4.Size = new System.Drawing.Size(100, 20);
            this.txtTime4.TabIndex = 538;
            // 
            // txtTime5
            // 
            this.txtTime5.Location = new System.Drawing.Point(1000, 1000);
            this.txtTime5.Name = "txtTime5";
            this.txtTime5.Size = new System.Drawing.Size(100, 20);
            this.txtTime5.TabIndex = 539;
            // 
            // txtTime6
            // 
            this.txtTime6.Location = new System.Drawing.Point(1000, 1000);
            this.txtTime6.Name = "txtTime6";
            this.txtTime6.Size = new System.Drawing.Size(100, 20);
            this.txtTime6.TabIndex = 540;
            // 
            // txtTime7
            // 
            this.txtTime7.Location = new System.Drawing.Point(1000, 1000);
            this.txtTime7.Name = "txtTime7";
            this.txtTime7.Size = new System.Drawing.Size(100, 20);
            this.txtTime7.TabIndex = 541;
            // 
            // txtTime8
            // 
            this.txtTime8.Location = new System.Drawing.Point(1000, 1000);
            this.txtTime8.Name = "txtTime8";
            this.txtTime8.Size = new System.Drawing.Size(100, 20);
            this.txtTime8.TabIndex = 542;
            // 
            // txtTime9
            // 
            this.txtTime9.Location = new System.Drawing.Point(1000, 1000);
            this.txtTime9.Name = "txtTime9";
            this.txtTime9.Size = new System.Drawing.Size(100, 20);
            this.txtTime9.TabIndex = 543;
            // 
            // txtTime10
            // 
            this.txtTime10.Location = new System.Drawing.Point(1000, 1000);
            this.txtTime10.Name = "txtTime10";
            this.txtTime10.Size = new System.Drawing.Size(100, 20);
            this.txtTime10.TabIndex = 544;
            // 
            // txtTime11
            // 
            this.txtTime11.Location = new System.Drawing.Point(1000, 1000);
            this.txtTime11.Name = "txtTime11";
            this.txtTime11.Size = new System.Drawing.Size(100, 20);
            this.txtTime11.TabIndex = 545;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblNaOHwtpct);
            this.groupBox1.Controls.Add(this.comboBoxNaOHwtpct);
            this.groupBox1.Controls.Add(this.radSodaAsh);
            this.groupBox1.Controls.Add(this.radPebbleQuickLime);
            this.groupBox1.Controls.Add(this.radHydratedLime);
            this.groupBox1.Controls.Add(this.radCausticSoda);
            this.groupBox1.Location = new System.Drawing.Point(418, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(297, 125);
            this.groupBox1.TabIndex = 791;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Caustic Chemical Treatment Type";
            // 
            // lblNaOHwtpct
            // 
            this.lblNaOHwtpct.AutoSize = true;
            this.lblNaOHwtpct.Location = new System.Drawing.Point(247, 74);
            this.lblNaOHwtpct.Name = "lblNaOHwtpct";
            this.lblNaOHwtpct.Size = new System.Drawing.Size(48, 13);
            this.lblNaOHwtpct.TabIndex = 970;
            this.lblNaOHwtpct.Text = "wt% soln";
            // 
            // comboBoxNaOHwtpct
            // 
            this.comboBoxNaOHwtpct.FormattingEnabled = true;
            this.comboBoxNaOHwtpct.Items.AddRange(new object[] {
            "6",
            "10",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50"});
            this.comboBoxNaOHwtpct.Location = new System.Drawing.Point(170, 71);
            this.comboBoxNaOHwtpct.Name = "comboBoxNaOHwtpct";
            this.comboBoxNaOHwtpct.Size = new System.Drawing.Size(71, 21);
            this.comboBoxNaOHwtpct.TabIndex = 970;
            // 
            // radSodaAsh
            // 
            this.radSodaAsh.AutoSize = true;
            this.radSodaAsh.Location = new System.Drawing.Point(26, 94);
            this.radSodaAsh.Name = "radSodaAsh";
            this.radSodaAsh.Size = new System.Drawing.Size(128, 20);
            this.radSodaAsh.TabIndex = 34;
            this.radSodaAsh.TabStop = true;
            this.radSodaAsh.Text = "Soda Ash,  Na2CO3";
            this.radSodaAsh.UseVisualStyleBackColor = true;
            // 
            // radPebbleQuickLime
            // 
            this.radPebbleQuickLime.AutoSize = true;
            this.radPebbleQuickLime.Location = new System.Drawing.Point(25, 48);
            this.radPebbleQuickLime.Name = "radPebbleQuickLime";
            this.radPebbleQuickLime.Size = new System.Drawing.Size(151, 20);
            this.radPebbleQuickLime.TabIndex = 32;
            this.radPebbleQuickLime.TabStop = true;
            this.radPebbleQuickLime.Text = "Pebble Quick Lime,  CaO";
            this.radPebbleQuickLime.UseVisualStyleBackColor = true;
            // 
            // radHydratedLime
            // 
            this.radHydratedLime.AutoSize = true;
            this.radHydratedLime.Location = new System.Drawing.Point(26, 25);
            this.radHydratedLime.Name = "radHydratedLime";
            this.radHydratedLime.Size = new System.Drawing.Size(150, 20);
            this.radHydratedLime.TabIndex = 31;
            this.radHydratedLime.TabStop = true;
            this.radHydratedLime.Text = "Hydrated Lime,  Ca(OH)2";
            this.radHydratedLime.UseVisualStyleBackColor = true;
            // 
            // radCausticSoda
            // 
            this.radCausticSoda.AutoSize = true;
            this.radCausticSoda.Location = new System.Drawing.Point(26, 71);
            this.radCausticSoda.Name = "radCausticSoda";
            this.radCausticSoda.Size = new System.Drawing.Size(134, 20);
            this.radCausticSoda.TabIndex = 33;
            this.radCausticSoda.TabStop = true;
            this.radCausticSoda.Text = "Caustic Soda,  NaOH";
            this.radCausticSoda.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 804);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 793;
            this.label1.Text = "H2S (mg/L)";
            this.label1.Visible = false;
            // 
            // txtSndi
            // 
            this.txtSndi.Location = new System.Drawing.Point(161, 804);
            this.txtSndi.Name = "txtSndi";
            this.txtSndi.Size = new System.Drawing.Size(60, 20);
            this.txtSndi.TabIndex = 792;
            this.txtSndi.Visible = false;
            // 
            // radEqAerated
            // 
            this.radEqAerated.AutoSize = true;
            this.radEqAerated.Location = new System.Drawing.Point(418, 456);
            this.radEqAerated.Name = "radEqAerated";
            this.radEqAerated.Size = new System.Drawing.Size(134, 20);
            this.radEqAerated.TabIndex = 796;
            this.radEqAerated.Text = "Aerated to Equilibrium";
            this.radEqAerated.UseVisualStyleBackColor = true;
            // 
            // lblPCO2
            // 
            this.lblPCO2.AutoSize = true;
            this.lblPCO2.Location = new System.Drawing.Point(455, 522);
            this.lblPCO2.Name = "lblPCO2";
            this.lblPCO2.Size = new System.Drawing.Size(111, 13);
            this.lblPCO2.TabIndex = 795;
            this.lblPCO2.Text = "Steady-state logPCO2";
            // 
            // lblSIsid
            // 
            this.lblSIsid.AutoSize = true;
            this.lblSIsid.Location = new System.Drawing.Point(589, 626);
            this.lblSIsid.Name = "lblSIsid";
            this.lblSIsid.Size = new System.Drawing.Size(91, 13);
            this.lblSIsid.TabIndex = 801;
            this.lblSIsid.Text = "FeCO3 or MnCO3";
            // 
            // comboBoxSIsideq
            // 
            this.comboBoxSIsideq.Items.AddRange(new object[] {
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "1.0",
            "1.5",
            "2.0",
            "2.5",
            "3.0",
            "99"});
            this.comboBoxSIsideq.Location = new System.Drawing.Point(686, 623);
            this.comboBoxSIsideq.Name = "comboBoxSIsideq";
            this.comboBoxSIsideq.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIsideq.TabIndex = 800;
            // 
            // txtHumateB
            // 
            this.txtHumateB.Location = new System.Drawing.Point(251, 732);
            this.txtHumateB.Name = "txtHumateB";
            this.txtHumateB.Size = new System.Drawing.Size(60, 20);
            this.txtHumateB.TabIndex = 953;
            // 
            // txtMixFracB
            // 
            this.txtMixFracB.Location = new System.Drawing.Point(251, 107);
            this.txtMixFracB.Name = "txtMixFracB";
            this.txtMixFracB.Size = new System.Drawing.Size(60, 20);
            this.txtMixFracB.TabIndex = 952;
            // 
            // txtDOCB
            // 
            this.txtDOCB.Location = new System.Drawing.Point(251, 707);
            this.txtDOCB.Name = "txtDOCB";
            this.txtDOCB.Size = new System.Drawing.Size(60, 20);
            this.txtDOCB.TabIndex = 951;
            // 
            // txtKB
            // 
            this.txtKB.Location = new System.Drawing.Point(251, 607);
            this.txtKB.Name = "txtKB";
            this.txtKB.Size = new System.Drawing.Size(60, 20);
            this.txtKB.TabIndex = 950;
            // 
            // txtSiB
            // 
            this.txtSiB.Location = new System.Drawing.Point(251, 632);
            this.txtSiB.Name = "txtSiB";
            this.txtSiB.Size = new System.Drawing.Size(60, 20);
            this.txtSiB.TabIndex = 949;
            // 
            // lblSolnB
            // 
            this.lblSolnB.AutoSize = true;
            this.lblSolnB.Location = new System.Drawing.Point(251, 64);
            this.lblSolnB.Name = "lblSolnB";
            this.lblSolnB.Size = new System.Drawing.Size(42, 13);
            this.lblSolnB.TabIndex = 948;
            this.lblSolnB.Text = "Soln#B";
            // 
            // txtNO3NB
            // 
            this.txtNO3NB.Location = new System.Drawing.Point(251, 657);
            this.txtNO3NB.Name = "txtNO3NB";
            this.txtNO3NB.Size = new System.Drawing.Size(60, 20);
            this.txtNO3NB.TabIndex = 947;
            // 
            // txtFe2calcB
            // 
            this.txtFe2calcB.Location = new System.Drawing.Point(251, 407);
            this.txtFe2calcB.Name = "txtFe2calcB";
            this.txtFe2calcB.Size = new System.Drawing.Size(60, 20);
            this.txtFe2calcB.TabIndex = 946;
            // 
            // txtNetAcidB
            // 
            this.txtNetAcidB.Location = new System.Drawing.Point(251, 257);
            this.txtNetAcidB.Name = "txtNetAcidB";
            this.txtNetAcidB.Size = new System.Drawing.Size(60, 20);
            this.txtNetAcidB.TabIndex = 945;
            // 
            // txtTICcalcB
            // 
            this.txtTICcalcB.Location = new System.Drawing.Point(251, 332);
            this.txtTICcalcB.Name = "txtTICcalcB";
            this.txtTICcalcB.Size = new System.Drawing.Size(60, 20);
            this.txtTICcalcB.TabIndex = 944;
            // 
            // txtAcidityB
            // 
            this.txtAcidityB.Location = new System.Drawing.Point(251, 232);
            this.txtAcidityB.Name = "txtAcidityB";
            this.txtAcidityB.Size = new System.Drawing.Size(60, 20);
            this.txtAcidityB.TabIndex = 943;
            // 
            // txtTempCB
            // 
            this.txtTempCB.Location = new System.Drawing.Point(251, 132);
            this.txtTempCB.Name = "txtTempCB";
            this.txtTempCB.Size = new System.Drawing.Size(60, 20);
            this.txtTempCB.TabIndex = 941;
            // 
            // txtDOB
            // 
            this.txtDOB.Location = new System.Drawing.Point(251, 182);
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.Size = new System.Drawing.Size(60, 20);
            this.txtDOB.TabIndex = 938;
            // 
            // txtTICB
            // 
            this.txtTICB.Location = new System.Drawing.Point(251, 307);
            this.txtTICB.Name = "txtTICB";
            this.txtTICB.Size = new System.Drawing.Size(60, 20);
            this.txtTICB.TabIndex = 937;
            // 
            // txtAlkB
            // 
            this.txtAlkB.Location = new System.Drawing.Point(251, 282);
            this.txtAlkB.Name = "txtAlkB";
            this.txtAlkB.Size = new System.Drawing.Size(60, 20);
            this.txtAlkB.TabIndex = 936;
            // 
            // txtSO4B
            // 
            this.txtSO4B.Location = new System.Drawing.Point(251, 482);
            this.txtSO4B.Name = "txtSO4B";
            this.txtSO4B.Size = new System.Drawing.Size(60, 20);
            this.txtSO4B.TabIndex = 935;
            // 
            // txtClB
            // 
            this.txtClB.Location = new System.Drawing.Point(251, 507);
            this.txtClB.Name = "txtClB";
            this.txtClB.Size = new System.Drawing.Size(60, 20);
            this.txtClB.TabIndex = 934;
            // 
            // txtNaB
            // 
            this.txtNaB.Location = new System.Drawing.Point(251, 582);
            this.txtNaB.Name = "txtNaB";
            this.txtNaB.Size = new System.Drawing.Size(60, 20);
            this.txtNaB.TabIndex = 933;
            // 
            // txtMnB
            // 
            this.txtMnB.Location = new System.Drawing.Point(251, 457);
            this.txtMnB.Name = "txtMnB";
            this.txtMnB.Size = new System.Drawing.Size(60, 20);
            this.txtMnB.TabIndex = 932;
            // 
            // txtFe2B
            // 
            this.txtFe2B.Location = new System.Drawing.Point(251, 382);
            this.txtFe2B.Name = "txtFe2B";
            this.txtFe2B.Size = new System.Drawing.Size(60, 20);
            this.txtFe2B.TabIndex = 931;
            // 
            // txtFeB
            // 
            this.txtFeB.Location = new System.Drawing.Point(251, 357);
            this.txtFeB.Name = "txtFeB";
            this.txtFeB.Size = new System.Drawing.Size(60, 20);
            this.txtFeB.TabIndex = 930;
            // 
            // txtAlB
            // 
            this.txtAlB.Location = new System.Drawing.Point(251, 432);
            this.txtAlB.Name = "txtAlB";
            this.txtAlB.Size = new System.Drawing.Size(60, 20);
            this.txtAlB.TabIndex = 929;
            // 
            // txtMgB
            // 
            this.txtMgB.Location = new System.Drawing.Point(251, 557);
            this.txtMgB.Name = "txtMgB";
            this.txtMgB.Size = new System.Drawing.Size(60, 20);
            this.txtMgB.TabIndex = 928;
            // 
            // txtCaB
            // 
            this.txtCaB.Location = new System.Drawing.Point(251, 532);
            this.txtCaB.Name = "txtCaB";
            this.txtCaB.Size = new System.Drawing.Size(60, 20);
            this.txtCaB.TabIndex = 927;
            // 
            // txtpHB
            // 
            this.txtpHB.Location = new System.Drawing.Point(251, 207);
            this.txtpHB.Name = "txtpHB";
            this.txtpHB.Size = new System.Drawing.Size(60, 20);
            this.txtpHB.TabIndex = 926;
            // 
            // txtFlowGPMB
            // 
            this.txtFlowGPMB.Location = new System.Drawing.Point(251, 82);
            this.txtFlowGPMB.Name = "txtFlowGPMB";
            this.txtFlowGPMB.Size = new System.Drawing.Size(60, 20);
            this.txtFlowGPMB.TabIndex = 939;
            // 
            // txtSpCondB
            // 
            this.txtSpCondB.Location = new System.Drawing.Point(251, 157);
            this.txtSpCondB.Name = "txtSpCondB";
            this.txtSpCondB.Size = new System.Drawing.Size(60, 20);
            this.txtSpCondB.TabIndex = 940;
            // 
            // txtTDSB
            // 
            this.txtTDSB.Location = new System.Drawing.Point(251, 682);
            this.txtTDSB.Name = "txtTDSB";
            this.txtTDSB.Size = new System.Drawing.Size(60, 20);
            this.txtTDSB.TabIndex = 942;
            // 
            // lblTitleAuthorVersion
            // 
            this.lblTitleAuthorVersion.AutoSize = true;
            this.lblTitleAuthorVersion.Location = new System.Drawing.Point(318, 739);
            this.lblTitleAuthorVersion.Name = "lblTitleAuthorVersion";
            this.lblTitleAuthorVersion.Size = new System.Drawing.Size(525, 13);
            this.lblTitleAuthorVersion.TabIndex = 956;
            this.lblTitleAuthorVersion.Text = "CausticTitrationMix2wateq.exe  created by C.A. Melvivik III, Northfield Hydrology Offi" +
    "ce. Version 1.0.6,  May 2025";
            // 
            // lblSatIndex
            // 
            this.lblSatIndex.AutoSize = true;
            this.lblSatIndex.Location = new System.Drawing.Point(432, 547);
            this.lblSatIndex.Name = "lblSatIndex";
            this.lblSatIndex.Size = new System.Drawing.Size(274, 13);
            this.lblSatIndex.TabIndex = 970;
            this.lblSatIndex.Text = "Saturation Index lg(IAP/K) to Precipitate Selected Solids:";
            // 
            // lblSIschwert
            // 
            this.lblSIschwert.AutoSize = true;
            this.lblSIschwert.Location = new System.Drawing.Point(589, 604);
            this.lblSIschwert.Name = "lblSIschwert";
            this.lblSIschwert.Size = new System.Drawing.Size(83, 13);
            this.lblSIschwert.TabIndex = 974;
            this.lblSIschwert.Text = "Schwertmannite";
            // 
            // lblSIFeOH3
            // 
            this.lblSIFeOH3.AutoSize = true;
            this.lblSIFeOH3.Location = new System.Drawing.Point(389, 603);
            this.lblSIFeOH3.Name = "lblSIFeOH3";
            this.lblSIFeOH3.Size = new System.Drawing.Size(47, 13);
            this.lblSIFeOH3.TabIndex = 972;
            this.lblSIFeOH3.Text = "Fe(OH)3";
            // 
            // comboBoxSIFeOH3
            // 
            this.comboBoxSIFeOH3.Items.AddRange(new object[] {
            "-4.0",
            "-3.5",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "-0.2",
            "-0.1",
            "0.0",
            "0.1",
            "99"});
            this.comboBoxSIFeOH3.Location = new System.Drawing.Point(477, 597);
            this.comboBoxSIFeOH3.Name = "comboBoxSIFeOH3";
            this.comboBoxSIFeOH3.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIFeOH3.TabIndex = 971;
            // 
            // lblSIbasalum
            // 
            this.lblSIbasalum.AutoSize = true;
            this.lblSIbasalum.Location = new System.Drawing.Point(589, 581);
            this.lblSIbasalum.Name = "lblSIbasalum";
            this.lblSIbasalum.Size = new System.Drawing.Size(66, 13);
            this.lblSIbasalum.TabIndex = 978;
            this.lblSIbasalum.Text = "Basaluminite";
            // 
            // lblSIAlOH3
            // 
            this.lblSIAlOH3.AutoSize = true;
            this.lblSIAlOH3.Location = new System.Drawing.Point(389, 580);
            this.lblSIAlOH3.Name = "lblSIAlOH3";
            this.lblSIAlOH3.Size = new System.Drawing.Size(44, 13);
            this.lblSIAlOH3.TabIndex = 976;
            this.lblSIAlOH3.Text = "Al(OH)3";
            // 
            // lblDisequilibrium
            // 
            this.lblDisequilibrium.AutoSize = true;
            this.lblDisequilibrium.Location = new System.Drawing.Point(456, 489);
            this.lblDisequilibrium.Name = "lblDisequilibrium";
            this.lblDisequilibrium.Size = new System.Drawing.Size(205, 13);
            this.lblDisequilibrium.TabIndex = 979;
            this.lblDisequilibrium.Text = "User Specified \"Steady-State\" Conditions:";
            // 
            // comboBoxSIbasalum
            // 
            this.comboBoxSIbasalum.Items.AddRange(new object[] {
            "-2.0",
            "-1.0",
            "-0.5",
            "-0.2",
            "0.0",
            "0.2",
            "0.5",
            "1.0",
            "1.5",
            "2.5",
            "3.0",
            "3.5",
            "99"});
            this.comboBoxSIbasalum.Location = new System.Drawing.Point(686, 572);
            this.comboBoxSIbasalum.Name = "comboBoxSIbasalum";
            this.comboBoxSIbasalum.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIbasalum.TabIndex = 980;
            // 
            // comboBoxSIAlOH3
            // 
            this.comboBoxSIAlOH3.Items.AddRange(new object[] {
            "-4.0",
            "-3.5",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.345",
            "-1.0",
            "-0.5",
            "-0.2",
            "-0.1",
            "0.0",
            "0.1",
            "99"});
            this.comboBoxSIAlOH3.Location = new System.Drawing.Point(477, 572);
            this.comboBoxSIAlOH3.Name = "comboBoxSIAlOH3";
            this.comboBoxSIAlOH3.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIAlOH3.TabIndex = 982;
            // 
            // comboBoxSIschwert
            // 
            this.comboBoxSIschwert.Items.AddRange(new object[] {
            "-2.0",
            "-1.0",
            "-0.5",
            "-0.2",
            "0.0",
            "0.2",
            "0.5",
            "1.0",
            "1.5",
            "2.5",
            "3.0",
            "3.5",
            "99"});
            this.comboBoxSIschwert.Location = new System.Drawing.Point(686, 597);
            this.comboBoxSIschwert.Name = "comboBoxSIschwert";
            this.comboBoxSIschwert.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIschwert.TabIndex = 983;
            // 
            // chkOutputReport
            // 
            this.chkOutputReport.AutoSize = true;
            this.chkOutputReport.Location = new System.Drawing.Point(659, 664);
            this.chkOutputReport.Name = "chkOutputReport";
            this.chkOutputReport.Size = new System.Drawing.Size(179, 21);
            this.chkOutputReport.TabIndex = 1035;
            this.chkOutputReport.Text = "Print PHREEQC Output Report";
            this.chkOutputReport.UseVisualStyleBackColor = true;
            // 
            // lblH2O2units
            // 
            this.lblH2O2units.AutoSize = true;
            this.lblH2O2units.Location = new System.Drawing.Point(457, 405);
            this.lblH2O2units.Name = "lblH2O2units";
            this.lblH2O2units.Size = new System.Drawing.Size(202, 13);
            this.lblH2O2units.TabIndex = 1045;
            this.lblH2O2units.Text = "H2O2 wt% units gal/gal (memo, not used)";
            // 
            // lbl50wtpcH2O2
            // 
            this.lbl50wtpcH2O2.AutoSize = true;
            this.lbl50wtpcH2O2.Location = new System.Drawing.Point(620, 386);
            this.lbl50wtpcH2O2.Name = "lbl50wtpcH2O2";
            this.lbl50wtpcH2O2.Size = new System.Drawing.Size(38, 13);
            this.lbl50wtpcH2O2.TabIndex = 1043;
            this.lbl50wtpcH2O2.Text = "50wt%";
            // 
            // txt50wtpc
            // 
            this.txt50wtpc.Location = new System.Drawing.Point(560, 382);
            this.txt50wtpc.Name = "txt50wtpc";
            this.txt50wtpc.Size = new System.Drawing.Size(59, 20);
            this.txt50wtpc.TabIndex = 1044;
            // 
            // lbl35wtpcH2O2
            // 
            this.lbl35wtpcH2O2.AutoSize = true;
            this.lbl35wtpcH2O2.Location = new System.Drawing.Point(522, 387);
            this.lbl35wtpcH2O2.Name = "lbl35wtpcH2O2";
            this.lbl35wtpcH2O2.Size = new System.Drawing.Size(38, 13);
            this.lbl35wtpcH2O2.TabIndex = 1039;
            this.lbl35wtpcH2O2.Text = "35wt%";
            // 
            // txt35wtpc
            // 
            this.txt35wtpc.Location = new System.Drawing.Point(460, 382);
            this.txt35wtpc.Name = "txt35wtpc";
            this.txt35wtpc.Size = new System.Drawing.Size(59, 20);
            this.txt35wtpc.TabIndex = 1042;
            // 
            // txtH2O2calc
            // 
            this.txtH2O2calc.Location = new System.Drawing.Point(590, 353);
            this.txtH2O2calc.Name = "txtH2O2calc";
            this.txtH2O2calc.Size = new System.Drawing.Size(71, 20);
            this.txtH2O2calc.TabIndex = 1041;
            // 
            // chkH2O2
            // 
            this.chkH2O2.AutoSize = true;
            this.chkH2O2.Location = new System.Drawing.Point(458, 357);
            this.chkH2O2.Name = "chkH2O2";
            this.chkH2O2.Size = new System.Drawing.Size(134, 21);
            this.chkH2O2.TabIndex = 1040;
            this.chkH2O2.Text = "Estimate H2O2.mol/L";
            this.chkH2O2.UseVisualStyleBackColor = true;
            // 
            // comboBoxLgPco21
            // 
            this.comboBoxLgPco21.AutoCompleteCustomSource.AddRange(new string[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0.0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco21.FormattingEnabled = true;
            this.comboBoxLgPco21.Items.AddRange(new object[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco21.Location = new System.Drawing.Point(590, 514);
            this.comboBoxLgPco21.Name = "comboBoxLgPco21";
            this.comboBoxLgPco21.Size = new System.Drawing.Size(71, 21);
            this.comboBoxLgPco21.TabIndex = 1206;
            // 
            // lblfactorFeIIMnOx
            // 
            this.lblfactorFeIIMnOx.AutoSize = true;
            this.lblfactorFeIIMnOx.Location = new System.Drawing.Point(1345, 235);
            this.lblfactorFeIIMnOx.Name = "lblfactorFeIIMnOx";
            this.lblfactorFeIIMnOx.Size = new System.Drawing.Size(83, 13);
            this.lblfactorFeIIMnOx.TabIndex = 1239;
            this.lblfactorFeIIMnOx.Text = "factr.kFeIIMnOx";
            this.lblfactorFeIIMnOx.Visible = false;
            // 
            // txtfactorFeIIMnOx
            // 
            this.txtfactorFeIIMnOx.Location = new System.Drawing.Point(1464, 231);
            this.txtfactorFeIIMnOx.Name = "txtfactorFeIIMnOx";
            this.txtfactorFeIIMnOx.Size = new System.Drawing.Size(71, 20);
            this.txtfactorFeIIMnOx.TabIndex = 1238;
            this.txtfactorFeIIMnOx.Visible = false;
            // 
            // lblfactorDOC
            // 
            this.lblfactorDOC.AutoSize = true;
            this.lblfactorDOC.Location = new System.Drawing.Point(1345, 285);
            this.lblfactorDOC.Name = "lblfactorDOC";
            this.lblfactorDOC.Size = new System.Drawing.Size(60, 13);
            this.lblfactorDOC.TabIndex = 1237;
            this.lblfactorDOC.Text = "factr.kDOC";
            this.lblfactorDOC.Visible = false;
            // 
            // txtfactorDOC
            // 
            this.txtfactorDOC.Location = new System.Drawing.Point(1464, 281);
            this.txtfactorDOC.Name = "txtfactorDOC";
            this.txtfactorDOC.Size = new System.Drawing.Size(71, 20);
            this.txtfactorDOC.TabIndex = 1236;
            this.txtfactorDOC.Visible = false;
            // 
            // lblfactorMnHOM
            // 
            this.lblfactorMnHOM.AutoSize = true;
            this.lblfactorMnHOM.Location = new System.Drawing.Point(940, 260);
            this.lblfactorMnHOM.Name = "lblfactorMnHOM";
            this.lblfactorMnHOM.Size = new System.Drawing.Size(77, 13);
            this.lblfactorMnHOM.TabIndex = 1235;
            this.lblfactorMnHOM.Text = "factr.kMnHOM";
            this.lblfactorMnHOM.Visible = false;
            // 
            // txtfactorMnHOM
            // 
            this.txtfactorMnHOM.Location = new System.Drawing.Point(1055, 256);
            this.txtfactorMnHOM.Name = "txtfactorMnHOM";
            this.txtfactorMnHOM.Size = new System.Drawing.Size(71, 20);
            this.txtfactorMnHOM.TabIndex = 1234;
            this.txtfactorMnHOM.Visible = false;
            // 
            // lblfactorSOC
            // 
            this.lblfactorSOC.AutoSize = true;
            this.lblfactorSOC.Location = new System.Drawing.Point(1155, 285);
            this.lblfactorSOC.Name = "lblfactorSOC";
            this.lblfactorSOC.Size = new System.Drawing.Size(59, 13);
            this.lblfactorSOC.TabIndex = 1233;
            this.lblfactorSOC.Text = "factr.kSOC";
            this.lblfactorSOC.Visible = false;
            // 
            // txtfactorSOC
            // 
            this.txtfactorSOC.Location = new System.Drawing.Point(1243, 281);
            this.txtfactorSOC.Name = "txtfactorSOC";
            this.txtfactorSOC.Size = new System.Drawing.Size(71, 20);
            this.txtfactorSOC.TabIndex = 1232;
            this.txtfactorSOC.Visible = false;
            // 
            // lblfactorSHFO
            // 
            this.lblfactorSHFO.AutoSize = true;
            this.lblfactorSHFO.Location = new System.Drawing.Point(940, 285);
            this.lblfactorSHFO.Name = "lblfactorSHFO";
            this.lblfactorSHFO.Size = new System.Drawing.Size(66, 13);
            this.lblfactorSHFO.TabIndex = 1231;
            this.lblfactorSHFO.Text = "factr.kSHFO";
            this.lblfactorSHFO.Visible = false;
            // 
            // txtfactorSHFO
            // 
            this.txtfactorSHFO.Location = new System.Drawing.Point(1055, 281);
            this.txtfactorSHFO.Name = "txtfactorSHFO";
            this.txtfactorSHFO.Size = new System.Drawing.Size(71, 20);
            this.txtfactorSHFO.TabIndex = 1230;
            this.txtfactorSHFO.Visible = false;
            // 
            // lblfactorFeNO3
            // 
            this.lblfactorFeNO3.AutoSize = true;
            this.lblfactorFeNO3.Location = new System.Drawing.Point(1345, 210);
            this.lblfactorFeNO3.Name = "lblfactorFeNO3";
            this.lblfactorFeNO3.Size = new System.Drawing.Size(71, 13);
            this.lblfactorFeNO3.TabIndex = 1229;
            this.lblfactorFeNO3.Text = "factr.kFeNO3";
            this.lblfactorFeNO3.Visible = false;
            // 
            // txtfactorFeNO3
            // 
            this.txtfactorFeNO3.Location = new System.Drawing.Point(1464, 206);
            this.txtfactorFeNO3.Name = "txtfactorFeNO3";
            this.txtfactorFeNO3.Size = new System.Drawing.Size(71, 20);
            this.txtfactorFeNO3.TabIndex = 1228;
            this.txtfactorFeNO3.Visible = false;
            // 
            // lblfactorMnHFO
            // 
            this.lblfactorMnHFO.AutoSize = true;
            this.lblfactorMnHFO.Location = new System.Drawing.Point(1155, 260);
            this.lblfactorMnHFO.Name = "lblfactorMnHFO";
            this.lblfactorMnHFO.Size = new System.Drawing.Size(74, 13);
            this.lblfactorMnHFO.TabIndex = 1225;
            this.lblfactorMnHFO.Text = "factr.kMnHFO";
            this.lblfactorMnHFO.Visible = false;
            // 
            // txtfactorMnHFO
            // 
            this.txtfactorMnHFO.Location = new System.Drawing.Point(1243, 256);
            this.txtfactorMnHFO.Name = "txtfactorMnHFO";
            this.txtfactorMnHFO.Size = new System.Drawing.Size(71, 20);
            this.txtfactorMnHFO.TabIndex = 1224;
            this.txtfactorMnHFO.Visible = false;
            // 
            // lblfactorMnHMO
            // 
            this.lblfactorMnHMO.AutoSize = true;
            this.lblfactorMnHMO.Location = new System.Drawing.Point(1345, 260);
            this.lblfactorMnHMO.Name = "lblfactorMnHMO";
            this.lblfactorMnHMO.Size = new System.Drawing.Size(77, 13);
            this.lblfactorMnHMO.TabIndex = 1227;
            this.lblfactorMnHMO.Text = "factr.kMnHMO";
            this.lblfactorMnHMO.Visible = false;
            // 
            // txtfactorMnHMO
            // 
            this.txtfactorMnHMO.Location = new System.Drawing.Point(1464, 256);
            this.txtfactorMnHMO.Name = "txtfactorMnHMO";
            this.txtfactorMnHMO.Size = new System.Drawing.Size(71, 20);
            this.txtfactorMnHMO.TabIndex = 1226;
            this.txtfactorMnHMO.Visible = false;
            // 
            // lblfactorbact
            // 
            this.lblfactorbact.AutoSize = true;
            this.lblfactorbact.Location = new System.Drawing.Point(1155, 235);
            this.lblfactorbact.Name = "lblfactorbact";
            this.lblfactorbact.Size = new System.Drawing.Size(58, 13);
            this.lblfactorbact.TabIndex = 1223;
            this.lblfactorbact.Text = "factr.kbact";
            this.lblfactorbact.Visible = false;
            // 
            // txtfactorbact
            // 
            this.txtfactorbact.Location = new System.Drawing.Point(1243, 231);
            this.txtfactorbact.Name = "txtfactorbact";
            this.txtfactorbact.Size = new System.Drawing.Size(71, 20);
            this.txtfactorbact.TabIndex = 1222;
            this.txtfactorbact.Visible = false;
            // 
            // lblEXPcc
            // 
            this.lblEXPcc.AutoSize = true;
            this.lblEXPcc.Location = new System.Drawing.Point(1345, 185);
            this.lblEXPcc.Name = "lblEXPcc";
            this.lblEXPcc.Size = new System.Drawing.Size(40, 13);
            this.lblEXPcc.TabIndex = 1221;
            this.lblEXPcc.Text = "EXPcc";
            this.lblEXPcc.Visible = false;
            // 
            // txtEXPcc
            // 
            this.txtEXPcc.Location = new System.Drawing.Point(1464, 181);
            this.txtEXPcc.Name = "txtEXPcc";
            this.txtEXPcc.Size = new System.Drawing.Size(71, 20);
            this.txtEXPcc.TabIndex = 1220;
            this.txtEXPcc.Visible = false;
            // 
            // lblfactorFeHOM
            // 
            this.lblfactorFeHOM.AutoSize = true;
            this.lblfactorFeHOM.Location = new System.Drawing.Point(940, 210);
            this.lblfactorFeHOM.Name = "lblfactorFeHOM";
            this.lblfactorFeHOM.Size = new System.Drawing.Size(74, 13);
            this.lblfactorFeHOM.TabIndex = 1214;
            this.lblfactorFeHOM.Text = "factr.kFeHOM";
            this.lblfactorFeHOM.Visible = false;
            // 
            // txtfactorFeHOM
            // 
            this.txtfactorFeHOM.Location = new System.Drawing.Point(1055, 206);
            this.txtfactorFeHOM.Name = "txtfactorFeHOM";
            this.txtfactorFeHOM.Size = new System.Drawing.Size(71, 20);
            this.txtfactorFeHOM.TabIndex = 1213;
            this.txtfactorFeHOM.Visible = false;
            // 
            // lblfactorFeHET
            // 
            this.lblfactorFeHET.AutoSize = true;
            this.lblfactorFeHET.Location = new System.Drawing.Point(1155, 210);
            this.lblfactorFeHET.Name = "lblfactorFeHET";
            this.lblfactorFeHET.Size = new System.Drawing.Size(71, 13);
            this.lblfactorFeHET.TabIndex = 1218;
            this.lblfactorFeHET.Text = "factr.kFeHET";
            this.lblfactorFeHET.Visible = false;
            // 
            // txtfactorFeHET
            // 
            this.txtfactorFeHET.Location = new System.Drawing.Point(1243, 206);
            this.txtfactorFeHET.Name = "txtfactorFeHET";
            this.txtfactorFeHET.Size = new System.Drawing.Size(71, 20);
            this.txtfactorFeHET.TabIndex = 1216;
            this.txtfactorFeHET.Visible = false;
            // 
            // comboBoxLgPco211
            // 
            this.comboBoxLgPco211.FormattingEnabled = true;
            this.comboBoxLgPco211.Items.AddRange(new object[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco211.Location = new System.Drawing.Point(1235, 623);
            this.comboBoxLgPco211.Name = "comboBoxLgPco211";
            this.comboBoxLgPco211.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco211.TabIndex = 1387;
            this.comboBoxLgPco211.Visible = false;
            // 
            // comboBoxLgPco210
            // 
            this.comboBoxLgPco210.FormattingEnabled = true;
            this.comboBoxLgPco210.Items.AddRange(new object[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco210.Location = new System.Drawing.Point(1235, 597);
            this.comboBoxLgPco210.Name = "comboBoxLgPco210";
            this.comboBoxLgPco210.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco210.TabIndex = 1386;
            this.comboBoxLgPco210.Visible = false;
            // 
            // comboBoxLgPco29
            // 
            this.comboBoxLgPco29.FormattingEnabled = true;
            this.comboBoxLgPco29.Items.AddRange(new object[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco29.Location = new System.Drawing.Point(1235, 571);
            this.comboBoxLgPco29.Name = "comboBoxLgPco29";
            this.comboBoxLgPco29.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco29.TabIndex = 1385;
            this.comboBoxLgPco29.Visible = false;
            // 
            // comboBoxLgPco28
            // 
            this.comboBoxLgPco28.FormattingEnabled = true;
            this.comboBoxLgPco28.Items.AddRange(new object[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco28.Location = new System.Drawing.Point(1235, 545);
            this.comboBoxLgPco28.Name = "comboBoxLgPco28";
            this.comboBoxLgPco28.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco28.TabIndex = 1384;
            this.comboBoxLgPco28.Visible = false;
            // 
            // comboBoxLgPco27
            // 
            this.comboBoxLgPco27.FormattingEnabled = true;
            this.comboBoxLgPco27.Items.AddRange(new object[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco27.Location = new System.Drawing.Point(1235, 519);
            this.comboBoxLgPco27.Name = "comboBoxLgPco27";
            this.comboBoxLgPco27.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco27.TabIndex = 1383;
            this.comboBoxLgPco27.Visible = false;
            // 
            // comboBoxLgPco26
            // 
            this.comboBoxLgPco26.FormattingEnabled = true;
            this.comboBoxLgPco26.Items.AddRange(new object[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco26.Location = new System.Drawing.Point(1235, 493);
            this.comboBoxLgPco26.Name = "comboBoxLgPco26";
            this.comboBoxLgPco26.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco26.TabIndex = 1382;
            this.comboBoxLgPco26.Visible = false;
            // 
            // comboBoxLgPco25
            // 
            this.comboBoxLgPco25.FormattingEnabled = true;
            this.comboBoxLgPco25.Items.AddRange(new object[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco25.Location = new System.Drawing.Point(1235, 467);
            this.comboBoxLgPco25.Name = "comboBoxLgPco25";
            this.comboBoxLgPco25.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco25.TabIndex = 1381;
            this.comboBoxLgPco25.Visible = false;
            // 
            // comboBoxLgPco24
            // 
            this.comboBoxLgPco24.FormattingEnabled = true;
            this.comboBoxLgPco24.Items.AddRange(new object[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco24.Location = new System.Drawing.Point(1235, 441);
            this.comboBoxLgPco24.Name = "comboBoxLgPco24";
            this.comboBoxLgPco24.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco24.TabIndex = 1380;
            this.comboBoxLgPco24.Visible = false;
            // 
            // comboBoxLgPco23
            // 
            this.comboBoxLgPco23.FormattingEnabled = true;
            this.comboBoxLgPco23.Items.AddRange(new object[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco23.Location = new System.Drawing.Point(1235, 415);
            this.comboBoxLgPco23.Name = "comboBoxLgPco23";
            this.comboBoxLgPco23.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco23.TabIndex = 1379;
            this.comboBoxLgPco23.Visible = false;
            // 
            // comboBoxLgPco22
            // 
            this.comboBoxLgPco22.FormattingEnabled = true;
            this.comboBoxLgPco22.Items.AddRange(new object[] {
            "-3.5",
            "-3.4",
            "-3.3",
            "-3.2",
            "-3.1",
            "-3.0",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0",
            "0.5",
            "1.0"});
            this.comboBoxLgPco22.Location = new System.Drawing.Point(1235, 389);
            this.comboBoxLgPco22.Name = "comboBoxLgPco22";
            this.comboBoxLgPco22.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco22.TabIndex = 1378;
            this.comboBoxLgPco22.Visible = false;
            // 
            // txtFixpH5
            // 
            this.txtFixpH5.Location = new System.Drawing.Point(936, 468);
            this.txtFixpH5.Name = "txtFixpH5";
            this.txtFixpH5.Size = new System.Drawing.Size(45, 20);
            this.txtFixpH5.TabIndex = 1377;
            this.txtFixpH5.Visible = false;
            // 
            // txtFixpH4
            // 
            this.txtFixpH4.Location = new System.Drawing.Point(936, 442);
            this.txtFixpH4.Name = "txtFixpH4";
            this.txtFixpH4.Size = new System.Drawing.Size(45, 20);
            this.txtFixpH4.TabIndex = 1376;
            this.txtFixpH4.Visible = false;
            // 
            // txtFixpH3
            // 
            this.txtFixpH3.Location = new System.Drawing.Point(936, 416);
            this.txtFixpH3.Name = "txtFixpH3";
            this.txtFixpH3.Size = new System.Drawing.Size(45, 20);
            this.txtFixpH3.TabIndex = 1375;
            this.txtFixpH3.Visible = false;
            // 
            // txtFixpH2
            // 
            this.txtFixpH2.Location = new System.Drawing.Point(936, 390);
            this.txtFixpH2.Name = "txtFixpH2";
            this.txtFixpH2.Size = new System.Drawing.Size(45, 20);
            this.txtFixpH2.TabIndex = 1374;
            this.txtFixpH2.Visible = false;
            // 
            // txtFixpH1
            // 
            this.txtFixpH1.Location = new System.Drawing.Point(936, 364);
            this.txtFixpH1.Name = "txtFixpH1";
            this.txtFixpH1.Size = new System.Drawing.Size(45, 20);
            this.txtFixpH1.TabIndex = 1243;
            this.txtFixpH1.Visible = false;
            // 
            // txtDescrip11
            // 
            this.txtDescrip11.Location = new System.Drawing.Point(1693, 624);
            this.txtDescrip11.Name = "txtDescrip11";
            this.txtDescrip11.Size = new System.Drawing.Size(140, 20);
            this.txtDescrip11.TabIndex = 1373;
            this.txtDescrip11.Visible = false;
            // 
            // txtDescrip10
            // 
            this.txtDescrip10.Location = new System.Drawing.Point(1693, 598);
            this.txtDescrip10.Name = "txtDescrip10";
            this.txtDescrip10.Size = new System.Drawing.Size(140, 20);
            this.txtDescrip10.TabIndex = 1372;
            this.txtDescrip10.Visible = false;
            // 
            // txtDescrip9
            // 
            this.txtDescrip9.Location = new System.Drawing.Point(1693, 572);
            this.txtDescrip9.Name = "txtDescrip9";
            this.txtDescrip9.Size = new System.Drawing.Size(140, 20);
            this.txtDescrip9.TabIndex = 1371;
            this.txtDescrip9.Visible = false;
            // 
            // txtDescrip8
            // 
            this.txtDescrip8.Location = new System.Drawing.Point(1693, 546);
            this.txtDescrip8.Name = "txtDescrip8";
            this.txtDescrip8.Size = new System.Drawing.Size(140, 20);
            this.txtDescrip8.TabIndex = 1370;
            this.txtDescrip8.Visible = false;
            // 
            // txtDescrip7
            // 
            this.txtDescrip7.Location = new System.Drawing.Point(1693, 520);
            this.txtDescrip7.Name = "txtDescrip7";
            this.txtDescrip7.Size = new System.Drawing.Size(140, 20);
            this.txtDescrip7.TabIndex = 1369;
            this.txtDescrip7.Visible = false;
            // 
            // txtDescrip6
            // 
            this.txtDescrip6.Location = new System.Drawing.Point(1693, 494);
            this.txtDescrip6.Name = "txtDescrip6";
            this.txtDescrip6.Size = new System.Drawing.Size(140, 20);
            this.txtDescrip6.TabIndex = 1368;
            this.txtDescrip6.Visible = false;
            // 
            // txtDescrip5
            // 
            this.txtDescrip5.Location = new System.Drawing.Point(1693, 468);
            this.txtDescrip5.Name = "txtDescrip5";
            this.txtDescrip5.Size = new System.Drawing.Size(140, 20);
            this.txtDescrip5.TabIndex = 1367;
            this.txtDescrip5.Visible = false;
            // 
            // txtDescrip4
            // 
            this.txtDescrip4.Location = new System.Drawing.Point(1693, 442);
            this.txtDescrip4.Name = "txtDescrip4";
            this.txtDescrip4.Size = new System.Drawing.Size(140, 20);
            this.txtDescrip4.TabIndex = 1366;
            this.txtDescrip4.Visible = false;
            // 
            // txtDescrip3
            // 
            this.txtDescrip3.Location = new System.Drawing.Point(1693, 416);
            this.txtDescrip3.Name = "txtDescrip3";
            this.txtDescrip3.Size = new System.Drawing.Size(140, 20);
            this.txtDescrip3.TabIndex = 1365;
            this.txtDescrip3.Visible = false;
            // 
            // txtDescrip2
            // 
            this.txtDescrip2.Location = new System.Drawing.Point(1693, 390);
            this.txtDescrip2.Name = "txtDescrip2";
            this.txtDescrip2.Size = new System.Drawing.Size(140, 20);
            this.txtDescrip2.TabIndex = 1364;
            this.txtDescrip2.Visible = false;
            // 
            // txtDescrip1
            // 
            this.txtDescrip1.Location = new System.Drawing.Point(1693, 364);
            this.txtDescrip1.Name = "txtDescrip1";
            this.txtDescrip1.Size = new System.Drawing.Size(140, 20);
            this.txtDescrip1.TabIndex = 1363;
            this.txtDescrip1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(1101, 364);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(62, 20);
            this.textBox1.TabIndex = 1241;
            this.textBox1.Visible = false;
            // 
            // txtH2O22
            // 
            this.txtH2O22.Location = new System.Drawing.Point(1101, 390);
            this.txtH2O22.Name = "txtH2O22";
            this.txtH2O22.Size = new System.Drawing.Size(62, 20);
            this.txtH2O22.TabIndex = 1353;
            this.txtH2O22.Visible = false;
            // 
            // txtH2O23
            // 
            this.txtH2O23.Location = new System.Drawing.Point(1101, 416);
            this.txtH2O23.Name = "txtH2O23";
            this.txtH2O23.Size = new System.Drawing.Size(62, 20);
            this.txtH2O23.TabIndex = 1354;
            this.txtH2O23.Visible = false;
            // 
            // txtH2O24
            // 
            this.txtH2O24.Location = new System.Drawing.Point(1101, 442);
            this.txtH2O24.Name = "txtH2O24";
            this.txtH2O24.Size = new System.Drawing.Size(62, 20);
            this.txtH2O24.TabIndex = 1355;
            this.txtH2O24.Visible = false;
            // 
            // txtH2O25
            // 
            this.txtH2O25.Location = new System.Drawing.Point(1101, 468);
            this.txtH2O25.Name = "txtH2O25";
            this.txtH2O25.Size = new System.Drawing.Size(62, 20);
            this.txtH2O25.TabIndex = 1356;
            this.txtH2O25.Visible = false;
            // 
            // txtH2O26
            // 
            this.txtH2O26.Location = new System.Drawing.Point(1101, 494);
            this.txtH2O26.Name = "txtH2O26";
            this.txtH2O26.Size = new System.Drawing.Size(62, 20);
            this.txtH2O26.TabIndex = 1357;
            this.txtH2O26.Visible = false;
            // 
            // txtH2O27
            // 
            this.txtH2O27.Location = new System.Drawing.Point(1101, 520);
            this.txtH2O27.Name = "txtH2O27";
            this.txtH2O27.Size = new System.Drawing.Size(62, 20);
            this.txtH2O27.TabIndex = 1358;
            this.txtH2O27.Visible = false;
            // 
            // txtH2O28
            // 
            this.txtH2O28.Location = new System.Drawing.Point(1101, 546);
            this.txtH2O28.Name = "txtH2O28";
            this.txtH2O28.Size = new System.Drawing.Size(62, 20);
            this.txtH2O28.TabIndex = 1359;
            this.txtH2O28.Visible = false;
            // 
            // txtH2O29
            // 
            this.txtH2O29.Location = new System.Drawing.Point(1101, 572);
            this.txtH2O29.Name = "txtH2O29";
            this.txtH2O29.Size = new System.Drawing.Size(62, 20);
            this.txtH2O29.TabIndex = 1360;
            this.txtH2O29.Visible = false;
            // 
            // txtH2O210
            // 
            this.txtH2O210.Location = new System.Drawing.Point(1101, 598);
            this.txtH2O210.Name = "txtH2O210";
            this.txtH2O210.Size = new System.Drawing.Size(62, 20);
            this.txtH2O210.TabIndex = 1362;
            this.txtH2O210.Visible = false;
            // 
            // txtH2O211
            // 
            this.txtH2O211.Location = new System.Drawing.Point(1101, 624);
            this.txtH2O211.Name = "txtH2O211";
            this.txtH2O211.Size = new System.Drawing.Size(62, 20);
            this.txtH2O211.TabIndex = 1361;
            this.txtH2O211.Visible = false;
            // 
            // txtFePC10
            // 
            this.txtFePC10.Location = new System.Drawing.Point(1549, 598);
            this.txtFePC10.Name = "txtFePC10";
            this.txtFePC10.Size = new System.Drawing.Size(44, 20);
            this.txtFePC10.TabIndex = 1351;
            this.txtFePC10.Visible = false;
            // 
            // txtFePC11
            // 
            this.txtFePC11.Location = new System.Drawing.Point(1549, 624);
            this.txtFePC11.Name = "txtFePC11";
            this.txtFePC11.Size = new System.Drawing.Size(44, 20);
            this.txtFePC11.TabIndex = 1352;
            this.txtFePC11.Visible = false;
            // 
            // txtMSOC10
            // 
            this.txtMSOC10.Location = new System.Drawing.Point(1429, 598);
            this.txtMSOC10.Name = "txtMSOC10";
            this.txtMSOC10.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC10.TabIndex = 1349;
            this.txtMSOC10.Visible = false;
            // 
            // txtMSOC11
            // 
            this.txtMSOC11.Location = new System.Drawing.Point(1429, 624);
            this.txtMSOC11.Name = "txtMSOC11";
            this.txtMSOC11.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC11.TabIndex = 1350;
            this.txtMSOC11.Visible = false;
            // 
            // txtMM0cc10
            // 
            this.txtMM0cc10.Location = new System.Drawing.Point(1369, 598);
            this.txtMM0cc10.Name = "txtMM0cc10";
            this.txtMM0cc10.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc10.TabIndex = 1347;
            this.txtMM0cc10.Visible = false;
            // 
            // txtMM0cc11
            // 
            this.txtMM0cc11.Location = new System.Drawing.Point(1369, 624);
            this.txtMM0cc11.Name = "txtMM0cc11";
            this.txtMM0cc11.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc11.TabIndex = 1348;
            this.txtMM0cc11.Visible = false;
            // 
            // txtSSolid10
            // 
            this.txtSSolid10.Location = new System.Drawing.Point(1489, 598);
            this.txtSSolid10.Name = "txtSSolid10";
            this.txtSSolid10.Size = new System.Drawing.Size(56, 20);
            this.txtSSolid10.TabIndex = 1345;
            this.txtSSolid10.Visible = false;
            // 
            // txtSSolid11
            // 
            this.txtSSolid11.Location = new System.Drawing.Point(1489, 624);
            this.txtSSolid11.Name = "txtSSolid11";
            this.txtSSolid11.Size = new System.Drawing.Size(56, 20);
            this.txtSSolid11.TabIndex = 1346;
            this.txtSSolid11.Visible = false;
            // 
            // txtAlPC10
            // 
            this.txtAlPC10.Location = new System.Drawing.Point(1645, 598);
            this.txtAlPC10.Name = "txtAlPC10";
            this.txtAlPC10.Size = new System.Drawing.Size(44, 20);
            this.txtAlPC10.TabIndex = 1343;
            this.txtAlPC10.Visible = false;
            // 
            // txtAlPC11
            // 
            this.txtAlPC11.Location = new System.Drawing.Point(1645, 624);
            this.txtAlPC11.Name = "txtAlPC11";
            this.txtAlPC11.Size = new System.Drawing.Size(44, 20);
            this.txtAlPC11.TabIndex = 1344;
            this.txtAlPC11.Visible = false;
            // 
            // txtMnPC10
            // 
            this.txtMnPC10.Location = new System.Drawing.Point(1597, 598);
            this.txtMnPC10.Name = "txtMnPC10";
            this.txtMnPC10.Size = new System.Drawing.Size(44, 20);
            this.txtMnPC10.TabIndex = 1341;
            this.txtMnPC10.Visible = false;
            // 
            // txtMnPC11
            // 
            this.txtMnPC11.Location = new System.Drawing.Point(1597, 624);
            this.txtMnPC11.Name = "txtMnPC11";
            this.txtMnPC11.Size = new System.Drawing.Size(44, 20);
            this.txtMnPC11.TabIndex = 1342;
            this.txtMnPC11.Visible = false;
            // 
            // txtkc10
            // 
            this.txtkc10.Location = new System.Drawing.Point(1167, 598);
            this.txtkc10.Name = "txtkc10";
            this.txtkc10.Size = new System.Drawing.Size(62, 20);
            this.txtkc10.TabIndex = 1338;
            this.txtkc10.Visible = false;
            // 
            // txtkc11
            // 
            this.txtkc11.Location = new System.Drawing.Point(1167, 624);
            this.txtkc11.Name = "txtkc11";
            this.txtkc11.Size = new System.Drawing.Size(62, 20);
            this.txtkc11.TabIndex = 1337;
            this.txtkc11.Visible = false;
            // 
            // txtSAcc10
            // 
            this.txtSAcc10.Location = new System.Drawing.Point(1303, 598);
            this.txtSAcc10.Name = "txtSAcc10";
            this.txtSAcc10.Size = new System.Drawing.Size(62, 20);
            this.txtSAcc10.TabIndex = 1336;
            this.txtSAcc10.Visible = false;
            // 
            // txtSAcc11
            // 
            this.txtSAcc11.Location = new System.Drawing.Point(1303, 624);
            this.txtSAcc11.Name = "txtSAcc11";
            this.txtSAcc11.Size = new System.Drawing.Size(62, 20);
            this.txtSAcc11.TabIndex = 1335;
            this.txtSAcc11.Visible = false;
            // 
            // txtTemp10
            // 
            this.txtTemp10.Location = new System.Drawing.Point(1053, 598);
            this.txtTemp10.Name = "txtTemp10";
            this.txtTemp10.Size = new System.Drawing.Size(44, 20);
            this.txtTemp10.TabIndex = 1339;
            this.txtTemp10.Visible = false;
            // 
            // txtTemp11
            // 
            this.txtTemp11.Location = new System.Drawing.Point(1053, 624);
            this.txtTemp11.Name = "txtTemp11";
            this.txtTemp11.Size = new System.Drawing.Size(44, 20);
            this.txtTemp11.TabIndex = 1340;
            this.txtTemp11.Visible = false;
            // 
            // txtFePC2
            // 
            this.txtFePC2.Location = new System.Drawing.Point(1549, 390);
            this.txtFePC2.Name = "txtFePC2";
            this.txtFePC2.Size = new System.Drawing.Size(44, 20);
            this.txtFePC2.TabIndex = 1325;
            this.txtFePC2.Visible = false;
            // 
            // txtFePC3
            // 
            this.txtFePC3.Location = new System.Drawing.Point(1549, 416);
            this.txtFePC3.Name = "txtFePC3";
            this.txtFePC3.Size = new System.Drawing.Size(44, 20);
            this.txtFePC3.TabIndex = 1326;
            this.txtFePC3.Visible = false;
            // 
            // txtFePC4
            // 
            this.txtFePC4.Location = new System.Drawing.Point(1549, 442);
            this.txtFePC4.Name = "txtFePC4";
            this.txtFePC4.Size = new System.Drawing.Size(44, 20);
            this.txtFePC4.TabIndex = 1327;
            this.txtFePC4.Visible = false;
            // 
            // txtFePC5
            // 
            this.txtFePC5.Location = new System.Drawing.Point(1549, 468);
            this.txtFePC5.Name = "txtFePC5";
            this.txtFePC5.Size = new System.Drawing.Size(44, 20);
            this.txtFePC5.TabIndex = 1328;
            this.txtFePC5.Visible = false;
            // 
            // txtFePC6
            // 
            this.txtFePC6.Location = new System.Drawing.Point(1549, 494);
            this.txtFePC6.Name = "txtFePC6";
            this.txtFePC6.Size = new System.Drawing.Size(44, 20);
            this.txtFePC6.TabIndex = 1329;
            this.txtFePC6.Visible = false;
            // 
            // txtFePC7
            // 
            this.txtFePC7.Location = new System.Drawing.Point(1549, 520);
            this.txtFePC7.Name = "txtFePC7";
            this.txtFePC7.Size = new System.Drawing.Size(44, 20);
            this.txtFePC7.TabIndex = 1330;
            this.txtFePC7.Visible = false;
            // 
            // txtFePC8
            // 
            this.txtFePC8.Location = new System.Drawing.Point(1549, 546);
            this.txtFePC8.Name = "txtFePC8";
            this.txtFePC8.Size = new System.Drawing.Size(44, 20);
            this.txtFePC8.TabIndex = 1331;
            this.txtFePC8.Visible = false;
            // 
            // txtFePC9
            // 
            this.txtFePC9.Location = new System.Drawing.Point(1549, 572);
            this.txtFePC9.Name = "txtFePC9";
            this.txtFePC9.Size = new System.Drawing.Size(44, 20);
            this.txtFePC9.TabIndex = 1332;
            this.txtFePC9.Visible = false;
            // 
            // txtMSOC1
            // 
            this.txtMSOC1.Location = new System.Drawing.Point(1429, 364);
            this.txtMSOC1.Name = "txtMSOC1";
            this.txtMSOC1.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC1.TabIndex = 1324;
            this.txtMSOC1.Visible = false;
            // 
            // txtMSOC2
            // 
            this.txtMSOC2.Location = new System.Drawing.Point(1429, 390);
            this.txtMSOC2.Name = "txtMSOC2";
            this.txtMSOC2.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC2.TabIndex = 1316;
            this.txtMSOC2.Visible = false;
            // 
            // txtMSOC3
            // 
            this.txtMSOC3.Location = new System.Drawing.Point(1429, 416);
            this.txtMSOC3.Name = "txtMSOC3";
            this.txtMSOC3.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC3.TabIndex = 1317;
            this.txtMSOC3.Visible = false;
            // 
            // txtMSOC4
            // 
            this.txtMSOC4.Location = new System.Drawing.Point(1429, 442);
            this.txtMSOC4.Name = "txtMSOC4";
            this.txtMSOC4.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC4.TabIndex = 1318;
            this.txtMSOC4.Visible = false;
            // 
            // txtMSOC5
            // 
            this.txtMSOC5.Location = new System.Drawing.Point(1429, 468);
            this.txtMSOC5.Name = "txtMSOC5";
            this.txtMSOC5.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC5.TabIndex = 1319;
            this.txtMSOC5.Visible = false;
            // 
            // txtMSOC6
            // 
            this.txtMSOC6.Location = new System.Drawing.Point(1429, 494);
            this.txtMSOC6.Name = "txtMSOC6";
            this.txtMSOC6.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC6.TabIndex = 1320;
            this.txtMSOC6.Visible = false;
            // 
            // txtMSOC7
            // 
            this.txtMSOC7.Location = new System.Drawing.Point(1429, 520);
            this.txtMSOC7.Name = "txtMSOC7";
            this.txtMSOC7.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC7.TabIndex = 1321;
            this.txtMSOC7.Visible = false;
            // 
            // txtMSOC8
            // 
            this.txtMSOC8.Location = new System.Drawing.Point(1429, 546);
            this.txtMSOC8.Name = "txtMSOC8";
            this.txtMSOC8.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC8.TabIndex = 1322;
            this.txtMSOC8.Visible = false;
            // 
            // txtMSOC9
            // 
            this.txtMSOC9.Location = new System.Drawing.Point(1429, 572);
            this.txtMSOC9.Name = "txtMSOC9";
            this.txtMSOC9.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC9.TabIndex = 1323;
            this.txtMSOC9.Visible = false;
            // 
            // txtMM0cc2
            // 
            this.txtMM0cc2.Location = new System.Drawing.Point(1369, 390);
            this.txtMM0cc2.Name = "txtMM0cc2";
            this.txtMM0cc2.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc2.TabIndex = 1308;
            this.txtMM0cc2.Visible = false;
            // 
            // txtMM0cc3
            // 
            this.txtMM0cc3.Location = new System.Drawing.Point(1369, 416);
            this.txtMM0cc3.Name = "txtMM0cc3";
            this.txtMM0cc3.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc3.TabIndex = 1309;
            this.txtMM0cc3.Visible = false;
            // 
            // txtMM0cc4
            // 
            this.txtMM0cc4.Location = new System.Drawing.Point(1369, 442);
            this.txtMM0cc4.Name = "txtMM0cc4";
            this.txtMM0cc4.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc4.TabIndex = 1310;
            this.txtMM0cc4.Visible = false;
            // 
            // txtMM0cc5
            // 
            this.txtMM0cc5.Location = new System.Drawing.Point(1369, 468);
            this.txtMM0cc5.Name = "txtMM0cc5";
            this.txtMM0cc5.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc5.TabIndex = 1311;
            this.txtMM0cc5.Visible = false;
            // 
            // txtMM0cc6
            // 
            this.txtMM0cc6.Location = new System.Drawing.Point(1369, 494);
            this.txtMM0cc6.Name = "txtMM0cc6";
            this.txtMM0cc6.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc6.TabIndex = 1312;
            this.txtMM0cc6.Visible = false;
            // 
            // txtMM0cc7
            // 
            this.txtMM0cc7.Location = new System.Drawing.Point(1369, 520);
            this.txtMM0cc7.Name = "txtMM0cc7";
            this.txtMM0cc7.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc7.TabIndex = 1313;
            this.txtMM0cc7.Visible = false;
            // 
            // txtMM0cc8
            // 
            this.txtMM0cc8.Location = new System.Drawing.Point(1369, 546);
            this.txtMM0cc8.Name = "txtMM0cc8";
            this.txtMM0cc8.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc8.TabIndex = 1314;
            this.txtMM0cc8.Visible = false;
            // 
            // txtMM0cc9
            // 
            this.txtMM0cc9.Location = new System.Drawing.Point(1369, 572);
            this.txtMM0cc9.Name = "txtMM0cc9";
            this.txtMM0cc9.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc9.TabIndex = 1315;
            this.txtMM0cc9.Visible = false;
            // 
            // txtSSolid1
            // 
            this.txtSSolid1.Location = new System.Drawing.Point(1489, 364);
            this.txtSSolid1.Name = "txtSSolid1";
            this.txtSSolid1.Size = new System.Drawing.Size(56, 20);
            this.txtSSolid1.TabIndex = 1299;
            this.txtSSolid1.Visible = false;
            // 
            // txtSSolid2
            // 
            this.txtSSolid2.Location = new System.Drawing.Point(1489, 390);
            this.txtSSolid2.Name = "txtSSolid2";
            this.txtSSolid2.Size = new System.Drawing.Size(56, 20);
            this.txtSSolid2.TabIndex = 1300;
            this.txtSSolid2.Visible = false;
            // 
            // txtSSolid3
            // 
            this.txtSSolid3.Location = new System.Drawing.Point(1489, 416);
            this.txtSSolid3.Name = "txtSSolid3";
            this.txtSSolid3.Size = new System.Drawing.Size(56, 20);
            this.txtSSolid3.TabIndex = 1301;
            this.txtSSolid3.Visible = false;
            // 
            // txtSSolid4
            // 
            this.txtSSolid4.Location = new System.Drawing.Point(1489, 442);
            this.txtSSolid4.Name = "txtSSolid4";
            this.txtSSolid4.Size = new System.Drawing.Size(56, 20);
            this.txtSSolid4.TabIndex = 1302;
            this.txtSSolid4.Visible = false;
            // 
            // txtSSolid5
            // 
            this.txtSSolid5.Location = new System.Drawing.Point(1489, 468);
            this.txtSSolid5.Name = "txtSSolid5";
            this.txtSSolid5.Size = new System.Drawing.Size(56, 20);
            this.txtSSolid5.TabIndex = 1303;
            this.txtSSolid5.Visible = false;
            // 
            // txtSSolid6
            // 
            this.txtSSolid6.Location = new System.Drawing.Point(1489, 494);
            this.txtSSolid6.Name = "txtSSolid6";
            this.txtSSolid6.Size = new System.Drawing.Size(56, 20);
            this.txtSSolid6.TabIndex = 1304;
            this.txtSSolid6.Visible = false;
            // 
            // txtSSolid7
            // 
            this.txtSSolid7.Location = new System.Drawing.Point(1489, 520);
            this.txtSSolid7.Name = "txtSSolid7";
            this.txtSSolid7.Size = new System.Drawing.Size(56, 20);
            this.txtSSolid7.TabIndex = 1305;
            this.txtSSolid7.Visible = false;
            // 
            // txtSSolid8
            // 
            this.txtSSolid8.Location = new System.Drawing.Point(1489, 546);
            this.txtSSolid8.Name = "txtSSolid8";
            this.txtSSolid8.Size = new System.Drawing.Size(56, 20);
            this.txtSSolid8.TabIndex = 1306;
            this.txtSSolid8.Visible = false;
            // 
            // txtSSolid9
            // 
            this.txtSSolid9.Location = new System.Drawing.Point(1489, 572);
            this.txtSSolid9.Name = "txtSSolid9";
            this.txtSSolid9.Size = new System.Drawing.Size(56, 20);
            this.txtSSolid9.TabIndex = 1307;
            this.txtSSolid9.Visible = false;
            // 
            // txtAlPC1
            // 
            this.txtAlPC1.Location = new System.Drawing.Point(1645, 364);
            this.txtAlPC1.Name = "txtAlPC1";
            this.txtAlPC1.Size = new System.Drawing.Size(44, 20);
            this.txtAlPC1.TabIndex = 1290;
            this.txtAlPC1.Visible = false;
            // 
            // txtAlPC2
            // 
            this.txtAlPC2.Location = new System.Drawing.Point(1645, 390);
            this.txtAlPC2.Name = "txtAlPC2";
            this.txtAlPC2.Size = new System.Drawing.Size(44, 20);
            this.txtAlPC2.TabIndex = 1291;
            this.txtAlPC2.Visible = false;
            // 
            // txtAlPC3
            // 
            this.txtAlPC3.Location = new System.Drawing.Point(1645, 416);
            this.txtAlPC3.Name = "txtAlPC3";
            this.txtAlPC3.Size = new System.Drawing.Size(44, 20);
            this.txtAlPC3.TabIndex = 1292;
            this.txtAlPC3.Visible = false;
            // 
            // txtAlPC4
            // 
            this.txtAlPC4.Location = new System.Drawing.Point(1645, 442);
            this.txtAlPC4.Name = "txtAlPC4";
            this.txtAlPC4.Size = new System.Drawing.Size(44, 20);
            this.txtAlPC4.TabIndex = 1293;
            this.txtAlPC4.Visible = false;
            // 
            // txtAlPC5
            // 
            this.txtAlPC5.Location = new System.Drawing.Point(1645, 468);
            this.txtAlPC5.Name = "txtAlPC5";
            this.txtAlPC5.Size = new System.Drawing.Size(44, 20);
            this.txtAlPC5.TabIndex = 1294;
            this.txtAlPC5.Visible = false;
            // 
            // txtAlPC6
            // 
            this.txtAlPC6.Location = new System.Drawing.Point(1645, 494);
            this.txtAlPC6.Name = "txtAlPC6";
            this.txtAlPC6.Size = new System.Drawing.Size(44, 20);
            this.txtAlPC6.TabIndex = 1295;
            this.txtAlPC6.Visible = false;
            // 
            // txtAlPC7
            // 
            this.txtAlPC7.Location = new System.Drawing.Point(1645, 520);
            this.txtAlPC7.Name = "txtAlPC7";
            this.txtAlPC7.Size = new System.Drawing.Size(44, 20);
            this.txtAlPC7.TabIndex = 1296;
            this.txtAlPC7.Visible = false;
            // 
            // txtAlPC8
            // 
            this.txtAlPC8.Location = new System.Drawing.Point(1645, 546);
            this.txtAlPC8.Name = "txtAlPC8";
            this.txtAlPC8.Size = new System.Drawing.Size(44, 20);
            this.txtAlPC8.TabIndex = 1297;
            this.txtAlPC8.Visible = false;
            // 
            // txtAlPC9
            // 
            this.txtAlPC9.Location = new System.Drawing.Point(1645, 572);
            this.txtAlPC9.Name = "txtAlPC9";
            this.txtAlPC9.Size = new System.Drawing.Size(44, 20);
            this.txtAlPC9.TabIndex = 1298;
            this.txtAlPC9.Visible = false;
            // 
            // txtMnPC1
            // 
            this.txtMnPC1.Location = new System.Drawing.Point(1597, 364);
            this.txtMnPC1.Name = "txtMnPC1";
            this.txtMnPC1.Size = new System.Drawing.Size(44, 20);
            this.txtMnPC1.TabIndex = 1281;
            this.txtMnPC1.Visible = false;
            // 
            // txtMnPC2
            // 
            this.txtMnPC2.Location = new System.Drawing.Point(1597, 390);
            this.txtMnPC2.Name = "txtMnPC2";
            this.txtMnPC2.Size = new System.Drawing.Size(44, 20);
            this.txtMnPC2.TabIndex = 1282;
            this.txtMnPC2.Visible = false;
            // 
            // txtMnPC3
            // 
            this.txtMnPC3.Location = new System.Drawing.Point(1597, 416);
            this.txtMnPC3.Name = "txtMnPC3";
            this.txtMnPC3.Size = new System.Drawing.Size(44, 20);
            this.txtMnPC3.TabIndex = 1283;
            this.txtMnPC3.Visible = false;
            // 
            // txtMnPC4
            // 
            this.txtMnPC4.Location = new System.Drawing.Point(1597, 442);
            this.txtMnPC4.Name = "txtMnPC4";
            this.txtMnPC4.Size = new System.Drawing.Size(44, 20);
            this.txtMnPC4.TabIndex = 1284;
            this.txtMnPC4.Visible = false;
            // 
            // txtMnPC5
            // 
            this.txtMnPC5.Location = new System.Drawing.Point(1597, 468);
            this.txtMnPC5.Name = "txtMnPC5";
            this.txtMnPC5.Size = new System.Drawing.Size(44, 20);
            this.txtMnPC5.TabIndex = 1285;
            this.txtMnPC5.Visible = false;
            // 
            // txtMnPC6
            // 
            this.txtMnPC6.Location = new System.Drawing.Point(1597, 494);
            this.txtMnPC6.Name = "txtMnPC6";
            this.txtMnPC6.Size = new System.Drawing.Size(44, 20);
            this.txtMnPC6.TabIndex = 1286;
            this.txtMnPC6.Visible = false;
            // 
            // txtMnPC7
            // 
            this.txtMnPC7.Location = new System.Drawing.Point(1597, 520);
            this.txtMnPC7.Name = "txtMnPC7";
            this.txtMnPC7.Size = new System.Drawing.Size(44, 20);
            this.txtMnPC7.TabIndex = 1287;
            this.txtMnPC7.Visible = false;
            // 
            // txtMnPC8
            // 
            this.txtMnPC8.Location = new System.Drawing.Point(1597, 546);
            this.txtMnPC8.Name = "txtMnPC8";
            this.txtMnPC8.Size = new System.Drawing.Size(44, 20);
            this.txtMnPC8.TabIndex = 1288;
            this.txtMnPC8.Visible = false;
            // 
            // txtMnPC9
            // 
            this.txtMnPC9.Location = new System.Drawing.Point(1597, 572);
            this.txtMnPC9.Name = "txtMnPC9";
            this.txtMnPC9.Size = new System.Drawing.Size(44, 20);
            this.txtMnPC9.TabIndex = 1289;
            this.txtMnPC9.Visible = false;
            // 
            // txtMM0cc1
            // 
            this.txtMM0cc1.Location = new System.Drawing.Point(1369, 364);
            this.txtMM0cc1.Name = "txtMM0cc1";
            this.txtMM0cc1.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc1.TabIndex = 1270;
            this.txtMM0cc1.Visible = false;
            // 
            // txtHours1
            // 
            this.txtHours1.Location = new System.Drawing.Point(987, 364);
            this.txtHours1.Name = "txtHours1";
            this.txtHours1.Size = new System.Drawing.Size(62, 20);
            this.txtHours1.TabIndex = 1244;
            this.txtHours1.Visible = false;
            // 
            // txtHours2
            // 
            this.txtHours2.Location = new System.Drawing.Point(987, 390);
            this.txtHours2.Name = "txtHours2";
            this.txtHours2.Size = new System.Drawing.Size(62, 20);
            this.txtHours2.TabIndex = 1245;
            this.txtHours2.Visible = false;
            // 
            // txtHours3
            // 
            this.txtHours3.Location = new System.Drawing.Point(987, 416);
            this.txtHours3.Name = "txtHours3";
            this.txtHours3.Size = new System.Drawing.Size(62, 20);
            this.txtHours3.TabIndex = 1246;
            this.txtHours3.Visible = false;
            // 
            // txtHours4
            // 
            this.txtHours4.Location = new System.Drawing.Point(987, 442);
            this.txtHours4.Name = "txtHours4";
            this.txtHours4.Size = new System.Drawing.Size(62, 20);
            this.txtHours4.TabIndex = 1247;
            this.txtHours4.Visible = false;
            // 
            // txtHours5
            // 
            this.txtHours5.Location = new System.Drawing.Point(987, 468);
            this.txtHours5.Name = "txtHours5";
            this.txtHours5.Size = new System.Drawing.Size(62, 20);
            this.txtHours5.TabIndex = 1248;
            this.txtHours5.Visible = false;
            // 
            // txtHours6
            // 
            this.txtHours6.Location = new System.Drawing.Point(987, 494);
            this.txtHours6.Name = "txtHours6";
            this.txtHours6.Size = new System.Drawing.Size(62, 20);
            this.txtHours6.TabIndex = 1249;
            this.txtHours6.Visible = false;
            // 
            // txtHours7
            // 
            this.txtHours7.Location = new System.Drawing.Point(987, 520);
            this.txtHours7.Name = "txtHours7";
            this.txtHours7.Size = new System.Drawing.Size(62, 20);
            this.txtHours7.TabIndex = 1242;
            this.txtHours7.Visible = false;
            // 
            // txtHours8
            // 
            this.txtHours8.Location = new System.Drawing.Point(987, 546);
            this.txtHours8.Name = "txtHours8";
            this.txtHours8.Size = new System.Drawing.Size(62, 20);
            this.txtHours8.TabIndex = 1250;
            this.txtHours8.Visible = false;
            // 
            // txtHours9
            // 
            this.txtHours9.Location = new System.Drawing.Point(987, 572);
            this.txtHours9.Name = "txtHours9";
            this.txtHours9.Size = new System.Drawing.Size(62, 20);
            this.txtHours9.TabIndex = 1251;
            this.txtHours9.Visible = false;
            // 
            // txtHours10
            // 
            this.txtHours10.Location = new System.Drawing.Point(987, 598);
            this.txtHours10.Name = "txtHours10";
            this.txtHours10.Size = new System.Drawing.Size(62, 20);
            this.txtHours10.TabIndex = 1334;
            this.txtHours10.Visible = false;
            // 
            // txtHours11
            // 
            this.txtHours11.Location = new System.Drawing.Point(987, 624);
            this.txtHours11.Name = "txtHours11";
            this.txtHours11.Size = new System.Drawing.Size(62, 20);
            this.txtHours11.TabIndex = 1333;
            this.txtHours11.Visible = false;
            // 
            // txtkc1
            // 
            this.txtkc1.Location = new System.Drawing.Point(1167, 364);
            this.txtkc1.Name = "txtkc1";
            this.txtkc1.Size = new System.Drawing.Size(62, 20);
            this.txtkc1.TabIndex = 1256;
            this.txtkc1.Visible = false;
            // 
            // txtkc2
            // 
            this.txtkc2.Location = new System.Drawing.Point(1167, 390);
            this.txtkc2.Name = "txtkc2";
            this.txtkc2.Size = new System.Drawing.Size(62, 20);
            this.txtkc2.TabIndex = 1253;
            this.txtkc2.Visible = false;
            // 
            // txtkc3
            // 
            this.txtkc3.Location = new System.Drawing.Point(1167, 416);
            this.txtkc3.Name = "txtkc3";
            this.txtkc3.Size = new System.Drawing.Size(62, 20);
            this.txtkc3.TabIndex = 1254;
            this.txtkc3.Visible = false;
            // 
            // txtkc4
            // 
            this.txtkc4.Location = new System.Drawing.Point(1167, 442);
            this.txtkc4.Name = "txtkc4";
            this.txtkc4.Size = new System.Drawing.Size(62, 20);
            this.txtkc4.TabIndex = 1255;
            this.txtkc4.Visible = false;
            // 
            // txtkc5
            // 
            this.txtkc5.Location = new System.Drawing.Point(1167, 468);
            this.txtkc5.Name = "txtkc5";
            this.txtkc5.Size = new System.Drawing.Size(62, 20);
            this.txtkc5.TabIndex = 1265;
            this.txtkc5.Visible = false;
            // 
            // txtkc6
            // 
            this.txtkc6.Location = new System.Drawing.Point(1167, 494);
            this.txtkc6.Name = "txtkc6";
            this.txtkc6.Size = new System.Drawing.Size(62, 20);
            this.txtkc6.TabIndex = 1257;
            this.txtkc6.Visible = false;
            // 
            // txtkc7
            // 
            this.txtkc7.Location = new System.Drawing.Point(1167, 520);
            this.txtkc7.Name = "txtkc7";
            this.txtkc7.Size = new System.Drawing.Size(62, 20);
            this.txtkc7.TabIndex = 1268;
            this.txtkc7.Visible = false;
            // 
            // txtkc8
            // 
            this.txtkc8.Location = new System.Drawing.Point(1167, 546);
            this.txtkc8.Name = "txtkc8";
            this.txtkc8.Size = new System.Drawing.Size(62, 20);
            this.txtkc8.TabIndex = 1267;
            this.txtkc8.Visible = false;
            // 
            // txtkc9
            // 
            this.txtkc9.Location = new System.Drawing.Point(1167, 572);
            this.txtkc9.Name = "txtkc9";
            this.txtkc9.Size = new System.Drawing.Size(62, 20);
            this.txtkc9.TabIndex = 1266;
            this.txtkc9.Visible = false;
            // 
            // txtSAcc1
            // 
            this.txtSAcc1.Location = new System.Drawing.Point(1303, 364);
            this.txtSAcc1.Name = "txtSAcc1";
            this.txtSAcc1.Size = new System.Drawing.Size(62, 20);
            this.txtSAcc1.TabIndex = 1264;
            this.txtSAcc1.Visible = false;
            // 
            // txtSAcc2
            // 
            this.txtSAcc2.Location = new System.Drawing.Point(1303, 390);
            this.txtSAcc2.Name = "txtSAcc2";
            this.txtSAcc2.Size = new System.Drawing.Size(62, 20);
            this.txtSAcc2.TabIndex = 1263;
            this.txtSAcc2.Visible = false;
            // 
            // txtSAcc3
            // 
            this.txtSAcc3.Location = new System.Drawing.Point(1303, 416);
            this.txtSAcc3.Name = "txtSAcc3";
            this.txtSAcc3.Size = new System.Drawing.Size(62, 20);
            this.txtSAcc3.TabIndex = 1262;
            this.txtSAcc3.Visible = false;
            // 
            // txtSAcc4
            // 
            this.txtSAcc4.Location = new System.Drawing.Point(1303, 442);
            this.txtSAcc4.Name = "txtSAcc4";
            this.txtSAcc4.Size = new System.Drawing.Size(62, 20);
            this.txtSAcc4.TabIndex = 1261;
            this.txtSAcc4.Visible = false;
            // 
            // txtSAcc5
            // 
            this.txtSAcc5.Location = new System.Drawing.Point(1303, 468);
            this.txtSAcc5.Name = "txtSAcc5";
            this.txtSAcc5.Size = new System.Drawing.Size(62, 20);
            this.txtSAcc5.TabIndex = 1260;
            this.txtSAcc5.Visible = false;
            // 
            // txtSAcc6
            // 
            this.txtSAcc6.Location = new System.Drawing.Point(1303, 494);
            this.txtSAcc6.Name = "txtSAcc6";
            this.txtSAcc6.Size = new System.Drawing.Size(62, 20);
            this.txtSAcc6.TabIndex = 1259;
            this.txtSAcc6.Visible = false;
            // 
            // txtSAcc7
            // 
            this.txtSAcc7.Location = new System.Drawing.Point(1303, 520);
            this.txtSAcc7.Name = "txtSAcc7";
            this.txtSAcc7.Size = new System.Drawing.Size(62, 20);
            this.txtSAcc7.TabIndex = 1258;
            this.txtSAcc7.Visible = false;
            // 
            // txtSAcc8
            // 
            this.txtSAcc8.Location = new System.Drawing.Point(1303, 546);
            this.txtSAcc8.Name = "txtSAcc8";
            this.txtSAcc8.Size = new System.Drawing.Size(62, 20);
            this.txtSAcc8.TabIndex = 1269;
            this.txtSAcc8.Visible = false;
            // 
            // txtSAcc9
            // 
            this.txtSAcc9.Location = new System.Drawing.Point(1303, 572);
            this.txtSAcc9.Name = "txtSAcc9";
            this.txtSAcc9.Size = new System.Drawing.Size(62, 20);
            this.txtSAcc9.TabIndex = 1252;
            this.txtSAcc9.Visible = false;
            // 
            // txtTemp1
            // 
            this.txtTemp1.Location = new System.Drawing.Point(1053, 364);
            this.txtTemp1.Name = "txtTemp1";
            this.txtTemp1.Size = new System.Drawing.Size(44, 20);
            this.txtTemp1.TabIndex = 1272;
            this.txtTemp1.Visible = false;
            // 
            // txtTemp2
            // 
            this.txtTemp2.Location = new System.Drawing.Point(1053, 390);
            this.txtTemp2.Name = "txtTemp2";
            this.txtTemp2.Size = new System.Drawing.Size(44, 20);
            this.txtTemp2.TabIndex = 1273;
            this.txtTemp2.Visible = false;
            // 
            // txtTemp3
            // 
            this.txtTemp3.Location = new System.Drawing.Point(1053, 416);
            this.txtTemp3.Name = "txtTemp3";
            this.txtTemp3.Size = new System.Drawing.Size(44, 20);
            this.txtTemp3.TabIndex = 1274;
            this.txtTemp3.Visible = false;
            // 
            // txtTemp4
            // 
            this.txtTemp4.Location = new System.Drawing.Point(1053, 442);
            this.txtTemp4.Name = "txtTemp4";
            this.txtTemp4.Size = new System.Drawing.Size(44, 20);
            this.txtTemp4.TabIndex = 1275;
            this.txtTemp4.Visible = false;
            // 
            // txtTemp5
            // 
            this.txtTemp5.Location = new System.Drawing.Point(1053, 468);
            this.txtTemp5.Name = "txtTemp5";
            this.txtTemp5.Size = new System.Drawing.Size(44, 20);
            this.txtTemp5.TabIndex = 1276;
            this.txtTemp5.Visible = false;
            // 
            // txtTemp6
            // 
            this.txtTemp6.Location = new System.Drawing.Point(1053, 494);
            this.txtTemp6.Name = "txtTemp6";
            this.txtTemp6.Size = new System.Drawing.Size(44, 20);
            this.txtTemp6.TabIndex = 1277;
            this.txtTemp6.Visible = false;
            // 
            // txtTemp7
            // 
            this.txtTemp7.Location = new System.Drawing.Point(1053, 520);
            this.txtTemp7.Name = "txtTemp7";
            this.txtTemp7.Size = new System.Drawing.Size(44, 20);
            this.txtTemp7.TabIndex = 1278;
            this.txtTemp7.Visible = false;
            // 
            // txtTemp8
            // 
            this.txtTemp8.Location = new System.Drawing.Point(1053, 546);
            this.txtTemp8.Name = "txtTemp8";
            this.txtTemp8.Size = new System.Drawing.Size(44, 20);
            this.txtTemp8.TabIndex = 1279;
            this.txtTemp8.Visible = false;
            // 
            // txtTemp9
            // 
            this.txtTemp9.Location = new System.Drawing.Point(1053, 572);
            this.txtTemp9.Name = "txtTemp9";
            this.txtTemp9.Size = new System.Drawing.Size(44, 20);
            this.txtTemp9.TabIndex = 1280;
            this.txtTemp9.Visible = false;
            // 
            // txtFePC1
            // 
            this.txtFePC1.Location = new System.Drawing.Point(1549, 364);
            this.txtFePC1.Name = "txtFePC1";
            this.txtFePC1.Size = new System.Drawing.Size(44, 20);
            this.txtFePC1.TabIndex = 1271;
            this.txtFePC1.Visible = false;
            // 
            // lblKineticSteps
            // 
            this.lblKineticSteps.AutoSize = true;
            this.lblKineticSteps.Location = new System.Drawing.Point(1495, 342);
            this.lblKineticSteps.Name = "lblKineticSteps";
            this.lblKineticSteps.Size = new System.Drawing.Size(194, 13);
            this.lblKineticSteps.TabIndex = 1240;
            this.lblKineticSteps.Text = " SSolid.mg/L      Fe%        Mn%        Al%";
            this.lblKineticSteps.Visible = false;
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(851, 763);
            this.Controls.Add(this.comboBoxLgPco211);
            this.Controls.Add(this.comboBoxLgPco210);
            this.Controls.Add(this.comboBoxLgPco29);
            this.Controls.Add(this.comboBoxLgPco28);
            this.Controls.Add(this.comboBoxLgPco27);
            this.Controls.Add(this.comboBoxLgPco26);
            this.Controls.Add(this.comboBoxLgPco25);
            this.Controls.Add(this.comboBoxLgPco24);
            this.Controls.Add(this.comboBoxLgPco23);
            this.Controls.Add(this.comboBoxLgPco22);
            this.Controls.Add(this.txtFixpH5);
            this.Controls.Add(this.txtFixpH4);
            this.Controls.Add(this.txtFixpH3);
            this.Controls.Add(this.txtFixpH2);
            this.Controls.Add(this.txtFixpH1);
            this.Controls.Add(this.txtDescrip11);
            this.Controls.Add(this.txtDescrip10);
            this.Controls.Add(this.txtDescrip9);
            this.Controls.Add(this.txtDescrip8);
            this.Controls.Add(this.txtDescrip7);
            this.Controls.Add(this.txtDescrip6);
            this.Controls.Add(this.txtDescrip5);
            this.Controls.Add(this.txtDescrip4);
            this.Controls.Add(this.txtDescrip3);
            this.Controls.Add(this.txtDescrip2);
            this.Controls.Add(this.txtDescrip1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.txtH2O22);
            this.Controls.Add(this.txtH2O23);
            this.Controls.Add(this.txtH2O24);
            this.Controls.Add(this.txtH2O25);
            this.Controls.Add(this.txtH2O26);
            this.Controls.Add(this.txtH2O27);
            this.Controls.Add(this.txtH2O28);
            this.Controls.Add(this.txtH2O29);
            this.Controls.Add(this.txtH2O210);
            this.Controls.Add(this.txtH2O211);
            this.Controls.Add(this.txtFePC10);
            this.Controls.Add(this.txtFePC11);
            this.Controls.Add(this.txtMSOC10);
            this.Controls.Add(this.txtMSOC11);
            this.Controls.Add(this.txtMM0cc10);
            this.Controls.Add(this.txtMM0cc11);
            this.Controls.Add(this.txtSSolid10);
            this.Controls.Add(this.txtSSolid11);
            this.Controls.Add(this.txtAlPC10);
            this.Controls.Add(this.txtAlPC11);
            this.Controls.Add(this.txtMnPC10);
            this.Controls.Add(this.txtMnPC11);
            this.Controls.Add(this.txtkc10);
            this.Controls.Add(this.txtkc11);
            this.Controls.Add(this.txtSAcc10);
            this.Controls.Add(this.txtSAcc11);
            this.Controls.Add(this.txtTemp10);
            this.Controls.Add(this.txtTemp11);
            this.Controls.Add(this.txtFePC2);
            this.Controls.Add(this.txtFePC3);
            this.Controls.Add(this.txtFePC4);
            this.Controls.Add(this.txtFePC5);
            this.Controls.Add(this.txtFePC6);
            this.Controls.Add(this.txtFePC7);
            this.Controls.Add(this.txtFePC8);
            this.Controls.Add(this.txtFePC9);
            this.Controls.Add(this.txtMSOC1);
            this.Controls.Add(this.txtMSOC2);
            this.Controls.Add(this.txtMSOC3);
            this.Controls.Add(this.txtMSOC4);
            this.Controls.Add(this.txtMSOC5);
            this.Controls.Add(this.txtMSOC6);
            this.Controls.Add(this.txtMSOC7);
            this.Controls.Add(this.txtMSOC8);
            this.Controls.Add(this.txtMSOC9);
            this.Controls.Add(this.txtMM0cc2);
            this.Controls.Add(this.txtMM0cc3);
            this.Controls.Add(this.txtMM0cc4);
            this.Controls.Add(this.txtMM0cc5);
            this.Controls.Add(this.txtMM0cc6);
            this.Controls.Add(this.txtMM0cc7);
            this.Controls.Add(this.txtMM0cc8);
            this.Controls.Add(this.txtMM0cc9);
            this.Controls.Add(this.txtSSolid1);
            this.Controls.Add(this.txtSSolid2);
            this.Controls.Add(this.txtSSolid3);
            this.Controls.Add(this.txtSSolid4);
            this.Controls.Add(this.txtSSolid5);
            this.Controls.Add(this.txtSSolid6);
            this.Controls.Add(this.txtSSolid7);
            this.Controls.Add(this.txtSSolid8);
            this.Controls.Add(this.txtSSolid9);
            this.Controls.Add(this.txtAlPC1);
            this.Controls.Add(this.txtAlPC2);
            this.Controls.Add(this.txtAlPC3);
            this.Controls.Add(this.txtAlPC4);
            this.Controls.Add(this.txtAlPC5);
            this.Controls.Add(this.txtAlPC6);
            this.Controls.Add(this.txtAlPC7);
            this.Controls.Add(this.txtAlPC8);
            this.Controls.Add(this.txtAlPC9);
            this.Controls.Add(this.txtMnPC1);
            this.Controls.Add(this.txtMnPC2);
            this.Controls.Add(this.txtMnPC3);
            this.Controls.Add(this.txtMnPC4);
            this.Controls.Add(this.txtMnPC5);
            this.Controls.Add(this.txtMnPC6);
            this.Controls.Add(this.txtMnPC7);
            this.Controls.Add(this.txtMnPC8);
            this.Controls.Add(this.txtMnPC9);
            this.Controls.Add(this.txtMM0cc1);
            this.Controls.Add(this.txtHours1);
            this.Controls.Add(this.txtHours2);
            this.Controls.Add(this.txtHours3);
            this.Controls.Add(this.txtHours4);
            this.Controls.Add(this.txtHours5);
            this.Controls.Add(this.txtHours6);
            this.Controls.Add(this.txtHours7);
            this.Controls.Add(this.txtHours8);
            this.Controls.Add(this.txtHours9);
            this.Controls.Add(this.txtHours10);
            this.Controls.Add(this.txtHours11);
            this.Controls.Add(this.txtkc1);
            this.Controls.Add(this.txtkc2);
            this.Controls.Add(this.txtkc3);
            this.Controls.Add(this.txtkc4);
            this.Controls.Add(this.txtkc5);
            this.Controls.Add(this.txtkc6);
            this.Controls.Add(this.txtkc7);
            this.Controls.Add(this.txtkc8);
            this.Controls.Add(this.txtkc9);
            this.Controls.Add(this.txtSAcc1);
            this.Controls.Add(this.txtSAcc2);
            this.Controls.Add(this.txtSAcc3);
            this.Controls.Add(this.txtSAcc4);
            this.Controls.Add(this.txtSAcc5);
            this.Controls.Add(this.txtSAcc6);
            this.Controls.Add(this.txtSAcc7);
            this.Controls.Add(this.txtSAcc8);
            this.Controls.Add(this.txtSAcc9);
            this.Controls.Add(this.txtTemp1);
            this.Controls.Add(this.txtTemp2);
            this.Controls.Add(this.txtTemp3);
            this.Controls.Add(this.txtTemp4);
            this.Controls.Add(this.txtTemp5);
            this.Controls.Add(this.txtTemp6);
            this.Controls.Add(this.txtTemp7);
            this.Controls.Add(this.txtTemp8);
            this.Controls.Add(this.txtTemp9);
            this.Controls.Add(this.txtFePC1);
            this.Controls.Add(this.lblKineticSteps);
            this.Controls.Add(this.lblfactorFeIIMnOx);
            this.Controls.Add(this.txtfactorFeIIMnOx);
            this.Controls.Add(this.lblfactorDOC);
            this.Controls.Add(this.txtfactorDOC);
            this.Controls.Add(this.lblfactorMnHOM);
            this.Controls.Add(this.txtfactorMnHOM);
            this.Controls.Add(this.lblfactorSOC);
            this.Controls.Add(this.txtfactorSOC);
            this.Controls.Add(this.lblfactorSHFO);
            this.Controls.Add(this.txtfactorSHFO);
            this.Controls.Add(this.lblfactorFeNO3);
            this.Controls.Add(this.txtfactorFeNO3);
            this.Controls.Add(this.lblfactorMnHFO);
            this.Controls.Add(this.txtfactorMnHFO);
            this.Controls.Add(this.lblfactorMnHMO);
            this.Controls.Add(this.txtfactorMnHMO);
            this.Controls.Add(this.lblfactorbact);
            this.Controls.Add(this.txtfactorbact);
            this.Controls.Add(this.lblEXPcc);
            this.Controls.Add(this.txtEXPcc);
            this.Controls.Add(this.lblfactorFeHOM);
            this.Controls.Add(this.txtfactorFeHOM);
            this.Controls.Add(this.lblfactorFeHET);
            this.Controls.Add(this.txtfactorFeHET);
            this.Controls.Add(this.comboBoxLgPco21);
            this.Controls.Add(this.lblH2O2units);
            this.Controls.Add(this.lbl50wtpcH2O2);
            this.Controls.Add(this.txt50wtpc);
            this.Controls.Add(this.lbl35wtpcH2O2);
            this.Controls.Add(this.txt35wtpc);
            this.Controls.Add(this.txtH2O2calc);
            this.Controls.Add(this.chkH2O2);
            this.Controls.Add(this.chkOutputReport);
            this.Controls.Add(this.comboBoxSIschwert);
            this.Controls.Add(this.comboBoxSIAlOH3);
            this.Controls.Add(this.comboBoxSIbasalum);
            this.Controls.Add(this.lblDisequilibrium);
            this.Controls.Add(this.lblSIbasalum);
            this.Controls.Add(this.lblSIAlOH3);
            this.Controls.Add(this.lblSIschwert);
            this.Controls.Add(this.lblSIFeOH3);
            this.Controls.Add(this.comboBoxSIFeOH3);
            this.Controls.Add(this.lblSatIndex);
            this.Controls.Add(this.lblTitleAuthorVersion);
            this.Controls.Add(this.txtHumateB);
            this.Controls.Add(this.txtMixFracB);
            this.Controls.Add(this.txtDOCB);
            this.Controls.Add(this.txtKB);
            this.Controls.Add(this.txtSiB);
            this.Controls.Add(this.lblSolnB);
            this.Controls.Add(this.txtNO3NB);
            this.Controls.Add(this.txtFe2calcB);
            this.Controls.Add(this.txtNetAcidB);
            this.Controls.Add(this.txtTICcalcB);
            this.Controls.Add(this.txtAcidityB);
            this.Controls.Add(this.txtTempCB);
            this.Controls.Add(this.txtDOB);
            this.Controls.Add(this.txtTICB);
            this.Controls.Add(this.txtAlkB);
            this.Controls.Add(this.txtSO4B);
            this.Controls.Add(this.txtClB);
            this.Controls.Add(this.txtNaB);
            this.Controls.Add(this.txtMnB);
            this.Controls.Add(this.txtFe2B);
            this.Controls.Add(this.txtFeB);
            this.Controls.Add(this.txtAlB);
            this.Controls.Add(this.txtMgB);
            this.Controls.Add(this.txtCaB);
            this.Controls.Add(this.txtpHB);
            this.Controls.Add(this.txtFlowGPMB);
            this.Controls.Add(this.txtSpCondB);
            this.Controls.Add(this.txtTDSB);
            this.Controls.Add(this.lblSIsid);
            this.Controls.Add(this.comboBoxSIsideq);
            this.Controls.Add(this.radEqAerated);
            this.Controls.Add(this.lblPCO2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSndi);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.radNotAerated);
            this.Controls.Add(this.radPreAerated);
            this.Controls.Add(this.lblTime0);
            this.Controls.Add(this.txtTime0);
            this.Controls.Add(this.txtTime1);
            this.Controls.Add(this.txtTime2);
            this.Controls.Add(this.txtTime3);
            this.Controls.Add(this.txtTime4);
            this.Controls.Add(this.txtTime5);
            this.Controls.Add(this.txtTime6);
            this.Controls.Add(this.txtTime7);
            this.Controls.Add(this.txtTime8);
            this.Controls.Add(this.txtTime9);
            this.Controls.Add(this.txtTime10);
            this.Controls.Add(this.txtTime11);
            this.Controls.Add(this.lblH2O21);
            this.Controls.Add(this.comboBoxkco2);
            this.Controls.Add(this.lblkc1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btnWorkspace);
            this.Controls.Add(this.txtBoxWorkspace);
            this.Controls.Add(this.txtH2O21);
            this.Controls.Add(this.lblHumate);
            this.Controls.Add(this.txtHumate);
            this.Controls.Add(this.lblMixFraction);
            this.Controls.Add(this.txtMixFracA);
            this.Controls.Add(this.lblDOC);
            this.Controls.Add(this.txtDOC);
            this.Controls.Add(this.lblK);
            this.Controls.Add(this.txtK);
            this.Controls.Add(this.lblSi);
            this.Controls.Add(this.txtSi);
            this.Controls.Add(this.lblSolnA);
            this.Controls.Add(this.lblNO3N);
            this.Controls.Add(this.txtNO3N);
            this.Controls.Add(this.txtFe2calc);
            this.Controls.Add(this.txtNetAcid);
            this.Controls.Add(this.txtTICcalc);
            this.Controls.Add(this.chkNetAcid);
            this.Controls.Add(this.lblAcidity);
            this.Controls.Add(this.txtAcidity);
            this.Controls.Add(this.chkFeToFe2);
            this.Controls.Add(this.chkAlkToTIC);
            this.Controls.Add(this.lblTempC);
            this.Controls.Add(this.txtTempC);
            this.Controls.Add(this.lblAlk);
            this.Controls.Add(this.lblDO);
            this.Controls.Add(this.txtDO);
            this.Controls.Add(this.lblTIC);
            this.Controls.Add(this.txtTIC);
            this.Controls.Add(this.txtAlk);
            this.Controls.Add(this.lblSO4);
            this.Controls.Add(this.txtSO4);
            this.Controls.Add(this.lblCl);
            this.Controls.Add(this.txtCl);
            this.Controls.Add(this.lblNa);
            this.Controls.Add(this.txtNa);
            this.Controls.Add(this.lblMn);
            this.Controls.Add(this.txtMn);
            this.Controls.Add(this.lblFe2);
            this.Controls.Add(this.txtFe2);
            this.Controls.Add(this.lblFe);
            this.Controls.Add(this.txtFe);
            this.Controls.Add(this.lblAl);
            this.Controls.Add(this.txtAl);
            this.Controls.Add(this.lblMg);
            this.Controls.Add(this.txtMg);
            this.Controls.Add(this.lblCa);
            this.Controls.Add(this.txtCa);
            this.Controls.Add(this.lblpH);
            this.Controls.Add(this.txtpH);
            this.Controls.Add(this.lblFlowGPM);
            this.Controls.Add(this.txtFlowGPM);
            this.Controls.Add(this.lblSpCond);
            this.Controls.Add(this.txtSpCond);
            this.Controls.Add(this.labelTDS);
            this.Controls.Add(this.txtTDS);
            this.Controls.Add(this.chkGrph4);
            this.Controls.Add(this.lblCalciteFeII);
            this.Controls.Add(this.lblfactorkc1);
            this.Controls.Add(this.txtfactorkc1);
            this.Controls.Add(this.lblfactorko);
            this.Controls.Add(this.txtfactorko);
            this.Controls.Add(this.lblfactorH);
            this.Controls.Add(this.txtfactorH);
            this.Controls.Add(this.lblmpnbact);
            this.Controls.Add(this.txtmpnbact);
            this.Controls.Add(this.lblSIcc);
            this.Controls.Add(this.comboBoxSIcceq);
            this.Controls.Add(this.chkGrph1);
            this.Controls.Add(this.chkGrph3);
            this.Controls.Add(this.chkGrph2);
            this.Controls.Add(this.btnGraph);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form1";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
