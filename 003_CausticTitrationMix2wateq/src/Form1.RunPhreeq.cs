/*
 * Builds and runs a PHREEQC caustic titration of two waters mixed together, driven entirely by
 * values on the form. RunPhreeq first reads each water's inputs and fills in defaults. It splits
 * iron into ferrous and ferric parts and writes derived values back to the form: net acidity, mix
 * fractions, peroxide dose and solids estimates. It then creates a new IPhreeqcCOM object in the
 * Phreeq field and loads the PhreeqcAmdtreatDataFile database. Onto it, it accumulates an input
 * script: optional species and phase definitions for the chosen aeration mode, the two solutions,
 * selected output, the mix, four graphs, equilibrium phases and, for pre-aeration, kinetics. A
 * loop adds one titration step per half pH unit through Phase before RunAccumulated executes the
 * script, and several boxes rewritten early are read back as text when the script is written, so
 * the order of steps matters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace CausticTitrationMix2wateq
{
    public partial class Form1 : Form
    {
        private void RunPhreeq()
        {

            // Solution A inputs. These locals drive the arithmetic below, while the script mostly
            // takes the raw text box strings. A value adjusted here only reaches PHREEQC if it is
            // written back to its box or, like Fe2d1 and Fe3d1, put into the script directly.
            double Fe1 = Convert.ToDouble(txtFe.Text);
            double Fe2d1 = Convert.ToDouble(txtFe2.Text);
            double pH1 = Convert.ToDouble(txtpH.Text);
            double alk1 = Convert.ToDouble(txtAlk.Text);
            double acid1 = Convert.ToDouble(txtAcidity.Text);
            double Mn1 = Convert.ToDouble(txtMn.Text);
            double Al1 = Convert.ToDouble(txtAl.Text);
            double H2O2B1 = Convert.ToDouble(txtH2O21.Text);
            double mixFracA1 = Convert.ToDouble(txtMixFracA.Text);
            double gpm11 = Convert.ToDouble(txtFlowGPM.Text);
            double doc1 = Convert.ToDouble(txtDOC.Text);
            double humate1 = Convert.ToDouble(txtHumate.Text);
            double DO1 = Convert.ToDouble(txtDO.Text);
            double temp1 = Convert.ToDouble(txtTempC.Text);

            // Zero or negative DO and temperature are raised to 0.01 and written back to their
            // boxes. The write-back is what carries the change into the script, because the
            // SOLUTION block later reads txtDO.Text and txtTempC.Text rather than these locals.
            if (DO1 <= 0) { DO1 = 0.01; this.txtDO.Text = Convert.ToString(DO1); }
            if (temp1 <= 0) { temp1 = 0.01; this.txtTempC.Text = Convert.ToString(temp1); }
            // Humate defaults to a tenth of DOC only when it is exactly zero; DOC 5 gives humate
            // 0.5, which lands in the box the Humate script line reads. A negative humate passes
            // through unchanged.
            if (humate1 == 0) { humate1 = 0.1 * doc1; this.txtHumate.Text = Convert.ToString(humate1); }

            // With no total iron entered, ferrous iron stands in as the total. The next line caps
            // ferrous at total so that Fe3d1 = Fe1 - Fe2d1 stays non-negative; for example, Fe 10
            // with Fe2 12 becomes Fe2 10 and Fe3 0.
            if (Fe1 == 0) { Fe1 = Fe2d1; }
            if (Fe2d1 > Fe1) { Fe2d1 = Fe1; }

            if (chkFeToFe2.Checked == true)
            {
                // When the box is checked, the entered ferrous value is replaced by an estimate
                // from total iron and pH: Fe × (1 − 10^(−1.40844·pH + 3.675995)). At pH 4 the
                // power is 10^−1.957765 ≈ 0.0110, so Fe 20 gives Fe2 ≈ 19.78. Around pH 2.61 the
                // power is about 1, so Fe2 is about 0.
                Fe2d1 = Convert.ToDouble(txtFe.Text) * (1 - Math.Pow(10, Convert.ToDouble(txtpH.Text) * -1.40844 + 3.675995));
                // At or below pH 2.6 the curve is bypassed, and ferrous is set to 0.0001 of total
                // iron rounded to four places, so Fe 20 gives 0.002. txtFe2calc shows the value
                // rounded to two places, so it would read 0 while Fe2d1 keeps 0.002.
                if (Convert.ToDouble(txtpH.Text) <= 2.6) { Fe2d1 = Math.Round(Convert.ToDouble(txtFe.Text) * .0001, 4); }
                this.txtFe2calc.Text = Convert.ToString(Math.Round(Fe2d1, 2));
            }

            // Ferric iron is whatever part of the total is not ferrous. It feeds the net acidity
            // sum and the Fe(3) and Fe_tri entries of SOLUTION 1.
            double Fe3d1 = Fe1 - Fe2d1;

            if (chkNetAcid.Checked == true)
            {
                // Net acidity divides each metal concentration by its constant and multiplies it
                // by 3 or 2. These terms are added to 10^−pH, the sum is scaled by 50050, the same
                // factor the NACID script lines use, and alkalinity is subtracted. For pH 3 and Al
                // 27 with nothing else, the result is 50050 × (0.001 + 81/26982) ≈ 200.30, shown
                // as 200.3.
                acid1 = 50050 * (Math.Pow(10, -pH1) + Fe3d1 * 3 / 55845 + Fe2d1 * 2 / 55845 + Mn1 * 2 / 54938 + Al1 * 3 / 26982) - alk1;
                // A pH of exactly 0 forces net acidity to 0; without this line, 10^0 = 1 would
                // contribute 50050 by itself.
                if (pH1 == 0) { acid1 = 0; }
                this.txtNetAcid.Text = Convert.ToString(Math.Round(acid1, 1));
            }

            // Solution B repeats the defaults, iron split and net acidity steps of solution A,
            // reading and writing the B boxes. The steps are written out twice, so a change to one
            // half normally needs the same change in the other.
            double Fe1B = Convert.ToDouble(txtFeB.Text);
            double Fe2d1B = Convert.ToDouble(txtFe2B.Text);
            double pH1B = Convert.ToDouble(txtpHB.Text);
            double alk1B = Convert.ToDouble(txtAlkB.Text);
            double acid1B = Convert.ToDouble(txtAcidityB.Text);
            double Mn1B = Convert.ToDouble(txtMnB.Text);
            double Al1B = Convert.ToDouble(txtAlB.Text);
            double mixFracA1B = Convert.ToDouble(txtMixFracB.Text);
            double gpm11B = Convert.ToDouble(txtFlowGPMB.Text);
            double doc1B = Convert.ToDouble(txtDOCB.Text);
            double humate1B = Convert.ToDouble(txtHumateB.Text);
            double DO1B = Convert.ToDouble(txtDOB.Text);
            double temp1B = Convert.ToDouble(txtTempCB.Text);

            // Same 0.01 floors and humate default as for solution A, written back to the B boxes
            // that SOLUTION 2 reads.
            if (DO1B <= 0) { DO1B = 0.01; this.txtDOB.Text = Convert.ToString(DO1B); }
            if (temp1B <= 0) { temp1B = 0.01; this.txtTempCB.Text = Convert.ToString(temp1B); }
            if (humate1B == 0) { humate1B = 0.1 * doc1B; this.txtHumateB.Text = Convert.ToString(humate1B); }

            if (Fe1B == 0) { Fe1B = Fe2d1B; }
            if (Fe2d1B > Fe1B) { Fe2d1B = Fe1B; }
            if (chkFeToFe2.Checked == true)
            {
                // Same ferrous estimate as for solution A, driven by txtFeB and txtpHB. chkFeToFe2
                // and chkNetAcid are shared, so both waters get the same treatment on every run.
                Fe2d1B = Convert.ToDouble(txtFeB.Text) * (1 - Math.Pow(10, Convert.ToDouble(txtpHB.Text) * -1.40844 + 3.675995));
                if (Convert.ToDouble(txtpHB.Text) <= 2.6) { Fe2d1B = Math.Round(Convert.ToDouble(txtFeB.Text) * .0001, 4); }
                this.txtFe2calcB.Text = Convert.ToString(Math.Round(Fe2d1B, 2));
            }
            double Fe3d1B = Fe1B - Fe2d1B;

            if (chkNetAcid.Checked == true)
            {
                acid1B = 50050 * (Math.Pow(10, -pH1B) + Fe3d1B * 3 / 55845 + Fe2d1B * 2 / 55845 + Mn1B * 2 / 54938 + Al1B * 3 / 26982) - alk1B;
                if (pH1B == 0) { acid1B = 0; }
                this.txtNetAcidB.Text = Convert.ToString(Math.Round(acid1B, 1));
            }

            // Mix fractions are derived from flow only when both entered fractions are zero; 300
            // and 100 gpm give 0.75 and 0.25. The boxes receive the values rounded to two places,
            // and the mix block later reads those boxes. So 200 and 100 gpm mix as 0.67 and 0.33
            // in PHREEQC, while pHmix1 and the peroxide dose use the unrounded 0.6667 and 0.3333.
            if (mixFracA1 == 0 & mixFracA1B == 0) { mixFracA1 = gpm11 / (gpm11 + gpm11B); mixFracA1B = gpm11B / (gpm11 + gpm11B); this.txtMixFracA.Text = Convert.ToString(Math.Round(mixFracA1, 2)); this.txtMixFracB.Text = Convert.ToString(Math.Round(mixFracA1B, 2)); }

            // Peroxide dose is 9E-06 times the flow-weighted ferrous iron, so it must follow the
            // mix fractions. A weighted Fe2 of 10 gives 9E-05; the 35 and 50 wt% boxes scale that
            // by 34.0160/396.4 and 34.0160/418.6, giving about 7.72E-06 and 7.31E-06. The script's
            // [H2O2] and Fe_H2O2M lines read txtH2O21, not this calculated box.
            if (chkH2O2.Checked == true) { H2O2B1 = 9E-06 * (mixFracA1 * Fe2d1 + mixFracA1B * Fe2d1B); this.txtH2O2calc.Text = Convert.ToString(Math.Round(H2O2B1, 6)); this.txt35wtpc.Text = Convert.ToString(Math.Round(H2O2B1 * 34.0160 / 396.4, 7)); this.txt50wtpc.Text = Convert.ToString(Math.Round(H2O2B1 * 34.0160 / 418.6, 7)); }

            // compute pH mixture
            double pHmix1 = -1 * Math.Log10(Math.Pow(10, -pH1) * mixFracA1 + Math.Pow(10, -pH1B) * mixFracA1B);


            // Suspended solids and the iron, manganese and aluminium percentages in them. The
            // block below runs for any TSS of zero or more, so zero TSS still fills the output
            // boxes with the floor values.
            double SolidsTSS1C = Convert.ToDouble(txtSSolid1.Text);
            double FePercentC1 = Convert.ToDouble(txtFePC1.Text);
            double MnPercentC1 = Convert.ToDouble(txtMnPC1.Text);
            double AlPercentC1 = Convert.ToDouble(txtAlPC1.Text);

            //Atomic Weight:
            double FeW1 = 55.847;
            double MnW1 = 54.938;
            double AlW1 = 26.9815;
            double OW1 = 16;
            double HW1 = 1.008;
            // Formula weights of the trihydroxides, metal plus three OH: 55.847 + 3 × 17.008 =
            // 106.871 for iron, 105.962 for manganese and 78.0055 for aluminium.
            double HFO3FW1 = FeW1 + 3 * (OW1 + HW1);
            double HMO3FW1 = MnW1 + 3 * (OW1 + HW1);
            double HAO3FW1 = AlW1 + 3 * (OW1 + HW1);

            if (SolidsTSS1C >= 0)
            {
                // Iron solids mass is TSS/1000 × Fe%/100, scaled from metal to hydroxide by
                // 106.871/55.847 ≈ 1.9136. For TSS 100 and 20% iron this gives 0.1 × 0.2 × 1.9136
                // ≈ 0.0383.
                double HFO3F1C = SolidsTSS1C / 1000 * FePercentC1 / 100 * (HFO3FW1 / FeW1);
                // A zero result, from zero TSS or 0%, is replaced by 1e-12, so the derived amounts
                // below are tiny but never zero, and that floor is what the boxes display.
                if (HFO3F1C == 0) { HFO3F1C = .000000000001; }
                // Two amounts come from moles of hydroxide (mass / 106.871) times 0.005 and 0.2,
                // and a third is the mass times 600. With 0.0383 these are about 1.79e-6, 7.17e-5
                // and 22.98.
                double HFO3s1C = HFO3F1C / HFO3FW1 * 0.005;
                double HFO3w1C = HFO3F1C / HFO3FW1 * 0.2;
                double HFO3m1C = HFO3F1C * 600;

                // Manganese uses the same mass formula. Unlike iron, its x and y amounts come from
                // the mass itself times 0.0021, split 64/36, so together they equal mass × 0.0021;
                // moles appear separately as HMO3m1Cx.
                double HMO3F1C = SolidsTSS1C / 1000 * MnPercentC1 / 100 * (HMO3FW1 / MnW1);
                if (HMO3F1C == 0) { HMO3F1C = .000000000001; }
                double HMO3x1C = +HMO3F1C * 0.0021 * 0.64;
                double HMO3y1C = +HMO3F1C * 0.0021 * 0.36;

                // Aluminium uses the same mass formula, and its single amount is moles of
                // hydroxide (mass / 78.0055) times 0.033.
                double HAO3F1C = SolidsTSS1C / 1000 * AlPercentC1 / 100 * (HAO3FW1 / AlW1);
                if (HAO3F1C == 0) { HAO3F1C = .000000000001; }
                double HAO31C = HAO3F1C / HAO3FW1 * 0.033;
                // Values go to the form unrounded via Convert.ToString, so very small results such
                // as the 1e-12 floor appear in exponent notation.
                txtm2HFO1.Text = Convert.ToString(HFO3m1C);
                txtHFOg1.Text = Convert.ToString(HFO3F1C);
                txtHFOs1.Text = Convert.ToString(HFO3s1C);
                txtHFOw1.Text = Convert.ToString(HFO3w1C);
                txtHMOg1.Text = Convert.ToString(HMO3F1C);
                txtHMOx1.Text = Convert.ToString(HMO3x1C);
                txtHMOy1.Text = Convert.ToString(HMO3y1C);
                double HMO3m1Cx = HMO3F1C / HMO3FW1;
                txtHMOm1.Text = Convert.ToString(HMO3m1Cx);
                txtHAOg1.Text = Convert.ToString(HAO3F1C);
                txtHAO1.Text = Convert.ToString(HAO31C);
            }

            // A fresh COM object replaces the one in the Phreeq field on each run, so lines
            // accumulated by an earlier run don't carry over. The database is loaded first, and
            // the buffer is emptied before the TITLE line starts the new script.
            Phreeq = new IPhreeqcCOM.Object();
            Phreeq.LoadDatabase(PhreeqcAmdtreatDataFile);
            Phreeq.ClearAccumulatedLines();

            Phreeq.AccumulateLine("TITLE Combined Caustic Titration with Kinetic Pre-Aeration or Equilibrium Aeration");
            Phreeq.AccumulateLine(" ");

            // The not-aerated block redefines the Fe and Mn redox half-reactions and the mineral
            // phases. The iron couple keeps log_k −13.02, while the active manganese line is −99.
            // With pre-aeration, neither this block nor the equilibrium-aeration block is written,
            // so no SOLUTION_SPECIES or PHASES lines come from this method.
            if (radNotAerated.Checked == true)
            {

                //add complexes to phreeqc 
                Phreeq.AccumulateLine("SOLUTION_SPECIES");
                Phreeq.AccumulateLine("Fe+2 = Fe+3 + e-");
                Phreeq.AccumulateLine(" log_k\t-13.02   # instantaneous oxidation");
                Phreeq.AccumulateLine(" #log_k\t-99   # minimize oxidation");
                Phreeq.AccumulateLine(" delta_h 9.680\tkcal");
                Phreeq.AccumulateLine("Mn+2 = Mn+3 + e-");
                Phreeq.AccumulateLine(" #log_k\t-25.51   # instantaneous oxidation");
                // Only the line without # is read by PHREEQC. Moving the # between the two log_k
                // lines switches the couple's behaviour without touching anything else.
                Phreeq.AccumulateLine(" log_k\t-99   # minimize oxidation");
                Phreeq.AccumulateLine(" delta_h 25.80\tkcal");

                //add phases to phreeqc
                Phreeq.AccumulateLine("");
                // Each phase gets a dissolution reaction, a log_k and sometimes a delta_h. Names
                // defined here must match the names used later in EQUILIBRIUM_PHASES, SI(), EQUI()
                // and the graph programs, so renaming a phase means renaming it everywhere.
                Phreeq.AccumulateLine("PHASES");
                Phreeq.AccumulateLine("Fe(OH)2(a)");
                Phreeq.AccumulateLine(" Fe(OH)2 + 2 H+ = Fe+2 + 2 H2O");
                Phreeq.AccumulateLine("  #log_k\t13.9045\t\t\t# llnl.dat");
                Phreeq.AccumulateLine("  #delta_h\t-95.4089\tkJ/mol\t# llnl.dat");
                Phreeq.AccumulateLine("  log_k   12.76                   # sit.dat");
                Phreeq.AccumulateLine("  delta_h -99.096     kJ/mol\t# sit.dat");
                Phreeq.AccumulateLine("Siderite");
                Phreeq.AccumulateLine(" FeCO3 = Fe+2 + CO3-2");
                Phreeq.AccumulateLine("  log_k -10.89");
                Phreeq.AccumulateLine("  delta_h -2.480 kcal");
                Phreeq.AccumulateLine("Goethite");
                Phreeq.AccumulateLine(" FeOOH + 3 H+ = Fe+3 + 2 H2O");
                Phreeq.AccumulateLine("  log_k   -1.0");
                Phreeq.AccumulateLine("Fe(OH)3(a) ");
                Phreeq.AccumulateLine(" Fe(OH)3 + 3 H+ = Fe+3 + 3 H2O");
                Phreeq.AccumulateLine("  log_k   4.891                  # WATEQ4F");
                Phreeq.AccumulateLine("#  log_k \t4.30                    # Bigham and others (1996, GCA 60:2111-2121)");
                Phreeq.AccumulateLine("#  log_k   5.656                   # llnl.dat");
                Phreeq.AccumulateLine("#  delta_h -84.0824    kJ/mol\t# llnl.dat");
                Phreeq.AccumulateLine("#### Unit formula used for schwertmannite");
                // Schwertmannite, basaluminite, hydrobasaluminite and ettringite are defined per
                // single Fe, Al or Ca, so their reactions and log_k values are the whole-formula
                // ones divided by 8, 4 or 6. The SCHWEQ, BSALEQ and ETTREQ mass formulas later
                // multiply by 1/8, 1/4 and 1/6 to match this scaling.
                Phreeq.AccumulateLine("Schwert(1.00)");
                Phreeq.AccumulateLine("# Fe8O8(OH)6.0(SO4)1.00 + 22.0 H+ = 8 Fe+3 + 1.00 SO4-2 + 14.0 H2O ");
                Phreeq.AccumulateLine("#  log_k     18                        # Bigham and others (1996, GCA 60:2111-2121)");
                Phreeq.AccumulateLine("#  log_k     9.6                       # Majzlan and others (2004, GCA 68:1049-1059)");
                Phreeq.AccumulateLine("\tFeO(OH)0.75(SO4)0.125 + 2.75 H+ = Fe+3 + 0.125 SO4-2 + 1.75 H2O ");
                Phreeq.AccumulateLine("  #log_k     2.25                        # Bigham and others (1996, GCA 60:2111-2121), log K = 18 / 8");
                Phreeq.AccumulateLine("  log_k     1.2                       # Majzlan and others (2004, GCA 68:1049-1059), log K = 9.6 / 8");
                Phreeq.AccumulateLine("Schwert(1.75)");
                Phreeq.AccumulateLine("# Fe8O8(OH)4.5(SO4)1.75 + 20.5 H+ = 8 Fe+3 + 1.75 SO4-2 + 12.5 H2O ");
                Phreeq.AccumulateLine("#  log_k     18                        # Bigham and others (1996, GCA 60:2111-2121)");
                Phreeq.AccumulateLine("\tFeO(OH)0.5625(SO4)0.21875 + 2.5625 H+ = Fe+3 + 0.21875 SO4-2 + 1.5625 H2O ");
                Phreeq.AccumulateLine("  log_k     2.25                        # Bigham and others (1996, GCA 60:2111-2121), log K = 18 / 8");
                Phreeq.AccumulateLine("Schwert(1.5)");
                Phreeq.AccumulateLine("# Fe8O8(OH)5.0(SO4)1.5:13H2O + 21H+ =  8Fe+3 + 1.5 SO4-2 + 26H2O");
                Phreeq.AccumulateLine("#  log_k           18.8 #Lozano et al. 2020, table S2 Applied Geochemistry 113 104499");
                Phreeq.AccumulateLine("\tFeO(OH)0.625(SO4)0.1875:1.625H2O + 2.625H+ =  Fe+3 + 0.1875 SO4-2 + 3.25H2O");
                Phreeq.AccumulateLine("\t log_k           2.35 #Lozano et al. 18.8/8");
                Phreeq.AccumulateLine("Al(OH)3(a)          140");
                Phreeq.AccumulateLine(" Al(OH)3 + 3H+ = Al+3 + 3H2O ");
                Phreeq.AccumulateLine("  log_k           10.8");
                Phreeq.AccumulateLine("  delta_h -26.5 kcal");
                Phreeq.AccumulateLine("Gibbsite            51");
                Phreeq.AccumulateLine(" Al(OH)3 + 3H+ = Al+3 + 3H2O ");
                Phreeq.AccumulateLine("  log_k           8.11");
                Phreeq.AccumulateLine("  delta_h -22.8 kcal");
                Phreeq.AccumulateLine("Boehmite            52");
                Phreeq.AccumulateLine("\tAlOOH + 3H+ = Al+3 + 2H2O ");
                Phreeq.AccumulateLine("  log_k           8.584");
                Phreeq.AccumulateLine("  delta_h -28.181 kcal");
                Phreeq.AccumulateLine("#### Unit formula used for basaluminite");
                Phreeq.AccumulateLine("Basaluminite");
                Phreeq.AccumulateLine("# Al4(OH)10SO4 + 10H+ = 4Al+3 + SO4-2 + 10H2O ");
                Phreeq.AccumulateLine("#  log_k           22.7 #Wateq");
                Phreeq.AccumulateLine("\tAl(OH)2.5(SO4)0.25 + 2.5H+ = Al+3 + 0.25SO4-2 + 2.5H2O ");
                Phreeq.AccumulateLine("  log_k           5.675 # = 22.7 / 4  Wateq");

                Phreeq.AccumulateLine("Hydrobasaluminite");
                Phreeq.AccumulateLine("# Al4(OH)10(SO4):15H2O + 10 H+ = 4 Al+3 + SO4-2 + 25 H2O");
                Phreeq.AccumulateLine("#  log_k           23.9 #Lozano et al. 2020, table S2 Applied Geochemistry 113 104499");
                Phreeq.AccumulateLine("\tAl(OH)2.5(SO4)0.25:3.75H2O + 2.5 H+ = Al+3 + 0.25 SO4-2 + 6.25 H2O");
                Phreeq.AccumulateLine("\t log_k           5.975 #Lozano et al. 23.9/4");
                Phreeq.AccumulateLine("Manganite");
                Phreeq.AccumulateLine("\tMnOOH + 3 H+ = Mn+3 + 2 H2O # combined above reactions from wateq4f.dat");
                Phreeq.AccumulateLine("\t log_k -0.17");
                Phreeq.AccumulateLine("Mn(OH)2(a)\t ");
                Phreeq.AccumulateLine("\tMn(OH)2 + 2 H+ = Mn+2 + 2 H2O");
                Phreeq.AccumulateLine("\t log_k\t15.3102\t\t\t      # llnl.dat ");
                Phreeq.AccumulateLine("\t delta_h\t-97.1779\tkJ/mol\t# llnl.dat ");
                Phreeq.AccumulateLine("Pyrochroite");
                Phreeq.AccumulateLine("\tMn(OH)2 + 2 H+ = Mn+2 + 2 H2O");
                Phreeq.AccumulateLine("\t log_k\t15.2");
                Phreeq.AccumulateLine("Rhodochrosite");
                Phreeq.AccumulateLine(" MnCO3 = Mn+2 + CO3-2");
                Phreeq.AccumulateLine("  log_k -11.13");
                Phreeq.AccumulateLine("Gypsum");
                Phreeq.AccumulateLine(" CaSO4:2H2O = Ca+2 + SO4-2 + 2 H2O");
                Phreeq.AccumulateLine("  log_k -4.58");
                Phreeq.AccumulateLine("  delta_h -0.109 kcal");
                Phreeq.AccumulateLine("#### Unit formula used for ettringite");
                Phreeq.AccumulateLine("Ettringite");
                Phreeq.AccumulateLine("# Ca6Al2.02(SO4)2.79(OH)12.48:26H2O + 12.48 H+ = 6 Ca+2 + 2.02 Al+3 + 2.79 SO4-2 + 38.48 H2O");
                Phreeq.AccumulateLine("#  log_k     61.82");
                Phreeq.AccumulateLine("#  delta_h -382.451    kJ/mol\t# llnl.dat");
                Phreeq.AccumulateLine(" CaAl0.336666667(SO4)0.465(OH)2.08:4.3333333333H2O + 2.08 H+ = Ca+2 + 0.336666667 Al+3 + 0.465 SO4-2 + 6.4133333333 H2O");
                Phreeq.AccumulateLine("  log_k     10.30 # =61.82 /6");
                Phreeq.AccumulateLine("  delta_h\t-63.74\tkJ/mol\t# = -382.451 / 6 llnl.dat");
            }


            // Equilibrium aeration writes the same species and phases as the not-aerated block
            // except the manganese couple, whose active log_k is −25.51 instead of −99. The two
            // copies are separate, so an edit to a phase usually belongs in both.
            if (radEqAerated.Checked == true)
            {
                Phreeq.AccumulateLine("SOLUTION_SPECIES");
                Phreeq.AccumulateLine("Fe+2 = Fe+3 + e-");
                Phreeq.AccumulateLine(" log_k\t-13.02   # instantaneous oxidation");
                Phreeq.AccumulateLine(" #log_k\t-99   # minimize oxidation");
                Phreeq.AccumulateLine(" delta_h 9.680\tkcal");
                Phreeq.AccumulateLine("Mn+2 = Mn+3 + e-");
                Phreeq.AccumulateLine(" log_k\t-25.51   # instantaneous oxidation");
                Phreeq.AccumulateLine("# log_k\t-99   # minimize oxidation");
                Phreeq.AccumulateLine(" delta_h 25.80\tkcal");

                //add phases to phreeqc
                Phreeq.AccumulateLine("");
                Phreeq.AccumulateLine("PHASES");
                Phreeq.AccumulateLine("Fe(OH)2(a)");
                Phreeq.AccumulateLine(" Fe(OH)2 + 2 H+ = Fe+2 + 2 H2O");
                Phreeq.AccumulateLine("  #log_k\t13.9045\t\t\t# llnl.dat");
                Phreeq.AccumulateLine("  #delta_h\t-95.4089\tkJ/mol\t# llnl.dat");
                Phreeq.AccumulateLine("  log_k   12.76                   # sit.dat");
                Phreeq.AccumulateLine("  delta_h -99.096     kJ/mol\t# sit.dat");
                Phreeq.AccumulateLine("Siderite");
                Phreeq.AccumulateLine(" FeCO3 = Fe+2 + CO3-2");
                Phreeq.AccumulateLine("  log_k -10.89");
                Phreeq.AccumulateLine("  delta_h -2.480 kcal");
                Phreeq.AccumulateLine("Goethite");
                Phreeq.AccumulateLine(" FeOOH + 3 H+ = Fe+3 + 2 H2O");
                Phreeq.AccumulateLine("  log_k   -1.0");
                Phreeq.AccumulateLine("Fe(OH)3(a) ");
                Phreeq.AccumulateLine(" Fe(OH)3 + 3 H+ = Fe+3 + 3 H2O");
                Phreeq.AccumulateLine("  log_k   4.891                  # WATEQ4F");
                Phreeq.AccumulateLine("  #log_k \t4.30                    # Bigham and others (1996, GCA 60:2111-2121)");
                Phreeq.AccumulateLine("  #log_k   5.656                   # llnl.dat");
                Phreeq.AccumulateLine("  #delta_h -84.0824    kJ/mol\t# llnl.dat");
                Phreeq.AccumulateLine("#### Unit formula used for schwertmannite");
                Phreeq.AccumulateLine("Schwert(1.00)");
                Phreeq.AccumulateLine("# Fe8O8(OH)6.0(SO4)1.00 + 22.0 H+ = 8 Fe+3 + 1.00 SO4-2 + 14.0 H2O ");
                Phreeq.AccumulateLine("#  log_k     18                        # Bigham and others (1996, GCA 60:2111-2121)");
                Phreeq.AccumulateLine("#  log_k     9.6                       # Majzlan and others (2004, GCA 68:1049-1059)");
                Phreeq.AccumulateLine("\tFeO(OH)0.75(SO4)0.125 + 2.75 H+ = Fe+3 + 0.125 SO4-2 + 1.75 H2O ");
                Phreeq.AccumulateLine("  #log_k     2.25                        # Bigham and others (1996, GCA 60:2111-2121), log K = 18 / 8");
                Phreeq.AccumulateLine("  log_k     1.2                       # Majzlan and others (2004, GCA 68:1049-1059), log K = 9.6 / 8");
                Phreeq.AccumulateLine("Schwert(1.75)");
                Phreeq.AccumulateLine("# Fe8O8(OH)4.5(SO4)1.75 + 20.5 H+ = 8 Fe+3 + 1.75 SO4-2 + 12.5 H2O ");
                Phreeq.AccumulateLine("#  log_k     18                        # Bigham and others (1996, GCA 60:2111-2121)");
                Phreeq.AccumulateLine("\tFeO(OH)0.5625(SO4)0.21875 + 2.5625 H+ = Fe+3 + 0.21875 SO4-2 + 1.5625 H2O ");
                Phreeq.AccumulateLine("\t\tlog_k     2.25                        # Bigham and others (1996, GCA 60:2111-2121), log K = 18 / 8");
                Phreeq.AccumulateLine("Schwert(1.5)");
                Phreeq.AccumulateLine("# Fe8O8(OH)5.0(SO4)1.5:13H2O + 21H+ =  8Fe+3 + 1.5 SO4-2 + 26H2O");
                Phreeq.AccumulateLine("#  log_k           18.8 #Lozano et al. 2020, table S2 Applied Geochemistry 113 104499");
                Phreeq.AccumulateLine("\tFeO(OH)0.625(SO4)0.1875:1.625H2O + 2.625H+ =  Fe+3 + 0.1875 SO4-2 + 3.25H2O");
                Phreeq.AccumulateLine("\t log_k           2.35 #Lozano et al. 18.8/8");
                Phreeq.AccumulateLine("Al(OH)3(a)          140");
                Phreeq.AccumulateLine(" Al(OH)3 + 3H+ = Al+3 + 3H2O ");
                Phreeq.AccumulateLine("  log_k           10.8");
                Phreeq.AccumulateLine("  delta_h -26.5 kcal");
                Phreeq.AccumulateLine("Gibbsite            51");
                Phreeq.AccumulateLine(" Al(OH)3 + 3H+ = Al+3 + 3H2O ");
                Phreeq.AccumulateLine("  log_k           8.11");
                Phreeq.AccumulateLine("  delta_h -22.8 kcal");
                Phreeq.AccumulateLine("Boehmite            52");
                Phreeq.AccumulateLine("\tAlOOH + 3H+ = Al+3 + 2H2O ");
                Phreeq.AccumulateLine("  log_k           8.584");
                Phreeq.AccumulateLine("  delta_h -28.181 kcal");
                Phreeq.AccumulateLine("#### Unit formula used for basaluminite");
                Phreeq.AccumulateLine("Basaluminite");
                Phreeq.AccumulateLine("# Al4(OH)10SO4 + 10H+ = 4Al+3 + SO4-2 + 10H2O ");
                Phreeq.AccumulateLine("#  log_k           22.7 #Wateq");
                Phreeq.AccumulateLine("\tAl(OH)2.5(SO4)0.25 + 2.5H+ = Al+3 + 0.25SO4-2 + 2.5H2O ");
                Phreeq.AccumulateLine("  log_k           5.675 # = 22.7 / 4  Wateq");
                Phreeq.AccumulateLine("Hydrobasaluminite");
                Phreeq.AccumulateLine("#\tAl4(OH)10(SO4):15H2O + 10 H+ = 4 Al+3 + SO4-2 + 25 H2O");
                Phreeq.AccumulateLine("#\t log_k           23.9 #Lozano et al. 2020, table S2 Applied Geochemistry 113 104499");
                Phreeq.AccumulateLine("\tAl(OH)2.5(SO4)0.25:3.75H2O + 2.5 H+ = Al+3 + 0.25 SO4-2 + 6.25 H2O");
                Phreeq.AccumulateLine("\t log_k           5.975 #Lozano et al. 23.9/4");
                Phreeq.AccumulateLine("Manganite");
                Phreeq.AccumulateLine("\tMnOOH + 3 H+ = Mn+3 + 2 H2O # combined above reactions from wateq4f.dat");
                Phreeq.AccumulateLine("\t log_k -0.17");
                Phreeq.AccumulateLine("Mn(OH)2(a)\t ");
                Phreeq.AccumulateLine("\tMn(OH)2 + 2 H+ = Mn+2 + 2 H2O");
                Phreeq.AccumulateLine("\t log_k\t15.3102\t\t\t      # llnl.dat ");
                Phreeq.AccumulateLine("\t delta_h\t-97.1779\tkJ/mol\t# llnl.dat ");
                Phreeq.AccumulateLine("Pyrochroite");
                Phreeq.AccumulateLine("\tMn(OH)2 + 2 H+ = Mn+2 + 2 H2O");
                Phreeq.AccumulateLine("\t log_k\t15.2");
                Phreeq.AccumulateLine("Rhodochrosite");
                Phreeq.AccumulateLine(" MnCO3 = Mn+2 + CO3-2");
                Phreeq.AccumulateLine("  log_k -11.13");
                Phreeq.AccumulateLine("Gypsum");
                Phreeq.AccumulateLine(" CaSO4:2H2O = Ca+2 + SO4-2 + 2 H2O");
                Phreeq.AccumulateLine("  log_k -4.58");
                Phreeq.AccumulateLine("  delta_h -0.109 kcal");
                Phreeq.AccumulateLine("#### Unit formula used for ettringite");
                Phreeq.AccumulateLine("Ettringite");
                Phreeq.AccumulateLine("# Ca6Al2.02(SO4)2.79(OH)12.48:26H2O + 12.48 H+ = 6 Ca+2 + 2.02 Al+3 + 2.79 SO4-2 + 38.48 H2O");
                Phreeq.AccumulateLine("#  log_k     61.82");
                Phreeq.AccumulateLine("#  delta_h -382.451    kJ/mol\t# llnl.dat");
                Phreeq.AccumulateLine(" CaAl0.336666667(SO4)0.465(OH)2.08:4.3333333333H2O + 2.08 H+ = Ca+2 + 0.336666667 Al+3 + 0.465 SO4-2 + 6.4133333333 H2O");
                Phreeq.AccumulateLine("  log_k     10.30 # =61.82 /6");
                Phreeq.AccumulateLine("  delta_h\t-63.74\tkJ/mol\t# = -382.451 / 6 llnl.dat");
            }

            // KNOBS sets the -step option, and END closes this first simulation, so the
            // definitions are in place before any solution is read.
            Phreeq.AccumulateLine("KNOBS; -step 10");
            Phreeq.AccumulateLine("END");
            Phreeq.AccumulateLine("## Starting solution composition specified below");
            // SOLUTION 1 mixes raw box text with computed values. Temperature, pH, ions, DO, DOC
            // and humate are passed as typed (after the defaults were written back), while Fe(2)
            // and Fe(3) are the split computed above. Redox is taken from the O(-2)/O(0) couple,
            // which the O(0) line supplies.
            Phreeq.AccumulateLine("SOLUTION 1 SolnA");
            Phreeq.AccumulateLine("\tunits     mg/kgw");
            Phreeq.AccumulateLine("\twater     1.0# kg");
            Phreeq.AccumulateLine("\tdensity   1.0");
            Phreeq.AccumulateLine("\tredox     O(-2)/O(0)");
            Phreeq.AccumulateLine("\ttemp      " + txtTempC.Text);
            Phreeq.AccumulateLine("\tpH        " + txtpH.Text);
            Phreeq.AccumulateLine("\tCa        " + txtCa.Text);
            Phreeq.AccumulateLine("\tMg        " + txtMg.Text);
            Phreeq.AccumulateLine("\tAl        " + txtAl.Text);
            Phreeq.AccumulateLine("\tFe(2)     " + Convert.ToString(Fe2d1));
            Phreeq.AccumulateLine("\tFe(3)     " + Convert.ToString(Fe3d1));
            Phreeq.AccumulateLine("\tMn        " + txtMn.Text);
            Phreeq.AccumulateLine("\tS(6)      " + txtSO4.Text);
            Phreeq.AccumulateLine("\tS(-2)     " + txtSndi.Text);
            Phreeq.AccumulateLine("\tNa        " + txtNa.Text);
            Phreeq.AccumulateLine("\tCl        " + txtCl.Text);
            Phreeq.AccumulateLine("\tC(4)      " + txtTIC.Text + " as C");
            Phreeq.AccumulateLine("\tO(0)      " + txtDO.Text);
            Phreeq.AccumulateLine("\tK         " + txtK.Text);
            Phreeq.AccumulateLine("\tSi        " + txtSi.Text + " as Si");
            Phreeq.AccumulateLine("\tN(5)      " + txtNO3N.Text);
            Phreeq.AccumulateLine("\tDoc       " + txtDOC.Text + " as C");
            Phreeq.AccumulateLine("\tHumate    " + txtHumate.Text + " as C");
            // Pre-aeration zeroes the standard Fe, Mn, S and N redox entries and enters the same
            // amounts under Fe_di, Fe_tri, Mn_di, S_six, S_ndi and N_fiv, plus [H2O2] in mmol/kgw.
            // The KINETICS formulas and the pre-aerated PUNCH and graph lines refer to these
            // names, so the names must agree across all of them.
            if (radPreAerated.Checked == true)
            {
                Phreeq.AccumulateLine("\tFe(2)   0");
                Phreeq.AccumulateLine("\tFe(3)   0");
                Phreeq.AccumulateLine("\tMn      0");
                Phreeq.AccumulateLine("\tS(6)    0");
                Phreeq.AccumulateLine("\tS(-2)   0");
                Phreeq.AccumulateLine("\tN(5)    0");
                Phreeq.AccumulateLine("\tFe_di    " + Convert.ToString(Fe2d1));
                Phreeq.AccumulateLine("\tFe_tri   " + Convert.ToString(Fe3d1));
                Phreeq.AccumulateLine("\tMn_di    " + txtMn.Text);
                Phreeq.AccumulateLine("\tS_six    " + txtSO4.Text);
                Phreeq.AccumulateLine("\tS_ndi    " + txtSndi.Text);
                Phreeq.AccumulateLine("\tN_fiv    " + txtNO3N.Text);
                Phreeq.AccumulateLine("\t[H2O2]   " + txtH2O21.Text + " mmol/kgw");
            }

            // With chkAlkToTIC, inorganic carbon is derived from alkalinity, pH, temperature and
            // specific conductance and shown in txtTICcalc. SOLUTION 1 is then written again with
            // C(4) read from that box, and the rest of the block repeats the one above, so edits
            // to solution lines belong in both copies.
            if (chkAlkToTIC.Checked == true)
            {
                // Inputs are re-read from the boxes, so the temperature here is the possibly
                // defaulted 0.01 written back earlier.
                double TempC1 = Convert.ToDouble(txtTempC.Text);
                double alkT1 = Convert.ToDouble(txtAlk.Text);
                double TIC1 = Convert.ToDouble(txtTIC.Text);
                double pHT1 = Convert.ToDouble(txtpH.Text);
                double SpCond1 = Convert.ToDouble(txtSpCond.Text);

                // Equilibrium constants come from temperature polynomials in kelvin (25 °C gives
                // 298.15). Each log value is negated and used as a power of ten; K21 and K121
                // enter the TIC formula below.
                double TempK1 = TempC1 + 273.15;
                double logK1_1 = -108.3865 - (0.01985076) * TempK1 + (6919.53) / (TempK1) + 40.45154 * Math.Log10(TempK1) - 669365 / Math.Pow(TempK1, 2);
                double K11 = Math.Pow(10, -logK1_1);
                double logK2_1 = 356.3094 + (0.06091960) * TempK1 + (-21834.37) / (TempK1) - 126.8339 * Math.Log10(TempK1) + 1684915 / Math.Pow(TempK1, 2);
                double K21 = Math.Pow(10, -logK2_1);
                double logK12_1 = (107.8871 + 0.03252849 * TempK1 - 5151.79 / (TempK1) - 38.92561 * Math.Log10(TempK1) + 563713.9 / Math.Pow(TempK1, 2));
                double K121 = Math.Pow(10, -logK12_1);

                // Alkalinity is divided by 50050, the factor used for net acidity, so 100 becomes
                // about 0.001998.
                double alk21 = alkT1 / 50050;

                double H1 = Math.Pow(10, -pHT1);
                // Ionic strength is taken as 1.72E-05 times specific conductance. For 1000 this is
                // 0.0172, and the activity coefficient on the next line comes out near 0.877.
                double Is1 = 1.72E-05 * (SpCond1);

                //Davies equation
                double gamma = Math.Pow(10, (-.5085) * (Math.Pow(Is1, .5) / (1 + 1.3124 * Math.Pow(Is1, 0.5))));
                // TIC, in the same units as alk21, is alkalinity times H+/K2 times (1 + K2/H +
                // K2·K12/H²), multiplied by the activity coefficient.
                double TIC2 = gamma * (alk21 / K21 * H1) * (1.0 + K21 / H1 + K21 * (K121) / Math.Pow(H1, 2));
                // Three overrides apply in order: pH 3.9 or lower sets 0.0001, any smaller result
                // is raised to 0.0001, and pH exactly 0 then sets 0. A pH of 0 therefore overrides
                // both floors.
                if (Convert.ToDouble(txtpH.Text) <= 3.9) { TIC2 = .0001; }
                if (TIC2 < .0001) { TIC2 = .0001; }
                if (Convert.ToDouble(txtpH.Text) == 0) { TIC2 = 0; }
                // Multiplying by 12000 gives the value written as mg/kgw "as C", so the 0.0001
                // floor becomes 1.2. txtTICcalc is rounded to one place, and the script uses that
                // box's text, not TIC1.
                TIC1 = TIC2 * 12000;
                this.txtTICcalc.Text = Convert.ToString(Math.Round(TIC1, 1));
                Phreeq.AccumulateLine("SOLUTION 1 SolnA");
                Phreeq.AccumulateLine("\tunits     mg/kgw");
                Phreeq.AccumulateLine("\twater     1.0# kg");
                Phreeq.AccumulateLine("\tdensity   1.0");
                Phreeq.AccumulateLine("\tredox     O(-2)/O(0)");
                Phreeq.AccumulateLine("\ttemp      " + txtTempC.Text);
                Phreeq.AccumulateLine("\tpH        " + txtpH.Text);
                Phreeq.AccumulateLine("\tCa        " + txtCa.Text);
                Phreeq.AccumulateLine("\tMg        " + txtMg.Text);
                Phreeq.AccumulateLine("\tAl        " + txtAl.Text);
                Phreeq.AccumulateLine("\tFe(2)     " + Convert.ToString(Fe2d1));
                Phreeq.AccumulateLine("\tFe(3)     " + Convert.ToString(Fe3d1));
                Phreeq.AccumulateLine("\tMn        " + txtMn.Text);
                Phreeq.AccumulateLine("\tS(6)      " + txtSO4.Text);
                Phreeq.AccumulateLine("\tS(-2)     " + txtSndi.Text);
                Phreeq.AccumulateLine("\tNa        " + txtNa.Text);
                Phreeq.AccumulateLine("\tCl        " + txtCl.Text);
                Phreeq.AccumulateLine("\tC(4)      " + txtTICcalc.Text + " as C");
                Phreeq.AccumulateLine("\tO(0)      " + txtDO.Text);
                Phreeq.AccumulateLine("\tK         " + txtK.Text);
                Phreeq.AccumulateLine("\tSi        " + txtSi.Text + " as Si");
                Phreeq.AccumulateLine("\tN(5)      " + txtNO3N.Text);
                Phreeq.AccumulateLine("\tDoc       " + txtDOC.Text + " as C");
                Phreeq.AccumulateLine("\tHumate    " + txtHumate.Text + " as C");
                if (radPreAerated.Checked == true)
                {
                    Phreeq.AccumulateLine("\tFe(2)   0");
                    Phreeq.AccumulateLine("\tFe(3)   0");
                    Phreeq.AccumulateLine("\tMn      0");
                    Phreeq.AccumulateLine("\tS(6)    0");
                    Phreeq.AccumulateLine("\tS(-2)   0");
                    Phreeq.AccumulateLine("\tN(5)    0");
                    Phreeq.AccumulateLine("\tFe_di    " + Convert.ToString(Fe2d1));
                    Phreeq.AccumulateLine("\tFe_tri   " + Convert.ToString(Fe3d1));
                    Phreeq.AccumulateLine("\tMn_di    " + txtMn.Text);
                    Phreeq.AccumulateLine("\tS_six    " + txtSO4.Text);
                    Phreeq.AccumulateLine("\tS_ndi    " + txtSndi.Text);
                    Phreeq.AccumulateLine("\tN_fiv    " + txtNO3N.Text);
                    Phreeq.AccumulateLine("\t[H2O2]   " + txtH2O21.Text + " mmol/kgw");
                }
            }

            Phreeq.AccumulateLine("");

            // SOLUTION 2 follows the SOLUTION 1 layout for water B, using its own iron split and
            // the B boxes for most entries. It is written first with txtTICB and written again
            // below with the calculated value when chkAlkToTIC is checked.
            Phreeq.AccumulateLine("SOLUTION 2 SolnB");
            Phreeq.AccumulateLine("\tunits     mg/kgw");
            Phreeq.AccumulateLine("\twater     1.0# kg");
            Phreeq.AccumulateLine("\tdensity   1.0");
            Phreeq.AccumulateLine("\tredox     O(-2)/O(0)");
            Phreeq.AccumulateLine("\ttemp      " + txtTempCB.Text);
            Phreeq.AccumulateLine("\tpH        " + txtpHB.Text);
            Phreeq.AccumulateLine("\tCa        " + txtCaB.Text);
            Phreeq.AccumulateLine("\tMg        " + txtMgB.Text);
            Phreeq.AccumulateLine("\tAl        " + txtAlB.Text);
            Phreeq.AccumulateLine("\tFe(2)     " + Convert.ToString(Fe2d1B));
            Phreeq.AccumulateLine("\tFe(3)     " + Convert.ToString(Fe3d1B));
            Phreeq.AccumulateLine("\tMn        " + txtMnB.Text);
            Phreeq.AccumulateLine("\tS(6)      " + txtSO4B.Text);
            Phreeq.AccumulateLine("\tS(-2)     " + txtSndi.Text);
            Phreeq.AccumulateLine("\tNa        " + txtNaB.Text);
            Phreeq.AccumulateLine("\tCl        " + txtClB.Text);
            Phreeq.AccumulateLine("\tC(4)      " + txtTICB.Text + " as C");
            Phreeq.AccumulateLine("\tO(0)      " + txtDOB.Text);
            Phreeq.AccumulateLine("\tK         " + txtKB.Text);
            Phreeq.AccumulateLine("\tSi        " + txtSiB.Text + " as Si");
            Phreeq.AccumulateLine("\tN(5)      " + txtNO3NB.Text);
            Phreeq.AccumulateLine("\tDoc       " + txtDOCB.Text + " as C");
            Phreeq.AccumulateLine("\tHumate    " + txtHumateB.Text + " as C");
            // Same pre-aeration substitution as for solution A, so water B's iron, manganese,
            // sulfur and nitrate also appear under the names the kinetics act on.
            if (radPreAerated.Checked == true)
            {
                Phreeq.AccumulateLine("\tFe(2)    0");
                Phreeq.AccumulateLine("\tFe(3)    0");
                Phreeq.AccumulateLine("\tMn       0");
                Phreeq.AccumulateLine("\tS(6)     0");
                Phreeq.AccumulateLine("\tS(-2)    0");
                Phreeq.AccumulateLine("\tN(5)    0");
                Phreeq.AccumulateLine("\tFe_di    " + Convert.ToString(Fe2d1B));
                Phreeq.AccumulateLine("\tFe_tri   " + Convert.ToString(Fe3d1B));
                Phreeq.AccumulateLine("\tMn_di    " + txtMnB.Text);
                Phreeq.AccumulateLine("\tS_six    " + txtSO4B.Text);
                Phreeq.AccumulateLine("\tS_ndi    " + txtSndi.Text);
                Phreeq.AccumulateLine("\tN_fiv    " + txtNO3NB.Text);
                Phreeq.AccumulateLine("\t[H2O2]   " + txtH2O21.Text + " mmol/kgw");
            }

            // Same TIC calculation as for solution A, from the B temperature, alkalinity, pH and
            // conductance boxes, with the result shown in txtTICcalcB and used for C(4) in the
            // repeated SOLUTION 2.
            if (chkAlkToTIC.Checked == true)
            {
                double TempC1 = Convert.ToDouble(txtTempCB.Text);
                double alkT1 = Convert.ToDouble(txtAlkB.Text);
                double TIC1 = Convert.ToDouble(txtTICB.Text);
                double pHT1 = Convert.ToDouble(txtpHB.Text);
                double SpCond1 = Convert.ToDouble(txtSpCondB.Text);

                double TempK1 = TempC1 + 273.15;
                double logK1_1 = -108.3865 - (0.01985076) * TempK1 + (6919.53) / (TempK1) + 40.45154 * Math.Log10(TempK1) - 669365 / Math.Pow(TempK1, 2);
                double K11 = Math.Pow(10, -logK1_1);
                double logK2_1 = 356.3094 + (0.06091960) * TempK1 + (-21834.37) / (TempK1) - 126.8339 * Math.Log10(TempK1) + 1684915 / Math.Pow(TempK1, 2);
                double K21 = Math.Pow(10, -logK2_1);
                double logK12_1 = (107.8871 + 0.03252849 * TempK1 - 5151.79 / (TempK1) - 38.92561 * Math.Log10(TempK1) + 563713.9 / Math.Pow(TempK1, 2));
                double K121 = Math.Pow(10, -logK12_1);

                double alk21 = alkT1 / 50050;

                double H1 = Math.Pow(10, -pHT1);
                double Is1 = 1.72E-05 * (SpCond1);

                //Davies equation
                double gamma = Math.Pow(10, (-.5085) * (Math.Pow(Is1, .5) / (1 + 1.3124 * Math.Pow(Is1, 0.5))));
                double TIC2 = gamma * (alk21 / K21 * H1) * (1.0 + K21 / H1 + K21 * (K121) / Math.Pow(H1, 2));
                if (Convert.ToDouble(txtpHB.Text) <= 3.9) { TIC2 = .0001; }
                if (TIC2 < .0001) { TIC2 = .0001; }
                if (Convert.ToDouble(txtpHB.Text) == 0) { TIC2 = 0; }
                TIC1 = TIC2 * 12000;
                this.txtTICcalcB.Text = Convert.ToString(Math.Round(TIC1, 1));

                Phreeq.AccumulateLine("SOLUTION 2 SolnB");
                Phreeq.AccumulateLine("\tunits     mg/kgw");
                Phreeq.AccumulateLine("\twater     1.0# kg");
                Phreeq.AccumulateLine("\tdensity   1.0");
                Phreeq.AccumulateLine("\tredox     O(-2)/O(0)");
                Phreeq.AccumulateLine("\ttemp      " + txtTempCB.Text);
                Phreeq.AccumulateLine("\tpH        " + txtpHB.Text);
                Phreeq.AccumulateLine("\tCa        " + txtCaB.Text);
                Phreeq.AccumulateLine("\tMg        " + txtMgB.Text);
                Phreeq.AccumulateLine("\tAl        " + txtAlB.Text);
                Phreeq.AccumulateLine("\tFe(2)     " + Convert.ToString(Fe2d1B));
                Phreeq.AccumulateLine("\tFe(3)     " + Convert.ToString(Fe3d1B));
                Phreeq.AccumulateLine("\tMn        " + txtMnB.Text);
                Phreeq.AccumulateLine("\tS(6)      " + txtSO4B.Text);
                Phreeq.AccumulateLine("\tS(-2)     " + txtSndi.Text);
                Phreeq.AccumulateLine("\tNa        " + txtNaB.Text);
                Phreeq.AccumulateLine("\tCl        " + txtClB.Text);
                Phreeq.AccumulateLine("\tC(4)      " + txtTICcalcB.Text + " as C");
                Phreeq.AccumulateLine("\tO(0)      " + txtDOB.Text);
                Phreeq.AccumulateLine("\tK         " + txtKB.Text);
                Phreeq.AccumulateLine("\tSi        " + txtSiB.Text + " as Si");
                Phreeq.AccumulateLine("\tN(5)      " + txtNO3NB.Text);
                Phreeq.AccumulateLine("\tDoc       " + txtDOCB.Text + " as C");
                Phreeq.AccumulateLine("\tHumate    " + txtHumateB.Text + " as C");
                if (radPreAerated.Checked == true)
                {
                    Phreeq.AccumulateLine("\tFe(2)    0");
                    Phreeq.AccumulateLine("\tFe(3)    0");
                    Phreeq.AccumulateLine("\tMn       0");
                    Phreeq.AccumulateLine("\tS(6)     0");
                    Phreeq.AccumulateLine("\tS(-2)    0");
                    Phreeq.AccumulateLine("\tN(5)    0");
                    Phreeq.AccumulateLine("\tFe_di    " + Convert.ToString(Fe2d1B));
                    Phreeq.AccumulateLine("\tFe_tri   " + Convert.ToString(Fe3d1B));
                    Phreeq.AccumulateLine("\tMn_di    " + txtMnB.Text);
                    Phreeq.AccumulateLine("\tS_six    " + txtSO4B.Text);
                    Phreeq.AccumulateLine("\tS_ndi    " + txtSndi.Text);
                    Phreeq.AccumulateLine("\tN_fiv    " + txtNO3NB.Text);
                    Phreeq.AccumulateLine("\t[H2O2]   " + txtH2O21.Text + " mmol/kgw");
                }
            }




            Phreeq.AccumulateLine("");
            // Selected output goes to a file in Workspace. -reset false turns off PHREEQC's
            // default columns, leaving the solution number and the USER_PUNCH values defined next.
            Phreeq.AccumulateLine("SELECTED_OUTPUT 1");
            Phreeq.AccumulateLine(" -file " + Path.Combine(Workspace, "CausticTitrationMix2wateq_water_quality_output.xls"));
            Phreeq.AccumulateLine(" -reset false");
            Phreeq.AccumulateLine(" -solution true");
            Phreeq.AccumulateLine(" -user_punch true");
            Phreeq.AccumulateLine("\t");

            Phreeq.AccumulateLine("USER_PUNCH 1");
            // Headings and PUNCH statements pair up by position: description, pH, three caustic
            // values, nine concentrations, SpCond, TDS, NetAcid, SolidsPPT, CO2, O2, two gas
            // indices and seventeen saturation indices. Adding a PUNCH without a heading, or the
            // reverse, shifts every later column.
            Phreeq.AccumulateLine(" -headings Description pH Caustic.moles Caustic.unitsCorr Caustic.CaCO3mg Fe.mg Fe2.mg Al.mg Mn.mg Na.mg Ca.mg Mg.mg SO4.mg Alk.mg SpCond.uS TDS.mg NetAcid.mg SolidsPPT.mg CO2_ppm O2_ppm logPCO2.atm logPO2.atm Calcite Dolomite Brucite Gypsum Ettringite Portlandite Siderite Fe(OH)2a Fe(OH)3a Schwert1.75 Al(OH)3a Boehmite Hydrobasaluminite Rhodochrosite Mn(OH)2a Pyrochroite Manganite");
            Phreeq.AccumulateLine("01 PUNCH trim(DESCRIPTION)");
            // −LA('H+') is the pH reported in the second column and is also the x value of every
            // graph below.
            Phreeq.AccumulateLine("05  PUNCH -LA('H+')");
            // CAUSTICM is 20 minus what remains of the Fix_H+ phase, so 19.998 remaining means
            // 0.002 moles added. When EQUI returns 0 the difference is exactly 20, and the next
            // line reports 0 instead.
            Phreeq.AccumulateLine("10    CAUSTICM = (20 - EQUI('Fix_H+')) # moles of caustic to achieve fixed pH values");
            Phreeq.AccumulateLine("15    IF (20 - EQUI('Fix_H+') = 20) THEN CAUSTICM = 0 # corrects caustic added to initial solution to be 0");
            Phreeq.AccumulateLine("16  PUNCH CAUSTICM # moles of caustic to achieve fixed pH values");
            // The C# factors are spliced in as text. Moles times ConversionFactor give caustic
            // units, which are divided by EfficiencyFactor and PurityFactor; CaCO3AcidityFactor
            // gives the CaCO3 figure. For example, 0.002 mol with factor 50, efficiency 0.9 and
            // purity 0.5 gives 0.1 / 0.9 / 0.5 ≈ 0.222.
            Phreeq.AccumulateLine("17  CAUSTIC_UNITS = CAUSTICM *" + Convert.ToString(ConversionFactor) + "# amount of caustic in units needed for AMDTreat Chemical Cost titration");
            Phreeq.AccumulateLine("18  CAUSTIC_UNITS_CORR = CAUSTIC_UNITS /" + Convert.ToString(EfficiencyFactor) + "/" + Convert.ToString(PurityFactor) + " # amount of caustic corrected for efficiency and purity, in units needed for AMDTreat Chemical Cost titration");
            Phreeq.AccumulateLine("19  CAUSTIC_CaCO3 = CAUSTICM *" + Convert.ToString(CaCO3AcidityFactor) + "# amount of caustic expressed as CaCO3 mg/L acidity");
            Phreeq.AccumulateLine("20 PUNCH CAUSTIC_UNITS_CORR");
            Phreeq.AccumulateLine("30 PUNCH CAUSTIC_CaCO3");
            Phreeq.AccumulateLine("40  PUNCH (TOT('Fe(2)')+TOT('Fe(3)'))*1e3*GFW('Fe')");
            Phreeq.AccumulateLine("50  PUNCH TOT('Fe(2)')*1e3*GFW('Fe')");
            if (radPreAerated.Checked == true)
            {
                Phreeq.AccumulateLine("40  PUNCH (TOT('Fe_di')+TOT('Fe_tri'))*1e3*GFW('Fe')");
                Phreeq.AccumulateLine("50  PUNCH TOT('Fe_di')*1e3*GFW('Fe')");
            }
            Phreeq.AccumulateLine("60  PUNCH TOT('Al')*1e3*GFW('Al')");
            Phreeq.AccumulateLine("70  PUNCH TOT('Mn')*1e3*GFW('Mn')");
            if (radPreAerated.Checked == true)
            {
                Phreeq.AccumulateLine("70  PUNCH TOT('Mn_di')*1e3*GFW('Mn')");
            }
            Phreeq.AccumulateLine("80  PUNCH TOT('Na')*1e3*GFW('Na')");
            Phreeq.AccumulateLine("90  PUNCH TOT('Ca')*1e3*GFW('Ca')");
            Phreeq.AccumulateLine("100 PUNCH TOT('Mg')*1e3*GFW('Mg')");
            Phreeq.AccumulateLine("110 PUNCH TOT('S(6)')*1e3*(GFW('S')+4*GFW('O'))");
            if (radPreAerated.Checked == true)
            {
                Phreeq.AccumulateLine("110  PUNCH TOT('S_six')*1e3*(GFW('S')+4*GFW('O'))");
            }
            // ALK2 clamps negative alkalinity to zero for the NACID sum, while the alkalinity
            // column itself reports ALK unclamped.
            Phreeq.AccumulateLine("120 PUNCH ALK*1e3*GFW('Alkalinity')");
            Phreeq.AccumulateLine("130   ALK2 = ALK");
            Phreeq.AccumulateLine("140   IF ALK < 0 THEN ALK2 = 0");
            // Specific conductance is normalised with a 0.02 per degree term around 25 °C. At TC
            // 15 the divisor is 0.8, so SC 800 is reported as 1000.
            Phreeq.AccumulateLine("150 PUNCH SC/(1+0.02*(TC-25))");
            // NACID and TDS are first written for the standard redox names and, under
            // pre-aeration, replaced by versions using the Fe_di/Fe_tri, Mn_di/Mn_tri, S_six and
            // N_fiv totals. The pre-aerated TDS weighs each metal as metal + 2 O + H instead of
            // using the 1.914, 2.902 and 1.620 multipliers.
            Phreeq.AccumulateLine("160 NACID = 50050*(MOL('H+') + TOT('Fe(2)')*2 + TOT('Fe(3)')*3 + TOT('Al')*3 + TOT('Mn(2)')*2 + TOT('Mn(3)')*3 - ALK2)");
            Phreeq.AccumulateLine("170 TDS = 1e3*( (TOT('Fe(2)')+TOT('Fe(3)'))*GFW('Fe')*1.914 + TOT('Al')*GFW('Al')*2.902 + TOT('Mn')*GFW('Mn')*1.620 + TOT('Na')*GFW('Na') + TOT('Ca')*GFW('Ca') + TOT('Mg')*GFW('Mg') + TOT('K')*GFW('K') + TOT('Si')*(GFW('Si')+2*GFW('O')) + TOT('S(6)')*(GFW('S')+4*GFW('O')) + TOT('Cl')*GFW('Cl') + 0.6*ALK*GFW('Alkalinity') + TOT('N(5)')*(GFW('N')+3*GFW('O')) )");
            if (radPreAerated.Checked == true)
            {
                Phreeq.AccumulateLine("160 NACID = 50050*(MOL('H+') + TOT('Fe_di')*2 + TOT('Fe_tri')*3 + TOT('Al')*3 + TOT('Mn_di')*2 + TOT('Mn_tri')*3 - ALK2)");
                Phreeq.AccumulateLine("170 TDS = 1e3*( (TOT('Fe_di')+TOT('Fe_tri'))*(GFW('Fe')+2*GFW('O')+GFW('H')) + TOT('Al')*(GFW('Al')+2*GFW('O')+GFW('H')) + (TOT('Mn_di')+TOT('Mn_tri'))*(GFW('Mn')+2*GFW('O')+GFW('H')) + TOT('Na')*GFW('Na') + TOT('Ca')*GFW('Ca') + TOT('Mg')*GFW('Mg') + TOT('K')*GFW('K') + TOT('Si')*(GFW('Si')+2*GFW('O')) + TOT('S_six')*(GFW('S')+4*GFW('O')) + TOT('Cl')*GFW('Cl') + 0.6*ALK*GFW('Alkalinity') + TOT('N_fiv')*(GFW('N')+3*GFW('O')) )");
            }
            // Each EQUI value is the moles of a phase in the assemblage, turned into mg by its
            // formula weight × 1e3, and TOTPPT sums all thirteen as SLUDGE. Hydration water is
            // multiplied by 0 in the hydrobasaluminite and schwertmannite weights, so those solids
            // are weighed without it.
            Phreeq.AccumulateLine("181  HAOEQ  = EQUI('Al(OH)3(a)')*(GFW('Al')+3*(GFW('O')+GFW('H')))*1e3  \t\t\t\t# mg/L total Al solids as Al(OH)3");
            Phreeq.AccumulateLine("182  BSALEQ = EQUI('Hydrobasaluminite')*1/4*(4*GFW('Al')+10*(GFW('H')+GFW('O'))+1*(GFW('S')+4*GFW('O'))+0*(2*GFW('H')+GFW('O')))*1e3\t# mg/L total Al solids as Al4(OH)10SO4");
            Phreeq.AccumulateLine("183  SiO2EQ = EQUI('SiO2(a)')*(GFW('Si')+2*GFW('O'))*1e3  \t\t\t\t\t\t# mg/L total Si solids as SiO2");
            Phreeq.AccumulateLine("184  HFO3EQ  = EQUI('Fe(OH)3(a)')*(GFW('Fe')+3*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total FeIII solids as Fe(OH)3");
            Phreeq.AccumulateLine("185  SCHWEQ  = EQUI('Schwert(1.75)')*1/8*(8*GFW('Fe')+8*GFW('O')+1.75*(GFW('S')+4*GFW('O'))+4.5*(GFW('O')+GFW('H'))+0*(2*GFW('H')+GFW('O')))*1e3 \t# mg/L total FeIII solids as Fe8O8(OH)4.5(SO4)1.75");
            Phreeq.AccumulateLine("186  HFO2EQ  = EQUI('Fe(OH)2(a)')*(GFW('Fe')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total FeII solids as Fe(OH)2");
            Phreeq.AccumulateLine("187  HMO3EQ = EQUI('Manganite')*(GFW('Mn')+2*GFW('O')+GFW('H'))*1e3 \t\t\t\t\t# mg/L total MnIII-IV solids as MnOOH");
            Phreeq.AccumulateLine("188  HMO2EQ = EQUI('Pyrochroite')*(GFW('Mn')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total MnII solids as Mn(OH)2");
            Phreeq.AccumulateLine("189  MgOEQ  = EQUI('Brucite')*(GFW('Mg')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t\t# mg/L total Mg solids as Mg(OH)2");
            Phreeq.AccumulateLine("190  CCEQ   = EQUI('Calcite')*(GFW('Ca')+GFW('C')+3*GFW('O'))*1e3\t\t\t\t\t# mg/L total Ca solids as CaCO3");
            Phreeq.AccumulateLine("191  GYEQ   = EQUI('Gypsum')*(GFW('Ca')+GFW('S')+4*GFW('O')+2*(2*GFW('H')+GFW('O')))*1e3\t\t# mg/L total Ca solids as CaSO4:2H2O");
            Phreeq.AccumulateLine("192  ETTREQ = EQUI('Ettringite')*1/6*(6*GFW('Ca')+2.02*GFW('Al')+2.79*(GFW('S')+4*GFW('O'))+34.48*(2*GFW('H')+GFW('O')))*1e3\t\t# mg/L total Ca solids as Ca6Al2.02(SO4)2.79(OH)12.48:26H2O");
            Phreeq.AccumulateLine("193  FeSEQ  = EQUI('FeS(ppt)')*(GFW('Fe')+GFW('S'))*1e3 \t\t\t\t\t\t# mg/L total FeS solids as FeS");
            Phreeq.AccumulateLine("194  TOTPPT  = HAOEQ + BSALEQ + SiO2EQ + HFO3EQ + SCHWEQ + HFO2EQ + HMO3EQ + HMO2EQ + MgOEQ + CCEQ + GYEQ + ETTREQ + FeSEQ\t# mg/L excludes sorbed with precipitate ");

            Phreeq.AccumulateLine("195 SLUDGE = TOTPPT");
            Phreeq.AccumulateLine("200 PUNCH TDS");
            Phreeq.AccumulateLine("210 PUNCH NACID");
            Phreeq.AccumulateLine("220 PUNCH SLUDGE");
            // CO2 and O2 are reported in mg as molality × formula weight × 1e3. The SI of each gas
            // is its log partial pressure, matching the logPCO2 and logPO2 headings.
            Phreeq.AccumulateLine("230 PUNCH MOL('CO2')*(GFW('C')+2*GFW('O'))*1e3\t# CO2 concentration mg/L");
            Phreeq.AccumulateLine("240 PUNCH MOL('O2')*2*GFW('O')*1e3 \t\t\t# O2 concentration mg/L");
            Phreeq.AccumulateLine("250 PUNCH SI('CO2(g)')");
            Phreeq.AccumulateLine("260 PUNCH SI('O2(g)')");
            Phreeq.AccumulateLine("270 PUNCH SI('Calcite')");
            Phreeq.AccumulateLine("280 PUNCH SI('Dolomite')");
            Phreeq.AccumulateLine("290 PUNCH SI('Brucite')");
            Phreeq.AccumulateLine("300 PUNCH SI('Gypsum')");
            Phreeq.AccumulateLine("310 PUNCH SI('Ettringite')");
            Phreeq.AccumulateLine("320 PUNCH SI('Portlandite')");
            Phreeq.AccumulateLine("330 PUNCH SI('Siderite')");
            Phreeq.AccumulateLine("340 PUNCH SI('Fe(OH)2(a)')");
            Phreeq.AccumulateLine("350 PUNCH SI('Fe(OH)3(a)')");
            Phreeq.AccumulateLine("360 PUNCH SI('Schwert(1.75)')");
            Phreeq.AccumulateLine("370 PUNCH SI('Al(OH)3(a)')");
            Phreeq.AccumulateLine("380 PUNCH SI('Boehmite')");
            Phreeq.AccumulateLine("390 PUNCH SI('Hydrobasaluminite')");
            Phreeq.AccumulateLine("400 PUNCH SI('Rhodochrosite')");
            Phreeq.AccumulateLine("410 PUNCH SI('Mn(OH)2(a)')");
            Phreeq.AccumulateLine("420 PUNCH SI('Pyrochroite')");
            Phreeq.AccumulateLine("430 PUNCH SI('Manganite')");
            Phreeq.AccumulateLine("-end");
            Phreeq.AccumulateLine("## Speciation for solutions 1 and 2 will be included in selected output, but not shown on the graphs");
            // Each USE ... END pair is a simulation of its own, so solutions 1 and 2 each produce
            // an output row before any mixing.
            Phreeq.AccumulateLine("USE SOLUTION 1");
            Phreeq.AccumulateLine("END");
            Phreeq.AccumulateLine("USE SOLUTION 2");
            Phreeq.AccumulateLine("END");

            // Solution 3 mixes 1 and 2 in the proportions read from the fraction boxes, which hold
            // the rounded values when they were derived from flow. Fractions that don't add up to
            // 1 are passed as entered.
            Phreeq.AccumulateLine("MIX_SOLUTION 3 MixAB");
            Phreeq.AccumulateLine("    1    " + txtMixFracA.Text + " # fraction of SOLUTION A in mixture");
            Phreeq.AccumulateLine("    2    " + txtMixFracB.Text + " # fraction of SOLUTION B in mixture");

            Phreeq.AccumulateLine("## User Selected Graphs");
            // Four USER_GRAPH blocks follow, each with a BASIC program between -start and -end.
            // After -end, each block writes -active false, then writes -active true only when its
            // checkbox is ticked.
            Phreeq.AccumulateLine("USER_GRAPH 1");
            Phreeq.AccumulateLine("-headings pH Fe(2) Fe(3) Mn Al O2 SO4  ");
            Phreeq.AccumulateLine("-chart_title 'Fe(2), Fe(3), Mn, Al, O2, SO4 '");
            Phreeq.AccumulateLine("-axis_titles 'pH' 'Fe Mn Al O2 (mg/L)' 'SO4 (mg/L)' ");
            Phreeq.AccumulateLine("-axis_scale y_axis 1e-3 auto auto auto log ");
            Phreeq.AccumulateLine("-connect_simulations true");
            Phreeq.AccumulateLine("-initial_solutions   true");
            Phreeq.AccumulateLine("-start");
            Phreeq.AccumulateLine("1 GRAPH_X -LA('H+')");
            Phreeq.AccumulateLine("20 GRAPH_Y TOT('Fe(2)')*1e3*GFW('Fe'), TOT('Fe(3)')*1e3*GFW('Fe'), TOT('Mn')*GFW('Mn')*1e3, TOT('Al')*GFW('Al')*1e3, TOT('O(0)')*GFW('O')*1e3 ");
            Phreeq.AccumulateLine("30 GRAPH_SY TOT('S(6)')*1e3*(GFW('S')+4*GFW('O'))");
            if (radPreAerated.Checked == true)
            {
                Phreeq.AccumulateLine("20 GRAPH_Y TOT('Fe_di')*1e3*GFW('Fe'), TOT('Fe_tri')*1e3*GFW('Fe'), (TOT('Mn_di')+TOT('Mn_tri'))*GFW('Mn')*1e3, TOT('Al')*GFW('Al')*1e3, TOT('O(0)')*GFW('O')*1e3 ");
                Phreeq.AccumulateLine("30 GRAPH_SY TOT('S_six')*1e3*(GFW('S')+4*GFW('O'))");
            }
            Phreeq.AccumulateLine("-end");
            Phreeq.AccumulateLine("\t-active \tfalse"); if (chkGrph1.Checked == true) { Phreeq.AccumulateLine("\t-active \ttrue"); }
            Phreeq.AccumulateLine("");
            Phreeq.AccumulateLine("USER_GRAPH 2");
            Phreeq.AccumulateLine("-headings pH NetAcid Alk Ca Mg Na SO4/10 SpCond");
            Phreeq.AccumulateLine("-chart_title 'Acidity and Base Cations'");
            Phreeq.AccumulateLine("-axis_titles 'pH' 'Alk & Net Acidity (mg/L CaCO3) Ca Mg Na SO4 (mg/L)' 'SpC (uS/cm)' ");
            Phreeq.AccumulateLine("-axis_scale x_axis auto auto auto auto");
            Phreeq.AccumulateLine("-axis_scale y_axis auto auto auto auto #log");
            Phreeq.AccumulateLine("-connect_simulations true");
            Phreeq.AccumulateLine("-initial_solutions   true");
            Phreeq.AccumulateLine("-start");
            Phreeq.AccumulateLine("1 GRAPH_X -LA('H+')");
            Phreeq.AccumulateLine("20   ALK2 = ALK");
            Phreeq.AccumulateLine("30   IF ALK < 0 THEN ALK2 = 0");
            Phreeq.AccumulateLine("40 NACID = 50050*(MOL('H+') + TOT('Fe(2)')*2 + TOT('Fe(3)')*3 + TOT('Al')*3 + TOT('Mn')*2 - ALK2)");
            if (radPreAerated.Checked == true)
            {
                Phreeq.AccumulateLine("40 NACID = 50050*(MOL('H+') + TOT('Fe_di')*2 + TOT('Fe_tri')*3 + TOT('Al')*3 + TOT('Mn_di')*2 + TOT('Mn_tri')*3 - ALK2)");
            }
            // Sulfate is multiplied by 1e2 rather than 1e3, plotting a tenth of its mg value to
            // match the SO4/10 heading. Alkalinity is scaled by 50050 so it shares an axis with
            // NACID.
            Phreeq.AccumulateLine("50 GRAPH_Y NACID, ALK*50050, TOT('Ca')*GFW('Ca')*1e3, TOT('Mg')*GFW('Mg')*1e3, TOT('Na')*GFW('Na')*1e3, TOT('S')*(GFW('S')+4*GFW('O'))*1e2 ");
            if (radPreAerated.Checked == true)
            {
                Phreeq.AccumulateLine("50 GRAPH_Y NACID, ALK*50050, TOT('Ca')*GFW('Ca')*1e3, TOT('Mg')*GFW('Mg')*1e3, TOT('Na')*GFW('Na')*1e3, TOT('S_six')*(GFW('S')+4*GFW('O'))*1e2 ");
            }
            Phreeq.AccumulateLine("60 GRAPH_SY SC/(1+0.02*(TC-25))");
            Phreeq.AccumulateLine("-end");
            Phreeq.AccumulateLine("\t-active \tfalse"); if (chkGrph2.Checked == true) { Phreeq.AccumulateLine("\t-active \ttrue"); }
            Phreeq.AccumulateLine("");
            Phreeq.AccumulateLine("USER_GRAPH 3");
            Phreeq.AccumulateLine("-headings pH Fe(OH)3 FeO(OH)0.6(SO4)0.2 Fe(OH)2(a) FeCO3 FeS(ppt) MnOOH Mn(OH)2 Al(OH)3 Al(OH)2.5(SO4)0.25 CaCO3 CaSO4:2H2O CaAl0.33(SO4)0.5(OH)2 Mg(OH)2 logPCO2 logPO2");
            Phreeq.AccumulateLine("-chart_title 'Saturation Index, Equilibrium Phases'");
            Phreeq.AccumulateLine("-axis_titles 'pH' 'Saturation Index or Log(Pco2, Po2)' ");
            // Saturation indices are plotted on a fixed scale from −7 to 3, with major and minor
            // ticks of 1.
            Phreeq.AccumulateLine("-axis_scale y_axis -7 3 1 1 ");
            Phreeq.AccumulateLine("-connect_simulations true");
            Phreeq.AccumulateLine("-initial_solutions   true");
            Phreeq.AccumulateLine("-start");
            Phreeq.AccumulateLine("1 GRAPH_X -LA('H+')");
            Phreeq.AccumulateLine("20 GRAPH_Y SI('Fe(OH)3(a)'), SI('Schwert(1.75)'), SI('Fe(OH)2(a)'), SI('Siderite'), SI('FeS(ppt)'), SI('Manganite'), SI('Pyrochroite'), SI('Al(OH)3(a)'), SI('Hydrobasaluminite'), SI('Calcite'), SI('Gypsum'), SI('Ettringite'), SI('Brucite'), SI('CO2(g)'), SI('O2(g)')  ");
            Phreeq.AccumulateLine("-end");
            Phreeq.AccumulateLine("\t-active \tfalse"); if (chkGrph3.Checked == true) { Phreeq.AccumulateLine("\t-active \ttrue"); }
            Phreeq.AccumulateLine("");
            Phreeq.AccumulateLine("USER_GRAPH 4");
            Phreeq.AccumulateLine("-headings pH TOTppt Fe(OH)3 FeO(OH)0.6(SO4)0.2 Fe(OH)2 FeS(ppt) MnOOH Mn(OH)2 Al(OH)3 Al(OH)2.5(SO4)0.25 CaCO3 CaSO4:2H2O CaAl0.33(SO4)0.5(OH)2 Mg(OH)2");
            Phreeq.AccumulateLine("-chart_title 'Precipitated Solids'");
            Phreeq.AccumulateLine("-axis_titles 'pH' 'Milligrams per kilogram water'");
            Phreeq.AccumulateLine("-connect_simulations true");
            Phreeq.AccumulateLine("-initial_solutions   true");
            Phreeq.AccumulateLine("-start");
            Phreeq.AccumulateLine("1 GRAPH_X -LA('H+')");
            // This chart recomputes the same thirteen solid masses as the USER_PUNCH program under
            // its own line numbers. The two copies are independent, so a formula change belongs in
            // both.
            Phreeq.AccumulateLine(" 10 REM COMPUTE TOTAL PRECIPITATED");
            Phreeq.AccumulateLine(" 20  HAOEQ  = EQUI('Al(OH)3(a)')*(GFW('Al')+3*(GFW('O')+GFW('H')))*1e3  \t\t\t\t# mg/L total Al solids as Al(OH)3");
            Phreeq.AccumulateLine(" 30  BSALEQ = EQUI('Hydrobasaluminite')*1/4*(4*GFW('Al')+10*(GFW('H')+GFW('O'))+1*(GFW('S')+4*GFW('O'))+0*(2*GFW('H')+GFW('O')))*1e3\t# mg/L total Al solids as Al4(OH)10SO4");
            Phreeq.AccumulateLine(" 40  SiO2EQ = EQUI('SiO2(a)')*(GFW('Si')+2*GFW('O'))*1e3  \t\t\t\t\t\t# mg/L total Si solids as SiO2");
            Phreeq.AccumulateLine(" 50  HFO3EQ = EQUI('Fe(OH)3(a)')*(GFW('Fe')+3*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total FeIII solids as Fe(OH)3");
            Phreeq.AccumulateLine(" 60  SCHWEQ = EQUI('Schwert(1.75)')*1/8*(8*GFW('Fe')+8*GFW('O')+1.75*(GFW('S')+4*GFW('O'))+4.5*(GFW('O')+GFW('H'))+0*(2*GFW('H')+GFW('O')))*1e3 \t# mg/L total FeIII solids as Fe8O8(OH)4.5(SO4)1.75");
            Phreeq.AccumulateLine(" 70  HFO2EQ = EQUI('Fe(OH)2(a)')*(GFW('Fe')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total FeII solids as Fe(OH)2");
            Phreeq.AccumulateLine(" 80  HMO3EQ = EQUI('Manganite')*(GFW('Mn')+2*GFW('O')+GFW('H'))*1e3 \t\t\t\t\t# mg/L total MnIII-IV solids as MnOOH");
            Phreeq.AccumulateLine(" 90  HMO2EQ = EQUI('Pyrochroite')*(GFW('Mn')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total MnII solids as Mn(OH)2");
            Phreeq.AccumulateLine("100  MgOEQ  = EQUI('Brucite')*(GFW('Mg')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t\t# mg/L total Mg solids as Mg(OH)2");
            Phreeq.AccumulateLine("110  CCEQ   = EQUI('Calcite')*(GFW('Ca')+GFW('C')+3*GFW('O'))*1e3\t\t\t\t\t# mg/L total Ca solids as CaCO3");
            Phreeq.AccumulateLine("120  GYEQ   = EQUI('Gypsum')*(GFW('Ca')+GFW('S')+4*GFW('O')+2*(2*GFW('H')+GFW('O')))*1e3\t\t# mg/L total Ca solids as CaSO4:2H2O");
            Phreeq.AccumulateLine("130  ETTREQ = EQUI('Ettringite')*1/6*(6*GFW('Ca')+2.02*GFW('Al')+2.79*(GFW('S')+4*GFW('O'))+34.48*(2*GFW('H')+GFW('O')))*1e3\t\t# mg/L total Ca solids as Ca6Al2.02(SO4)2.79(OH)12.48:26H2O");
            Phreeq.AccumulateLine("140  FeSEQ  = EQUI('FeS(ppt)')*(GFW('Fe')+GFW('S'))*1e3 \t\t\t\t\t\t# mg/L total FeS solids as FeS");
            Phreeq.AccumulateLine("150  TOTPPT  = HAOEQ + BSALEQ + SiO2EQ + HFO3EQ + SCHWEQ + HFO2EQ + HMO3EQ + HMO2EQ + MgOEQ + CCEQ + GYEQ + ETTREQ + FeSEQ\t\t\t# mg/L total precipitated ");
            Phreeq.AccumulateLine("270 GRAPH_Y TOTPPT, HFO3EQ, SCHWEQ, HFO2EQ, FeSEQ, HMO3EQ, HMO2EQ, HAOEQ, BSALEQ, CCEQ, GYEQ, ETTREQ, MgOEQ");
            Phreeq.AccumulateLine("-end");
            Phreeq.AccumulateLine("\t-active \tfalse"); if (chkGrph4.Checked == true) { Phreeq.AccumulateLine("\t-active \ttrue"); }
            // END closes the simulation that holds the mix and the graph definitions.
            Phreeq.AccumulateLine("END");

            // Each mineral is listed with a target saturation index and a starting amount of 1e-10
            // or 0, so there is little or nothing to dissolve. Several targets come from combo
            // boxes; with no selection, ?. yields null, concatenation inserts nothing, and the
            // line carries only the name and amount.
            Phreeq.AccumulateLine("EQUILIBRIUM_PHASES 1");
            Phreeq.AccumulateLine("# mineral equilibrium");
            Phreeq.AccumulateLine("    SiO2(a)  0 1e-10");
            Phreeq.AccumulateLine("    Hydrobasaluminite  " + comboBoxSIbasalum.SelectedItem?.ToString() + " 1e-10");
            Phreeq.AccumulateLine("    Al(OH)3(a) " + comboBoxSIAlOH3.SelectedItem?.ToString() + " 1e-10");
            Phreeq.AccumulateLine("    Fe(OH)2(a) 0 1e-10");
            Phreeq.AccumulateLine("    Fe(OH)3(a) " + comboBoxSIFeOH3.SelectedItem?.ToString() + " 1e-10");
            Phreeq.AccumulateLine("    Schwert(1.75)  " + comboBoxSIschwert.SelectedItem?.ToString() + " 1e-10");
            Phreeq.AccumulateLine("    Brucite  0 0 ");
            Phreeq.AccumulateLine("    Portlandite  0 0 ");
            Phreeq.AccumulateLine("    Pyrochroite  0 1e-10");
            Phreeq.AccumulateLine("    Manganite  0 1e-10");
            Phreeq.AccumulateLine("    Ettringite  0 0");
            Phreeq.AccumulateLine("    Gypsum  0 1e-10");
            Phreeq.AccumulateLine("    FeS(ppt) 0 1e-10");
            Phreeq.AccumulateLine("    Calcite  " + comboBoxSIcceq.SelectedItem?.ToString() + " 0 ");
            Phreeq.AccumulateLine("    Siderite  " + comboBoxSIsideq.SelectedItem?.ToString() + " 0 ");
            Phreeq.AccumulateLine("    Rhodochrosite  " + comboBoxSIsideq.SelectedItem?.ToString() + " 0 ");
            // With equilibrium aeration, CO2(g) is held at the selected log partial pressure with
            // amount 0.0, and O2(g) at −0.67 with amount 1.0.
            if (radEqAerated.Checked == true)
            {
                Phreeq.AccumulateLine("# atmospheric equilibrium");
                Phreeq.AccumulateLine("    CO2(g) " + comboBoxLgPco21.SelectedItem?.ToString() + " 0.0 ");
                Phreeq.AccumulateLine("    O2(g) -0.67 1.0 ");
            }

            // Pre-aeration adds KINETICS 1: a single step of txtTime0 seconds integrated with
            // CVODE. Its five reactions are matched to rate definitions by name: O2(g), CO2(g),
            // Fe_H2O2M, Fe_di_ox_hom and Mn_di_ox_hom.
            if (radPreAerated.Checked == true)
            {

                Phreeq.AccumulateLine("");
                Phreeq.AccumulateLine("");
                Phreeq.AccumulateLine("KINETICS 1");
                Phreeq.AccumulateLine("\t-steps " + txtTime0.Text + " seconds in 1 steps   #seconds");
                Phreeq.AccumulateLine("\t-step_divide 1");
                Phreeq.AccumulateLine("\t-bad_step_max 500");
                Phreeq.AccumulateLine("\t-cvode true");
                Phreeq.AccumulateLine("\t-cvode_steps 100");
                Phreeq.AccumulateLine("\t-cvode_order 5");
                Phreeq.AccumulateLine("");

                // The O2(g) and CO2(g) reactions both take comboBoxkco2 as their first parameter
                // and their own factor box as the second; CO2 also receives the selected log PCO2.
                // -m 1 and -m0 1 give each one mole of reactant.
                Phreeq.AccumulateLine("O2(g) ");
                Phreeq.AccumulateLine("# PARM(1)=kLaCO2");
                Phreeq.AccumulateLine("# PARM(2)=factor times kLaCO2 to get kLaO2");
                Phreeq.AccumulateLine("\t-formula  O2(g) 1 ");
                Phreeq.AccumulateLine("\t-m\t\t1");
                Phreeq.AccumulateLine("\t-m0\t\t1");
                Phreeq.AccumulateLine("\t-parms " + comboBoxkco2.SelectedItem?.ToString() + " ' ' " + txtfactorko.Text + " ");
                Phreeq.AccumulateLine("\t-tol 1e-006");

                Phreeq.AccumulateLine("CO2(g)");
                Phreeq.AccumulateLine("# PARM(1)=kLaCO2");
                Phreeq.AccumulateLine("# PARM(2)=factor times kLaCO2 to get kLaCO2");
                Phreeq.AccumulateLine("\t-formula  CO2(g)  1");
                Phreeq.AccumulateLine("\t-m\t1");
                Phreeq.AccumulateLine("\t-m0\t1");
                Phreeq.AccumulateLine("\t-parms " + comboBoxkco2.SelectedItem?.ToString() + " ' ' " + txtfactorkc1.Text + "  ' ' " + comboBoxLgPco21.SelectedItem?.ToString() + " ");
                Phreeq.AccumulateLine("\t-tol 1e-006");

                Phreeq.AccumulateLine("Fe_H2O2M");
                Phreeq.AccumulateLine("# oxidation rate factor, k, 1/(mol/L)(1/s) computed as function of pH");
                Phreeq.AccumulateLine("# PARM(1) = adjustment factor");
                // Fe_H2O2M turns two Fe_di into two Fe_tri per mole reacted and adds two OH. Its
                // reactant amount -m is the txtH2O21 text.
                Phreeq.AccumulateLine("\t-formula  Fe_di  -2 Fe_tri  +2  OH  +2");
                Phreeq.AccumulateLine("\t-m\t" + txtH2O21.Text + " ");
                Phreeq.AccumulateLine("\t-m0\t1");
                Phreeq.AccumulateLine("#\t-parms\t0.020   1 ");
                Phreeq.AccumulateLine("\t-parms  " + txtfactorH.Text + " ");
                Phreeq.AccumulateLine("\t-tol 1e-006");

                Phreeq.AccumulateLine("Fe_di_ox_hom # homogeneous oxidation FeII ");
                Phreeq.AccumulateLine("# PARM(1) = homogeneous oxidation rate constant kFeHOM, (mol/l)-2 s-1 atm-1, from Singer and Stumm (1970).");
                Phreeq.AccumulateLine("# PARM(2) = factorFeHOM, adjusts homogeneous oxidation rate constant kFeHOM");
                Phreeq.AccumulateLine("# PARM(3) = MPN iron oxidizing bacteria, cells/L ");
                Phreeq.AccumulateLine("# PARM(4) = adjustment factor for acidophilic microbial rate");
                Phreeq.AccumulateLine("\t-formula  Fe_di  -1.0 Fe_tri 1.0");
                Phreeq.AccumulateLine("#\t-parms\t1.33E+12 \t1 \t0.53E+12 \t1 # homogeneous rate, factorFeHOM, MPNbact, adjustmentfactor");
                // The homogeneous iron rate takes the fixed 1.33E+12 followed by the factor,
                // bacteria count and bacterial factor boxes. The order of these values is the
                // order the rate reads its parameters in.
                Phreeq.AccumulateLine("\t-parms  1.33E+12 " + txtfactorFeHOM.Text + " ' ' " + txtmpnbact.Text + " ' ' " + txtfactorbact.Text + " ");
                Phreeq.AccumulateLine("\t-tol 1e-006");

                Phreeq.AccumulateLine("Mn_di_ox_hom # homogeneous oxidation MnII");
                Phreeq.AccumulateLine("# PARM(1) = homogeneous oxidation rate constant kMnHOM, (mol/l)^-2.56 s-1 atm-1, as reported by Davies and Morgan (1989) Eq. 26, 2.08e-2 = 1.25 min-1 /60 at 25C");
                Phreeq.AccumulateLine("# PARM(2) = factorMnHOM, adjusts homogeneous oxidation rate constant kMnHOM");
                Phreeq.AccumulateLine("\t-formula Mn_di -1.0 Mn_tri 1.0 # Manganite instead of MnO2");
                Phreeq.AccumulateLine("#\t-parms 2.08e-2 \t1 # (mol/l)^-2.56 s-1 atm-1; as reported by Davies and Morgan (1989) Eq. 26, 2.08e-2 = 1.25 min-1 /60 at 25C");
                Phreeq.AccumulateLine("\t-parms 2.08e-2 " + txtfactorMnHOM.Text + " ");
                Phreeq.AccumulateLine("\t-tol 1e-006");
                Phreeq.AccumulateLine("");
                // INCREMENTAL_REACTIONS true makes each kinetic step continue from the previous
                // one rather than restarting from time zero.
                Phreeq.AccumulateLine("INCREMENTAL_REACTIONS true");
            }

            // END closes the simulation that defines the phase assemblage and, when present, the
            // kinetics, before the titration steps are added.
            Phreeq.AccumulateLine("END");

            // Each pass adds one step, half a pH unit beyond the whole-number part of the mixed
            // pH, and passes it negated to Phase. For waters at pH 3 and 5 mixed half and half,
            // pHmix1 = −log10(0.5e-3 + 0.5e-5) ≈ 3.30, so steps run −3.5, −4.0 … −11.0 (n14 = 1 to
            // 16), and −11.5 breaks. A mixed pH of 11 or more adds no steps, and a non-negative
            // mixed pH needs at most 22 passes.
            for (int n14 = 1; n14 <= 50; n14++)
            {
                // increment pH by 0.5 starting from initial pH, ending at pH11
                double pH_1 = -System.Convert.ToDouble(Math.Floor(pHmix1)) - (n14 * 0.5);
                if (pH_1 < -11)
                {
                    break;
                }
                Phase(pH_1, CausticName, n14);
                // Each step is saved as solution n14 + 3, so step results are numbered from 4
                // upward, after solutions 1, 2 and the mix 3.
                Phreeq.AccumulateLine("SAVE SOLUTION " + Convert.ToString(n14 + 3));
                Phreeq.AccumulateLine("END");
            }


            // Errors go to phreeqerror.txt in Workspace, and the selected output file is switched
            // on before the run.
            Phreeq.ErrorFileName = Path.Combine(Workspace, "phreeqerror.txt");
            Phreeq.ErrorFileOn = true;
            Phreeq.SelectedOutputFileOn = true;

            if (chkOutputReport.Checked == true)
            {
                // The full text report is written to Workspace only when chkOutputReport is
                // ticked.
                Phreeq.OutputFileOn = true;
                Phreeq.OutputFileName = Path.Combine(Workspace, "CausticTitrationMix2wateq_phreeqcReport.out");
            }

            // Executes everything accumulated above in one pass. Results appear in the selected
            // output, report and graph outputs, not as a return value.
            Phreeq.RunAccumulated();
        }
    }
}
