/*
 * Builds one geochemical engine input through the IPhreeqcCOM object for a treatment train fed by
 * a mix of waters A and B, and runs it. RunPhreeq first calls Water for each water, which reads
 * and rewrites that water's boxes. It then fills the hidden mix and sorbent boxes, and only after
 * that accumulates the input: selected output and punch, solutions 1 and 2, their mix as solution
 * 3, four plots, and one set of blocks per checked step. Solution, Minerals, Solids and Lines all
 * append to the shared Phreeq object, so the order of their calls is the order of the input. Each
 * step reads the solution the previous checked step saved and saves its own as step number plus 3.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TreatTrainMix2wateq
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created anew in each RunPhreeq run; every helper appends its lines to this instance, so
        /// it must be set before any of them is called.
        /// </summary>
        protected IPhreeqcCOM.Object Phreeq;

        // Solution lines of one water, in the order of the boxes Solution gets; {0} is the box text.
        private static readonly string[] SolutionLines = { "temp      {0}", "pH        {0}", "Ca        {0}", "Mg        {0}", "Al        {0}", "Na        {0}", "Cl        {0}", "O(0)      {0}", "K         {0}", "Si        {0} as Si", "Doc       {0} as C", "Humate    {0} as C", "Mn_di     {0}", "S_six     {0}", "S_ndi     {0}", "N_fiv     {0}", "P         {0}", "F         {0}", "Oxalate   {0} as C" };
        // Rare earths and trace metals, entered in micrograms; they follow the boxes above.
        private static readonly string[] TraceElements = { "La", "Ce", "Pr", "Nd", "Sm", "Eu", "Gd", "Tb", "Dy", "Ho", "Er", "Tm", "Yb", "Lu", "Y", "As", "Ba", "Cd", "Co", "Cr", "Cu", "Ni", "Pb", "Sc", "Se", "Sr", "U", "Zn" };
        // Number of kinetic steps per treatment step; REACTION_TEMPERATURE uses the same count.
        private const int KineticSteps = 20;

        /// <summary>
        /// Builds one engine input for the whole train and runs it: waters A and B, their mix, then
        /// each checked step in order, each starting from the solution the previous step saved.
        /// Steps 1 to 5 may first add caustic to a target pH.
        /// </summary>
        private void RunPhreeq()
        {
            // Index i of each per-step array stands for step i+1; the step arrays hold 11 controls
            // in step order and must stay aligned with one another.
            CheckBox[] step = { chkStep1, chkStep2, chkStep3, chkStep4, chkStep5, chkStep6, chkStep7, chkStep8, chkStep9, chkStep10, chkStep11 };
            // Caustic and its target pH exist only for steps 1 to 5, which is why the step loop
            // checks i < 5 before reading these two arrays.
            CheckBox[] caustic = { chkCausticStep1, chkCausticStep2, chkCausticStep3, chkCausticStep4, chkCausticStep5 };
            TextBox[] fixpH = { txtFixpH1, txtFixpH2, txtFixpH3, txtFixpH4, txtFixpH5 };
            TextBox[] hours = { txtHours1, txtHours2, txtHours3, txtHours4, txtHours5, txtHours6, txtHours7, txtHours8, txtHours9, txtHours10, txtHours11 };
            TextBox[] seconds = { txtTime1, txtTime2, txtTime3, txtTime4, txtTime5, txtTime6, txtTime7, txtTime8, txtTime9, txtTime10, txtTime11 };
            TextBox[] temp = { txtTemp1, txtTemp2, txtTemp3, txtTemp4, txtTemp5, txtTemp6, txtTemp7, txtTemp8, txtTemp9, txtTemp10, txtTemp11 };
            TextBox[] h2o2 = { txtH2O21, txtH2O22, txtH2O23, txtH2O24, txtH2O25, txtH2O26, txtH2O27, txtH2O28, txtH2O29, txtH2O210, txtH2O211 };
            TextBox[] kc = { txtkc1, txtkc2, txtkc3, txtkc4, txtkc5, txtkc6, txtkc7, txtkc8, txtkc9, txtkc10, txtkc11 };
            ComboBox[] logPco2 = { comboBoxLgPco21, comboBoxLgPco22, comboBoxLgPco23, comboBoxLgPco24, comboBoxLgPco25, comboBoxLgPco26, comboBoxLgPco27, comboBoxLgPco28, comboBoxLgPco29, comboBoxLgPco210, comboBoxLgPco211 };
            TextBox[] sacc = { txtSAcc1, txtSAcc2, txtSAcc3, txtSAcc4, txtSAcc5, txtSAcc6, txtSAcc7, txtSAcc8, txtSAcc9, txtSAcc10, txtSAcc11 };
            TextBox[] mm0cc = { txtMM0cc1, txtMM0cc2, txtMM0cc3, txtMM0cc4, txtMM0cc5, txtMM0cc6, txtMM0cc7, txtMM0cc8, txtMM0cc9, txtMM0cc10, txtMM0cc11 };
            TextBox[] msoc = { txtMSOC1, txtMSOC2, txtMSOC3, txtMSOC4, txtMSOC5, txtMSOC6, txtMSOC7, txtMSOC8, txtMSOC9, txtMSOC10, txtMSOC11 };
            TextBox[] solid = { txtSSolid1, txtSSolid2, txtSSolid3, txtSSolid4, txtSSolid5, txtSSolid6, txtSSolid7, txtSSolid8, txtSSolid9, txtSSolid10, txtSSolid11 };
            TextBox[] fePC = { txtFePC1, txtFePC2, txtFePC3, txtFePC4, txtFePC5, txtFePC6, txtFePC7, txtFePC8, txtFePC9, txtFePC10, txtFePC11 };
            TextBox[] mnPC = { txtMnPC1, txtMnPC2, txtMnPC3, txtMnPC4, txtMnPC5, txtMnPC6, txtMnPC7, txtMnPC8, txtMnPC9, txtMnPC10, txtMnPC11 };
            TextBox[] alPC = { txtAlPC1, txtAlPC2, txtAlPC3, txtAlPC4, txtAlPC5, txtAlPC6, txtAlPC7, txtAlPC8, txtAlPC9, txtAlPC10, txtAlPC11 };
            TextBox[] descrip = { txtDescrip1, txtDescrip2, txtDescrip3, txtDescrip4, txtDescrip5, txtDescrip6, txtDescrip7, txtDescrip8, txtDescrip9, txtDescrip10, txtDescrip11 };
            // Hidden sorbent boxes filled per step, as 003 fills those of its one step.
            TextBox[] m2HFO = { txtm2HFO1, txtm2HFO2, txtm2HFO3, txtm2HFO4, txtm2HFO5, txtm2HFO6, txtm2HFO7, txtm2HFO8, txtm2HFO9, txtm2HFO10, txtm2HFO11 };
            // These hidden boxes carry values from the sorbent loop to the SURFACE lines of the
            // same step, so that loop must run before the step loop reads them.
            TextBox[] hfoG = { txtHFOg1, txtHFOg2, txtHFOg3, txtHFOg4, txtHFOg5, txtHFOg6, txtHFOg7, txtHFOg8, txtHFOg9, txtHFOg10, txtHFOg11 };
            TextBox[] hfoS = { txtHFOs1, txtHFOs2, txtHFOs3, txtHFOs4, txtHFOs5, txtHFOs6, txtHFOs7, txtHFOs8, txtHFOs9, txtHFOs10, txtHFOs11 };
            TextBox[] hfoW = { txtHFOw1, txtHFOw2, txtHFOw3, txtHFOw4, txtHFOw5, txtHFOw6, txtHFOw7, txtHFOw8, txtHFOw9, txtHFOw10, txtHFOw11 };
            TextBox[] hmoG = { txtHMOg1, txtHMOg2, txtHMOg3, txtHMOg4, txtHMOg5, txtHMOg6, txtHMOg7, txtHMOg8, txtHMOg9, txtHMOg10, txtHMOg11 };
            TextBox[] hmoM = { txtHMOm1, txtHMOm2, txtHMOm3, txtHMOm4, txtHMOm5, txtHMOm6, txtHMOm7, txtHMOm8, txtHMOm9, txtHMOm10, txtHMOm11 };
            TextBox[] hmoX = { txtHMOx1, txtHMOx2, txtHMOx3, txtHMOx4, txtHMOx5, txtHMOx6, txtHMOx7, txtHMOx8, txtHMOx9, txtHMOx10, txtHMOx11 };
            TextBox[] hmoY = { txtHMOy1, txtHMOy2, txtHMOy3, txtHMOy4, txtHMOy5, txtHMOy6, txtHMOy7, txtHMOy8, txtHMOy9, txtHMOy10, txtHMOy11 };
            TextBox[] haoG = { txtHAOg1, txtHAOg2, txtHAOg3, txtHAOg4, txtHAOg5, txtHAOg6, txtHAOg7, txtHAOg8, txtHAOg9, txtHAOg10, txtHAOg11 };
            TextBox[] hao = { txtHAO1, txtHAO2, txtHAO3, txtHAO4, txtHAO5, txtHAO6, txtHAO7, txtHAO8, txtHAO9, txtHAO10, txtHAO11 };

            double Fe3d1, Fe3d1B;
            // Water both returns ferrous iron and rewrites boxes of its water (DO, temperature,
            // humate, Fe(II) estimate, net acidity, TIC estimate), so it runs before any box is
            // read for the mix or the solutions.
            double Fe2d1 = Water(txtFe, txtFe2, txtFe2calc, txtpH, txtAlk, txtMn, txtAl, txtNetAcid, txtDOX, txtTempC, txtDOC, txtHumate, txtTIC, txtTICcalc, txtSpCond, out Fe3d1);
            // Water B goes through the same derivation with its own boxes; the shared check boxes
            // (Fe estimate, net acidity, alkalinity to TIC) apply to both waters.
            double Fe2d1B = Water(txtFeB, txtFe2B, txtFe2calcB, txtpHB, txtAlkB, txtMnB, txtAlB, txtNetAcidB, txtDOXB, txtTempCB, txtDOCB, txtHumateB, txtTICB, txtTICcalcB, txtSpCondB, out Fe3d1B);

            // Only when both mix fractions are zero are they taken from the flows, as in 003.
            double mixFracA1 = Convert.ToDouble(txtMixFracA.Text);
            double mixFracA1B = Convert.ToDouble(txtMixFracB.Text);
            double gpm11 = Convert.ToDouble(txtFlowGPM.Text);
            double gpm11B = Convert.ToDouble(txtFlowGPMB.Text);
            // Example: flows of 30 and 10 gpm give fractions 0.75 and 0.25, written back rounded
            // to 2 places. The mix lambdas below use the unrounded doubles, while the MIX block
            // later reads the rounded box texts.
            if (mixFracA1 == 0 & mixFracA1B == 0) { mixFracA1 = gpm11 / (gpm11 + gpm11B); mixFracA1B = gpm11B / (gpm11 + gpm11B); this.txtMixFracA.Text = Convert.ToString(Math.Round(mixFracA1, 2)); this.txtMixFracB.Text = Convert.ToString(Math.Round(mixFracA1B, 2)); }

            // Hidden boxes with the flow-weighted mix of A and B; the pH mixes as H+ activity.
            Func<double, double, string> mix = (a, b) => Convert.ToString(Math.Round(mixFracA1 * a + mixFracA1B * b, 4));
            // mixBoxes parses both boxes with the current culture and weights them by the
            // fractions, rounded to 4 places; a non-numeric box throws FormatException and ends
            // RunPhreeq before anything is sent to the engine.
            Func<TextBox, TextBox, string> mixBoxes = (a, b) => mix(Convert.ToDouble(a.Text), Convert.ToDouble(b.Text));
            // Iron is mixed from the values Water computed, not from the boxes, so the total here
            // is ferrous plus ferric after any estimate and capping.
            txtFeAB.Text = mix(Fe2d1 + Fe3d1, Fe2d1B + Fe3d1B);
            txtFe2AB.Text = mix(Fe2d1, Fe2d1B);
            txtFe3AB.Text = mix(Fe3d1, Fe3d1B);
            txtMnAB.Text = mixBoxes(txtMn, txtMnB);
            txtAlAB.Text = mixBoxes(txtAl, txtAlB);
            txtPO4PAB.Text = mixBoxes(txtPO4P, txtPO4PB);
            txtCaAB.Text = mixBoxes(txtCa, txtCaB);
            txtMgAB.Text = mixBoxes(txtMg, txtMgB);
            txtNaAB.Text = mixBoxes(txtNa, txtNaB);
            txtSO4AB.Text = mixBoxes(txtSO4, txtSO4B);
            // Sulfate of the mix as S (32.06 of 96.06 g/mol).
            txtSAB.Text = Convert.ToString(Math.Round(Convert.ToDouble(txtSO4AB.Text) * 32.06 / 96.06, 4));
            txtSndiAB.Text = mixBoxes(txtSndi, txtSndiB);
            txtOxalateAB.Text = mixBoxes(txtOxalate, txtOxalateB);
            // Example: pH 3 and 7 with fractions 0.75 and 0.25 give 0.75·10^-3 + 0.25·10^-7 ≈
            // 7.5e-4 mol/L H+, so the mix is pH 3.12 rather than the linear 4.0.
            txtpHAB.Text = Convert.ToString(Math.Round(-Math.Log10(Math.Pow(10, -Convert.ToDouble(txtpH.Text)) * mixFracA1 + Math.Pow(10, -Convert.ToDouble(txtpHB.Text)) * mixFracA1B), 2));

            // Peroxide estimate from the flow-weighted ferrous iron, shown only, as in 003; the steps
            // read their own H2O2 boxes.
            if (chkH2O2.Checked == true) { double H2O2B1 = 9E-06 * (mixFracA1 * Fe2d1 + mixFracA1B * Fe2d1B); this.txtH2O2calc.Text = Convert.ToString(Math.Round(H2O2B1, 6)); this.txt35wtpc.Text = Convert.ToString(Math.Round(H2O2B1 * 34.0160 / 396.4, 7)); this.txt50wtpc.Text = Convert.ToString(Math.Round(H2O2B1 * 34.0160 / 418.6, 7)); }

            // Sorbent of each checked step (HMeO.mg, percent Fe/Mn/Al) as hydroxide mass in g, its
            // surface area and its sites from the sorbent-property boxes.
            double HFO3FW1 = 55.847 + 3 * (16 + 1.008);
            // Like the Fe(OH)3 weight above (106.871), these are metal plus three OH groups:
            // 105.962 for Mn and 78.0055 for Al. Each ratio to the metal's own weight turns a
            // metal mass into a hydroxide mass.
            double HMO3FW1 = 54.938 + 3 * (16 + 1.008);
            double HAO3FW1 = 26.9815 + 3 * (16 + 1.008);
            for (int i = 0; i < step.Length; i++)
            {
                // A checked step with zero solids still runs the body, and the 1e-12 g floors
                // below then apply to all three hydroxides.
                if (step[i].Checked == false || Convert.ToDouble(solid[i].Text) < 0) { continue; }
                double SolidsTSS1C = Convert.ToDouble(solid[i].Text);
                // A zero mass becomes 1e-12 so the surface stays defined.
                double HFO3F1C = Math.Max(SolidsTSS1C / 1000 * Convert.ToDouble(fePC[i].Text) / 100 * (HFO3FW1 / 55.847), 1e-12);
                // Example for the Fe line above: 100 mg/L solids at 50 % Fe gives 0.1 g × 0.5 ×
                // 106.871/55.847 ≈ 0.0957 g of hydroxide. The Mn and Al lines do the same with
                // their own percent box and weights.
                double HMO3F1C = Math.Max(SolidsTSS1C / 1000 * Convert.ToDouble(mnPC[i].Text) / 100 * (HMO3FW1 / 54.938), 1e-12);
                double HAO3F1C = Math.Max(SolidsTSS1C / 1000 * Convert.ToDouble(alPC[i].Text) / 100 * (HAO3FW1 / 26.9815), 1e-12);
                // Surface area in m² is the hydroxide grams times the shared m²/g box; the step's
                // H2S_FeII_hfo rate line reads it later from this box.
                m2HFO[i].Text = Convert.ToString(HFO3F1C * Convert.ToDouble(txtHFOm2g.Text));
                hfoG[i].Text = Convert.ToString(HFO3F1C);
                // Site moles are hydroxide moles (grams over formula weight) times the
                // sites-per-mole box; e.g. 0.0957 g / 106.871 ≈ 8.95e-4 mol before that factor.
                hfoS[i].Text = Convert.ToString(HFO3F1C / HFO3FW1 * Convert.ToDouble(txtHFOsmsites.Text));
                hfoW[i].Text = Convert.ToString(HFO3F1C / HFO3FW1 * Convert.ToDouble(txtHFOwmsites.Text));
                hmoG[i].Text = Convert.ToString(HMO3F1C);
                hmoM[i].Text = Convert.ToString(HMO3F1C / HMO3FW1);
                hmoX[i].Text = Convert.ToString(HMO3F1C / HMO3FW1 * Convert.ToDouble(txtHMOxmsites.Text));
                hmoY[i].Text = Convert.ToString(HMO3F1C / HMO3FW1 * Convert.ToDouble(txtHMOymsites.Text));
                haoG[i].Text = Convert.ToString(HAO3F1C);
                hao[i].Text = Convert.ToString(HAO3F1C / HAO3FW1 * Convert.ToDouble(txtHAOmsites.Text));
            }

            // A fresh engine per run, so no lines or database state from an earlier run carry
            // over; ClearAccumulatedLines then starts the input empty.
            Phreeq = new IPhreeqcCOM.Object();
            Phreeq.LoadDatabase(wateq4fREYsKineticsDataFile);
            Phreeq.ClearAccumulatedLines();

            Lines("TITLE Kinetically controlled oxidation of FeII & MnII by homogeneous and heterogeneous processes ",
                "  coupled with ingassing of O2 and outgassing of CO2, in a train of treatment steps fed by the mix of two waters.",
                "",
                // The selected output comes first so that the rows of waters A and B are in it.
                "SELECTED_OUTPUT 1",
                " -file " + Path.Combine(Workspace, "TreatTrainMix2wateq_water_quality_output.xls"),
                " -reset false",
                " -solution true",
                " -user_punch true",
                "USER_PUNCH 1",
                " -headings Description Hours Caustic.moles Caustic.unitsCorr Caustic.CaCO3mg TempC pH Alk_ppm TIC_ppm DOC_ppm Al_ppm Si_ppm Fe_ppm Fe2_ppm Mn_ppm Ca_ppm Mg_ppm Na_ppm K_ppm Cl_ppm SO4_ppm NO3N_ppm O2_ppm NetAcid_ppm TDS_ppm SC_uS HumateC_ppm Al(OH)3a_ppm Basalum_ppm Fe(OH)3a_ppm Schwert_ppm Fe(OH)2a_ppm MnOOH_ppm Mn(OH)2_ppm Mg(OH)2_ppm CaCO3_ppm CaSO4:2H2O_ppm Ettring_ppm FeS_ppm SiO2a_ppm PrecipTotal_ppm SorbedTotal_ppm Precip+SorTotal_ppm CO2_ppm si_CO2 si_O2 si_Al(OH)3 si_Hydrobasaluminite si_Fe(OH)3 si_Schwert(1.75) si_Fe(OH)2 si_MnOOH si_Mn(OH)2 si_Mg(OH)2 si_SiO2(a) si_CaCO3 si_CaSO4:2H2O si_Ettringite si_FeS KINDELTA_Calcite_ppm KINDELTA_Corg_ppm P_ppm F_ppm OxalateC_ppm " + string.Join("_ppb ", TraceElements) + "_ppb",
                " 1 PUNCH trim(DESCRIPTION)",
                " 2 PUNCH SIM_TIME/60/60",
                // Caustic added is the 20 mol the Fix_H+ phase holds minus what is left of it.
                " 3 CAUSTICM = (20 - EQUI('Fix_H+')) # moles of caustic to achieve fixed pH values",
                " 4 IF (20 - EQUI('Fix_H+') = 20) THEN CAUSTICM = 0 # corrects caustic added to initial solution to be 0",
                " 5 PUNCH CAUSTICM",
                " 6 CAUSTIC_UNITS = CAUSTICM *" + Convert.ToString(ConversionFactor) + "# amount of caustic in units needed for AMDTreat Chemical Cost titration",
                " 7 CAUSTIC_UNITS_CORR = CAUSTIC_UNITS /" + Convert.ToString(EfficiencyFactor) + "/" + Convert.ToString(PurityFactor) + " # amount of caustic corrected for efficiency and purity",
                " 8 CAUSTIC_CaCO3 = CAUSTICM *" + Convert.ToString(CaCO3AcidityFactor) + "# amount of caustic expressed as CaCO3 mg/L acidity",
                " 9 PUNCH CAUSTIC_UNITS_CORR",
                "10 PUNCH CAUSTIC_CaCO3",
                "65 PUNCH TC",
                "70 PUNCH -LA('H+')",
                "80 PUNCH ALK*GFW('Alkalinity')*1e3 \t\t\t\t# mg/L as CaCO3",
                "90 PUNCH TOT('C(4)')*GFW('C')*1e3\t\t\t\t# mg/L as C",
                "100 PUNCH TOT('Doc')*GFW('C')*1e3     \t\t\t# mg/L DOC as C",
                "110 PUNCH TOT('Al')*GFW('Al')*1e3 \t\t\t\t# mg/L Al dissolved",
                "120 PUNCH TOT('Si')*GFW('Si')*1e3 \t\t\t\t# mg/L",
                "130 PUNCH (TOT('Fe_di')+TOT('Fe_tri'))*GFW('Fe')*1e3\t\t# mg/L",
                "140 PUNCH (TOT('Fe_di'))*GFW('Fe')*1e3\t\t\t# mg/L",
                "150 PUNCH (TOT('Mn_di')+TOT('Mn_tri'))*GFW('Mn')*1e3   \t# mg/L",
                "160 PUNCH TOT('Ca')*GFW('Ca')*1e3   \t\t\t\t# mg/L",
                "170 PUNCH TOT('Mg')*GFW('Mg')*1e3   \t\t\t\t# mg/L",
                "180 PUNCH TOT('Na')*GFW('Na')*1e3   \t\t\t\t# mg/L",
                "190 PUNCH TOT('K')*GFW('K')*1e3   \t\t\t\t# mg/L",
                "200 PUNCH TOT('Cl')*GFW('Cl')*1e3   \t\t\t\t# mg/L",
                "210 PUNCH TOT('S_six')*(GFW('S')+4*GFW('O'))*1e3   \t\t# mg/L",
                "220 PUNCH TOT('N_fiv')*GFW('N')*1e3   \t\t\t# mg/L",
                "230 PUNCH TOT('O(0)')*GFW('O')*1e3 \t\t\t\t# O2 concentration mg/L",
                "240  ALK2 = ALK",
                "250  IF ALK < 0 THEN ALK2 = 0",
                "260 PUNCH 50050*(MOL('H+') + TOT('Fe_di')*2 + TOT('Fe_tri')*3 + TOT('Al')*3 + TOT('Mn_di')*2 + TOT('Mn_tri')*3 - ALK2)",
                "270 PUNCH 1e3*( (TOT('Fe_di')+TOT('Fe_tri'))*(GFW('Fe')+2*GFW('O')+GFW('H')) + TOT('Al')*(GFW('Al')+2*GFW('O')+GFW('H')) + (TOT('Mn_di')+TOT('Mn_tri'))*(GFW('Mn')+2*GFW('O')+GFW('H')) + TOT('Na')*GFW('Na') + TOT('Ca')*GFW('Ca') + TOT('Mg')*GFW('Mg') + TOT('K')*GFW('K') + TOT('Si')*(GFW('Si')+2*GFW('O')) + TOT('S_six')*(GFW('S')+4*GFW('O')) + TOT('Cl')*GFW('Cl') + ALK*GFW('Alkalinity')*0.6 + TOT('N_fiv')*(GFW('N')+3*GFW('O')) )",
                "280 PUNCH SC/(1+0.02*(TC-25))",
                "290 PUNCH TOT('Humate')*GFW('C')*1e3     \t\t\t# mg/L Humate as C");
            Solids(300);
            int ln = 570;
            foreach (string v in new[] { "HAOEQ", "BSALEQ", "HFO3EQ", "SCHWEQ", "HFO2EQ", "HMO3EQ", "HMO2EQ", "MgOEQ", "CCEQ", "GYEQ", "ETTREQ", "FeSEQ", "SiO2EQ", "TOTPPT", "TOTSOR", "TOTPPTS", "MOL('CO2')*(GFW('C')+2*GFW('O'))*1e3" })
            {
                Phreeq.AccumulateLine((ln += 10) + " PUNCH " + v);
            }
            foreach (string si in new[] { "CO2(g)", "O2(g)", "Al(OH)3(a)", "Hydrobasaluminite", "Fe(OH)3(a)", "Schwert(1.75)", "Fe(OH)2(a)", "Manganite", "Pyrochroite", "Brucite", "SiO2(a)", "Calcite", "Gypsum", "Ettringite", "FeS(ppt)" })
            {
                Phreeq.AccumulateLine((ln += 10) + " PUNCH SI('" + si + "')");
            }
            Lines("910 PUNCH KIN_DELTA('Calcite')*(GFW('Ca')+GFW('C')+3*GFW('O'))*1e3    \t\t\t\t# mg/L total CaCO3 solids reacted during step",
                "920 PUNCH (KIN_DELTA('SOC_O2')+KIN_DELTA('SOC_SO4')+KIN_DELTA('SOC_NO3'))*GFW('C')*1e3\t\t# mg/L total organic C solids reacted during step",
                "930 PUNCH TOT('P')*GFW('P')*1e3",
                "940 PUNCH TOT('F')*GFW('F')*1e3",
                "950 PUNCH TOT('Oxalate')*GFW('C')*1e3");
            ln = 950;
            foreach (string e in TraceElements)
            {
                Phreeq.AccumulateLine((ln += 10) + " PUNCH TOT('" + e + "')*GFW('" + e + "')*1e6 \t# ug/L");
            }
            // Ends the USER_PUNCH definition and leaves a blank line before the solutions.
            Lines("-end", "");

            // Carbon follows chkAlkToTIC: when it is checked, the TIC that Water just estimated
            // from alkalinity is used, otherwise the entered TIC. The 19 solution boxes and then
            // the 28 trace boxes must stay in SolutionLines and TraceElements order.
            Solution(1, "SolnA", Fe2d1, Fe3d1, chkAlkToTIC.Checked ? txtTICcalc : txtTIC, txtTempC, txtpH, txtCa, txtMg, txtAl, txtNa, txtCl, txtDOX, txtK, txtSi, txtDOC, txtHumate, txtMn, txtSO4, txtSndi, txtNO3N, txtPO4P, txtF, txtOxalate,
                txtLa, txtCe, txtPr, txtNd, txtSm, txtEu, txtGd, txtTb, txtDy, txtHo, txtEr, txtTm, txtYb, txtLu, txtY, txtAs, txtBa, txtCd, txtCo, txtCr, txtCu, txtNi, txtPb, txtSc, txtSe, txtSr, txtU, txtZn);
            // Water B passes its boxes in the same order as water A, so solution 2 lines up
            // element by element with solution 1.
            Solution(2, "SolnB", Fe2d1B, Fe3d1B, chkAlkToTIC.Checked ? txtTICcalcB : txtTICB, txtTempCB, txtpHB, txtCaB, txtMgB, txtAlB, txtNaB, txtClB, txtDOXB, txtKB, txtSiB, txtDOCB, txtHumateB, txtMnB, txtSO4B, txtSndiB, txtNO3NB, txtPO4PB, txtFB, txtOxalateB,
                txtLaB, txtCeB, txtPrB, txtNdB, txtSmB, txtEuB, txtGdB, txtTbB, txtDyB, txtHoB, txtErB, txtTmB, txtYbB, txtLuB, txtYB2, txtAsB, txtBaB, txtCdB, txtCoB, txtCrB, txtCuB, txtNiB, txtPbB, txtScB, txtSeB, txtSrB, txtUB, txtZnB);
            // END closes the two initial solutions before MIX. The mix reads the fraction boxes as
            // text, so fractions taken from flows enter rounded to 2 places, e.g. 0.75 and 0.25.
            // Solution 3 is where the first checked step starts.
            Lines("END",
                "MIX 3 MixAB",
                "    1    " + txtMixFracA.Text + " # fraction of SOLUTION A in mixture",
                "    2    " + txtMixFracB.Text + " # fraction of SOLUTION B in mixture",
                "SAVE SOLUTION 3 # conservative mixture");

            // Plot blocks over the cumulative time of the train; each is written inactive and made
            // active when its box is checked.
            Lines("USER_GRAPH 1",
                "-headings time_hr Fe(2) Fe(3) Mn(2) Al O2 NO3 DOC TempC pH ",
                "-chart_title 'Attenuation of FeII, MnII, Al, etc.'",
                "-axis_titles 'Cumulative Retention Time (hours)' 'Milligrams per liter, DegC' 'pH'",
                "-connect_simulations true",
                "-initial_solutions   true",
                "-start",
                "2 GRAPH_X TOTAL_TIME/3600 ",
                "120 GRAPH_Y TOT('Fe_di')*GFW('Fe')*1e3, TOT('Fe_tri')*GFW('Fe')*1e3, TOT('Mn_di')*GFW('Mn')*1e3, TOT('Al')*GFW('Al')*1e3, TOT('O(0)')*GFW('O')*1e3, TOT('N_fiv')*GFW('N')*1e3, TOT('Doc')*GFW('C')*1e3, TC",
                "140 PLOT_XY TOTAL_TIME/3600, -LA('H+'), color = Black, line_w = 2, symbol = None, y-axis = 2",
                "-end",
                "\t-active \t" + (chkGrph1.Checked ? "true" : "false"),
                "USER_GRAPH 2",
                "-headings time_hr NetAcid Alk Ca Na SO4/10 pH",
                "-chart_title 'Acidity, Alk, Ca, Na'",
                "-axis_titles 'Cumulative Retention Time (hours)' 'Alk & Net Acidity (mg/L CaCO3), Ca Na SO4 (mg/L)' 'pH'",
                "-connect_simulations true",
                "-initial_solutions   true",
                "-start",
                "2 GRAPH_X TOTAL_TIME/3600 ",
                "15   ALK2 = ALK",
                "20   IF ALK < 0 THEN ALK2 = 0",
                "30 GRAPH_Y 50050*(MOL('H+') + TOT('Fe_di')*2 + TOT('Fe_tri')*3 + TOT('Al')*3 + TOT('Mn_di')*2 + TOT('Mn_tri')*3 - ALK2), ALK*50050, TOT('Ca')*GFW('Ca')*1e3, TOT('Na')*GFW('Na')*1e3, TOT('S_six')*(GFW('S')+4*GFW('O'))*1e2 ",
                "40 PLOT_XY TOTAL_TIME/3600, -LA('H+'), color = Black, line_w = 2, symbol = None, y-axis = 2",
                "-end",
                "\t-active \t" + (chkGrph2.Checked ? "true" : "false"),
                "USER_GRAPH 3",
                "-headings time_hr Fe(OH)3 FeO(OH)0.6(SO4)0.2 Fe(OH)2(a) FeCO3 FeS(ppt) MnOOH Mn(OH)2 Al(OH)3 Al(OH)2.5(SO4)0.25 CaCO3 CaSO4:2H2O CaAl0.33(SO4)0.5(OH)2 Mg(OH)2 logPCO2 logPO2 pH",
                "-chart_title 'Saturation Index, Equilibrium Phases'",
                "-axis_titles 'Cumulative Retention Time (hours)' 'Saturation Index' 'pH'",
                "-axis_scale y_axis -7 2 1 1 ",
                "-connect_simulations true",
                "-initial_solutions   true",
                "-start",
                "2 GRAPH_X TOTAL_TIME/3600 ",
                "120 GRAPH_Y SI('Fe(OH)3(a)'), SI('Schwert(1.75)'), SI('Fe(OH)2(a)'), SI('Siderite'), SI('FeS(ppt)'), SI('Manganite'), SI('Pyrochroite'), SI('Al(OH)3(a)'), SI('Hydrobasaluminite'), SI('Calcite'), SI('Gypsum'), SI('Ettringite'), SI('Brucite'), SI('CO2(g)'), SI('O2(g)')  ",
                "140 PLOT_XY TOTAL_TIME/3600, -LA('H+'), color = Black, line_w = 2, symbol = None, y-axis = 2",
                "-end",
                "\t-active \t" + (chkGrph3.Checked ? "true" : "false"),
                "USER_GRAPH 4",
                "-headings time_hr TOTppt+sor TOTppt Fe(OH)3 FeO(OH)0.6(SO4)0.2 Fe(OH)2 FeS(ppt) MnOOH Mn(OH)2 Al(OH)3 Al(OH)2.5(SO4)0.25 CaCO3 CaSO4:2H2O CaAl0.33(SO4)0.5(OH)2 Mg(OH)2 TOTsor FeII_sor MnII_sor Al_sor Si_sor",
                "-chart_title 'Precipitated Solids'",
                "-axis_titles 'Cumulative Retention Time (hours)' 'Milligrams per liter' 'pH'",
                "-connect_simulations true",
                "-initial_solutions   true",
                "-start",
                "2 GRAPH_X TOTAL_TIME/3600 ");
            Solids(10);
            // -active is set from each graph's check box, and the final END closes this simulation
            // before the steps begin.
            Lines("270 GRAPH_Y TOTPPTS, TOTPPT, HFO3EQ, SCHWEQ, HFO2EQ, FeSEQ, HMO3EQ, HMO2EQ, HAOEQ, BSALEQ, CCEQ, GYEQ, ETTREQ, MgOEQ, TOTSOR, FeIIsor_FeOx, MnIIsor_MnOx, Alsor_AlOx, Sisor_SiO2",
                "-end",
                "\t-active \t" + (chkGrph4.Checked ? "true" : "false"),
                "END");

            // Each checked step reads the solution the last one saved (3, the mix, at first) and
            // saves its result as solution step + 3.
            int soln = 3;
            // The first step's temperature ramp starts from water A's temperature box rather than
            // the mix; each later step starts from the previous checked step's end temperature.
            string tempStart = txtTempC.Text;
            for (int i = 0; i < step.Length; i++)
            {
                // Unchecked steps write nothing and leave soln and tempStart unchanged, so the
                // next checked step picks up where the last checked one ended.
                if (step[i].Checked == false) { continue; }
                // n is the 1-based step number used for the TITLE and for every block number of
                // this step.
                int n = i + 1;
                // Hours become seconds and are written back to the step's box, which the KINETICS
                // line reads: 2 hours gives 7200 s, run as 20 steps of 360 s.
                seconds[i].Text = Convert.ToString(3600 * Convert.ToDouble(hours[i].Text));
                Phreeq.AccumulateLine("TITLE Step " + n + ": " + descrip[i].Text);

                // The caustic first takes the incoming solution to the target pH (Fix_H+ takes the
                // negative pH) and saves it back under the same number.
                if (i < 5 && caustic[i].Checked == true)
                {
                    // A separate simulation: Fix_H+ with the negated target and 20 mol of the
                    // caustic lets the engine add only as much caustic as holds that pH, e.g. a
                    // target of 8.5 is written as -8.5 with the invariant decimal point. The punch
                    // then reports 20 minus what is left as the moles added.
                    Lines("USE SOLUTION " + soln,
                        "EQUILIBRIUM_PHASES 0",
                        "#Add caustic to adjust initial pH",
                        " Fix_H+ " + Convert.ToString(-Convert.ToDouble(fixpH[i].Text), System.Globalization.CultureInfo.InvariantCulture) + " " + CausticName + " 20.0",
                        "\t-force_equality true");
                    // The minerals join the same EQUILIBRIUM_PHASES 0, so solids can precipitate
                    // while the pH is raised.
                    Minerals();
                    // Saving under the same number replaces the incoming solution, so the step's
                    // kinetics below start from the adjusted water.
                    Lines("SAVE SOLUTION " + soln, "END");
                }

                // Equilibrium phases, surface, temperature ramp and kinetics all take number n, so
                // the blocks of different steps are kept apart.
                Phreeq.AccumulateLine("EQUILIBRIUM_PHASES " + n);
                // The Hfo, Hmo and Hao sites scale with Fe(OH)3(a), Manganite and Al(OH)3(a) in
                // this step's equilibrium phases. The Hfop, Hmop and Haop lines carry fixed site
                // moles, m²/g and grams from the step's hidden sorbent boxes. The O2 and CO2 rates
                // both take the step's kc box, and CO2 also takes the step's log Pco2 choice. Time
                // and temperature both advance in the same 20 increments.
                Minerals();
                // Surfaces on the precipitating hydroxides (equilppt boxes) and on the specified
                // sorbent of the step (HMeO boxes).
                Lines("SURFACE " + n,
                    "\tHfo_sOH\tFe(OH)3(a)\tequilibrium_phase\t" + txtHFONsmsites.Text + "\t" + txtHFONm2m.Text,
                    "\tHfo_wOH\tFe(OH)3(a)\tequilibrium_phase\t" + txtHFONwmsites.Text,
                    "\tHfop_sOH  " + hfoS[i].Text + "  " + txtHFOm2g.Text + "  " + hfoG[i].Text,
                    "\tHfop_wOH  " + hfoW[i].Text,
                    "\tHmo_xOH\tManganite\tequilibrium_phase\t" + txtHMONxmsites.Text + "\t" + txtHMONm2m.Text,
                    "\tHmo_yOH\tManganite\tequilibrium_phase\t" + txtHMONymsites.Text,
                    "\tHmop_xOH  " + hmoX[i].Text + "  " + txtHMOm2g.Text + "  " + hmoG[i].Text,
                    "\tHmop_yOH  " + hmoY[i].Text,
                    "\tHao_OH\tAl(OH)3(a)\tequilibrium_phase\t" + txtHAONmsites.Text + "\t" + txtHAONm2m.Text,
                    "\tHaop_OH  " + hao[i].Text + "  " + txtHAOm2g.Text + "  " + haoG[i].Text,
                    "\t-Donnan 1e-08",
                    "REACTION_TEMPERATURE " + n,
                    tempStart + " " + temp[i].Text + " in " + KineticSteps + " steps",
                    "KINETICS " + n,
                    "\t-steps " + seconds[i].Text + " seconds in " + KineticSteps + " steps   #seconds",
                    "\t-step_divide 1",
                    "\t-bad_step_max 500",
                    "\t-cvode true",
                    "\t-cvode_steps 100",
                    "\t-cvode_order 5",
                    "O2(g) ",
                    "\t-formula  O2(g) 1 ",
                    "\t-m\t\t1",
                    "\t-m0\t\t1",
                    "\t-parms " + kc[i].Text + " ' ' " + txtfactorko.Text + " ",
                    "\t-tol\t1e-08",
                    "CO2(g)",
                    "\t-formula  CO2(g)  1",
                    "\t-m\t1",
                    "\t-m0\t1",
                    "\t-parms " + kc[i].Text + " ' ' " + txtfactorkc1.Text + "  ' ' " + logPco2[i].SelectedItem?.ToString() + "  ",
                    "\t-tol\t1e-08",
                    "Calcite ",
                    "\t-m  " + mm0cc[i].Text + " ",
                    "\t-m0\t1",
                    "\t-parms " + sacc[i].Text + " ' ' " + txtEXPcc.Text + " ",
                    "\t-tol\t1e-08",
                    "Fe_H2O2M",
                    "\t-formula  Fe_di  -2 Fe_tri  +2  OH  +2",
                    "\t-m\t" + h2o2[i].Text + " ",
                    "\t-m0\t1",
                    "\t-parms  " + txtfactorH.Text + " ",
                    "\t-tol\t1e-08",
                    "Fe_di_ox_hom # homogeneous oxidation FeII ",
                    "\t-formula  Fe_di  -1.0 Fe_tri 1.0",
                    "\t-parms  1.33E+12 " + txtfactorFeHOM.Text + " ' ' " + txtmpnbact.Text + " ' ' " + txtfactorbact.Text + " ",
                    "\t-tol\t1e-08",
                    "Fe_di_ox_het # heterogeneous oxidation FeII by HFO, adsorption model, from Sung and Morgan (1980)",
                    "\t-formula  Fe_di  -1.0 Fe_tri 1.0",
                    "\t-parms  73 " + txtfactorFeHET.Text + " ' ' " + txtmpnbact.Text + " ' ' " + txtfactorbact.Text + " ",
                    "\t-tol\t1e-08",
                    "Fe_di_NO3 # oxidation of FeII by NO3",
                    "\t-formula  Fe_di  -1.0 Fe_tri +1.0  N_fiv  -0.2  N_zero +0.2",
                    "\t-parms  1.33E+12 " + txtfactorFeHOM.Text + " ' ' " + txtfactorFeNO3.Text + " ",
                    "\t-tol\t1e-08",
                    "Mn_di_ox_hom # homogeneous oxidation MnII",
                    "\t-formula Mn_di -1.0 Mn_tri 1.0 # Manganite instead of MnO2",
                    "\t-parms 2.08e-2 " + txtfactorMnHOM.Text + " ",
                    "\t-tol\t1e-08",
                    "Mn_di_ox_hfo # heterogeneous oxidation MnII by HFO",
                    "\t-formula Mn_di -1 Mn_tri 1.0 # Manganite instead of MnO2",
                    "\t-parms 2.1e-4 \t" + txtfactorMnHFO.Text + " ",
                    "\t-tol\t1e-08",
                    "Mn_di_ox_hmo # heterogeneous oxidation MnII by HMO",
                    "\t-formula Mn_di -1 Mn_tri 1.0 # Manganite instead of MnO2",
                    "\t-parms 2.1e-4 \t" + txtfactorMnHMO.Text + " ",
                    "\t-tol\t1e-08",
                    "Pyrolusite # reduction of MnOx by adsorbed FeII, using rate constant for Fe_di_het",
                    "\t-formula  Mn_tri -1.0 Mn_di 1.0",
                    "\t-parms  73 " + txtfactorFeIIMnOx.Text + " ");
                // Dissolved organic carbon reacts only when the waters carry some.
                if (Convert.ToDouble(txtDOC.Text) + Convert.ToDouble(txtDOCB.Text) > 0)
                {
                    // One parameter line shared by all three DOC blocks, with only its last value
                    // from a box. The check above uses the DOC of both waters as entered, not the
                    // mix.
                    string docParms = "\t-parms 1.57e-9 \t2.94e-4   1.57e-11\t1.55e-4\t    1.00e-13   1.00e-4\t5.60e-5\t    2.00e-4 \t" + txtfactorDOC.Text + " ";
                    Lines("DOC_O2 # Dissolved organic carbon (aqueous) using stoichiometry for CH2O, this block computes O2 reduction",
                        "\t-formula Doc -1.0 O -2.0\t", docParms, "\t-tol    1.e-8",
                        "DOC_SO4 # this block computes SO4 reduction",
                        "\t-formula Doc -1.0 S_six+6 -0.5 S_ndi-2 +0.5", docParms, "\t-tol    1.e-8",
                        "DOC_NO3 # this block computes NO3 reduction",
                        "\t-formula Doc -1.0 N_fiv -0.8 N_zero  +0.8", docParms, "\t-tol    1.e-8");
                }
                // Sediment organic carbon, and the sulfide it makes reducing the HFO, only where the
                // step holds some.
                if (Convert.ToDouble(msoc[i].Text) > 0)
                {
                    // Shared by the three SOC blocks, each of which starts with the step's
                    // sediment carbon box as its moles; H2S_FeII_hfo takes the step's HFO surface
                    // area from the hidden m2HFO box.
                    string socParms = "\t-parms 1.57e-9 \t2.94e-4   1.57e-11\t1.55e-4\t    1.00e-13   1.00e-4 \t" + txtfactorSOC.Text + " ";
                    Lines("SOC_O2 # Sediment organic carbon (solid) reaction in oxidizing or reducing conditions, this block computes O2 reduction",
                        "\t-formula C", "\t-m \t" + msoc[i].Text + " ", "\t-m0  20.0", socParms, "\t-tol    1e-08",
                        "SOC_SO4 # this block computes SO4 reduction",
                        "\t-formula C -1.0 S_six+6 -0.5 S_ndi-2 +0.5", "\t-m \t" + msoc[i].Text + " ", "\t-m0  20.0", socParms, "\t-tol    1e-08",
                        "SOC_NO3 # this block computes NO3 reduction",
                        "\t-formula C -1.0 N_fiv -0.8 N_zero +0.8", "\t-m \t" + msoc[i].Text + " ", "\t-m0  20.0", socParms, "\t-tol    1e-08",
                        "H2S_FeII_hfo # Coupled oxidation of sulfide, reduction of ferrihydrite, and release of Fe+2",
                        "    -formula  S_ndi  -1 S_six  1 Fe_di 0.0667 Fe_tri -0.0667",
                        "    -m        1",
                        "    -m0       1",
                        "    -parms    0.00833 0.111 " + txtfactorSHFO.Text + " " + m2HFO[i].Text + " ",
                        "    -tol      1e-07");
                }
                // INCREMENTAL_REACTIONS makes each kinetic step add to the result of the one
                // before instead of restarting from the initial solution. Step n saves solution
                // n+3, so step 1 saves 4 and step 11 saves 14.
                Lines("INCREMENTAL_REACTIONS true",
                    "USE SOLUTION " + soln,
                    "SAVE SOLUTION " + (n + 3),
                    "END");
                // Example: with step 2 unchecked, step 3 reads solution 4 from step 1 and saves 6.
                soln = n + 3;
                tempStart = temp[i].Text;
            }

            // Error and report paths are set just before the run; the selected output file named
            // in the input is turned on here as well.
            Phreeq.ErrorFileName = Path.Combine(Workspace, "phreeqerror.txt");
            Phreeq.ErrorFileOn = true;
            Phreeq.SelectedOutputFileOn = true;

            // The full text report is written only when its check box is set.
            if (chkOutputReport.Checked == true)
            {
                Phreeq.OutputFileOn = true;
                Phreeq.OutputFileName = Path.Combine(Workspace, "TreatTrainMix2wateq_phreeqcReport.out");
            }

            // Sends the whole accumulated input to the engine in one run.
            Phreeq.RunAccumulated();
        }

        /// <summary>
        /// Derived values of one water, as 003 computes them: DO and temperature raised to 0.01,
        /// humate from DOC, the Fe(II) estimate, net acidity and the TIC estimate (written to the
        /// boxes). Returns ferrous iron; ferric is what remains of the total.
        /// </summary>
        private double Water(TextBox fe, TextBox fe2, TextBox fe2calc, TextBox pH, TextBox alk, TextBox mn, TextBox al, TextBox netAcid, TextBox DO, TextBox tempC, TextBox doc, TextBox humate, TextBox tic, TextBox ticCalc, TextBox spCond, out double Fe3d1)
        {
            double Fe1 = Convert.ToDouble(fe.Text);
            double Fe2d1 = Convert.ToDouble(fe2.Text);
            double pH1 = Convert.ToDouble(pH.Text);
            double alk1 = Convert.ToDouble(alk.Text);
            // DO and temperature of zero or less are raised to 0.01 in their boxes, so the
            // solution later gets a positive value. A humate of 0 becomes 10% of DOC, e.g. DOC 5
            // gives 0.5.
            if (Convert.ToDouble(DO.Text) <= 0) { DO.Text = Convert.ToString(0.01); }
            if (Convert.ToDouble(tempC.Text) <= 0) { tempC.Text = Convert.ToString(0.01); }
            if (Convert.ToDouble(humate.Text) == 0) { humate.Text = Convert.ToString(0.1 * Convert.ToDouble(doc.Text)); }

            // A total Fe of 0 takes the ferrous value, and ferrous is capped at the total before
            // ferric is taken as the difference.
            if (Fe1 == 0) { Fe1 = Fe2d1; }
            if (Fe2d1 > Fe1) { Fe2d1 = Fe1; }
            // When this box is checked, the entered Fe(II) is replaced by an estimate from pH and
            // the total Fe box. At pH 3 the ferric fraction is 10^(3.676 − 4.225) ≈ 0.28, so 10
            // mg/L Fe gives about 7.18 mg/L ferrous.
            if (chkFeToFe2.Checked == true)
            {
                // Ferric fraction 10^(3.675995 - 1.40844·pH); at pH 2.6 or less 0.01% of Fe is ferrous.
                Fe2d1 = Convert.ToDouble(fe.Text) * (1 - Math.Pow(10, pH1 * -1.40844 + 3.675995));
                // At pH 2.6 the fraction formula gives about 1.03, which would make ferrous
                // negative, so at or below that pH ferrous is fixed at 0.01% of total: 10 mg/L
                // gives 0.001.
                if (pH1 <= 2.6) { Fe2d1 = Math.Round(Convert.ToDouble(fe.Text) * .0001, 4); }
                fe2calc.Text = Convert.ToString(Math.Round(Fe2d1, 2));
            }
            // Ferric is total minus ferrous and is returned through the out parameter; the caller
            // mixes both values and passes them to Solution.
            Fe3d1 = Fe1 - Fe2d1;

            if (chkNetAcid.Checked == true)
            {
                // Net acidity adds H+ and each metal's mg/L over its molar mass in mg, counted 3
                // per ferric, 2 per ferrous, 2 per Mn and 3 per Al, then subtracts alkalinity; a
                // negative result is left as is.
                double acid1 = 50050 * (Math.Pow(10, -pH1) + Fe3d1 * 3 / 55845 + Fe2d1 * 2 / 55845 + Convert.ToDouble(mn.Text) * 2 / 54938 + Convert.ToDouble(al.Text) * 3 / 26982) - alk1;
                // A pH of 0 is taken as not entered and gives 0 acidity.
                if (pH1 == 0) { acid1 = 0; }
                netAcid.Text = Convert.ToString(Math.Round(acid1, 1));
            }

            if (chkAlkToTIC.Checked == true)
            {
                // The two constants come from log-K polynomials in absolute temperature; TIC then
                // follows from alkalinity, H+, those constants and the activity coefficient.
                double TempK1 = Convert.ToDouble(tempC.Text) + 273.15;
                double K21 = Math.Pow(10, -(356.3094 + (0.06091960) * TempK1 + (-21834.37) / (TempK1) - 126.8339 * Math.Log10(TempK1) + 1684915 / Math.Pow(TempK1, 2)));
                double K121 = Math.Pow(10, -(107.8871 + 0.03252849 * TempK1 - 5151.79 / (TempK1) - 38.92561 * Math.Log10(TempK1) + 563713.9 / Math.Pow(TempK1, 2)));
                double H1 = Math.Pow(10, -pH1);
                // Ionic strength from specific conductance; Davies activity coefficient.
                double Is1 = 1.72E-05 * Convert.ToDouble(spCond.Text);
                double gamma = Math.Pow(10, (-.5085) * (Math.Pow(Is1, .5) / (1 + 1.3124 * Math.Pow(Is1, 0.5))));
                double TIC2 = gamma * (alk1 / 50050 / K21 * H1) * (1.0 + K21 / H1 + K21 * (K121) / Math.Pow(H1, 2));
                // Below pH 3.9, and for any smaller result, TIC is floored at 1e-4 mol/L, which
                // the × 12000 below writes as 1.2 mg/L as C; a pH of 0 writes 0.
                if (pH1 <= 3.9) { TIC2 = .0001; }
                if (TIC2 < .0001) { TIC2 = .0001; }
                if (pH1 == 0) { TIC2 = 0; }
                ticCalc.Text = Convert.ToString(Math.Round(TIC2 * 12000, 1));
            }
            return Fe2d1;
        }

        /// <summary>
        /// Writes SOLUTION n from the boxes of one water, in the order of SolutionLines and then
        /// TraceElements; iron goes in as the computed Fe_di and Fe_tri, carbon from the TIC box.
        /// </summary>
        private void Solution(int n, string name, double Fe2d1, double Fe3d1, TextBox tic, params TextBox[] boxes)
        {
            // Fe_di and Fe_tri take the doubles computed by Water, so a ferrous estimate reaches
            // the engine even though only the calc box, not the Fe(II) box, was changed.
            Lines("SOLUTION " + n + " " + name, "\tunits     mg/kgw", "\twater     1.0# kg", "\tdensity   1.0", "\tredox     O(-2)/O(0)",
                "\tFe_di     " + Convert.ToString(Fe2d1), "\tFe_tri    " + Convert.ToString(Fe3d1), "\tC(4)      " + tic.Text + " as C");
            for (int i = 0; i < boxes.Length; i++)
            {
                // The first 19 boxes fill the SolutionLines formats; the rest take trace-element
                // names padded to 10 characters with ug/kgw units, e.g. "La        0.5 ug/kgw".
                // More than 47 boxes would index past TraceElements and throw.
                Phreeq.AccumulateLine("\t" + (i < SolutionLines.Length ? string.Format(SolutionLines[i], boxes[i].Text) : TraceElements[i - SolutionLines.Length].PadRight(10) + boxes[i].Text + " ug/kgw"));
            }
        }

        /// <summary>
        /// The mineral lines of an EQUILIBRIUM_PHASES block: name, target SI, starting moles.
        /// </summary>
        private void Minerals()
        {
            // Each line holds the mineral, its target saturation index and its starting moles. The
            // SI values come from the combo selections, so the same choices apply to the caustic
            // block and to every step.
            Lines("    SiO2(a)  0 1e-10",
                "    Hydrobasaluminite  " + comboBoxSIbasalum.SelectedItem?.ToString() + " 1e-10",
                "    Al(OH)3(a) " + comboBoxSIAlOH3.SelectedItem?.ToString() + " 1e-10",
                "    Fe(OH)2(a) " + comboBoxSIFeOH2.SelectedItem?.ToString() + " 1e-10",
                "    Fe(OH)3(a) " + comboBoxSIFeOH3.SelectedItem?.ToString() + " 1e-10",
                "    Schwert(1.75)  " + comboBoxSIschwert.SelectedItem?.ToString() + " 1e-10",
                "    Brucite  0 0 ",
                "    Portlandite  0 0 ",
                "    Pyrochroite  " + comboBoxSIFeOH2.SelectedItem?.ToString() + " 1e-10",
                "    Manganite  " + comboBoxSIMnOOH.SelectedItem?.ToString() + " 1e-10",
                "    Ettringite  0 0",
                "    Gypsum  0 1e-10",
                "    FeS(ppt) 0 1e-10",
                "    Calcite  " + comboBoxSIcceq.SelectedItem?.ToString() + " 0 ",
                "    Siderite  " + comboBoxSIsideq.SelectedItem?.ToString() + " 0 ",
                "    Rhodochrosite  " + comboBoxSIsideq.SelectedItem?.ToString() + " 0 ");
        }

        /// <summary>
        /// The BASIC lines that sum precipitated and sorbed solids in mg/L (TOTPPT, TOTSOR,
        /// TOTPPTS and their terms), numbered by 10 from first; the punch and plot 4 share them.
        /// </summary>
        private void Solids(int first)
        {
            // The sums run in order: 13 solid masses, TOTPPT, then for Fe(II), Mn(II), Al and Si
            // the moles sorbed on all surfaces and their mass as a solid, then TOTSOR and TOTPPTS.
            // Each variable must be defined before a later line uses it. With 24 lines,
            // Solids(300) fills 300-530 and Solids(10) fills 10-240.
            string[] solids = {
                "HAOEQ  = EQUI('Al(OH)3(a)')*(GFW('Al')+3*(GFW('O')+GFW('H')))*1e3  \t\t\t\t# mg/L total Al solids as Al(OH)3",
                "BSALEQ = EQUI('Hydrobasaluminite')*1/4*(4*GFW('Al')+10*(GFW('H')+GFW('O'))+1*(GFW('S')+4*GFW('O'))+0*(2*GFW('H')+GFW('O')))*1e3\t# mg/L total Al solids as Al4(OH)10SO4",
                "SiO2EQ = EQUI('SiO2(a)')*(GFW('Si')+2*GFW('O'))*1e3  \t\t\t\t\t\t# mg/L total Si solids as SiO2",
                "HFO3EQ = EQUI('Fe(OH)3(a)')*(GFW('Fe')+3*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total FeIII solids as Fe(OH)3",
                "SCHWEQ = EQUI('Schwert(1.75)')*1/8*(8*GFW('Fe')+8*GFW('O')+1.75*(GFW('S')+4*GFW('O'))+4.5*(GFW('O')+GFW('H'))+0*(2*GFW('H')+GFW('O')))*1e3 \t# mg/L total FeIII solids as Fe8O8(OH)4.5(SO4)1.75",
                "HFO2EQ = EQUI('Fe(OH)2(a)')*(GFW('Fe')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total FeII solids as Fe(OH)2",
                "HMO3EQ = EQUI('Manganite')*(GFW('Mn')+2*GFW('O')+GFW('H'))*1e3 \t\t\t\t\t# mg/L total MnIII-IV solids as MnOOH",
                "HMO2EQ = EQUI('Pyrochroite')*(GFW('Mn')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total MnII solids as Mn(OH)2",
                "MgOEQ  = EQUI('Brucite')*(GFW('Mg')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t\t# mg/L total Mg solids as Mg(OH)2",
                "CCEQ   = EQUI('Calcite')*(GFW('Ca')+GFW('C')+3*GFW('O'))*1e3\t\t\t\t\t# mg/L total Ca solids as CaCO3",
                "GYEQ   = EQUI('Gypsum')*(GFW('Ca')+GFW('S')+4*GFW('O')+2*(2*GFW('H')+GFW('O')))*1e3\t\t# mg/L total Ca solids as CaSO4:2H2O",
                "ETTREQ = EQUI('Ettringite')*1/6*(6*GFW('Ca')+2.02*GFW('Al')+2.79*(GFW('S')+4*GFW('O'))+34.48*(2*GFW('H')+GFW('O')))*1e3\t\t# mg/L total Ca solids as Ca6Al2.02(SO4)2.79(OH)12.48:26H2O",
                "FeSEQ  = EQUI('FeS(ppt)')*(GFW('Fe')+GFW('S'))*1e3 \t\t\t\t\t\t# mg/L total FeS solids as FeS",
                "TOTPPT  = HAOEQ + BSALEQ + SiO2EQ + HFO3EQ + SCHWEQ + HFO2EQ + HMO3EQ + HMO2EQ + MgOEQ + CCEQ + GYEQ + ETTREQ + FeSEQ\t# mg/L excludes sorbed with precipitate ",
                "FeII_sor = MOL('Hfo_sOFe_di+') + MOL('Hfo_wOFe_di+') + MOL('Hfo_wOFe_diOH') + MOL('Hfop_sOFe_di+') + MOL('Hfop_wOFe_di+') + MOL('Hfop_wOFe_diOH') + MOL('Hmo_xOFe_di+') + MOL('Hmo_xOFe_diOH') + MOL('Hmo_yOFe_di+') + MOL('Hmo_yOFe_diOH') + MOL('Hmop_xOFe_di+') + MOL('Hmop_xOFe_diOH') + MOL('Hmop_yOFe_di+') + MOL('Hmop_yOFe_diOH') + MOL('Hao_OFe_di+') + MOL('Haop_OFe_di+') ",
                "FeIIsor_FeOx = FeII_sor*(GFW('Fe')+3*(GFW('O')+GFW('H')))*1e3 ",
                "MnII_sor = MOL('Hfo_sOMn_di+') + MOL('Hfo_wOMn_di+') + MOL('Hfo_wOMn_diOH') + MOL('Hfop_sOMn_di+') + MOL('Hfop_wOMn_di+') + MOL('Hfop_wOMn_diOH') + MOL('Hmo_xOMn_di+') + MOL('Hmo_xOMn_diOH') + MOL('Hmo_yOMn_di+') + MOL('Hmo_yOMn_diOH') + MOL('Hmop_xOMn_di+') + MOL('Hmop_xOMn_diOH') + MOL('Hmop_yOMn_di+') + MOL('Hmop_yOMn_diOH') + MOL('Hao_OMn_di+') + MOL('Haop_OMn_di+') ",
                "MnIIsor_MnOx = MnII_sor*(GFW('Mn')+2*GFW('O')+GFW('H'))*1e3 ",
                "Al_sor = MOL('Hfo_sOAlOH+') + MOL('Hfo_wOAlOH+') + MOL('Hfo_sOAl+2') + MOL('Hfo_wOAl+2') + MOL('Hfop_sOAlOH+') + MOL('Hfop_wOAlOH+') + MOL('Hfop_sOAl+2') + MOL('Hfop_wOAl+2') + MOL('Hmo_xOAl+2')  + MOL('Hmo_xOAlOH+') + MOL('Hmo_yOAl+2') + MOL('Hmo_yOAlOH+') + MOL('Hmop_xOAl+2') + MOL('Hmop_xOAlOH+') + MOL('Hmop_yOAl+2') + MOL('Hmop_yOAlOH+') + MOL('Hao_OAl+2') + MOL('Haop_OAl+2')  ",
                "Alsor_AlOx = Al_sor*(GFW('Al')+3*(GFW('O')+GFW('H')))*1e3 ",
                "Si_sor = MOL('Hfo_wH3SiO4') + MOL('Hfo_wH2SiO4-') + MOL('Hfo_wHSiO4-2') + MOL('Hfop_wH3SiO4') + MOL('Hfop_wH2SiO4-') + MOL('Hfop_wHSiO4-2') + MOL('Hao_OH4SiO4-') + MOL('Haop_OH4SiO4-')",
                "Sisor_SiO2 = Si_sor*(GFW('Si')+2*(GFW('O')))*1e3 ",
                "TOTSOR = FeIIsor_FeOx + MnIIsor_MnOx + Alsor_AlOx + Sisor_SiO2 \t\t\t\t\t# mg/L total sorbed ",
                "TOTPPTS = TOTPPT + TOTSOR \t\t\t\t\t\t\t\t\t# mg/L total sorbed + precipitate " };
            for (int i = 0; i < solids.Length; i++)
            {
                Phreeq.AccumulateLine((first + 10 * i) + "  " + solids[i]);
            }
        }

        private void Lines(params string[] lines)
        {
            // Appends each line to Phreeq in argument order; an empty string becomes a blank input
            // line.
            foreach (string line in lines)
            {
                Phreeq.AccumulateLine(line);
            }
        }
    }
}
