/*
 * Builds one PHREEQC input script for a chain of mine-water treatment steps, with one step per
 * item of MasterTreatmentMixItemList, runs it and then calls ReadExcelOutput. For each item,
 * RunPhreeq reads the two source waters from view-model properties, fills in defaults and
 * estimates, and derives sorbent surface amounts. It then appends equilibrium, surface,
 * temperature, kinetic and optional graph blocks to a single IPhreeqcCOM object. Steps are chained
 * by solution number: step x reads SOLUTION x+1 and saves SOLUTION x+2, which the next step reads.
 * Nothing is sent to PHREEQC until RunAccumulated after the loop, and
 * AccumulatePrecipitatedSolidsLines supplies the BASIC statements that both solids graphs share.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Security.RightsManagement;
using AMDTreat.Commands;
using Microsoft.Win32;
using System.IO;
using ExcelDataReader;
using AMDTreat.Views;
using static System.Windows.Forms.LinkLabel;
using System.Windows.Media.Media3D;
using System.Runtime.InteropServices.ComTypes;
using MahApps.Metro.Controls;
using AMDTreat.Models;

namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Runs over the whole item list in one call. State carried from one loop pass to the next
        /// lives in the local arrays indexed by step number x, in strRclarge, in the two graph
        /// counters, in rowEnabled and in the Phreeq object, which collects every line until
        /// RunAccumulated.
        /// </summary>
        public void RunPhreeq()
        {
            try
            {
                // Clears any earlier error display before a new run; an error raised later in this
                // run is reported through ShowMajorError in the catch.
                ShowNoError();

                // x is the 1-based step number. It numbers the SIM comment and the
                // EQUILIBRIUM_PHASES, SURFACE, KINETICS and REACTION_TEMPERATURE blocks, and
                // selects solutions x+1 and x+2. It also indexes the per-step arrays below, whose
                // slot 0 is never written.
                int x = 1;
                // xxgrph numbers the USER_GRAPH blocks written ahead of each step's equilibrium
                // simulations. It keeps climbing across steps, so with all four graphs selected,
                // step 1 uses numbers 1 to 4 and step 2 uses 5 to 8.
                int xxgrph = 1;

                // gcounter2 numbers the graph blocks written with each kinetic simulation. It
                // starts at 1 and advances under the same four flags as xxgrph, so each of those
                // blocks reuses the number just given to the matching graph earlier in the same
                // step.
                int gcounter2 = 1;

                // Arrays of 100 slots used from index 1, so the list can hold at most 99 items; a
                // 100th item throws IndexOutOfRangeException, which the catch reports. rowEnabled
                // is indexed by graph number, so graph number 100 also throws, and with all four
                // graphs selected that happens at step 25.
                bool[] rowEnabled = new bool[100];
                // Module and layer names are kept per step for the chart titles, which read 'STEP
                // x module-layer'.
                string[] myTreatmentModule = new string[100];
                string[] myTreatmentLayer = new string[100];
                // Step inputs copied from each item: the target pH (set only for caustic modules),
                // retention time, temperature, decarbonation rate, limestone surface area and
                // fraction, solid organic carbon and sorbent mass, in the units noted where they
                // are assigned.
                double[] xpH = new double[100];
                double[] xt = new double[100];
                double[] xT = new double[100];
                decimal[] xDecarbRate = new decimal[100];
                double[] xSA = new double[100];
                double[] xfcc = new double[100];
                double[] xOCeq = new double[100];
                double[] xMassSorb = new double[100];

                // Fe, Mn and Al from the item feed the sorbent split below, where they are divided
                // by 100 and so act as percentages of the sorbent mass.
                double[] xFe = new double[100];
                double[] xMn = new double[100];
                double[] xAl = new double[100];

                // Step durations in seconds. xTotalSeconds holds only this step's own seconds; the
                // cumulative time used by the graphs is built up in strRclarge instead.
                double[] xStepSeconds = new double[100];
                double[] xTotalSeconds = new double[100];

                // Sorbent-derived quantities per step: the masses of hydrous ferric, manganese and
                // aluminum oxide and the site amounts written into the Hfop, Hmop and Haop surface
                // lines.
                double[] xSorbent = new double[100];
                double[] xSorbFe = new double[100];
                double[] xSorbMn = new double[100];
                double[] xSorbAl = new double[100];
                double[] xHfoMass = new double[100];
                double[] xHfoStrongSites = new double[100];
                double[] xHfoWeakSites = new double[100];
                double[] xHfoSurfaceArea = new double[100];
                double[] xHmoMass = new double[100];
                double[] xHmoXSites = new double[100];
                double[] xHmoYSites = new double[100];
                double[] xHmoMol = new double[100];
                double[] xHaoMass = new double[100];
                double[] xHaoSites = new double[100];

                // strRclarge grows by one 'seconds + ' term for each finished step and prefixes
                // TOTAL_TIME in every HOURS_CUM line, so each step's graphs continue along the
                // time axis from where the previous step ended. strTclarge is rebuilt on each step
                // as that step's temperature ramp.
                string strRclarge = string.Empty;
                string strTclarge = string.Empty;

                // Items are processed in list order, and that order is the treatment order,
                // because each step starts from the solution the previous step saved.
                foreach (TreatmentMixItem treat in MasterTreatmentMixItemList)
                {
                    // Both fractions are zeroed before they are read back below, so the
                    // flow-weighted split further down is the one that applies to each item.
                    Source1MixFraction = 0;
                    Source2MixFraction = 0;

                    // A true result ends the whole run at once: no further steps are built,
                    // RunAccumulated is not called, and lines already accumulated for earlier
                    // items are never run.
                    if (CalculateFeMnAlTotal(treat))
                    {
                        return;
                    }

                    // Called for each item ahead of the blocks that write CausticName and the
                    // per-mineral settings (BasaluminiteName, GibbsiteName and the rest) into this
                    // step's EQUILIBRIUM_PHASES lines.
                    GetCausticNameAndConversionFactor(treat.TreatmentModule, treat.TreatmentLayer);

                    myTreatmentModule[x] = treat.TreatmentModule;
                    myTreatmentLayer[x] = treat.TreatmentLayer;

                    // hasCaustic marks the four modules that fix pH with a reagent. Only these
                    // modules set xpH, and the flag is passed to MixInputsAndCreateInputSolution
                    // on the first step. The same four names are tested again before the Fix_H+
                    // block is written.
                    bool hasCaustic = false;
                    if (treat.TreatmentModule == "Lime Products"
                     || treat.TreatmentModule == "Lime Slurry"
                     || treat.TreatmentModule == "Caustic Soda"
                     || treat.TreatmentModule == "Soda Ash")
                    {
                        // For other modules xpH stays 0, which does no harm because the Fix_H+
                        // block that reads it is written only for these four modules.
                        xpH[x] = treat.TreatmentpH;
                        hasCaustic = true;
                    }


                    // Retention time in hours is converted to seconds below for KINETICS -steps.
                    // Temperature becomes the end point of this step's temperature ramp.
                    xt[x] = treat.RetentionTime; ;   //hours
                    xT[x] = treat.Temperature; ;   //deg C
                    // The decarbonation rate is a decimal and is used only as text in the O2(g)
                    // and CO2(g) -parms lines.
                    xDecarbRate[x] = treat.DecarbonationRate;
                    xSA[x] = treat.LimestoneSurfaceArea;  //cm2/mol
                    xfcc[x] = treat.FractionOfLimestone;   //fraction of limestone
                    xOCeq[x] = treat.SolidOrganicCarbon;
                    xMassSorb[x] = treat.SorbentMass;

                    xFe[x] = treat.Fe;
                    xMn[x] = treat.Mn;
                    xAl[x] = treat.Al;

                    // Source 1 water quality is read again on every pass, so each pass repeats the
                    // same estimates. The Fe values reach the script through
                    // MixInputsAndCreateInputSolution on step 1 and through the peroxide dose of
                    // any Hydrogen Peroxide step.
                    double xrFe = Convert.ToDouble(Source1Fe);//from grid
                    double xrFe2 = Convert.ToDouble(Source1Fe2);//from grid
                    double xrpH1 = Convert.ToDouble(Source1pH);//from grid
                    double xrAlk1 = Convert.ToDouble(Source1Alkalinity);
                    double xrAcid1 = Convert.ToDouble(Source1Acidity);
                    double xrMn1 = Convert.ToDouble(Source1Mn);
                    double xrAl1 = Convert.ToDouble(Source1Al);
                    double xrH2O2 = Convert.ToDouble(H2O21);
                    double fMix1 = Convert.ToDouble(Source1MixFraction);
                    double xrQ1 = Convert.ToDouble(Source1DesignFlow);
                    double rDOC1 = Convert.ToDouble(Source1DOC);
                    double rHumate1 = Convert.ToDouble(Source1Humate);
                    double rDO1 = Convert.ToDouble(Source1DO);
                    double rTemperature1 = Convert.ToDouble(Source1Temp);


                    // Zero or negative dissolved oxygen and temperature are replaced by 0.01, and
                    // the replacement is written back to the property so the displayed input
                    // matches what was used.
                    if (rDO1 <= 0)
                    {
                        rDO1 = 0.01;
                        Source1DO = rDO1;
                    }
                    if (rTemperature1 <= 0)
                    {
                        rTemperature1 = 0.01;
                        Source1Temp = rTemperature1;
                    }

                    //if humate is unknown or 0, assume it is 10 percent of DOC
                    if (rHumate1 == 0)
                    {
                        // For example, DOC 5 with no humate entered gives humate 0.5, which is
                        // also stored back into Source1Humate.
                        rHumate1 = 0.1 * rDOC1;
                        Source1Humate = rHumate1;
                    }



                    //Compute unknowns
                    if (xrFe == 0) { xrFe = xrFe2; }
                    // When Fe(II) is not estimated, this check and the one above keep 0 <= Fe(II)
                    // <= total Fe: a zero total takes the ferrous value, and ferrous above the
                    // total is cut down to it, so xrFe3 is not negative.
                    if (xrFe2 > xrFe) { xrFe2 = xrFe; }//make ferrous less than or equal to total iron
                    // When estimation is on, the entered Fe(II) is replaced by a pH-based share of
                    // Source1Fe, read directly from the property.
                    if (IsSource1EstimateFe2)
                    {
                        // At pH 3 the power term is 10^(3*-1.40844+3.675995) ≈ 0.282, so Fe 50
                        // gives Fe(II) ≈ 35.9 and then Fe(III) ≈ 14.1.
                        xrFe2 = Convert.ToDouble(Source1Fe) * (1 - System.Math.Pow(10, Convert.ToDouble(Source1pH) * (-1.40844) + 3.675995));
                        // At pH 2.6 the power term is about 1.033, which would make Fe(II)
                        // negative. At or below 2.6, Fe(II) is therefore fixed at 0.0001 of the
                        // total, so Fe 50 gives 0.005.
                        if (Convert.ToDouble(Source1pH) <= 2.6) { xrFe2 = Convert.ToDouble(Source1Fe) * (1 - 0.9999); }
                        // The rounded estimate is only displayed; the unrounded value is the one
                        // that flows into xrFe3 and the step-1 mixed solution.
                        Source1EstimateFe2 = System.Math.Round(xrFe2, 2);
                    }
                    double xrFe3 = xrFe - xrFe2;


                    // Net acidity estimate in mg/L as CaCO3. Each metal concentration in mg/L is
                    // divided by its molar mass in mg/mol and multiplied by its charge to give
                    // equivalents per liter, H+ comes from pH, 50050 converts to mg/L CaCO3, and
                    // alkalinity is subtracted. Example: pH 3 and Fe(II) 10, with no Fe(III), Mn,
                    // Al or alkalinity, gives 50050*(0.001+20/55845) ≈ 68.0.
                    if (IsSource1EstimateNetAcidity)
                    {
                        xrAcid1 = 50050 * (System.Math.Pow(10, -xrpH1) +
                                    xrFe3 * 3 / 55845 +
                                    xrFe2 * 2 / 55845 +
                                    xrMn1 * 2 / 54938 +
                                    xrAl1 * 3 / 26982) -
                                    xrAlk1;
                        // A pH of 0 is read as no pH entered. Otherwise Math.Pow(10, -0) would add
                        // a full 1 mol/L of H+, about 50050, to the estimate.
                        if (xrpH1 == 0) { xrAcid1 = 0; }
                        // Rounded to one decimal for display; this method does not pass the
                        // acidity value into the script.
                        Source1EstimateNetAcidity = System.Math.Round(xrAcid1, 1);
                    }



                    // Source 2 gets the same defaults as source 1 (DO, temperature, humate),
                    // written back to its own properties.
                    double xrFe12 = Convert.ToDouble(Source2Fe);
                    double xrFe22 = Convert.ToDouble(Source2Fe2);
                    double xrpH2 = Convert.ToDouble(Source2pH);
                    double xrAlk2 = Convert.ToDouble(Source2Alkalinity);
                    double xrby2 = Convert.ToDouble(Source2Acidity);
                    double xrco2 = Convert.ToDouble(Source2Mn);
                    double xrdy2 = Convert.ToDouble(Source2Al);
                    double rMix2 = Convert.ToDouble(Source2MixFraction);
                    double rQ2 = Convert.ToDouble(Source2DesignFlow);
                    double rDOC2 = Convert.ToDouble(Source2DOC);
                    double rHumate2 = Convert.ToDouble(Source2Humate);
                    double rDO2 = Convert.ToDouble(Source2DO);
                    double rTemperature2 = Convert.ToDouble(Source2Temp);


                    if (rDO2 <= 0)
                    {
                        rDO2 = 0.01;
                        Source2DO = rDO2;
                    }
                    if (rTemperature2 <= 0)
                    {
                        rTemperature2 = 0.01;
                        Source2Temp = rTemperature2;
                    }
                    if (rHumate2 == 0)
                    {
                        rHumate2 = 0.1 * rDOC2;
                        Source2Humate = rHumate2;
                    }



                    // When no mix fractions are given, they come from the design flows: Q1 300 and
                    // Q2 100 give 0.75 and 0.25, and the rounded values are displayed. The
                    // unrounded fractions weight the peroxide dose below. If both flows are zero,
                    // 0/0 yields NaN.
                    if (fMix1 == 0)
                    {
                        if (rMix2 == 0)
                        {
                            fMix1 = xrQ1 / (xrQ1 + rQ2);
                            rMix2 = rQ2 / (xrQ1 + rQ2);
                            Source1MixFraction = System.Math.Round(fMix1, 2);
                            Source2MixFraction = System.Math.Round(rMix2, 2);
                        }
                    }
                    else if (rMix2 == 0 && fMix1 == 0)
                    {
                        fMix1 = xrQ1 / (xrQ1 + rQ2);
                        rMix2 = rQ2 / (xrQ1 + rQ2);
                        Source1MixFraction = System.Math.Round(fMix1, 2);
                        Source2MixFraction = System.Math.Round(rMix2, 2);
                    }

                    // Same ferrous/total ordering as for source 1: a zero total takes the ferrous
                    // value, and ferrous is capped at the total.
                    if (xrFe12 == 0) { xrFe12 = xrFe22; }
                    if (xrFe22 > xrFe12) { xrFe22 = xrFe12; }

                    // Same pH-based Fe(II) estimate as for source 1, including the fixed 0.0001
                    // share at pH 2.6 or below.
                    if (IsSource2EstimateFe2)
                    {
                        xrFe22 = Convert.ToDouble(Source2Fe) * (1 - System.Math.Pow(10, Convert.ToDouble(Source2pH) * (-1.40844) + 3.675995));
                        if (Convert.ToDouble(Source2pH) <= 2.6) { xrFe22 = Convert.ToDouble(Source2Fe) * (1 - 0.9999); }
                        Source2EstimateFe2 = System.Math.Round(xrFe22, 2);
                    }
                    double xrFe32 = xrFe12 - xrFe22;

                    if (IsSource1EstimateNetAcidity)
                    {
                        // Source 2 net acidity uses the same charge-weighted formula and the same
                        // pH-0 rule as source 1.
                        xrby2 = 50050 * (System.Math.Pow(10, -xrpH2) +
                                    xrFe32 * 3 / 55845 +
                                    xrFe22 * 2 / 55845 +
                                    xrco2 * 2 / 54938 +
                                    xrdy2 * 3 / 26982) -
                                    xrAlk2;
                        if (xrpH2 == 0) { xrby2 = 0; }
                        Source2EstimateNetAcidity = System.Math.Round(xrby2, 1);
                    }

                    double xgFeII;
                    double xgMnII;
                    double xgAlIII;
                    double ggfeii;

                    double xgfe;
                    double xgmn;
                    double xgal;

                    // Only a Hydrogen Peroxide step gets a nonzero H2O21, which becomes the -m
                    // amount of the Fe_H2O2M kinetic reaction; every other step sets it to 0. The
                    // dose is 9e-6 per unit of mix-weighted ferrous iron: fractions 0.75 and 0.25
                    // with Fe(II) 20 and 4 give 9e-6*16 = 1.44e-4, which is then scaled by
                    // EstH2O2Oxidation.
                    if (myTreatmentModule[x] == "Hydrogen Peroxide")
                    {
                        xrH2O2 = 9e-6 * (fMix1 * (xrFe2) + rMix2 * (xrFe22)); ; //mol/L assume 9 ppm initially per [Fe]=1mM 
                        ggfeii = System.Math.Round(xrH2O2, 6); ;



                        // 34.016 is the molar mass of H2O2; the two results divide the mass dose
                        // by the listed values and are rounded to seven places.
                        Wtpc35 = System.Math.Round(xrH2O2 * 34.016 / 396.4, 7);
                        Wtpc50 = System.Math.Round(xrH2O2 * 34.016 / 418.6, 7);
                        H2O21 = EstH2O2Oxidation * ggfeii;
                    }
                    else
                    {
                        H2O21 = 0;
                    }

                    // Hours to seconds: 2 hours gives 7200 s, which is written into KINETICS
                    // -steps and added to strRclarge for the steps that follow.
                    xStepSeconds[x] = 3600 * Convert.ToDouble(xt[x]);
                    xTotalSeconds[x] = xStepSeconds[x];
                    xSorbent[x] = xMassSorb[x];
                    xSorbFe[x] = xFe[x];
                    xSorbMn[x] = xMn[x];
                    xSorbAl[x] = xAl[x];

                    // Molar masses of Fe, Mn and Al, alongside the formula weights that the
                    // surface notes give for the oxide solids (107 g/mol for HFO, 105 for
                    // MnO2:H2O, 78 for gibbsite). The ratio of each pair turns metal mass into
                    // solid mass.
                    xgfe = 55.847;
                    xgmn = 54.938;
                    xgal = 26.9815;
                    xgFeII = 107;
                    xgMnII = 105;
                    xgAlIII = 78;

                    // Sorbent mass is divided by 1000 and split by the Fe, Mn and Al percentages
                    // into oxide masses. Example: sorbent 500 with Fe 40 gives
                    // 0.5*0.4*(107/55.847) ≈ 0.383, then 0.383/107*0.005 ≈ 1.79e-5 strong sites,
                    // 7.16e-4 weak sites and 0.383*600 ≈ 230 of surface area. A negative sorbent
                    // mass skips this block and leaves every value at 0 for the step.
                    if (xSorbent[x] >= 0)
                    {
                        xHfoMass[x] = xSorbent[x] / 1000 * xSorbFe[x] / 100 * (xgFeII / xgfe);
                        // A zero mass is floored at 1e-12 so the Hfop lines still carry a positive
                        // mass and site count; the Hmo and Hao masses get the same floor below.
                        if (xHfoMass[x] == 0) { xHfoMass[x] = 1e-12; }
                        xHfoStrongSites[x] = xHfoMass[x] / xgFeII * 0.005;
                        xHfoWeakSites[x] = xHfoMass[x] / xgFeII * 0.2;
                        xHfoSurfaceArea[x] = xHfoMass[x] * 600;

                        xHmoMass[x] = xSorbent[x] / 1000 * xSorbMn[x] / 100 * (xgMnII / xgmn);
                        if (xHmoMass[x] == 0) { xHmoMass[x] = 1e-12; }
                        // Manganese oxide sites are 0.0021 mol per unit mass, split 64 percent X
                        // and 36 percent Y, matching the notes written into the SURFACE block.
                        xHmoXSites[x] = xHmoMass[x] * 0.0021 * 0.64;
                        xHmoYSites[x] = xHmoMass[x] * 0.0021 * 0.36;
                        xHmoMol[x] = xHmoMass[x] / xgMnII;

                        xHaoMass[x] = xSorbent[x] / 1000 * xSorbAl[x] / 100 * (xgAlIII / xgal);
                        if (xHaoMass[x] == 0) { xHaoMass[x] = 1e-12; }
                        // Aluminum oxide sites are 0.033 mol per 78 g of solid.
                        xHaoSites[x] = xHaoMass[x] / xgAlIII * 0.033;
                    }

                    // The COM object is created only on the first step, so every later step
                    // appends to the same accumulated input. The mixed starting solution is
                    // written here, ahead of any step block, and step 1 then reads SOLUTION 2.
                    if (x == 1)
                    {
                        Phreeq = new IPhreeqcCOM.Object();
                        MixInputsAndCreateInputSolution(Phreeq, xrFe2, xrFe3, xrFe22, xrFe32, hasCaustic);
                    }

                    // From step 2 on, the previous step's seconds are appended to strRclarge, and
                    // the temperature ramps from the previous step's temperature to this one's.
                    // Example with steps of 2 h at 10 C and 1 h at 15 C: step 2 gets '7200 + ' and
                    // "10 ' ' 15  in 20 steps", and step 3 gets '7200 + 3600 + '.
                    if (x != 1)
                    {
                        int previous = x - 1;
                        strRclarge = strRclarge + xTotalSeconds[previous].ToString(CultureInfo.InvariantCulture) + " + ";
                        strTclarge = xT[previous].ToString(CultureInfo.InvariantCulture) + " ' ' " + xT[x].ToString(CultureInfo.InvariantCulture) + "  in 20 steps";
                    }
                    else
                    {
                        // The first step ramps from the source-1 water temperature to its own
                        // temperature, for example "12 ' ' 15  in 20 steps".
                        strTclarge = Source1Temp.ToString(CultureInfo.InvariantCulture) + " ' ' " + xT[x].ToString(CultureInfo.InvariantCulture) + "  in 20 steps";
                    }

                    // The SIM line is a PHREEQC comment that marks where each step's input begins.
                    Phreeq.AccumulateLine("## SIM " + x.ToString() + ": STEP0" + x.ToString());
                    Phreeq.AccumulateLine("");

                    // Every graph number defined by earlier steps is switched off before this step
                    // adds its own, so only the current step's charts stay active. On the first
                    // step no entry is set yet and nothing is written. graphIndex counts from 0,
                    // matching the array index.
                    if (rowEnabled.Length != 0)
                    {
                        int graphIndex = 0;
                        foreach (bool enabled in rowEnabled)
                        {
                            if (enabled)
                            {
                                Phreeq.AccumulateLine("USER_GRAPH " + graphIndex.ToString());
                                Phreeq.AccumulateLine("-active\tfalse");
                                Phreeq.AccumulateLine("");
                            }
                            graphIndex++;
                        }
                    }

                    // Each selected graph takes the next xxgrph number, is marked in rowEnabled
                    // and advances the counter. These blocks are written ahead of this step's
                    // equilibrium simulations, which are the next simulations PHREEQC reaches.
                    if (IschkGrph1)
                    {
                        Phreeq.AccumulateLine("USER_GRAPH " + xxgrph.ToString());
                        Phreeq.AccumulateLine("-headings time_hr Fe(2) Fe(3) Mn(2) Al O2 NO3 DOC TempC pH ");
                        Phreeq.AccumulateLine("-chart_title 'STEP " + x.ToString() + " " + myTreatmentModule[x] + "-" + myTreatmentLayer[x] + ": Attenuation of FeII, MnII, Al, etc.'");
                        Phreeq.AccumulateLine("-axis_titles 'Cumulative Retention Time (hours)' 'Milligrams per liter, DegC' 'pH'");
                        Phreeq.AccumulateLine("-connect_simulations true");
                        Phreeq.AccumulateLine("-initial_solutions   true");
                        Phreeq.AccumulateLine("-start");
                        // HOURS_CUM adds the seconds of all earlier steps to TOTAL_TIME, PHREEQC's
                        // elapsed reaction time in the current simulation, and divides by 3600 to
                        // give cumulative hours.
                        Phreeq.AccumulateLine("1 HOURS_CUM = (" + strRclarge + "TOTAL_TIME) /3600 ");
                        Phreeq.AccumulateLine("2 GRAPH_X HOURS_CUM ");
                        // Each TOT value is in mol per kg water; multiplied by GFW and 1e3 it
                        // becomes mg per kg water on the left axis, while -LA('H+') plots pH on
                        // the second axis.
                        Phreeq.AccumulateLine("120 GRAPH_Y TOT('Fe_di')*GFW('Fe')*1e3, TOT('Fe_tri')*GFW('Fe')*1e3, TOT('Mn_di')*GFW('Mn')*1e3, TOT('Al')*GFW('Al')*1e3, TOT('O(0)')*GFW('O')*1e3, TOT('N_fiv')*GFW('N')*1e3, TOT('Doc')*GFW('C')*1e3, TC");
                        Phreeq.AccumulateLine("140 PLOT_XY HOURS_CUM, -LA('H+'), color = Black, line_w = 2, symbol = None, y-axis = 2");
                        Phreeq.AccumulateLine("-end");
                        // The block ends with -active false followed by -active true, which leaves
                        // the graph active.
                        Phreeq.AccumulateLine("\t-active \tfalse");
                        Phreeq.AccumulateLine("\t-active \ttrue");
                        rowEnabled[xxgrph] = true;
                        xxgrph++;
                    }

                    if (IschkGrph2)
                    {
                        Phreeq.AccumulateLine("");
                        Phreeq.AccumulateLine("USER_GRAPH " + xxgrph.ToString());
                        Phreeq.AccumulateLine("-headings time_hr NetAcid Alk Ca Na SO4/10 pH");
                        Phreeq.AccumulateLine("-chart_title 'STEP " + x.ToString() + " " + myTreatmentModule[x] + "-" + myTreatmentLayer[x] + ": Acidity, Alk, Ca, Na'");
                        Phreeq.AccumulateLine("-axis_titles 'Cumulative Retention Time (hours)' 'Alk & Net Acidity (mg/L CaCO3), Ca Na SO4 (mg/L)' 'pH'");
                        Phreeq.AccumulateLine("-axis_scale x_axis auto auto auto auto");
                        Phreeq.AccumulateLine("-axis_scale y_axis auto auto auto auto #log");
                        Phreeq.AccumulateLine("-connect_simulations true");
                        Phreeq.AccumulateLine("-initial_solutions   true");
                        Phreeq.AccumulateLine("-start");
                        Phreeq.AccumulateLine("1 HOURS_CUM = (" + strRclarge + "TOTAL_TIME)/3600 ");
                        Phreeq.AccumulateLine("2 GRAPH_X HOURS_CUM ");
                        Phreeq.AccumulateLine("15   ALK2 = ALK");
                        // Negative alkalinity is clipped to 0 inside the net-acidity sum, while
                        // the plotted alkalinity column uses ALK unclipped.
                        Phreeq.AccumulateLine("20   IF ALK < 0 THEN ALK2 = 0");
                        // Net acidity follows the C# estimate but uses simulated totals and counts
                        // Mn(III) at charge 3. Sulfate is multiplied by 1e2 rather than 1e3, which
                        // plots one tenth of its mass and matches the SO4/10 heading.
                        Phreeq.AccumulateLine("30 GRAPH_Y 50050*(MOL('H+') + TOT('Fe_di')*2 + TOT('Fe_tri')*3 + TOT('Al')*3 + TOT('Mn_di')*2 + TOT('Mn_tri')*3 - ALK2), ALK*50050, TOT('Ca')*GFW('Ca')*1e3, TOT('Na')*GFW('Na')*1e3, TOT('S_six')*(GFW('S')+4*GFW('O'))*1e2 ");
                        Phreeq.AccumulateLine("40 PLOT_XY HOURS_CUM, -LA('H+'), color = Black, line_w = 2, symbol = None, y-axis = 2");
                        Phreeq.AccumulateLine("-end");
                        Phreeq.AccumulateLine("\t-active \tfalse");
                        Phreeq.AccumulateLine("\t-active \ttrue");
                        rowEnabled[xxgrph] = true;
                        xxgrph++;
                    }

                    if (IschkGrph3)
                    {
                        Phreeq.AccumulateLine("");
                        Phreeq.AccumulateLine("USER_GRAPH " + xxgrph.ToString());
                        Phreeq.AccumulateLine("-headings time_hr Fe(OH)3 FeO(OH)0.6(SO4)0.2 Fe(OH)2(a) FeCO3 FeS(ppt) MnOOH Mn(OH)2 Al(OH)3 Al(OH)2.5(SO4)0.25 CaCO3 CaSO4:2H2O CaAl0.33(SO4)0.5(OH)2 Mg(OH)2 logPCO2 logPO2 pH");
                        Phreeq.AccumulateLine("-chart_title 'STEP " + x.ToString() + " " + myTreatmentModule[x] + "-" + myTreatmentLayer[x] + ": Saturation Index, Equilibrium Phases'");
                        Phreeq.AccumulateLine("-axis_titles 'Cumulative Retention Time (hours)' 'Saturation Index' 'pH'");
                        // Fixes the saturation-index axis from -7 to 2.
                        Phreeq.AccumulateLine("-axis_scale y_axis -7 2 1 1 ");
                        Phreeq.AccumulateLine("-connect_simulations true");
                        Phreeq.AccumulateLine("-initial_solutions   true");
                        Phreeq.AccumulateLine("-start");
                        Phreeq.AccumulateLine("1 HOURS_CUM = (" + strRclarge + "TOTAL_TIME)/3600 ");
                        Phreeq.AccumulateLine("2 GRAPH_X HOURS_CUM ");
                        Phreeq.AccumulateLine("120 GRAPH_Y SI('Fe(OH)3(a)'), SI('Schwert(1.75)'), SI('Fe(OH)2(a)'), SI('Siderite'), SI('FeS(ppt)'), SI('Manganite'), SI('Pyrochroite'), SI('Al(OH)3(a)'), SI('Hydrobasaluminite'), SI('Calcite'), SI('Gypsum'), SI('Ettringite'), SI('Brucite'), SI('CO2(g)'), SI('O2(g)')  ");
                        Phreeq.AccumulateLine("140 PLOT_XY HOURS_CUM, -LA('H+'), color = Black, line_w = 2, symbol = None, y-axis = 2");
                        Phreeq.AccumulateLine("-end");
                        Phreeq.AccumulateLine("\t-active \tfalse");
                        Phreeq.AccumulateLine("\t-active \ttrue");
                        rowEnabled[xxgrph] = true;
                        xxgrph++;
                    }

                    if (IschkGrph4)
                    {
                        Phreeq.AccumulateLine("");
                        Phreeq.AccumulateLine("USER_GRAPH " + xxgrph.ToString());
                        Phreeq.AccumulateLine("-headings time_hr TOTppt+sor TOTppt Fe(OH)3 FeO(OH)0.6(SO4)0.2 Fe(OH)2 FeS(ppt) MnOOH Mn(OH)2 Al(OH)3 Al(OH)2.5(SO4)0.25 CaCO3 CaSO4:2H2O CaAl0.33(SO4)0.5(OH)2 Mg(OH)2 TOTsor FeII_sor MnII_sor Al_sor Si_sor");
                        Phreeq.AccumulateLine("-chart_title 'STEP " + x.ToString() + " " + myTreatmentModule[x] + "-" + myTreatmentLayer[x] + ": Precipitated Solids'");
                        Phreeq.AccumulateLine("-axis_titles 'Cumulative Retention Time (hours)' 'Milligrams per liter' 'pH'");
                        Phreeq.AccumulateLine("-connect_simulations true");
                        Phreeq.AccumulateLine("-initial_solutions   true");
                        Phreeq.AccumulateLine("-start");
                        Phreeq.AccumulateLine("1 HOURS_CUM = (" + strRclarge + "TOTAL_TIME)/3600 ");
                        Phreeq.AccumulateLine("2 GRAPH_X HOURS_CUM ");
                        // The solids graph needs the BASIC variables defined by
                        // AccumulatePrecipitatedSolidsLines. Its statements 10 to 260 have to come
                        // before BASIC statement 270, which plots them.
                        AccumulatePrecipitatedSolidsLines();
                        Phreeq.AccumulateLine("270 GRAPH_Y TOTPPTS, TOTPPT, HFO3EQ, SCHWEQ, HFO2EQ, FeSEQ, HMO3EQ, HMO2EQ, HAOEQ, BSALEQ, CCEQ, GYEQ, ETTREQ, MgOEQ, TOTSOR, FeIIsor_FeOx, MnIIsor_MnOx, Alsor_AlOx, Sisor_SiO2 ");
                        Phreeq.AccumulateLine("-end");
                        Phreeq.AccumulateLine("\t-active \tfalse");
                        Phreeq.AccumulateLine("\t-active \ttrue");
                        rowEnabled[xxgrph] = true;
                        xxgrph++;
                    }

                    Phreeq.AccumulateLine("");
                    // A simulation with the empty assemblage 0 re-equilibrates SOLUTION x+1 and
                    // saves it back under the same number before the step's own reactions.
                    Phreeq.AccumulateLine("EQUILIBRIUM_PHASES 0");
                    // Solution numbers follow the step number: step 1 uses SOLUTION 2, step 2 uses
                    // SOLUTION 3, and so on.
                    Phreeq.AccumulateLine("USE SOLUTION " + (x + 1).ToString());
                    Phreeq.AccumulateLine("USE EQUILIBRIUM_PHASES 0");
                    Phreeq.AccumulateLine("SAVE SOLUTION " + (x + 1).ToString());
                    Phreeq.AccumulateLine("END");

                    // Caustic steps run one more equilibrium simulation that sets the pH. A Fix_H+
                    // target of -pH (pH 8.5 writes 'Fix_H+ -8.5') makes PHREEQC add the reagent
                    // named by CausticName, up to 20 mol, until the log activity of H+ reaches
                    // that target, while the listed minerals may precipitate. The result again
                    // overwrites SOLUTION x+1, so the kinetic run starts from the dosed water.
                    if (myTreatmentModule[x] == "Lime Products"
                     || myTreatmentModule[x] == "Lime Slurry"
                     || myTreatmentModule[x] == "Caustic Soda"
                     || myTreatmentModule[x] == "Soda Ash")
                    {
                        Phreeq.AccumulateLine("EQUILIBRIUM_PHASES 0");
                        Phreeq.AccumulateLine("#Add caustic to adjust initial pH");
                        Phreeq.AccumulateLine(" Fix_H+ " + (-xpH[x]).ToString(CultureInfo.InvariantCulture) + " " + CausticName + " 20.0");
                        Phreeq.AccumulateLine("\t-force_equality true");
                        Phreeq.AccumulateLine("# mineral equilibrium");
                        // Each mineral line gives the phase, its target saturation index and its
                        // starting moles. Starting at 1e-10 or 0 moles means a phase holds almost
                        // nothing except what precipitates. For several phases the
                        // saturation-index field is filled from the per-module name settings.
                        Phreeq.AccumulateLine("    SiO2(a)  0 1e-10");
                        Phreeq.AccumulateLine("    Hydrobasaluminite  " + BasaluminiteName + " 1e-10");
                        Phreeq.AccumulateLine("    Al(OH)3(a) " + GibbsiteName + " 1e-10");
                        Phreeq.AccumulateLine("    Fe(OH)2(a) 0 1e-10 ");
                        Phreeq.AccumulateLine("    Fe(OH)3(a) " + FerricHydroxideName + " 1e-10");
                        Phreeq.AccumulateLine("    Schwert(1.75)  " + SchwertmanniteName + " 1e-10");
                        Phreeq.AccumulateLine("    Brucite  0 0 ");
                        Phreeq.AccumulateLine("    Portlandite  0 0 ");
                        Phreeq.AccumulateLine("    Pyrochroite  0 1e-10 ");
                        Phreeq.AccumulateLine("    Manganite  0 1e-10 ");
                        Phreeq.AccumulateLine("    Ettringite  0 0");
                        Phreeq.AccumulateLine("    Gypsum  0 1e-10 ");
                        Phreeq.AccumulateLine("    FeS(ppt) 0 1e-10 ");
                        Phreeq.AccumulateLine("    Calcite  " + CalciteName + " 0 ");
                        Phreeq.AccumulateLine("    Siderite  " + FeCO3MnCO3Name + " 0 ");
                        Phreeq.AccumulateLine("    Rhodochrosite  " + FeCO3MnCO3Name + " 0 ");
                        Phreeq.AccumulateLine("END  ");
                        Phreeq.AccumulateLine("USE SOLUTION " + (x + 1).ToString());
                        Phreeq.AccumulateLine("USE EQUILIBRIUM_PHASES 0");
                        Phreeq.AccumulateLine("SAVE SOLUTION " + (x + 1).ToString());
                        Phreeq.AccumulateLine("END");
                    }

                    // This step's phase assemblage is numbered by step so that USE
                    // EQUILIBRIUM_PHASES x in the kinetic run selects it. The gibbsite setting
                    // from GibbsiteName appears here as in the caustic block.
                    Phreeq.AccumulateLine("EQUILIBRIUM_PHASES " + x.ToString());
                    Phreeq.AccumulateLine("    SiO2(a)  0 1e-10");
                    Phreeq.AccumulateLine("    Hydrobasaluminite  " + BasaluminiteName + " 1e-10");
                    Phreeq.AccumulateLine("    Al(OH)3(a) " + GibbsiteName + " 1e-10");
                    Phreeq.AccumulateLine("    Fe(OH)2(a) 0 1e-10 ");
                    Phreeq.AccumulateLine("    Fe(OH)3(a) " + FerricHydroxideName + " 1e-10");
                    Phreeq.AccumulateLine("    Schwert(1.75)  " + SchwertmanniteName + " 1e-10");
                    Phreeq.AccumulateLine("    Brucite  0 0 ");
                    Phreeq.AccumulateLine("    Portlandite  0 0 ");
                    Phreeq.AccumulateLine("    Pyrochroite  0 1e-10 ");
                    Phreeq.AccumulateLine("    Manganite  0 1e-10 ");
                    Phreeq.AccumulateLine("    Ettringite  0 0");
                    Phreeq.AccumulateLine("    Gypsum  0 1e-10 ");
                    Phreeq.AccumulateLine("    FeS(ppt) 0 1e-10 ");
                    Phreeq.AccumulateLine("    Calcite  " + CalciteName + " 0 ");
                    Phreeq.AccumulateLine("    Siderite  " + FeCO3MnCO3Name + " 0 ");
                    Phreeq.AccumulateLine("    Rhodochrosite  " + FeCO3MnCO3Name + " 0 ");
                    Phreeq.AccumulateLine("END  ");
                    Phreeq.AccumulateLine("");

                    // SURFACE x pairs with EQUILIBRIUM_PHASES x and KINETICS x; the kinetic
                    // simulation selects all three together.
                    Phreeq.AccumulateLine("SURFACE " + x.ToString());
                    Phreeq.AccumulateLine("## Hydrous Ferric Oxide, Hfo, surfaces from Dzombak and Morel (1990, Surface Complexation Modeling: New York, John Wiley & Sons, 393 p.)");
                    Phreeq.AccumulateLine("## AUTOCATALYTIC SURFACE PRODUCED BY KINETIC OXIDATION OF FeII  AND PRECIPITATION OF Fe(OH)3(a)");
                    Phreeq.AccumulateLine("##  HFO surface area 5.34E+4 m2/mol (=600 m2/g as FeOOH * 89 g/mol) with 0.005 mol strong sites, 0.2 mol weak sites (Dzombak and Morel, 1990, p. 92-94)");
                    // The autocatalytic Hfo, Hmo and Hao surfaces are tied to the Fe(OH)3(a),
                    // Manganite and Al(OH)3(a) amounts in the equilibrium phases, so their site
                    // totals follow whatever of those phases precipitates during the run.
                    Phreeq.AccumulateLine("\tHfo_sOH\tFe(OH)3(a)\tequilibrium_phase\t0.005\t53400");
                    Phreeq.AccumulateLine("\tHfo_wOH\tFe(OH)3(a)\tequilibrium_phase\t0.2");
                    Phreeq.AccumulateLine("## SPECIFY HFO SURFACE AVAILABLE IN ADDITION TO AUTOCATALYTIC");
                    Phreeq.AccumulateLine("##  divide HFO conc. g/kg by 107 (instead of 89) and then multiply strong sites by 0.005 and weak sites by 0.2");
                    // The additional surfaces take the values derived from the sorbent mass: site
                    // moles, specific area in m2/g and mass. All are written in invariant culture
                    // so the decimal separator is always a period.
                    Phreeq.AccumulateLine("\tHfop_sOH  " + xHfoStrongSites[x].ToString(CultureInfo.InvariantCulture) + "  600.  " + xHfoMass[x].ToString(CultureInfo.InvariantCulture) + "  ");
                    Phreeq.AccumulateLine("\tHfop_wOH  " + xHfoWeakSites[x].ToString(CultureInfo.InvariantCulture) + "\t\t\t\t");
                    Phreeq.AccumulateLine("## Hydrous Manganese Oxide, Hmo, surfaces from Tonkin et al. (2004, Applied Geochemistry 19, 29-53, Table 4)");
                    Phreeq.AccumulateLine("## AUTOCATALYTIC SURFACE PRODUCED BY KINETIC OXIDATION OF MnII AND PRECIPITATION OF MnOOH");
                    Phreeq.AccumulateLine("#  HMO surface area 7.833E+4 m2/mol (= 746 m2/g * 105 g/mol); ");
                    Phreeq.AccumulateLine("#  Xsites 0.141 mol/mol = 0.64*105 g/mol*2.1e-3 mol sites/g and Ysites 0.079 mol/mol = 0.36*105 g/mol*2.1e-3 mol sites/g ");
                    Phreeq.AccumulateLine("\tHmo_xOH\tManganite\tequilibrium_phase\t0.141    78330");
                    Phreeq.AccumulateLine("\tHmo_yOH\tManganite\tequilibrium_phase\t0.079");
                    Phreeq.AccumulateLine("## SPECIFY HMO SURFACE AVAILABLE IN ADDITION TO AUTOCATALYTIC");
                    Phreeq.AccumulateLine("##  HMO conc 0.00001 g/kg (0.01 mg HMO/L); Asp 746 m2/g; 2.1x10-3 mol total sites/g; MnO2:H2O = 105 g/mol");
                    Phreeq.AccumulateLine("##  Xsites 1.34e-3 mol/g = 0.64 * 2.1e-3 mol sites/g; Ysites 0.76e-3 mol/g = 0.36 * 2.1e-3 mol sites/g");
                    // Hmop site moles and mass come from the Mn share of the sorbent, with 746
                    // m2/g as the specific area.
                    Phreeq.AccumulateLine("\tHmop_xOH  " + xHmoXSites[x].ToString(CultureInfo.InvariantCulture) + "  746.  " + xHmoMass[x].ToString(CultureInfo.InvariantCulture) + "  ");
                    Phreeq.AccumulateLine("\tHmop_yOH  " + xHmoYSites[x].ToString(CultureInfo.InvariantCulture) + "\t\t\t\t");
                    Phreeq.AccumulateLine("## Hydrous Aluminum Oxide, Hao, surfaces from Karamalidis and Dzombak (2010, Surface Complexation Modeling, Gibbsite: New York, John Wiley & Sons, 294 p.)");
                    Phreeq.AccumulateLine("## HAO surface area 2.495E+3 m2/mol (32 m2/g as Al(OH)3 with 0.033 mol sites as Gibbsite (78 g/mol, = 3.21e-5 M), 1.058e-6 = 0.033 * 0.0025 / 78 (Karamalidis and Dzombak, 2010, p. 80)");
                    Phreeq.AccumulateLine("## HAO SURFACE PRODUCED BY PRECIPITATION OF Al(OH)3(a)");
                    Phreeq.AccumulateLine("\tHao_OH\tAl(OH)3(a)\tequilibrium_phase\t0.033\t2495");
                    Phreeq.AccumulateLine("##\tHao_OH\tBoehmite\tequilibrium_phase\t0.033\t2495");
                    Phreeq.AccumulateLine("## SPECIFY HAO SURFACE AVAILABLE IN ADDITION TO AUTOCATALYTIC");
                    Phreeq.AccumulateLine("#  HAO conc 0.00001 g/kg (0.01 mg HAO/L);  ");
                    // Haop uses the Al share of the sorbent, with 32 m2/g as the specific area.
                    Phreeq.AccumulateLine("    Haop_OH  " + xHaoSites[x].ToString(CultureInfo.InvariantCulture) + "  32.  " + xHaoMass[x].ToString(CultureInfo.InvariantCulture) + "  ");
                    // -Donnan sets the diffuse-layer option for all surfaces in this block; the
                    // -equilibrate option stays commented out in the script.
                    Phreeq.AccumulateLine("\t-Donnan 1e-08");
                    Phreeq.AccumulateLine("#\t-equilibrate with SOLUTION " + (x + 1).ToString());
                    Phreeq.AccumulateLine("END");
                    Phreeq.AccumulateLine("");

                    // REACTION_TEMPERATURE x applies the strTclarge ramp across the 20 kinetic
                    // steps.
                    Phreeq.AccumulateLine("REACTION_TEMPERATURE " + x.ToString());
                    Phreeq.AccumulateLine(strTclarge);

                    Phreeq.AccumulateLine("KINETICS " + x.ToString());
                    // Kinetic time is this step's own seconds split into 20 steps: 2 hours writes
                    // '7200 seconds in 20 steps', which is 360 s per step, integrated with CVODE.
                    Phreeq.AccumulateLine("\t-steps " + xTotalSeconds[x].ToString(CultureInfo.InvariantCulture) + " seconds in 20 steps   #seconds");
                    Phreeq.AccumulateLine("\t-step_divide 1");
                    Phreeq.AccumulateLine("\t-bad_step_max 500");
                    Phreeq.AccumulateLine("\t-cvode true");
                    Phreeq.AccumulateLine("\t-cvode_steps 100");
                    Phreeq.AccumulateLine("\t-cvode_order 5");
                    Phreeq.AccumulateLine("");

                    Phreeq.AccumulateLine("O2(g) ");
                    Phreeq.AccumulateLine("# PARM(1)=kLaCO2");
                    Phreeq.AccumulateLine("# PARM(2)=factor times kLaCO2 to get kLaO2");
                    Phreeq.AccumulateLine("\t-formula  O2(g) 1 ");
                    Phreeq.AccumulateLine("\t-m\t\t1");
                    Phreeq.AccumulateLine("\t-m0\t\t1");
                    Phreeq.AccumulateLine("#\t-parms\t0.000005\t2.2");
                    // PARM(1) is this step's decarbonation rate, so each step can degas at its own
                    // rate; KO2Factor and KCO2Factor scale it for O2 and CO2, and CO2 also carries
                    // the steady-state log PCO2.
                    Phreeq.AccumulateLine("\t-parms " + xDecarbRate[x].ToString(CultureInfo.InvariantCulture) + " ' ' " + KO2Factor.ToString(CultureInfo.InvariantCulture) + " ");
                    Phreeq.AccumulateLine("\t-tol\t1e-08");

                    Phreeq.AccumulateLine("CO2(g)");
                    Phreeq.AccumulateLine("# PARM(1)=kLaCO2");
                    Phreeq.AccumulateLine("# PARM(2)=factor times kLaCO2 to get kLaCO2");
                    Phreeq.AccumulateLine("# PARM(3)=steady-state logPCO2");
                    Phreeq.AccumulateLine("\t-formula  CO2(g)  1");
                    Phreeq.AccumulateLine("\t-m\t1");
                    Phreeq.AccumulateLine("\t-m0\t1");
                    Phreeq.AccumulateLine("#\t-parms\t0.000005\t1.0");
                    Phreeq.AccumulateLine("\t-parms " + xDecarbRate[x].ToString(CultureInfo.InvariantCulture) + " ' ' " + KCO2Factor.ToString(CultureInfo.InvariantCulture) + " ' ' " + SteadyStatelogpCO2Name + "  ");
                    Phreeq.AccumulateLine("\t-tol\t1e-08");

                    Phreeq.AccumulateLine("Calcite ");
                    Phreeq.AccumulateLine("# PARM(1) = surface area cm^2/mol");
                    Phreeq.AccumulateLine("# PARM(2) = shape factor\t");
                    // Calcite's -m is the step's limestone fraction and PARM(1) its surface area.
                    // As the commented template notes, an area of 0 keeps the limestone from
                    // reacting.
                    Phreeq.AccumulateLine("\t-m  " + xfcc[x].ToString(CultureInfo.InvariantCulture) + " ");
                    Phreeq.AccumulateLine("\t-m0\t1");
                    Phreeq.AccumulateLine("#\t-parms\t0\t 0.67 # cm^2/mol calcite, exp factor, PARM(1) =0 limestone DOES NOT REACT\t");
                    Phreeq.AccumulateLine("\t-parms " + xSA[x].ToString(CultureInfo.InvariantCulture) + " ' ' " + EXPcc.ToString(CultureInfo.InvariantCulture) + " ");
                    Phreeq.AccumulateLine("\t-tol\t1e-08");

                    Phreeq.AccumulateLine("Fe_H2O2M");
                    Phreeq.AccumulateLine("# oxidation rate factor, k, 1/(mol/L)(1/s) computed as function of pH");
                    Phreeq.AccumulateLine("# PARM(1) = adjustment factor");
                    Phreeq.AccumulateLine("\t-formula  Fe_di  -2 Fe_tri  +2  OH  +2");
                    // H2O21 is nonzero only on a Hydrogen Peroxide step, so on other steps this
                    // reaction has no reactant.
                    Phreeq.AccumulateLine("\t-m\t" + H2O21.ToString(CultureInfo.InvariantCulture) + " ");
                    Phreeq.AccumulateLine("\t-m0\t1");
                    Phreeq.AccumulateLine("\t-parms  " + FactorH.ToString(CultureInfo.InvariantCulture) + " ");
                    Phreeq.AccumulateLine("\t-tol\t1e-08");

                    Phreeq.AccumulateLine("Fe_di_ox_hom # homogeneous oxidation FeII ");
                    Phreeq.AccumulateLine("# PARM(1) = homogeneous oxidation rate constant kFeHOM, (mol/l)-2 s-1 atm-1, from Singer and Stumm (1970).");
                    Phreeq.AccumulateLine("# PARM(2) = factorFeHOM, adjusts homogeneous oxidation rate constant kFeHOM");
                    Phreeq.AccumulateLine("# PARM(3) = MPN iron oxidizing bacteria, cells/L ");
                    Phreeq.AccumulateLine("# PARM(4) = adjustment factor for acidophilic microbial rate");
                    Phreeq.AccumulateLine("\t-formula  Fe_di  -1.0 Fe_tri 1.0");
                    Phreeq.AccumulateLine("#\t-parms\t1.33E+12 \t1 \t0.53E+12 \t1 # homogeneous rate, factorFeHOM, MPNbact, adjustmentfactor");
                    // The iron oxidation reactions write fixed base rate constants followed by the
                    // user factors. 0.53E+12 is converted through ToString and appears in the
                    // script as 530000000000.
                    Phreeq.AccumulateLine("\t-parms  1.33E+12 " + KFeHomogeneousFactor.ToString(CultureInfo.InvariantCulture) + " ' ' " + (0.53E+12).ToString(CultureInfo.InvariantCulture) + " ' ' " + KBacteriaFactor.ToString(CultureInfo.InvariantCulture) + " ");
                    Phreeq.AccumulateLine("\t-tol\t1e-08");

                    Phreeq.AccumulateLine("Fe_di_ox_het # heterogeneous oxidation FeII by HFO, adsorption model, from Sung and Morgan (1980)");
                    Phreeq.AccumulateLine("# PARM(1) = heterogeneous oxidation rate constant k2a, (mol/l)-1 s-1, from Sung and Morgan (1980) ");
                    Phreeq.AccumulateLine("# PARM(2) = factorFeHET, adjusts heterogeneous oxidation rate constant");
                    Phreeq.AccumulateLine("# PARM(3) = MPN iron oxidizing bacteria, cells/L ");
                    Phreeq.AccumulateLine("# PARM(4) = adjustment factor for neutrophilic microbial rate, optimum pH (6.5-7.5) and DO (1.9-2.2 mg/L)");
                    Phreeq.AccumulateLine("\t-formula  Fe_di  -1.0 Fe_tri 1.0");
                    Phreeq.AccumulateLine("#\t-parms\t73\t1 \t0.53E+12 \t1 # heterogeneous rate, factorFeHET, MPNbact, adjustmentfactor");
                    Phreeq.AccumulateLine("\t-parms  73 " + KFeHeterogeneousFactor.ToString(CultureInfo.InvariantCulture) + " ' ' " + (0.53E+12).ToString(CultureInfo.InvariantCulture) + " ' ' " + KBacteriaFactor.ToString(CultureInfo.InvariantCulture) + " ");
                    Phreeq.AccumulateLine("\t-tol\t1e-08");

                    Phreeq.AccumulateLine("Fe_di_NO3 # oxidation of FeII by NO3, combined homogeneous and microbial, should use same values for k1ho and MPNbact as above");
                    Phreeq.AccumulateLine("# PARM(1) = homogeneous oxidation rate constant kFeHOM, (mol/l)-2 s-1 atm-1, from Singer and Stumm (1970).");
                    Phreeq.AccumulateLine("# PARM(2) = factorFeHOM, adjusts homogeneous oxidation rate constant kFeHOM");
                    Phreeq.AccumulateLine("# PARM(3) = f1, fraction NO3 rate compared to O2");
                    Phreeq.AccumulateLine("\t-formula  Fe_di  -1.0 Fe_tri +1.0  N_fiv  -0.2  N_zero +0.2");
                    Phreeq.AccumulateLine("#\t-parms\t1.33E+12\t1\t0.25 # homogeneous rate, factorFeHOM, f1");
                    // Nitrate-driven Fe(II) oxidation uses the same homogeneous constant and
                    // KFeHomogeneousFactor as Fe_di_ox_hom, plus KFeNo3Factor as the nitrate
                    // fraction.
                    Phreeq.AccumulateLine("\t-parms  1.33E+12 " + KFeHomogeneousFactor.ToString(CultureInfo.InvariantCulture) + " ' ' " + KFeNo3Factor.ToString(CultureInfo.InvariantCulture) + " ");
                    Phreeq.AccumulateLine("\t-tol\t1e-08");

                    Phreeq.AccumulateLine("Mn_di_ox_hom # homogeneous oxidation MnII");
                    Phreeq.AccumulateLine("# PARM(1) = homogeneous oxidation rate constant kMnHOM, (mol/l)^-2.56 s-1 atm-1, as reported by Davies and Morgan (1989) Eq. 26, 2.08e-2 = 1.25 min-1 /60 at 25C");
                    Phreeq.AccumulateLine("# PARM(2) = factorMnHOM, adjusts homogeneous oxidation rate constant kMnHOM");
                    Phreeq.AccumulateLine("\t-formula Mn_di -1.0 Mn_tri 1.0 # Manganite instead of MnO2");
                    Phreeq.AccumulateLine("#\t-parms 2.08e-2 \t1 # (mol/l)^-2.56 s-1 atm-1; as reported by Davies and Morgan (1989) Eq. 26, 2.08e-2 = 1.25 min-1 /60 at 25C");
                    Phreeq.AccumulateLine("\t-parms 2.08e-2 " + KMnHomogeneousFactor.ToString(CultureInfo.InvariantCulture) + " ");
                    Phreeq.AccumulateLine("\t-tol\t1e-08");

                    Phreeq.AccumulateLine("Mn_di_ox_hfo # heterogeneous oxidation MnII by HFO");
                    Phreeq.AccumulateLine("# PARM(1) = heterogeneous oxidation rate constant kMnHFO, (mol/l)-1 s-1 atm-1, rate for FeOx from Davies and Morgan (1989) Table V, 2.1e-4 = 0.0126 min-1 / 60 at 25C");
                    Phreeq.AccumulateLine("# PARM(2) = factor2hfo, adjusts heterogeneous oxidation rate constant kMnHFO");
                    Phreeq.AccumulateLine("\t-formula Mn_di -1 Mn_tri 1.0 # Manganite instead of MnO2");
                    Phreeq.AccumulateLine("#\t-parms 2.1e-4 \t1 # (mol/l)-1 s-1 atm-1; rate from Davies and Morgan (1989) Table V, 2.1e-4 = 0.0126 min-1 / 60 at 25C");
                    // Mn(II) oxidation on HFO and on HMO share the base constant 2.1e-4 and differ
                    // only in their user factors.
                    Phreeq.AccumulateLine("\t-parms 2.1e-4 \t" + KMnHFOFactor.ToString(CultureInfo.InvariantCulture) + " ");
                    Phreeq.AccumulateLine("\t-tol\t1e-08");

                    Phreeq.AccumulateLine("Mn_di_ox_hmo # heterogeneous oxidation MnII by HMO");
                    Phreeq.AccumulateLine("# PARM(1) = heterogeneous oxidation rate constant kMnHFO, (mol/l)-1 s-1 atm-1, rate for FeOx from Davies and Morgan (1989) Table V, 2.1e-4 = 0.0126 min-1 / 60 at 25C");
                    Phreeq.AccumulateLine("# PARM(2) = factor2hmo, adjusts heterogeneous oxidation rate constant kMnHFO, assumed 0.5 because of spontaneous disproportionation, 2Mn+3 = Mn+2 + Mn+4");
                    Phreeq.AccumulateLine("\t-formula Mn_di -1 Mn_tri 1.0 # Manganite instead of MnO2");
                    Phreeq.AccumulateLine("#\t-parms 2.1e-4 \t0.5 # (mol/l)-1 s-1 atm-1; rate from Davies and Morgan (1989) Table V, 2.1e-4 = 0.0126 min-1 / 60 at 25C, assumed rate as Hfo");
                    Phreeq.AccumulateLine("\t-parms 2.1e-4 \t" + KMnHMOFactor.ToString(CultureInfo.InvariantCulture) + " ");
                    Phreeq.AccumulateLine("\t-tol\t1e-08");

                    Phreeq.AccumulateLine("Pyrolusite # reduction of MnOx by adsorbed FeII, using rate constant for Fe_di_het");
                    Phreeq.AccumulateLine("# PARM(1) = heterogeneous oxidation rate constant k2a, (mol/l)-1 s-1, from Tamura et al. (1976)");
                    Phreeq.AccumulateLine("# PARM(2) = factor2a, adjusts heterogeneous oxidation rate constant");
                    Phreeq.AccumulateLine("\t-formula  Mn_tri -1.0 Mn_di 1.0");
                    // Pyrolusite takes Mn_tri back to Mn_di, scaled by KFe2MnOxidationFactor.
                    Phreeq.AccumulateLine("\t-parms  73 " + KFe2MnOxidationFactor.ToString(CultureInfo.InvariantCulture) + " ");

                    // The three DOC reactions are added only when the two sources together contain
                    // DOC. All three reuse the eight constants in docParms, append
                    // DissOrgCarbonFactor as PARM(9), and differ only in their -formula.
                    if (Convert.ToDouble(Source1DOC) + Convert.ToDouble(Source2DOC) > 0)
                    {
                        string docParms = "\t-parms 1.57e-9 \t2.94e-4   1.57e-11\t1.55e-4\t    1.00e-13   1.00e-4\t5.60e-5\t    2.00e-4 \t";

                        Phreeq.AccumulateLine("DOC_O2 # Dissolved organic carbon (aqueous) using stoichiometry for CH2O, this block computes O2 reduction");
                        Phreeq.AccumulateLine("## Parms for sediment organic matter, slow degradation (Appelo and Postma, 2005, p. 526, Table 10.4, rate in mol/L/s); PARM(9) is adjustment factor for fast degradation of dissolved organic carbon (Eckert and Appelo, 2002) ");
                        Phreeq.AccumulateLine("## Stoichimetry as follows: ");
                        Phreeq.AccumulateLine("## CH2O + O2 = CO2 + H2O      \t\t\t\t# PARM(1) = k_O2  = 1.57e-09 1/sec = 1.57e-9 * 1.00; PARM(2) = khalf_O2  = 2.94e-4 mol/L");
                        Phreeq.AccumulateLine("## CH2O + 0.8NO3- + 0.8H+ = CO2 + 0.4N2 + 1.4H2O \t\t# PARM(3) = k_NO3 = 1.57e-11 1/sec = 1.57e-9 * 0.01; PARM(4) = khalf_NO3 = 1.55e-4 mol/L");
                        Phreeq.AccumulateLine("## CH2O + H+ + 0.5SO4-2 = CO2 + 0.5H2S \t\t\t# PARM(5) = k_SO4 = 1.00e-13 1/sec = 1.57e-9 * 6.4e-5; PARM(6) = khalf_SO4 = 1.00e-4 mol/L");
                        Phreeq.AccumulateLine("## PARM(7) = k_doc = 5.60e-5 1/sec;  PARM(8) = khalf_doc = 2.00e-4 mol/L;  PARM(9) = adjustment factor");
                        Phreeq.AccumulateLine("\t-formula Doc -1.0 O -2.0\t");
                        Phreeq.AccumulateLine("#-parms 1.57e-9 \t2.94e-4   1.57e-11\t1.55e-4\t    1.00e-13   1.00e-4\t5.60e-5\t    2.00e-4 \t1.0e+0 # Parms for sediment organic matter, slow degradation (Appelo and Postma, 2005, p. 526, Table 10.4, rate in mol/L/s); PARM(9) is adjustment factor for fast degradation of dissolved organic carbon (Eckert and Appelo, 2002) ");
                        Phreeq.AccumulateLine(docParms + DissOrgCarbonFactor.ToString(CultureInfo.InvariantCulture) + " ");
                        Phreeq.AccumulateLine("\t-tol    1.e-8");

                        Phreeq.AccumulateLine("DOC_SO4 # Dissolved organic carbon (aqueous) using stoichiometry for CH2O, this block computes SO4 reduction");
                        Phreeq.AccumulateLine("\t-formula Doc -1.0 S_six+6 -0.5 S_ndi-2 +0.5");
                        Phreeq.AccumulateLine(docParms + DissOrgCarbonFactor.ToString(CultureInfo.InvariantCulture) + " ");
                        Phreeq.AccumulateLine("\t-tol    1.e-8");

                        Phreeq.AccumulateLine("DOC_NO3 # Dissolved organic carbon (aqueous) using stoichiometry for CH2O, this block computes NO3 reduction");
                        Phreeq.AccumulateLine("\t-formula Doc -1.0 N_fiv -0.8 N_zero  +0.8");
                        Phreeq.AccumulateLine(docParms + DissOrgCarbonFactor.ToString(CultureInfo.InvariantCulture) + " ");
                        Phreeq.AccumulateLine("\t-tol    1.e-8");
                    }

                    // The solid organic carbon reactions appear only for a positive amount, which
                    // becomes -m of each SOC reaction with -m0 20 and SolidOrgCarbonFactor as
                    // PARM(7).
                    if (Convert.ToDouble(xOCeq[x]) > 0)
                    {
                        string socParms = "\t-parms 1.57e-9 \t2.94e-4   1.57e-11\t1.55e-4\t    1.00e-13   1.00e-4 \t";

                        Phreeq.AccumulateLine("SOC_O2 # Sediment organic carbon (solid) reaction in oxidizing or reducing conditions, this block computes O2 reduction");
                        Phreeq.AccumulateLine("## Parms for sediment organic matter, slow degradation (Appelo and Postma, 2005, p. 526); PARM(7) is adjustment factor");
                        Phreeq.AccumulateLine("## Stoichimetry as follows: ");
                        Phreeq.AccumulateLine("## CH2O + O2 = CO2 + H2O      \t\t\t\t# PARM(1) = k_O2  = 1.57e-09 1/sec = 1.57e-9 * 1.00; PARM(2) = khalf_O2  = 2.94e-4 mol/L");
                        Phreeq.AccumulateLine("## CH2O + 0.8NO3- + 0.8H+ = CO2 + 0.4N2 + 1.4H2O \t\t# PARM(3) = k_NO3 = 1.57e-11 1/sec = 1.57e-9 * 0.01; PARM(4) = khalf_NO3 = 1.55e-4 mol/L");
                        Phreeq.AccumulateLine("## CH2O + H+ + 0.5SO4-2 = CO2 + 0.5H2S \t\t\t# PARM(5) = k_SO4 = 1.00e-13 1/sec = 1.57e-9 * 6.4e-5; PARM(6) = khalf_SO4 = 1.00e-4 mol/L");
                        Phreeq.AccumulateLine("## PARM(7) = adjustment factor");
                        Phreeq.AccumulateLine("\t-formula C");
                        Phreeq.AccumulateLine("#\t-m \t0.\t#Value of 0 indicates none available for reaction");
                        Phreeq.AccumulateLine("\t-m \t" + xOCeq[x].ToString(CultureInfo.InvariantCulture) + " ");
                        Phreeq.AccumulateLine("\t-m0  20.0");
                        Phreeq.AccumulateLine("#\t-parms 1.57e-9 \t2.94e-4   1.57e-11\t1.55e-4\t    1.00e-13   1.00e-4 \t1.0e+2 # Parms for sediment organic matter, slow degradation (Appelo and Postma, 2005, p. 526); PARM(7) is adjustment factor");
                        Phreeq.AccumulateLine(socParms + SolidOrgCarbonFactor.ToString(CultureInfo.InvariantCulture) + " ");
                        Phreeq.AccumulateLine("\t-tol    1e-08");

                        Phreeq.AccumulateLine("SOC_SO4 # Sediment organic carbon (solid) reaction in oxidizing or reducing conditions, this block computes SO4 reduction");
                        Phreeq.AccumulateLine("\t-formula C -1.0 S_six+6 -0.5 S_ndi-2 +0.5");
                        Phreeq.AccumulateLine("#\t-m \t0.\t#Value of 0 indicates none available for reaction");
                        Phreeq.AccumulateLine("\t-m \t" + xOCeq[x].ToString(CultureInfo.InvariantCulture) + " ");
                        Phreeq.AccumulateLine("\t-m0  20.0");
                        Phreeq.AccumulateLine(socParms + SolidOrgCarbonFactor.ToString(CultureInfo.InvariantCulture) + " ");
                        Phreeq.AccumulateLine("\t-tol    1e-08");

                        Phreeq.AccumulateLine("SOC_NO3 # Sediment organic carbon (solid) reaction in oxidizing or reducing conditions, this block computes NO3 reduction");
                        Phreeq.AccumulateLine("\t-formula C -1.0 N_fiv -0.8 N_zero +0.8");
                        Phreeq.AccumulateLine("#\t-m \t0.\t#Value of 0 indicates none available for reaction");
                        Phreeq.AccumulateLine("\t-m \t" + xOCeq[x].ToString(CultureInfo.InvariantCulture) + " ");
                        Phreeq.AccumulateLine("\t-m0  20.0");
                        Phreeq.AccumulateLine(socParms + SolidOrgCarbonFactor.ToString(CultureInfo.InvariantCulture) + " ");
                        Phreeq.AccumulateLine("\t-tol    1e-08");

                        Phreeq.AccumulateLine("H2S_FeII_hfo # Coupled oxidation of sulfide, reduction of ferrihydrite, and release of Fe+2, this block computes SO4-2");
                        Phreeq.AccumulateLine("# PARM(1) = heterogeneous rate constant for H2S oxidation ke1>FeS-, 30/hr = 8.33e-3/sec, multiplied by >FeS-1 mol/m2");
                        Phreeq.AccumulateLine("# PARM(2) = heterogeneous rate constant for H2S oxidation ke2>FeHS, 400/hr = 1.11e-1/sec, multiplied by >FeHS mol/m2");
                        Phreeq.AccumulateLine("# PARM(3) = rate adjustment factor");
                        Phreeq.AccumulateLine("# PARM(4) = HFO surface area m2 = HFO g * 600 m2/g ");
                        Phreeq.AccumulateLine("    -formula  S_ndi  -1 S_six  1 Fe_di 0.0667 Fe_tri -0.0667 # 0.0667 = 1/15 mole ratio of H2S oxidized to FeII released, reported by Peiffer et al. to be 15X");
                        Phreeq.AccumulateLine("    -m        1");
                        Phreeq.AccumulateLine("    -m0       1");
                        // The sulfide-driven ferric reduction is written only inside this branch.
                        // It takes this step's HFO surface area as PARM(4), for example 230 from
                        // the sorbent example above.
                        Phreeq.AccumulateLine("    -parms    0.00833 0.111 " + FerricOxideReductionFactor.ToString(CultureInfo.InvariantCulture) + " " + xHfoSurfaceArea[x].ToString(CultureInfo.InvariantCulture) + " ");
                        Phreeq.AccumulateLine("    -tol      1e-07");
                    }

                    // These graph blocks follow KINETICS, so the kinetic simulation below uses
                    // them. Their numbers repeat the ones given earlier in this step, so they
                    // replace those earlier definitions.
                    if (IschkGrph1)
                    {
                        Phreeq.AccumulateLine("");
                        Phreeq.AccumulateLine("USER_GRAPH " + gcounter2.ToString());
                        Phreeq.AccumulateLine("-headings time_ Fe(2) Fe(3) Mn(2) Al O2 NO3 DOC TempC pH ");
                        Phreeq.AccumulateLine("-chart_title 'STEP " + x.ToString() + " " + myTreatmentModule[x] + "-" + myTreatmentLayer[x] + ": Attenuation of FeII, MnII, Al, etc.'");
                        Phreeq.AccumulateLine("-axis_titles 'Cumulative Retention Time (hours)' 'Milligrams per liter, DegC' 'pH'");
                        Phreeq.AccumulateLine("-connect_simulations true");
                        Phreeq.AccumulateLine("-initial_solutions   true");
                        Phreeq.AccumulateLine("-start");
                        Phreeq.AccumulateLine("1 HOURS_CUM = (" + strRclarge + "TOTAL_TIME)/3600 ");
                        Phreeq.AccumulateLine("2 GRAPH_X HOURS_CUM ");
                        Phreeq.AccumulateLine("120 GRAPH_Y TOT('Fe_di')*GFW('Fe')*1e3, TOT('Fe_tri')*GFW('Fe')*1e3, TOT('Mn_di')*GFW('Mn')*1e3, TOT('Al')*GFW('Al')*1e3, TOT('O(0)')*GFW('O')*1e3, TOT('N_fiv')*GFW('N')*1e3, TOT('Doc')*GFW('C')*1e3, TC");
                        Phreeq.AccumulateLine("140 PLOT_XY HOURS_CUM, -LA('H+'), color = Black, line_w = 2, symbol = None, y-axis = 2");
                        Phreeq.AccumulateLine("-end");
                        Phreeq.AccumulateLine("\t-active \tfalse");
                        Phreeq.AccumulateLine("\t-active \ttrue");
                        gcounter2++;
                    }

                    if (IschkGrph2)
                    {
                        Phreeq.AccumulateLine("");
                        Phreeq.AccumulateLine("USER_GRAPH " + gcounter2.ToString());
                        Phreeq.AccumulateLine("-headings time_hr NetAcid Alk Ca Na SO4/10 pH");
                        Phreeq.AccumulateLine("-chart_title 'STEP " + x.ToString() + " " + myTreatmentModule[x] + "-" + myTreatmentLayer[x] + ": Acidity, Alk, Ca, Na'");
                        Phreeq.AccumulateLine("-axis_titles 'Cumulative Retention Time (hours)' 'Alk & Net Acidity (mg/L CaCO3), Ca Na SO4 (mg/L)' 'pH'");
                        Phreeq.AccumulateLine("-axis_scale x_axis auto auto auto auto");
                        Phreeq.AccumulateLine("-axis_scale y_axis auto auto auto auto #log");
                        Phreeq.AccumulateLine("-connect_simulations true");
                        Phreeq.AccumulateLine("-initial_solutions   true");
                        Phreeq.AccumulateLine("-start");
                        Phreeq.AccumulateLine("1 HOURS_CUM = (" + strRclarge + "TOTAL_TIME)/3600 ");
                        Phreeq.AccumulateLine("2 GRAPH_X HOURS_CUM ");
                        Phreeq.AccumulateLine("15   ALK2 = ALK");
                        Phreeq.AccumulateLine("20   IF ALK < 0 THEN ALK2 = 0");
                        Phreeq.AccumulateLine("30 GRAPH_Y 50050*(MOL('H+') + TOT('Fe_di')*2 + TOT('Fe_tri')*3 + TOT('Al')*3 + TOT('Mn_di')*2 + TOT('Mn_tri')*3 - ALK2), ALK*50050, TOT('Ca')*GFW('Ca')*1e3, TOT('Na')*GFW('Na')*1e3, TOT('S_six')*(GFW('S')+4*GFW('O'))*1e2");
                        Phreeq.AccumulateLine("40 PLOT_XY HOURS_CUM, -LA('H+'), color = Black, line_w = 2, symbol = None, y-axis = 2");
                        Phreeq.AccumulateLine("-end");
                        Phreeq.AccumulateLine("\t-active \tfalse");
                        Phreeq.AccumulateLine("\t-active \ttrue");
                        gcounter2++;
                    }

                    if (IschkGrph3)
                    {
                        Phreeq.AccumulateLine("");
                        Phreeq.AccumulateLine("USER_GRAPH " + gcounter2.ToString());
                        Phreeq.AccumulateLine("-headings time_hr Fe(OH)3 FeO(OH)0.6(SO4)0.2 Fe(OH)2(a) FeCO3 FeS(ppt) MnOOH Mn(OH)2 Al(OH)3 Al(OH)2.5(SO4)0.25 CaCO3 CaSO4:2H2O CaAl0.33(SO4)0.5(OH)2 Mg(OH)2 logPCO2 logPO2 pH");
                        Phreeq.AccumulateLine("-chart_title 'STEP " + x.ToString() + " " + myTreatmentModule[x] + "-" + myTreatmentLayer[x] + ": Saturation Index, Equilibrium Phases'");
                        Phreeq.AccumulateLine("-axis_titles 'Cumulative Retention Time (hours)' 'Saturation Index' 'pH'");
                        Phreeq.AccumulateLine("-axis_scale y_axis -7 2 1 1 ");
                        Phreeq.AccumulateLine("-connect_simulations true");
                        Phreeq.AccumulateLine("-initial_solutions   true");
                        Phreeq.AccumulateLine("-start");
                        Phreeq.AccumulateLine("1 HOURS_CUM = (" + strRclarge + "TOTAL_TIME)/3600 ");
                        Phreeq.AccumulateLine("2 GRAPH_X HOURS_CUM ");
                        Phreeq.AccumulateLine("120 GRAPH_Y SI('Fe(OH)3(a)'), SI('Schwert(1.75)'), SI('Fe(OH)2(a)'), SI('Siderite'), SI('FeS(ppt)'), SI('Manganite'), SI('Pyrochroite'), SI('Al(OH)3(a)'), SI('Hydrobasaluminite'), SI('Calcite'), SI('Gypsum'), SI('Ettringite'), SI('Brucite'), SI('CO2(g)'), SI('O2(g)')  ");
                        Phreeq.AccumulateLine("140 PLOT_XY HOURS_CUM, -LA('H+'), color = Black, line_w = 2, symbol = None, y-axis = 2");
                        Phreeq.AccumulateLine("-end");
                        Phreeq.AccumulateLine("\t-active \tfalse");
                        Phreeq.AccumulateLine("\t-active \ttrue");
                        gcounter2++;
                    }

                    if (IschkGrph4)
                    {
                        Phreeq.AccumulateLine("");
                        Phreeq.AccumulateLine("USER_GRAPH " + gcounter2.ToString());
                        Phreeq.AccumulateLine("-headings time_hr TOTppt+sor TOTppt Fe(OH)3 FeO(OH)0.6(SO4)0.2 Fe(OH)2 FeS(ppt) MnOOH Mn(OH)2 Al(OH)3 Al(OH)2.5(SO4)0.25 CaCO3 CaSO4:2H2O CaAl0.33(SO4)0.5(OH)2 Mg(OH)2 TOTsor FeII_sor MnII_sor Al_sor Si_sor");
                        Phreeq.AccumulateLine("-chart_title 'STEP " + x.ToString() + " " + myTreatmentModule[x] + "-" + myTreatmentLayer[x] + ": Precipitated Solids'");
                        Phreeq.AccumulateLine("-axis_titles 'Cumulative Retention Time (hours)' 'Milligrams per liter' 'pH'");
                        Phreeq.AccumulateLine("-connect_simulations true");
                        Phreeq.AccumulateLine("-initial_solutions   true");
                        Phreeq.AccumulateLine("-start");
                        Phreeq.AccumulateLine("1 HOURS_CUM = (" + strRclarge + "TOTAL_TIME)/3600 ");
                        Phreeq.AccumulateLine("2 GRAPH_X HOURS_CUM ");
                        AccumulatePrecipitatedSolidsLines();
                        Phreeq.AccumulateLine("270 GRAPH_Y TOTPPTS, TOTPPT, HFO3EQ, SCHWEQ, HFO2EQ, FeSEQ, HMO3EQ, HMO2EQ, HAOEQ, BSALEQ, CCEQ, GYEQ, ETTREQ, MgOEQ, TOTSOR, FeIIsor_FeOx, MnIIsor_MnOx, Alsor_AlOx, Sisor_SiO2");
                        Phreeq.AccumulateLine("-end");
                        Phreeq.AccumulateLine("\t-active \tfalse");
                        Phreeq.AccumulateLine("\t-active \ttrue");
                        gcounter2++;
                    }

                    Phreeq.AccumulateLine("");
                    // The kinetic simulation. INCREMENTAL_REACTIONS true makes each of the 20
                    // steps continue from the previous one. Equilibrium phases, surfaces, kinetics
                    // and the temperature ramp all act on SOLUTION x+1, and the result is saved as
                    // SOLUTION x+2, which the next step reads as its own x+1. After two steps the
                    // final water is in SOLUTION 4.
                    Phreeq.AccumulateLine("INCREMENTAL_REACTIONS true");
                    Phreeq.AccumulateLine("USE EQUILIBRIUM_PHASES " + x.ToString());
                    Phreeq.AccumulateLine("USE SURFACE " + x.ToString());
                    Phreeq.AccumulateLine("USE SOLUTION " + (x + 1).ToString());
                    Phreeq.AccumulateLine("USE KINETICS " + x.ToString());
                    Phreeq.AccumulateLine("USE REACTION_TEMPERATURE " + x.ToString());
                    Phreeq.AccumulateLine("SAVE SOLUTION " + (x + 2).ToString());
                    Phreeq.AccumulateLine("END");
                    Phreeq.AccumulateLine("");

                    x++;
                }




                // Output goes to the Workspace folder. The error file is always written, and the
                // full report only when IschkOutputReport is set. With an empty list no step
                // created Phreeq here, so these settings apply to whatever object the property
                // already holds.
                Phreeq.ErrorFileName = Path.Combine(Workspace, "testphreeqerror.txt");
                Phreeq.ErrorFileOn = true;
                Phreeq.OutputStringOn = true;
                Phreeq.SelectedOutputFileOn = true;
                if (IschkOutputReport == true)
                {
                    Phreeq.OutputFileOn = true;
                    Phreeq.OutputFileName = Path.Combine(Workspace, "TreatTrainMix2_phreeqcReport.out");
                }

                // Runs the whole accumulated script in one call; ReadExcelOutput follows only if
                // RunAccumulated returns without throwing.
                Phreeq.RunAccumulated();

                ReadExcelOutput();

            }
            catch (Exception e)
            {
                // Only the exception message is shown, whether it comes from input conversion,
                // array indexing or PHREEQC itself.
                ShowMajorError(e.Message);
            }

        }

        /// <summary>
        /// Writes BASIC statements 10 to 260 for the solids graphs, which then plot at statement
        /// 270. Each equilibrium-phase amount from EQUI is multiplied by a formula weight built
        /// from GFW and by 1e3 to give mg/L. Sorbed Fe(II), Mn(II), Al and Si are summed over the
        /// Hfo, Hfop, Hmo, Hmop, Hao and Haop species. It appends to the shared Phreeq object, so
        /// it must be called after Phreeq exists and inside an open -start block.
        /// </summary>
        private void AccumulatePrecipitatedSolidsLines()
        {
            Phreeq.AccumulateLine(" 10 REM COMPUTE TOTAL PRECIPITATED");
            // Example: 0.001 mol of Al(OH)3(a) times a formula weight of about 78 g/mol times 1e3
            // gives about 78 mg/L.
            Phreeq.AccumulateLine(" 20  HAOEQ  = EQUI('Al(OH)3(a)')*(GFW('Al')+3*(GFW('O')+GFW('H')))*1e3  \t\t\t\t# mg/L total Al solids as Al(OH)3");
            // The 1/4 factor divides the four-aluminum formula weight to give mass per aluminum;
            // schwertmannite and ettringite use 1/8 and 1/6 in the same way.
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
            // TOTPPT sums the thirteen phase masses computed above. A phase added to the
            // assemblages shows up in the total only if it is also added here.
            Phreeq.AccumulateLine("150  TOTPPT  = HAOEQ + BSALEQ + SiO2EQ + HFO3EQ + SCHWEQ + HFO2EQ + HMO3EQ + HMO2EQ + MgOEQ + CCEQ + GYEQ + ETTREQ + FeSEQ\t\t\t# mg/L total precipitated ");
            Phreeq.AccumulateLine("160 REM COMPUTE TOTAL SORBED TO INCLUDE WITH TOTAL PRECIPITATED");
            Phreeq.AccumulateLine("170  FeII_sor = MOL('Hfo_sOFe_di+') + MOL('Hfo_wOFe_di+') + MOL('Hfo_wOFe_diOH') + MOL('Hfop_sOFe_di+') + MOL('Hfop_wOFe_di+') + MOL('Hfop_wOFe_diOH') + MOL('Hmo_xOFe_di+') + MOL('Hmo_xOFe_diOH') + MOL('Hmo_yOFe_di+') + MOL('Hmo_yOFe_diOH') + MOL('Hmop_xOFe_di+') + MOL('Hmop_xOFe_diOH') + MOL('Hmop_yOFe_di+') + MOL('Hmop_yOFe_diOH') + MOL('Hao_OFe_di+') + MOL('Haop_OFe_di+')  ");
            // Sorbed Fe(II) is converted at the Fe(OH)3 formula weight and sorbed Mn(II) at MnOOH,
            // so the sorbed amounts are reported as masses of those solids.
            Phreeq.AccumulateLine("180  FeIIsor_FeOx = FeII_sor*(GFW('Fe')+3*(GFW('O')+GFW('H')))*1e3 \t");
            Phreeq.AccumulateLine("190  MnII_sor = MOL('Hfo_sOMn_di+') + MOL('Hfo_wOMn_di+') + MOL('Hfo_wOMn_diOH') + MOL('Hfop_sOMn_di+') + MOL('Hfop_wOMn_di+') + MOL('Hfop_wOMn_diOH') + MOL('Hmo_xOMn_di+') + MOL('Hmo_xOMn_diOH') + MOL('Hmo_yOMn_di+') + MOL('Hmo_yOMn_diOH') + MOL('Hmop_xOMn_di+') + MOL('Hmop_xOMn_diOH') + MOL('Hmop_yOMn_di+') + MOL('Hmop_yOMn_diOH') + MOL('Hao_OMn_di+') + MOL('Haop_OMn_di+') ");
            Phreeq.AccumulateLine("200  MnIIsor_MnOx = MnII_sor*(GFW('Mn')+2*GFW('O')+GFW('H'))*1e3 \t\t");
            Phreeq.AccumulateLine("210  Al_sor = MOL('Hfo_sOAlOH+') + MOL('Hfo_wOAlOH+') + MOL('Hfo_sOAl+2') + MOL('Hfo_wOAl+2') + MOL('Hfop_sOAlOH+') + MOL('Hfop_wOAlOH+') + MOL('Hfop_sOAl+2') + MOL('Hfop_wOAl+2') + MOL('Hmo_xOAl+2')  + MOL('Hmo_xOAlOH+') + MOL('Hmo_yOAl+2') + MOL('Hmo_yOAlOH+') + MOL('Hmop_xOAl+2') + MOL('Hmop_xOAlOH+') + MOL('Hmop_yOAl+2') + MOL('Hmop_yOAlOH+') + MOL('Hao_OAl+2') + MOL('Haop_OAl+2')  ");
            Phreeq.AccumulateLine("220  Alsor_AlOx = Al_sor*(GFW('Al')+3*(GFW('O')+GFW('H')))*1e3 \t");
            Phreeq.AccumulateLine("230  Si_sor = MOL('Hfo_wH3SiO4') + MOL('Hfo_wH2SiO4-') + MOL('Hfo_wHSiO4-2') + MOL('Hfop_wH3SiO4') + MOL('Hfop_wH2SiO4-') + MOL('Hfop_wHSiO4-2') + MOL('Hao_OH4SiO4-') + MOL('Haop_OH4SiO4-')");
            // Sorbed Si is reported as SiO2 mass.
            Phreeq.AccumulateLine("240  Sisor_SiO2 = Si_sor*(GFW('Si')+2*(GFW('O')))*1e3 ");
            Phreeq.AccumulateLine("250  TOTSOR = FeIIsor_FeOx + MnIIsor_MnOx + Alsor_AlOx + Sisor_SiO2 ");
            // TOTPPTS, precipitated plus sorbed, is the first column plotted by the solids graph.
            Phreeq.AccumulateLine("260  TOTPPTS = TOTPPT + TOTSOR\t\t\t\t\t\t\t\t# mg/L total precipitated + sorbed");
        }

    }
}
