/*
 * Builds a PHREEQC input script that blends two source waters and defines the columns reported for
 * the blend and for any later simulation that uses it. The single builder method loads the
 * database and then accumulates, in order, a title, one SOLUTION block per source, a MIX that
 * saves the blend as solution 2, a SELECTED_OUTPUT file in Workspace and a USER_PUNCH program.
 * When a source's estimate flag is set, its inorganic carbon is first computed from temperature,
 * alkalinity, pH and specific conductance and stored back into Source1EstimateTIC or
 * Source2EstimateTIC before being written. The script is only accumulated on the Phreeq object
 * passed in, never run here. A retention-time property sits alongside the builder.
 */
using AMDTreat.Models;
using AMDTreat.Properties;
using ExcelDataReader;
using IPhreeqcCOM;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using static System.Net.Mime.MediaTypeNames;

namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Fills Phreeq's accumulated input from the view model's Source1/Source2 properties, with
        /// the iron values taken from the arguments. Setting IsSource1EstimateTIC or
        /// IsSource2EstimateTIC also overwrites the matching estimate property as a side effect.
        /// </summary>
        private void MixInputsAndCreateInputSolution(IPhreeqcCOM.Object Phreeq, double nFe2, double nFe3, double nFe2B, double nFe3B, bool isLimeProductOrCausticOrSodaAshOrLimeSlurry = false)
        {
            // The path is built from the application's base directory, so it does not depend on
            // the process's current working directory.
            Phreeq.LoadDatabase(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CurrentData", "phreeqcAMDTreat.dat"));

            // Discards lines left from any earlier build on the same Phreeq object, so the script
            // starts empty before the title is added.
            Phreeq.ClearAccumulatedLines();
            // The indented lines that follow carry no keyword, so PHREEQC reads them as further
            // title text. They have no effect on the chemistry.
            Phreeq.AccumulateLine("TITLE Kinetically controlled oxidation of FeII & MnII by homogeneous and heterogeneous processes ");
            Phreeq.AccumulateLine("  coupled with ingassing of O2 and outgassing of CO2. ");
            Phreeq.AccumulateLine("  Adapted from Cravotta (2015, Appl Geoch 62, 96-107) and Burrows et al. (2017, Appl Geoch 78, 194-210).");
            Phreeq.AccumulateLine("  Heterogeneous oxidation involves sorption of FeII and MnII on HFO & HMO using relevant binding constants.");
            Phreeq.AccumulateLine("  Sorption models for cations use monoprotic diffuse double layer model for HFO (Dzombak and Morel, 1990),");
            Phreeq.AccumulateLine("  HMO (Tonkin et al., 2004), and HAO (Karamalidis and Dzombak, 2010). ");
            Phreeq.AccumulateLine("  Microbial oxidation considers pH dependent contributions for acidiphilic and neutrophilic microbes.");
            Phreeq.AccumulateLine("  Oxidation reactions consider O2 and NO3. ");
            Phreeq.AccumulateLine("  ");
            Phreeq.AccumulateLine("");
            Phreeq.AccumulateLine("## Starting solution composition specified below");

            // Only when the flag is set; otherwise the entered Source1TIC is written unchanged.
            if (IsSource1EstimateTIC == true)
            {
                double T1 = Convert.ToDouble(Source1Temp);
                double Alk1 = Convert.ToDouble(Source1Alkalinity);
                double OICarbon1 = Convert.ToDouble(Source1TIC);
                double wpH1 = Convert.ToDouble(Source1pH);
                double SpC1 = Convert.ToDouble(Source1SpCond);

                // The fits below take absolute temperature, so Celsius is shifted to Kelvin.
                double Temp1 = T1 + 273.15;
                /// water dissociation
                double LogKw1 = -108.3865 - 0.01985076 * Temp1 + 6919.53 / Temp1 + 40.45154 * Math.Log10(Temp1) - ((669365) / (Math.Pow(Temp1, 2)));
                double Kw1 = Math.Pow(10, -LogKw1);
                /// Ka1
                double LnKa1 = 356.3094 + .0609196 * Temp1 - 21834.37 / Temp1 - 126.8339 * Math.Log10(Temp1) + 1.684915e6 / Math.Pow(Temp1, 2);
                // The fitted value is the negative base-10 log of the first carbonic acid
                // constant, hence the 10^-x. At 25 °C (298.15 K) it evaluates to about 6.35,
                // giving Ka1 ≈ 4.5e-7.
                double Ka1 = Math.Pow(10, -LnKa1);
                ///  Ka2
                double LnKa2 = 107.8871 + .03252849 * Temp1 - 5151.79 / Temp1 - 38.92561 * Math.Log10(Temp1) + 563713.9 / Math.Pow(Temp1, 2);
                // Same form for the second constant: about 10.33 at 25 °C, giving Ka2 ≈ 4.7e-11.
                double Ka2 = Math.Pow(10, -LnKa2);
                /// HCO3-1
                double HCO31 = Alk1 / 50050;
                /// a(H+)
                double hplus1 = Math.Pow(10, -wpH1);
                // Ionic strength is taken as linear in specific conductance, e.g. 500 gives
                // 0.0086.
                double I1 = (1.72e-5) * SpC1;
                double gammaCO31;
                // Despite the name, this is total dissolved inorganic carbon in mol/L. HCO3·H/Ka1
                // gives carbonic acid, and multiplying by (1 + Ka1/H + Ka1·Ka2/H²) adds back
                // bicarbonate and carbonate. The leading factor is an ionic-strength correction.
                // Example: 25 °C, alkalinity 100, pH 7 and conductance 500 give 0.001998 × 0.225 ×
                // 5.45 × 0.908 ≈ 2.22e-3 mol/L.
                gammaCO31 = Math.Pow(10, -(0.5085 * Math.Pow(I1, 0.5) / (1 + 1.3124 * (Math.Pow(I1, 0.5))))) * ((HCO31 / Ka1) * hplus1) * (1 + Ka1 / hplus1 + ((Ka1 * Ka2) / Math.Pow(hplus1, 2)));
                // At pH 3.9 or below, the result is forced to 0.0001 mol/L (1.2 mg/L as C after
                // the ×12000 below), whatever the alkalinity.
                if (wpH1 <= 3.9)
                {
                    gammaCO31 = 0.0001;

                }

                // The same 0.0001 mol/L floor applies to low computed values at any pH.
                if (gammaCO31 < 0.0001 )
                {
                    gammaCO31 = 0.0001;
                }
                // This check runs last, so a pH of exactly 0 overrides both floors and yields zero
                // carbon.
                if (wpH1 == 0)
                {
                    gammaCO31 = 0;
                }


                // Moles of carbon times 12000 mg per mole gives mg/L as C. In the example, 2.22e-3
                // becomes about 26.7.
                OICarbon1 = gammaCO31 * 12000;

                // Rounded to one decimal and stored in the property; the C(4) line below reads
                // this stored value back.
                Source1EstimateTIC = Math.Round(OICarbon1, 1);
            }

            // Solution 0 holds source 1. The units line makes every concentration that follows
            // mg/L.
            Phreeq.AccumulateLine("SOLUTION 0  # Soln#A");
            Phreeq.AccumulateLine("\tunits     mg/l");
            Phreeq.AccumulateLine("\twater     1.0# kg");
            Phreeq.AccumulateLine("\tdensity   1.0");
            // Sets pe from the dissolved oxygen couple, using the O(0) value given further down.
            Phreeq.AccumulateLine("\tredox     O(-2)/O(0)");

            // InvariantCulture keeps '.' as the decimal separator under any user locale. A
            // comma-formatted number would not parse as a PHREEQC value.
            Phreeq.AccumulateLine("\ttemp  " + Source1Temp.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tpH  " + Source1pH.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tCa  " + Source1Ca.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tMg  " + Source1Mg.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tAl  " + Source1Al.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tNa  " + Source1Na.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tCl  " + Source1Cl.ToString(CultureInfo.InvariantCulture));
            // Writes either the freshly estimated carbon or the entered TIC, matching the branch
            // taken above.
            if (IsSource1EstimateTIC == true)
            {
                Phreeq.AccumulateLine("\tC(4)  " + Source1EstimateTIC.ToString(CultureInfo.InvariantCulture) + " as C");
            }
            else
            {
                Phreeq.AccumulateLine("\tC(4)  " + Source1TIC.ToString(CultureInfo.InvariantCulture) + " as C");
            }
            Phreeq.AccumulateLine("\tO(0)  " + Source1DO.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tK  " + Source1K.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tSi  " + Source1Si.ToString(CultureInfo.InvariantCulture) + " as Si");
            Phreeq.AccumulateLine("\tDoc  " + Source1DOC.ToString(CultureInfo.InvariantCulture) + " as C");
            Phreeq.AccumulateLine("\tHumate  " + Source1Humate.ToString(CultureInfo.InvariantCulture) + " as C");

            // The ferrous and ferric amounts come from the arguments rather than view-model
            // properties, so the caller decides the iron split for each source.
            Phreeq.AccumulateLine("\tFe_di  " + Convert.ToString(nFe2, CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tFe_tri  " + Convert.ToString(nFe3, CultureInfo.InvariantCulture));

            Phreeq.AccumulateLine("\tMn_di  " + Source1Mn.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tS_six  " + Source1So4.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tS_ndi  " + Sndi.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tN_fiv  " + Source1No3N.ToString(CultureInfo.InvariantCulture));

            // Ends the first simulation, so solution 0 is defined before solution 1 is read.
            Phreeq.AccumulateLine("END");
            Phreeq.AccumulateLine("");



            
            // Same estimate as for source 1, computed from the Source2 inputs and stored in
            // Source2EstimateTIC.
            if (IsSource2EstimateTIC == true)
            {
                double T2 = Convert.ToDouble(Source2Temp);
                double Alk2 = Convert.ToDouble(Source2Alkalinity);
                double OICarbon2 = Convert.ToDouble(Source2TIC);
                double wpH2 = Convert.ToDouble(Source2pH);
                double SpC2 = Convert.ToDouble(Source2SpCond);

                double Temp2 = T2 + 273.15;
                /// water dissociation
                double LogKw2 = -108.3865 - 0.01985076 * Temp2 + 6919.53 / Temp2 + 40.45154 * Math.Log10(Temp2) - ((669365) / (Math.Pow(Temp2, 2)));
                double Kw2 = Math.Pow(10, -LogKw2);
                /// Ka1
                double LnKa12 = 356.3094 + .0609196 * Temp2 - 21834.37 / Temp2 - 126.8339 * Math.Log10(Temp2) + 1.684915e6 / Math.Pow(Temp2, 2);
                double Ka12 = Math.Pow(10, -LnKa12);
                ///  Ka2
                double LnKa22 = 107.8871 + .03252849 * Temp2 - 5151.79 / Temp2 - 38.92561 * Math.Log10(Temp2) + 563713.9 / Math.Pow(Temp2, 2);
                double Ka22 = Math.Pow(10, -LnKa22);
                /// HCO3-1
                double HCO32 = Alk2 / 50050;
                /// a(H+)
                double hplus2 = Math.Pow(10, -wpH2);

                double I2 = (1.72e-5) * SpC2;

                double gammaCO32;
                gammaCO32 = Math.Pow(10, -(0.5085 * Math.Pow(I2, 0.5) / (1 + 1.3124 * (Math.Pow(I2, 0.5))))) * ((HCO32 / Ka12) * hplus2) * (1 + Ka12 / hplus2 + ((Ka12 * Ka22) / Math.Pow(hplus2, 2)));

                if (wpH2 <= 3.9)
                {
                    gammaCO32 = 0.0001;
                }

                if (gammaCO32 < 0.0001)
                {
                    gammaCO32 = 0.0001;
                }

                if (wpH2 == 0)
                {
                    gammaCO32 = 0;
                }


                OICarbon2 = gammaCO32 * 12000;

                    Source2EstimateTIC = Math.Round(OICarbon2, 1);
            }


            // Solution 1 holds source 2, with the same units, density and redox settings as
            // solution 0.
            Phreeq.AccumulateLine("SOLUTION 1  # Soln#B");
            Phreeq.AccumulateLine("\tunits     mg/l");
            Phreeq.AccumulateLine("\twater     1.0# kg");
            Phreeq.AccumulateLine("\tdensity   1.0");
            Phreeq.AccumulateLine("\tredox     O(-2)/O(0)");
            Phreeq.AccumulateLine("\ttemp  " + Source2Temp.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tpH  " + Source2pH.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tCa  " + Source2Ca.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tMg  " + Source2Mg.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tAl  " + Source2Al.ToString(CultureInfo.InvariantCulture));
            if (IsSource2EstimateTIC == true)
            {
                Phreeq.AccumulateLine("\tC(4)  " + Source2EstimateTIC.ToString(CultureInfo.InvariantCulture) + " as C");
            }
            else
            {
                Phreeq.AccumulateLine("\tC(4)  " + Source2TIC.ToString(CultureInfo.InvariantCulture) + " as C");
            }
            Phreeq.AccumulateLine("\tO(0)  " + Source2DO.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tK  " + Source2K.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tSi  " + Source2Si.ToString(CultureInfo.InvariantCulture) + " as Si");
            Phreeq.AccumulateLine("\tDoc  " + Source2DOC.ToString(CultureInfo.InvariantCulture) + " as C");
            Phreeq.AccumulateLine("\tHumate  " + Source2Humate.ToString(CultureInfo.InvariantCulture) + " as C");

            Phreeq.AccumulateLine("\tFe_di  " + Convert.ToString(nFe2B, CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tFe_tri  " + Convert.ToString(nFe3B, CultureInfo.InvariantCulture));

            Phreeq.AccumulateLine("\tMn_di  " + Source2Mn.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tNa  " + Source2Na.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tCl  " + Source2Cl.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tS_six  " + Source2So4.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine("\tN_fiv  " + Source2No3N.ToString(CultureInfo.InvariantCulture));
            
            Phreeq.AccumulateLine("END");
            Phreeq.AccumulateLine("");
            Phreeq.AccumulateLine("USE SOLUTION 0");
            Phreeq.AccumulateLine("USE SOLUTION 1");
            // MIX multiplies each solution by its fraction and adds them, without rescaling.
            // Fractions of 0.7 and 0.3 therefore give a 70/30 blend, while fractions that do not
            // sum to 1 scale the total water and solutes.
            Phreeq.AccumulateLine("MIX 1");
            Phreeq.AccumulateLine("    0    " + Source1MixFraction.ToString(CultureInfo.InvariantCulture) + " # fraction of SOLUTION 0 in mixture");
            Phreeq.AccumulateLine("    1    " + Source2MixFraction.ToString(CultureInfo.InvariantCulture) + " # fraction of SOLUTION 1 in mixture");
            // Stores the blended result as solution 2 so later simulations can use it. With no
            // phases or reactions in this simulation, the blend is purely conservative.
            Phreeq.AccumulateLine("SAVE SOLUTION 2 # conservative mixture");
            Phreeq.AccumulateLine("END");
            // Output goes to output.csv in Workspace. '-reset false' drops PHREEQC's default
            // columns and '-solution true' keeps the solution number, so each row is the solution
            // number followed by the USER_PUNCH values.
            Phreeq.AccumulateLine("SELECTED_OUTPUT");
            Phreeq.AccumulateLine("    -file " + Path.Combine(Workspace, "output.csv"));
            Phreeq.AccumulateLine("    -reset                false");
            Phreeq.AccumulateLine("    -solution\ttrue");
            Phreeq.AccumulateLine("");

            Phreeq.AccumulateLine("USER_PUNCH ");
            // Headings match PUNCH statements by position in BASIC line-number order, 59 of each
            // here. A new PUNCH needs its heading inserted at the same position, or every later
            // column shifts.
            Phreeq.AccumulateLine("-headings Hours Caustic.M Source1MixFraction TempC pH Alk_ppm TIC_ppm DOC_ppm Al_ppm Si_ppm Fe_ppm Fe2_ppm Mn_ppm Ca_ppm Mg_ppm Na_ppm K_ppm Cl_ppm SO4_ppm NO3N_ppm O2_ppm NetAcid_ppm TDS_ppm SC_uS HumateC_ppm Al(OH)3a_ppm Basalum_ppm Fe(OH)3a_ppm Schwert_ppm Fe(OH)2a_ppm MnOOH_ppm Mn(OH)2_ppm Mg(OH)2_ppm CaCO3_ppm CaSO4:2H2O_ppm Ettring_ppm FeS_ppm SiO2a_ppm PrecipTotal_ppm SorbedTotal_ppm Precip+SorTotal_ppm CO2_ppm si_CO2 si_O2 si_Al(OH)3 si_Hydrobasaluminite si_Fe(OH)3 si_Schwert(1.75) si_Fe(OH)2 si_MnOOH si_Mn(OH)2 si_Mg(OH)2 si_SiO2(a) si_CaCO3 si_CaSO4:2H2O si_Ettringite si_FeS KINDELTA_Calcite_ppm KINDELTA_Corg_ppm ");

            // SIM_TIME is in seconds, so dividing by 3600 reports hours.
            Phreeq.AccumulateLine(" 10 PUNCH SIM_TIME/60/60");
            // Caustic is read as 20 minus the moles of the Fix_H+ phase still present. For
            // example, 19.998 left gives 0.002 mol.
            Phreeq.AccumulateLine(" 20   CAUSTICM = 20 - EQUI('Fix_H+') # moles of caustic to achieve fixed pH values");
            // EQUI returns 0 when the phase is not in the assemblage, which would report the full
            // 20. This line zeroes that case.
            Phreeq.AccumulateLine(" 30   IF (20 - EQUI('Fix_H+') = 20) THEN CAUSTICM = 0 # corrects caustic added to initial solution to be 0");
            // ConversionFactor and CaCO3AcidityFactor are spliced in as literal numbers when the
            // script is built.
            Phreeq.AccumulateLine(" 35  CAUSTIC_UNITS = CAUSTICM *" + ConversionFactor.ToString(CultureInfo.InvariantCulture) + "# amount of caustic in units needed for AMDTreat Chemical Cost titration");
            Phreeq.AccumulateLine(" 40  CAUSTIC_CaCO3 = CAUSTICM *" + CaCO3AcidityFactor.ToString(CultureInfo.InvariantCulture) + "# amount of caustic expressed as CaCO3 mg/L acidity");
            Phreeq.AccumulateLine(" 45 PUNCH CAUSTICM");
            // The mix fraction is baked in as a constant, so every row from this script repeats
            // the value current at build time.
            Phreeq.AccumulateLine(" 50 PUNCH " + Source1MixFraction.ToString(CultureInfo.InvariantCulture));
            Phreeq.AccumulateLine(" 65 PUNCH TC");
            Phreeq.AccumulateLine(" 70 PUNCH -LA('H+')");
            // ALK is in equivalents; the alkalinity weight and ×1e3 turn it into mg/L as CaCO3.
            Phreeq.AccumulateLine(" 80 PUNCH ALK*GFW('Alkalinity')*1e3 \t\t\t\t# mg/L as CaCO3");
            Phreeq.AccumulateLine(" 90 PUNCH TOT('C(4)')*GFW('C')*1e3\t\t\t\t# mg/L as C");
            Phreeq.AccumulateLine("100 PUNCH TOT('Doc')*GFW('C')*1e3     \t\t\t# mg/L DOC as C");
            Phreeq.AccumulateLine("110 PUNCH TOT('Al')*GFW('Al')*1e3 \t\t\t\t# mg/L Al dissolved");
            Phreeq.AccumulateLine("120 PUNCH TOT('Si')*GFW('Si')*1e3 \t\t\t\t# mg/L");
            Phreeq.AccumulateLine("130 PUNCH (TOT('Fe_di')+TOT('Fe_tri'))*GFW('Fe')*1e3\t\t# mg/L");
            Phreeq.AccumulateLine("140 PUNCH (TOT('Fe_di'))*GFW('Fe')*1e3\t\t\t# mg/L");
            Phreeq.AccumulateLine("150 PUNCH (TOT('Mn_di')+TOT('Mn_tri'))*GFW('Mn')*1e3   \t# mg/L");
            Phreeq.AccumulateLine("160 PUNCH TOT('Ca')*GFW('Ca')*1e3   \t\t\t\t# mg/L");
            Phreeq.AccumulateLine("170 PUNCH TOT('Mg')*GFW('Mg')*1e3   \t\t\t\t# mg/L");
            Phreeq.AccumulateLine("180 PUNCH TOT('Na')*GFW('Na')*1e3   \t\t\t\t# mg/L");
            Phreeq.AccumulateLine("190 PUNCH TOT('K')*GFW('K')*1e3   \t\t\t\t# mg/L");
            Phreeq.AccumulateLine("200 PUNCH TOT('Cl')*GFW('Cl')*1e3   \t\t\t\t# mg/L");
            Phreeq.AccumulateLine("210 PUNCH TOT('S_six')*(GFW('S')+4*GFW('O'))*1e3   \t\t# mg/L");
            Phreeq.AccumulateLine("220 PUNCH TOT('N_fiv')*GFW('N')*1e3   \t\t\t# mg/L");
            Phreeq.AccumulateLine("230 PUNCH TOT('O(0)')*GFW('O')*1e3 \t\t\t\t# O2 concentration mg/L");
            // Negative alkalinity is clamped to zero, so subtracting it in the acidity sum cannot
            // inflate the result.
            Phreeq.AccumulateLine("240  ALK2 = ALK");
            Phreeq.AccumulateLine("250  IF ALK < 0 THEN ALK2 = 0");
            // Net acidity in mg/L as CaCO3 is H+ plus charge-weighted Fe, Al and Mn, minus clamped
            // alkalinity, times 50050. Example: H+ 0.001 mol, Fe_di 1e-4 mol, nothing else, ALK<0
            // gives 50050 × 0.0012 ≈ 60.
            Phreeq.AccumulateLine("260 PUNCH 50050*(MOL('H+') + TOT('Fe_di')*2 + TOT('Fe_tri')*3 + TOT('Al')*3 + TOT('Mn_di')*2 + TOT('Mn_tri')*3 - ALK2)");
            // Dissolved-solids estimate: Fe, Al and Mn are weighed as MOOH, Si as SiO2, sulfate as
            // SO4 and nitrate as NO3, plus a scaled alkalinity term.
            Phreeq.AccumulateLine("270 PUNCH 1e3*( (TOT('Fe_di')+TOT('Fe_tri'))*(GFW('Fe')+2*GFW('O')+GFW('H')) + TOT('Al')*(GFW('Al')+2*GFW('O')+GFW('H')) + (TOT('Mn_di')+TOT('Mn_tri'))*(GFW('Mn')+2*GFW('O')+GFW('H')) + TOT('Na')*GFW('Na') + TOT('Ca')*GFW('Ca') + TOT('Mg')*GFW('Mg') + TOT('K')*GFW('K') + TOT('Si')*(GFW('Si')+2*GFW('O')) + TOT('S_six')*(GFW('S')+4*GFW('O')) + TOT('Cl')*GFW('Cl') + ALK*GFW('Alkalinity')*0.6 + TOT('N_fiv')*(GFW('N')+3*GFW('O')) )");
            // Adjusts conductance to 25 °C at 2% per degree. For example, 400 at 15 °C becomes
            // 400/0.8 = 500.
            Phreeq.AccumulateLine("280 PUNCH SC/(1+0.02*(TC-25))");
            Phreeq.AccumulateLine("290 PUNCH TOT('Humate')*GFW('C')*1e3     \t\t\t# mg/L Humate as C");
            // Each solid is its EQUI moles times its formula weight times 1e3, giving mg/L of
            // precipitate.
            Phreeq.AccumulateLine("300  HAOEQ  = EQUI('Al(OH)3(a)')*(GFW('Al')+3*(GFW('O')+GFW('H')))*1e3  \t\t\t\t# mg/L total Al solids as Al(OH)3");

            // Hydrobasaluminite uses one quarter of the Al4(OH)10SO4 weight per mole; the
            // zero-weighted water term adds nothing. Schwertmannite and ettringite below use 1/8
            // and 1/6 in the same way.
            Phreeq.AccumulateLine("310  BSALEQ = EQUI('Hydrobasaluminite')*1/4*(4*GFW('Al')+10*(GFW('H')+GFW('O'))+1*(GFW('S')+4*GFW('O'))+0*(2*GFW('H')+GFW('O')))*1e3\t# mg/L total Al solids as Al4(OH)10SO4");

            Phreeq.AccumulateLine("320  SiO2EQ = EQUI('SiO2(a)')*(GFW('Si')+2*GFW('O'))*1e3  \t\t\t\t\t\t# mg/L total Si solids as SiO2");

            Phreeq.AccumulateLine("330  HFO3EQ  = EQUI('Fe(OH)3(a)')*(GFW('Fe')+3*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total FeIII solids as Fe(OH)3");

            Phreeq.AccumulateLine("340  SCHWEQ  = EQUI('Schwert(1.75)')*1/8*(8*GFW('Fe')+8*GFW('O')+1.75*(GFW('S')+4*GFW('O'))+4.5*(GFW('O')+GFW('H'))+0*(2*GFW('H')+GFW('O')))*1e3 \t# mg/L total FeIII solids as Fe8O8(OH)4.5(SO4)1.75");

            Phreeq.AccumulateLine("350  HFO2EQ  = EQUI('Fe(OH)2(a)')*(GFW('Fe')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total FeII solids as Fe(OH)2");

            Phreeq.AccumulateLine("360  HMO3EQ = EQUI('Manganite')*(GFW('Mn')+2*GFW('O')+GFW('H'))*1e3 \t\t\t\t\t# mg/L total MnIII-IV solids as MnOOH");

            Phreeq.AccumulateLine("370  HMO2EQ = EQUI('Pyrochroite')*(GFW('Mn')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t# mg/L total MnII solids as Mn(OH)2");

            Phreeq.AccumulateLine("380  MgOEQ  = EQUI('Brucite')*(GFW('Mg')+2*(GFW('O')+GFW('H')))*1e3 \t\t\t\t\t# mg/L total Mg solids as Mg(OH)2");

            Phreeq.AccumulateLine("390  CCEQ   = EQUI('Calcite')*(GFW('Ca')+GFW('C')+3*GFW('O'))*1e3\t\t\t\t\t# mg/L total Ca solids as CaCO3");
            Phreeq.AccumulateLine("400  GYEQ   = EQUI('Gypsum')*(GFW('Ca')+GFW('S')+4*GFW('O')+2*(2*GFW('H')+GFW('O')))*1e3\t\t# mg/L total Ca solids as CaSO4:2H2O");
            Phreeq.AccumulateLine("410  ETTREQ = EQUI('Ettringite')*1/6*(6*GFW('Ca')+2.02*GFW('Al')+2.79*(GFW('S')+4*GFW('O'))+34.48*(2*GFW('H')+GFW('O')))*1e3\t\t# mg/L total Ca solids as Ca6Al2.02(SO4)2.79(OH)12.48:26H2O");
            Phreeq.AccumulateLine("420  FeSEQ  = EQUI('FeS(ppt)')*(GFW('Fe')+GFW('S'))*1e3 \t\t\t\t\t\t# mg/L total FeS solids as FeS");
            // Adds the 13 solid masses above; sorbed amounts are added separately.
            Phreeq.AccumulateLine("430  TOTPPT  = HAOEQ + BSALEQ + SiO2EQ + HFO3EQ + SCHWEQ + HFO2EQ + HMO3EQ + HMO2EQ + MgOEQ + CCEQ + GYEQ + ETTREQ + FeSEQ\t# mg/L excludes sorbed with precipitate ");
            Phreeq.AccumulateLine("440 REM COMPUTE TOTAL SORBED TO INCLUDE WITH TOTAL PRECIPITATED");

            // Sums moles of FeII sorbed on every site type of the Hfo, Hfop, Hmo, Hmop, Hao and
            // Haop surfaces. A species is counted only if its name matches the database exactly.
            Phreeq.AccumulateLine("450  FeII_sor = MOL('Hfo_sOFe_di+') + MOL('Hfo_wOFe_di+')  + MOL('Hfo_wOFe_diOH') + MOL('Hfop_sOFe_di+') + MOL('Hfop_wOFe_di+') + MOL('Hfop_wOFe_diOH') + MOL('Hmo_xOFe_di+') + MOL('Hmo_xOFe_diOH') + MOL('Hmo_yOFe_di+') + MOL('Hmo_yOFe_diOH') + MOL('Hmop_xOFe_di+') + MOL('Hmop_xOFe_diOH') + MOL('Hmop_yOFe_di+') + MOL('Hmop_yOFe_diOH') + MOL('Hao_OFe_di+') + MOL('Haop_OFe_di+') ");
            // Sorbed FeII is weighed as Fe(OH)3, just as MnII is weighed as MnOOH, Al as Al(OH)3
            // and Si as SiO2 below.
            Phreeq.AccumulateLine("460  FeIIsor_FeOx = FeII_sor*(GFW('Fe')+3*(GFW('O')+GFW('H')))*1e3 ");

            Phreeq.AccumulateLine("470  MnII_sor = MOL('Hfo_sOMn_di+') + MOL('Hfo_wOMn_di+')  + MOL('Hfo_wOMn_diOH') + MOL('Hfop_sOMn_di+') + MOL('Hfop_wOMn_di+') + MOL('Hfop_wOMn_diOH') + MOL('Hmo_xOMn_di+') + MOL('Hmo_xOMn_diOH') + MOL('Hmo_yOMn_di+') + MOL('Hmo_yOMn_diOH') + MOL('Hmop_xOMn_di+') + MOL('Hmop_xOMn_diOH') + MOL('Hmop_yOMn_di+') + MOL('Hmop_yOMn_diOH') + MOL('Hao_OMn_di+') + MOL('Haop_OMn_di+') ");
            Phreeq.AccumulateLine("480  MnIIsor_MnOx = MnII_sor*(GFW('Mn')+2*GFW('O')+GFW('H'))*1e3 ");

            Phreeq.AccumulateLine("490  Al_sor = MOL('Hfo_sOAlOH+') + MOL('Hfo_wOAlOH+') + MOL('Hfo_sOAl+2') + MOL('Hfo_wOAl+2') + MOL('Hfop_sOAlOH+') + MOL('Hfop_wOAlOH+') + MOL('Hfop_sOAl+2') + MOL('Hfop_wOAl+2') + MOL('Hmo_xOAl+2')  + MOL('Hmo_xOAlOH+') + MOL('Hmo_yOAl+2') + MOL('Hmo_yOAlOH+') + MOL('Hmop_xOAl+2') + MOL('Hmop_xOAlOH+') + MOL('Hmop_yOAl+2') + MOL('Hmop_yOAlOH+') + MOL('Hao_OAl+2') + MOL('Haop_OAl+2')  ");
            Phreeq.AccumulateLine("500  Alsor_AlOx = Al_sor*(GFW('Al')+3*(GFW('O')+GFW('H')))*1e3 ");

            Phreeq.AccumulateLine("510  Si_sor = MOL('Hfo_wH3SiO4') + MOL('Hfo_wH2SiO4-') + MOL('Hfo_wHSiO4-2') + MOL('Hfop_wH3SiO4') + MOL('Hfop_wH2SiO4-') + MOL('Hfop_wHSiO4-2') + MOL('Hao_OH4SiO4-') + MOL('Haop_OH4SiO4-')");
            Phreeq.AccumulateLine("520  Sisor_SiO2 = Si_sor*(GFW('Si')+2*(GFW('O')))*1e3 ");

            Phreeq.AccumulateLine("530  Ca_sor = MOL('Hfo_sOHCa+2') + MOL('Hfop_sOHCa+2') + MOL('Hfo_wOCa+') + MOL('Hfop_wOCa+') + MOL('Hmo_xOCa+') + MOL('Hmop_xOCa+') + MOL('Hmo_xOCaOH') + MOL('Hmop_xOCaOH') + MOL('Hmo_yOCa+') + MOL('Hmop_yOCa+') + MOL('Hmo_yOCaOH') + MOL('Hmop_yOCaOH') + MOL('Hao_OCa+') + MOL('Haop_OCa+')");
            Phreeq.AccumulateLine("540  Casor_CaCO3 = Ca_sor*(GFW('Ca')+GFW('C')+3*(GFW('O')))*1e3 ");

            // Sorbed mass counts Fe, Mn, Al and Si only.
            Phreeq.AccumulateLine("550  TOTSOR = FeIIsor_FeOx + MnIIsor_MnOx + Alsor_AlOx + Sisor_SiO2 \t\t\t\t\t# mg/L total sorbed ");
            Phreeq.AccumulateLine("560  TOTPPTS = TOTPPT + TOTSOR \t\t\t\t\t\t\t\t\t# mg/L total sorbed + precipitate ");
            Phreeq.AccumulateLine("570 REM ADDITIONAL PARAMETERS THAT ARE NOT DISPLAYED IN VFP LAYOUT");
            // These PUNCHes follow the solid order of the headings. BASIC line numbers only set
            // order, so the gap at 640 has no effect.
            Phreeq.AccumulateLine("580 PUNCH HAOEQ ");
            Phreeq.AccumulateLine("590 PUNCH BSALEQ ");
            Phreeq.AccumulateLine("600 PUNCH HFO3EQ ");
            Phreeq.AccumulateLine("610 PUNCH SCHWEQ ");
            Phreeq.AccumulateLine("620 PUNCH HFO2EQ ");
            Phreeq.AccumulateLine("630 PUNCH HMO3EQ ");
            Phreeq.AccumulateLine("650 PUNCH HMO2EQ");
            Phreeq.AccumulateLine("660 PUNCH MgOEQ ");
            Phreeq.AccumulateLine("670 PUNCH CCEQ ");
            Phreeq.AccumulateLine("680 PUNCH GYEQ ");
            Phreeq.AccumulateLine("690 PUNCH ETTREQ ");
            Phreeq.AccumulateLine("700 PUNCH FeSEQ ");
            Phreeq.AccumulateLine("710 PUNCH SiO2EQ ");
            Phreeq.AccumulateLine("720 PUNCH TOTPPT");
            Phreeq.AccumulateLine("730 PUNCH TOTSOR");
            Phreeq.AccumulateLine("740 PUNCH TOTPPTS");
            // CO2 molality converted to mg/L of CO2.
            Phreeq.AccumulateLine("750 PUNCH MOL('CO2')*(GFW('C')+2*GFW('O'))*1e3\t# mg/L");
            // Saturation indices are log(IAP/K): positive values mean supersaturated, negative
            // mean undersaturated.
            Phreeq.AccumulateLine("760 PUNCH SI('CO2(g)')");
            Phreeq.AccumulateLine("770 PUNCH SI('O2(g)')");
            Phreeq.AccumulateLine("780 PUNCH SI('Al(OH)3(a)')");
            Phreeq.AccumulateLine("790 PUNCH SI('Hydrobasaluminite')");
            Phreeq.AccumulateLine("800 PUNCH SI('Fe(OH)3(a)')  ");
            Phreeq.AccumulateLine("810 PUNCH SI('Schwert(1.75)')  ");
            Phreeq.AccumulateLine("820 PUNCH SI('Fe(OH)2(a)')  ");
            Phreeq.AccumulateLine("830 PUNCH SI('Manganite') ");
            Phreeq.AccumulateLine("840 PUNCH SI('Pyrochroite')");
            Phreeq.AccumulateLine("850 PUNCH SI('Brucite') ");
            Phreeq.AccumulateLine("860 PUNCH SI('SiO2(a)')");
            Phreeq.AccumulateLine("870 PUNCH SI('Calcite')");
            Phreeq.AccumulateLine("880 PUNCH SI('Gypsum')");
            Phreeq.AccumulateLine("890 PUNCH SI('Ettringite')");
            Phreeq.AccumulateLine("900 PUNCH SI('FeS(ppt)')");

            // KIN_DELTA gives moles of a kinetic reactant changed during the step, converted here
            // to mg/L.
            Phreeq.AccumulateLine("910 PUNCH KIN_DELTA('Calcite')*(GFW('Ca')+GFW('C')+3*GFW('O'))*1e3    \t\t\t\t# mg/L total CaCO3 solids reacted during step");
            Phreeq.AccumulateLine("920 PUNCH (KIN_DELTA('SOC_O2')+KIN_DELTA('SOC_SO4')+KIN_DELTA('SOC_NO3'))*GFW('C')*1e3\t\t# mg/L total organic C solids reacted during step");

            // '-end' closes the USER_PUNCH block, and the END that follows closes this simulation.
            Phreeq.AccumulateLine("-end");
            Phreeq.AccumulateLine("  ");

            // The script remains accumulated on Phreeq; running it is left to the caller.
            Phreeq.AccumulateLine("END");
            Phreeq.AccumulateLine("");
        }

        /// <summary>
        /// Reads the backing field _calcTotalRetentionTimeSum directly. Writes go through
        /// ChangeAndNotify together with CalcPropertiesStringArray rather than straight to the
        /// field.
        /// </summary>
        public double CalcTotalRetentionTime
        {
            get => _calcTotalRetentionTimeSum;
            set
            {
                ChangeAndNotify(ref _calcTotalRetentionTimeSum, value, nameof(CalcTotalRetentionTime), CalcPropertiesStringArray);
            }
        }
    }
}
