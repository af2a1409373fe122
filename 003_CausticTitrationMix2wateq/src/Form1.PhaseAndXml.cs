/*
 * Builds part of a PHREEQC input, loads saved input values from an XML file into the DataItems
 * store, and handles the button that runs the model and shows the results. Phase only appends text
 * to the Phreeq engine object. It starts from solution 3 and adds an equilibrium-phases block that
 * holds pH at a target by adding a named reactant, with several saturation indices taken from
 * combo boxes and extra lines chosen by two radio buttons. BtnGraph_Click_1 sets the call order:
 * GetCausticNameAndConversionFactor, then RunPhreeq, then ShowResults, which hands the same Phreeq
 * object to a new Display window. GetItemsFromXmlFile fills DataItems by element name, one key per
 * stored quantity, for solution A, solution B, rate factors and per-step settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IPhreeqcCOM;

//for XmlHelper.GetElementByName and .GetElementsByName
using System.Xml.Linq;

namespace CausticTitrationMix2wateq
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Appends the lines for one pH-adjustment stage to the input held by Phreeq; nothing here
		/// runs the engine. PhaseFixH is the pH target, PhaseCausticName the reactant PHREEQC adds
		/// to reach it, and Phase the number given to the EQUILIBRIUM_PHASES block, so Phase = 2
		/// writes "EQUILIBRIUM_PHASES 2". The lines go out in a fixed order: the solution
		/// reference, the block keyword, the fixed-pH line, the minerals, then the optional gas
		/// lines. Each optional line must come after the phase lines so it still belongs to the
		/// same block.
		/// </summary>
		private void Phase(double PhaseFixH, string PhaseCausticName, int Phase)

        {

            // The stage always starts from solution 3, whatever the Phase number, so the input
            // accumulated before this call must define a solution with that number for PHREEQC to
            // resolve the reference.
            Phreeq.AccumulateLine("USE SOLUTION 3 ");
            Phreeq.AccumulateLine("EQUILIBRIUM_PHASES " + Phase.ToString());
            // The line is written as "Fix_H+ <target> <reactant> 20.0". The target is put in with
            // the invariant culture, so the decimal separator is always a period that PHREEQC
            // can read, whatever the regional setting. The 20.0 is the amount of reactant that
            // may be added to reach the target.
            Phreeq.AccumulateLine("    Fix_H+      " + PhaseFixH.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + PhaseCausticName + " 20.0");
            // force_equality makes PHREEQC reach the Fix_H+ target exactly, rather than treating
            // it like an ordinary mineral that may stay undersaturated when the reactant cannot be
            // added.
            Phreeq.AccumulateLine("	-force_equality true");   
            // Each phase line reads "name target-SI initial-moles". A target of 0 with 1e-10 mol
            // lets the mineral precipitate when supersaturated but gives it almost nothing to
            // dissolve, so it starts out effectively absent.
            Phreeq.AccumulateLine("    SiO2(a)  0 1e-10");
            // The target SI is the text of the selected combo item. When nothing is selected,
            // SelectedItem?.ToString() yields null, and string concatenation turns that into an
            // empty string, so the line then carries only the name and the amount.
            Phreeq.AccumulateLine("    Hydrobasaluminite  " + comboBoxSIbasalum.SelectedItem?.ToString() + " 1e-10");
            Phreeq.AccumulateLine("    Al(OH)3(a) " + comboBoxSIAlOH3.SelectedItem?.ToString() + " 1e-10");
            Phreeq.AccumulateLine("    Fe(OH)2(a) 0 1e-10");
            Phreeq.AccumulateLine("    Fe(OH)3(a) " + comboBoxSIFeOH3.SelectedItem?.ToString() + " 1e-10");
            Phreeq.AccumulateLine("    Schwert(1.75)  " + comboBoxSIschwert.SelectedItem?.ToString() + " 1e-10");
            // An initial amount of 0, rather than 1e-10, means brucite (and portlandite and
            // ettringite on the next lines) can only form from the solution; none is present at
            // the start.
            Phreeq.AccumulateLine("    Brucite  0 0 ");
            Phreeq.AccumulateLine("    Portlandite  0 0 ");
            Phreeq.AccumulateLine("    Pyrochroite  0 1e-10");
            Phreeq.AccumulateLine("    Manganite  0 1e-10");
            Phreeq.AccumulateLine("    Ettringite  0 0");
            Phreeq.AccumulateLine("    Gypsum  0 1e-10");
            Phreeq.AccumulateLine("    FeS(ppt) 0 1e-10");
            // Calcite uses the user-chosen SI and starts at 0 mol, so it can precipitate once its
            // SI exceeds the chosen value but cannot dissolve into the solution.
            Phreeq.AccumulateLine("    Calcite  " + comboBoxSIcceq.SelectedItem?.ToString() + " 0 ");
            Phreeq.AccumulateLine("    Siderite  " + comboBoxSIsideq.SelectedItem?.ToString() + " 0 ");
			Phreeq.AccumulateLine("    Rhodochrosite  " + comboBoxSIsideq.SelectedItem?.ToString() + " 0 ");

            // These gas lines come before any new keyword, so PHREEQC reads them as part of the
            // same equilibrium-phases block and the stage is equilibrated with the gases as well
            // as the minerals.
            if (radEqAerated.Checked)
            {
			// A leading # marks a comment in PHREEQC input, so this line only labels the gas
			// section and adds no phase.
			Phreeq.AccumulateLine("# atmospheric equilibrium");
            // The log partial pressure of CO2 comes from the combo box, with 0.0 mol initially, so
            // CO2 can leave the solution into the gas reservoir but no stock is present to
            // dissolve.
            Phreeq.AccumulateLine("    CO2(g) "  + comboBoxLgPco21.SelectedItem?.ToString() + " 0.0 ");
            Phreeq.AccumulateLine("    O2(g) -0.67 1.0 # atmospheric Po2 = 0.21");
            }
            
            // This check is separate from the aerated one, so whenever both radio buttons are
            // checked the output gets both the gas lines and the kinetics line. USE KINETICS is a
            // new keyword, so it closes the equilibrium-phases block, and it needs a KINETICS 1
            // definition elsewhere in the input.
            if (radPreAerated.Checked)
            {
            Phreeq.AccumulateLine("USE KINETICS 1");
            }
		}
				
		/// <summary>
		/// Creates a new Display on every call and stores it in PHREEQDisplay, replacing the
		/// reference to any earlier one. Show is non-modal, so an earlier results window stays open
		/// until its user closes it, and this method returns at once.
		/// </summary>
		private void ShowResults()
		{
			PHREEQDisplay = new Display();
			// The engine is assigned before SetupDisplayData is called, so the display is set up
			// with the Phreeq object that has just been run.
			PHREEQDisplay.PhreeqToDisplay = Phreeq;
			PHREEQDisplay.SetupDisplayData();
			PHREEQDisplay.Show();
		}
		
		/// <summary>
		/// Runs the three steps in sequence on the click. If any of them throws, the later steps
		/// are skipped, and the exception leaves the handler.
		/// </summary>
		private void BtnGraph_Click_1(object sender, EventArgs e)
		{
			// Called first, so that whatever it sets is in place before RunPhreeq builds and runs
			// the input.
			GetCausticNameAndConversionFactor();
			
			RunPhreeq();
			
			// Runs only after RunPhreeq returns, so the display receives the engine once the run
			// has finished.
			ShowResults();
		}
		
		/// <summary>
		/// Reads every known quantity from the XML file into DataItems, each under a fixed key.
		/// Each key is assigned through the indexer, so loading another file reassigns the same
		/// keys rather than adding new ones.
		/// </summary>
		private void GetItemsFromXmlFile(string xmlFilename)
		{
			// XDocument.Load reads the whole file into memory. It throws if the file cannot be
			// opened or is not well-formed XML, and nothing is stored in that case because the
			// assignments below have not run.
			XDocument d = XDocument.Load(xmlFilename);

			//put retrieved elements into our dataset

			DataItems["designFlow"] = XmlHelper.GetElementByName(d, "Design flow");
			// The solution A fraction is kept under mixFracA, paired with mixFracB further down
			// for solution B.
			DataItems["mixFracA"] = XmlHelper.GetElementByName(d, "Mix fraction, solution A");
			DataItems["tempC"] = XmlHelper.GetElementByName(d, "Water temperature");
			DataItems["specificConductance"] = XmlHelper.GetElementByName(d, "Specific conductance");
			DataItems["dissolvedOxygen"] = XmlHelper.GetElementByName(d, "Dissolved oxygen");
			DataItems["pH"] = XmlHelper.GetElementByName(d, "pH");
			DataItems["acidity"] = XmlHelper.GetElementByName(d, "Acidity");
			DataItems["netAcidity"] = XmlHelper.GetElementByName(d, "Net acidity, calculated");
			DataItems["alkalinity"] = XmlHelper.GetElementByName(d, "Alkalinity");
			DataItems["totalInorganicCarbon"] = XmlHelper.GetElementByName(d, "Total inorganic carbon");
			DataItems["totalInorganicCarbonCalc"] = XmlHelper.GetElementByName(d, "Total inorganic carbon, calculated");
			DataItems["totalIron"] = XmlHelper.GetElementByName(d, "Total iron");
			DataItems["ferrousIron"] = XmlHelper.GetElementByName(d, "Ferrous iron");
			DataItems["ferrousIronCalc"] = XmlHelper.GetElementByName(d, "Ferrous iron, calculated");
			DataItems["aluminum"] = XmlHelper.GetElementByName(d, "Aluminum");
			DataItems["manganese"] = XmlHelper.GetElementByName(d, "Manganese");
			DataItems["sulfate"] = XmlHelper.GetElementByName(d, "Sulfate");
			DataItems["chloride"] = XmlHelper.GetElementByName(d, "Chloride");
			DataItems["calcium"] = XmlHelper.GetElementByName(d, "Calcium");
			DataItems["magnesium"] = XmlHelper.GetElementByName(d, "Magnesium");
			DataItems["sodium"] = XmlHelper.GetElementByName(d, "Sodium");
			DataItems["potassium"] = XmlHelper.GetElementByName(d, "Potassium");
			DataItems["silicon"] = XmlHelper.GetElementByName(d, "Silicon");
			DataItems["nitrate"] = XmlHelper.GetElementByName(d, "Nitrate");
			DataItems["dissolvedOrganicCarbon"] = XmlHelper.GetElementByName(d, "Dissolved organic carbon");
			// This key starts with a capital letter, unlike its neighbours, so code reading it
			// must use "Humate" exactly.
			DataItems["Humate"] = XmlHelper.GetElementByName(d, "Humate");
			DataItems["totalDissolvedSolids"] = XmlHelper.GetElementByName(d, "Total dissolved solids");
			// The calculated peroxide value and dissolved sulfide are read for solution A only;
			// the solution B group has no counterparts.
			DataItems["H2O2calc"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide, calculated");
			DataItems["sulfide"] = XmlHelper.GetElementByName(d, "Dissolved sulfide");

			//Solution B..................................
			DataItems["typicalFlowB"] = XmlHelper.GetElementByName(d, "Design flow, solution B");
			// From here, the solution B keys repeat the solution A keys with a B suffix, and each
			// element name is the solution A name followed by ", solution B".
			DataItems["mixFracB"] = XmlHelper.GetElementByName(d, "Mix fraction, solution B");
			DataItems["tempCB"] = XmlHelper.GetElementByName(d, "Water temperature, solution B");
			DataItems["specificConductanceB"] = XmlHelper.GetElementByName(d, "Specific conductance, solution B");
			DataItems["dissolvedOxygenB"] = XmlHelper.GetElementByName(d, "Dissolved oxygen, solution B");
			DataItems["pHB"] = XmlHelper.GetElementByName(d, "pH, solution B");
			DataItems["acidityB"] = XmlHelper.GetElementByName(d, "Acidity, solution B");
			DataItems["netAcidityB"] = XmlHelper.GetElementByName(d, "Net acidity, calculated, solution B");
			DataItems["alkalinityB"] = XmlHelper.GetElementByName(d, "Alkalinity, solution B");
			DataItems["totalInorganicCarbonB"] = XmlHelper.GetElementByName(d, "Total inorganic carbon, solution B");
			DataItems["totalInorganicCarbonCalcB"] = XmlHelper.GetElementByName(d, "Total inorganic carbon, calculated, solution B");
			DataItems["totalIronB"] = XmlHelper.GetElementByName(d, "Total iron, solution B");
			DataItems["ferrousIronB"] = XmlHelper.GetElementByName(d, "Ferrous iron, solution B");
			DataItems["ferrousIronCalcB"] = XmlHelper.GetElementByName(d, "Ferrous iron, calculated, solution B");
			DataItems["aluminumB"] = XmlHelper.GetElementByName(d, "Aluminum, solution B");
			DataItems["manganeseB"] = XmlHelper.GetElementByName(d, "Manganese, solution B");
			DataItems["sulfateB"] = XmlHelper.GetElementByName(d, "Sulfate, solution B");
			DataItems["chlorideB"] = XmlHelper.GetElementByName(d, "Chloride, solution B");
			DataItems["calciumB"] = XmlHelper.GetElementByName(d, "Calcium, solution B");
			DataItems["magnesiumB"] = XmlHelper.GetElementByName(d, "Magnesium, solution B");
			DataItems["sodiumB"] = XmlHelper.GetElementByName(d, "Sodium, solution B");
			DataItems["potassiumB"] = XmlHelper.GetElementByName(d, "Potassium, solution B");
			DataItems["siliconB"] = XmlHelper.GetElementByName(d, "Silicon, solution B");
			DataItems["nitrateB"] = XmlHelper.GetElementByName(d, "Nitrate, solution B");
			DataItems["dissolvedOrganicCarbonB"] = XmlHelper.GetElementByName(d, "Dissolved organic carbon, solution B");
			DataItems["HumateB"] = XmlHelper.GetElementByName(d, "Humate, solution B");
			DataItems["totalDissolvedSolidsB"] = XmlHelper.GetElementByName(d, "Total dissolved solids, solution B");

			// Rate factors are stored under factor-prefixed keys. factorkc1 is a separate entry
			// from the per-step kc1 read below and from kco2 near the end.
			DataItems["factorko"] = XmlHelper.GetElementByName(d, "Factor kO2, O2 ingassing rate");
			DataItems["factorkc1"] = XmlHelper.GetElementByName(d, "Factor kCO2, CO2 outgassing rate");
			DataItems["factorH"] = XmlHelper.GetElementByName(d, "Factor kH2O2, peroxide Fe2 oxidation rate");
			DataItems["factorFeHOM"] = XmlHelper.GetElementByName(d, "Factor kFeHOM, homogeneous Fe2 oxidation rate");
			DataItems["factorFeNO3"] = XmlHelper.GetElementByName(d, "Factor kFeNO3, homogeneous Fe2 nitrate oxidation rate");
			DataItems["factorFeHET"] = XmlHelper.GetElementByName(d, "Factor kFeHET, heterogeneous Fe2_HFO oxidation rate");
			DataItems["factorMnHOM"] = XmlHelper.GetElementByName(d, "Factor kMnHOM, homogeneous Mn2 oxidation rate");
			DataItems["factorMnHFO"] = XmlHelper.GetElementByName(d, "Factor kMnHFO, heterogeneous Mn2_HFO oxidation rate");
			DataItems["factorMnHMO"] = XmlHelper.GetElementByName(d, "Factor kMnHMO, heterogeneous Mn2_HMO oxidation rate");
			DataItems["factorSHFO"] = XmlHelper.GetElementByName(d, "Factor kSHFO, FeIII reduction-sulfide oxidation rate");
			DataItems["factorFeIIMnOx"] = XmlHelper.GetElementByName(d, "Factor kFeIIMnOx, MnO2 reduction-Fe2 oxidation rate");
			DataItems["factorSOC"] = XmlHelper.GetElementByName(d, "Factor kCorg, sedimentary organic carbon oxidation rate");
			DataItems["factorDOC"] = XmlHelper.GetElementByName(d, "Factor kDOC, dissolved organic carbon oxidation rate");
			DataItems["factorbact"] = XmlHelper.GetElementByName(d, "Factor kbact,");
			DataItems["mpnbact"] = XmlHelper.GetElementByName(d, "Most probable number of iron oxidizing bacteria");
			DataItems["EXPcc"] = XmlHelper.GetElementByName(d, "Exponential factor for calcite dissolution rate");

			// Times run from step 0 through step 11, twelve entries. Every other per-step group
			// below starts at step 1 and holds eleven entries.
			DataItems["Time0"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 0");
			DataItems["Time1"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 1");
			DataItems["Time2"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 2");
			DataItems["Time3"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 3");
			DataItems["Time4"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 4");
			DataItems["Time5"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 5");
			DataItems["Time6"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 6");
			DataItems["Time7"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 7");
			DataItems["Time8"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 8");
			DataItems["Time9"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 9");
			DataItems["Time10"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 10");
			DataItems["Time11"] = XmlHelper.GetElementByName(d, "Time, in seconds, for step 11");

            // Hours start at step 1, so Hours1 pairs with Time1, and Time0 has no Hours partner.
            DataItems["Hours1"] = XmlHelper.GetElementByName(d, "Hours total for step 1");
			DataItems["Hours2"] = XmlHelper.GetElementByName(d, "Hours total for step 2");
			DataItems["Hours3"] = XmlHelper.GetElementByName(d, "Hours total for step 3");
			DataItems["Hours4"] = XmlHelper.GetElementByName(d, "Hours total for step 4");
			DataItems["Hours5"] = XmlHelper.GetElementByName(d, "Hours total for step 5");
			DataItems["Hours6"] = XmlHelper.GetElementByName(d, "Hours total for step 6");
			DataItems["Hours7"] = XmlHelper.GetElementByName(d, "Hours total for step 7");
			DataItems["Hours8"] = XmlHelper.GetElementByName(d, "Hours total for step 8");
			DataItems["Hours9"] = XmlHelper.GetElementByName(d, "Hours total for step 9");
			DataItems["Hours10"] = XmlHelper.GetElementByName(d, "Hours total for step 10");
			DataItems["Hours11"] = XmlHelper.GetElementByName(d, "Hours total for step 11");

			// Key kcN holds the CO2 outgassing rate at the start of step N; for example, kc10 is
			// step 10.
			DataItems["kc1"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate at beginning of step 1");
			DataItems["kc2"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate at beginning of step 2");
			DataItems["kc3"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate at beginning of step 3");
			DataItems["kc4"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate at beginning of step 4");
			DataItems["kc5"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate at beginning of step 5");
			DataItems["kc6"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate at beginning of step 6");
			DataItems["kc7"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate at beginning of step 7");
			DataItems["kc8"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate at beginning of step 8");
			DataItems["kc9"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate at beginning of step 9");
			DataItems["kc10"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate at beginning of step 10");
			DataItems["kc11"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate at beginning of step 11");

			DataItems["SAcc1"] = XmlHelper.GetElementByName(d, "Calcite unit surface area at beginning of step 1");
			DataItems["SAcc2"] = XmlHelper.GetElementByName(d, "Calcite unit surface area at beginning of step 2");
			DataItems["SAcc3"] = XmlHelper.GetElementByName(d, "Calcite unit surface area at beginning of step 3");
			DataItems["SAcc4"] = XmlHelper.GetElementByName(d, "Calcite unit surface area at beginning of step 4");
			DataItems["SAcc5"] = XmlHelper.GetElementByName(d, "Calcite unit surface area at beginning of step 5");
			DataItems["SAcc6"] = XmlHelper.GetElementByName(d, "Calcite unit surface area at beginning of step 6");
			DataItems["SAcc7"] = XmlHelper.GetElementByName(d, "Calcite unit surface area at beginning of step 7");
			DataItems["SAcc8"] = XmlHelper.GetElementByName(d, "Calcite unit surface area at beginning of step 8");
			DataItems["SAcc9"] = XmlHelper.GetElementByName(d, "Calcite unit surface area at beginning of step 9");
			DataItems["SAcc10"] = XmlHelper.GetElementByName(d, "Calcite unit surface area at beginning of step 10");
			DataItems["SAcc11"] = XmlHelper.GetElementByName(d, "Calcite unit surface area at beginning of step 11");

            // The element names in this group and the organic carbon group below have two spaces
            // before the step number, unlike the single space elsewhere. The strings are kept
            // exactly as written here.
            DataItems["MM0cc1"] = XmlHelper.GetElementByName(d, "Calcite mass fraction in limestone at beginning of step  1");
			DataItems["MM0cc2"] = XmlHelper.GetElementByName(d, "Calcite mass fraction in limestone at beginning of step  2");
			DataItems["MM0cc3"] = XmlHelper.GetElementByName(d, "Calcite mass fraction in limestone at beginning of step  3");
			DataItems["MM0cc4"] = XmlHelper.GetElementByName(d, "Calcite mass fraction in limestone at beginning of step  4");
			DataItems["MM0cc5"] = XmlHelper.GetElementByName(d, "Calcite mass fraction in limestone at beginning of step  5");
			DataItems["MM0cc6"] = XmlHelper.GetElementByName(d, "Calcite mass fraction in limestone at beginning of step  6");
			DataItems["MM0cc7"] = XmlHelper.GetElementByName(d, "Calcite mass fraction in limestone at beginning of step  7");
			DataItems["MM0cc8"] = XmlHelper.GetElementByName(d, "Calcite mass fraction in limestone at beginning of step  8");
			DataItems["MM0cc9"] = XmlHelper.GetElementByName(d, "Calcite mass fraction in limestone at beginning of step  9");
			DataItems["MM0cc10"] = XmlHelper.GetElementByName(d, "Calcite mass fraction in limestone at beginning of step  10");
			DataItems["MM0cc11"] = XmlHelper.GetElementByName(d, "Calcite mass fraction in limestone at beginning of step  11");

			DataItems["MSOC1"] = XmlHelper.GetElementByName(d, "Sedimentary organic carbon mass at beginning of step  1");
			DataItems["MSOC2"] = XmlHelper.GetElementByName(d, "Sedimentary organic carbon mass at beginning of step  2");
			DataItems["MSOC3"] = XmlHelper.GetElementByName(d, "Sedimentary organic carbon mass at beginning of step  3");
			DataItems["MSOC4"] = XmlHelper.GetElementByName(d, "Sedimentary organic carbon mass at beginning of step  4");
			DataItems["MSOC5"] = XmlHelper.GetElementByName(d, "Sedimentary organic carbon mass at beginning of step  5");
			DataItems["MSOC6"] = XmlHelper.GetElementByName(d, "Sedimentary organic carbon mass at beginning of step  6");
			DataItems["MSOC7"] = XmlHelper.GetElementByName(d, "Sedimentary organic carbon mass at beginning of step  7");
			DataItems["MSOC8"] = XmlHelper.GetElementByName(d, "Sedimentary organic carbon mass at beginning of step  8");
			DataItems["MSOC9"] = XmlHelper.GetElementByName(d, "Sedimentary organic carbon mass at beginning of step  9");
			DataItems["MSOC10"] = XmlHelper.GetElementByName(d, "Sedimentary organic carbon mass at beginning of step  10");
			DataItems["MSOC11"] = XmlHelper.GetElementByName(d, "Sedimentary organic carbon mass at beginning of step  11");

			// Temperatures are read for the end of each step, whereas the surface area, mass and
			// sorbent groups are for the start of each step.
			DataItems["Temp1"] = XmlHelper.GetElementByName(d, "Water temperature at end of step 1");
			DataItems["Temp2"] = XmlHelper.GetElementByName(d, "Water temperature at end of step 2");
			DataItems["Temp3"] = XmlHelper.GetElementByName(d, "Water temperature at end of step 3");
			DataItems["Temp4"] = XmlHelper.GetElementByName(d, "Water temperature at end of step 4");
			DataItems["Temp5"] = XmlHelper.GetElementByName(d, "Water temperature at end of step 5");
			DataItems["Temp6"] = XmlHelper.GetElementByName(d, "Water temperature at end of step 6");
			DataItems["Temp7"] = XmlHelper.GetElementByName(d, "Water temperature at end of step 7");
			DataItems["Temp8"] = XmlHelper.GetElementByName(d, "Water temperature at end of step 8");
			DataItems["Temp9"] = XmlHelper.GetElementByName(d, "Water temperature at end of step 9");
			DataItems["Temp10"] = XmlHelper.GetElementByName(d, "Water temperature at end of step 10");
			DataItems["Temp11"] = XmlHelper.GetElementByName(d, "Water temperature at end of step 11");

			// The sorbent mass and the iron, manganese and aluminium percentage groups below all
			// index steps 1 to 11 in the same way, so entries with the same number describe the
			// same step.
			DataItems["SSolid1"] = XmlHelper.GetElementByName(d, "Sorbent mass at beginning of step 1");
			DataItems["SSolid2"] = XmlHelper.GetElementByName(d, "Sorbent mass at beginning of step 2");
			DataItems["SSolid3"] = XmlHelper.GetElementByName(d, "Sorbent mass at beginning of step 3");
			DataItems["SSolid4"] = XmlHelper.GetElementByName(d, "Sorbent mass at beginning of step 4");
			DataItems["SSolid5"] = XmlHelper.GetElementByName(d, "Sorbent mass at beginning of step 5");
			DataItems["SSolid6"] = XmlHelper.GetElementByName(d, "Sorbent mass at beginning of step 6");
			DataItems["SSolid7"] = XmlHelper.GetElementByName(d, "Sorbent mass at beginning of step 7");
			DataItems["SSolid8"] = XmlHelper.GetElementByName(d, "Sorbent mass at beginning of step 8");
			DataItems["SSolid9"] = XmlHelper.GetElementByName(d, "Sorbent mass at beginning of step 9");
			DataItems["SSolid10"] = XmlHelper.GetElementByName(d, "Sorbent mass at beginning of step 10");
			DataItems["SSolid11"] = XmlHelper.GetElementByName(d, "Sorbent mass at beginning of step 11");

			DataItems["FePC1"] = XmlHelper.GetElementByName(d, "Sorbent content as percent iron at beginning of step 1");
			DataItems["FePC2"] = XmlHelper.GetElementByName(d, "Sorbent content as percent iron at beginning of step 2");
			DataItems["FePC3"] = XmlHelper.GetElementByName(d, "Sorbent content as percent iron at beginning of step 3");
			DataItems["FePC4"] = XmlHelper.GetElementByName(d, "Sorbent content as percent iron at beginning of step 4");
			DataItems["FePC5"] = XmlHelper.GetElementByName(d, "Sorbent content as percent iron at beginning of step 5");
			DataItems["FePC6"] = XmlHelper.GetElementByName(d, "Sorbent content as percent iron at beginning of step 6");
			DataItems["FePC7"] = XmlHelper.GetElementByName(d, "Sorbent content as percent iron at beginning of step 7");
			DataItems["FePC8"] = XmlHelper.GetElementByName(d, "Sorbent content as percent iron at beginning of step 8");
			DataItems["FePC9"] = XmlHelper.GetElementByName(d, "Sorbent content as percent iron at beginning of step 9");
			DataItems["FePC10"] = XmlHelper.GetElementByName(d, "Sorbent content as percent iron at beginning of step 10");
			DataItems["FePC11"] = XmlHelper.GetElementByName(d, "Sorbent content as percent iron at beginning of step 11");

			DataItems["MnPC1"] = XmlHelper.GetElementByName(d, "Sorbent content as percent manganese at beginning of step 1");
			DataItems["MnPC2"] = XmlHelper.GetElementByName(d, "Sorbent content as percent manganese at beginning of step 2");
			DataItems["MnPC3"] = XmlHelper.GetElementByName(d, "Sorbent content as percent manganese at beginning of step 3");
			DataItems["MnPC4"] = XmlHelper.GetElementByName(d, "Sorbent content as percent manganese at beginning of step 4");
			DataItems["MnPC5"] = XmlHelper.GetElementByName(d, "Sorbent content as percent manganese at beginning of step 5");
			DataItems["MnPC6"] = XmlHelper.GetElementByName(d, "Sorbent content as percent manganese at beginning of step 6");
			DataItems["MnPC7"] = XmlHelper.GetElementByName(d, "Sorbent content as percent manganese at beginning of step 7");
			DataItems["MnPC8"] = XmlHelper.GetElementByName(d, "Sorbent content as percent manganese at beginning of step 8");
			DataItems["MnPC9"] = XmlHelper.GetElementByName(d, "Sorbent content as percent manganese at beginning of step 9");
			DataItems["MnPC10"] = XmlHelper.GetElementByName(d, "Sorbent content as percent manganese at beginning of step 10");
			DataItems["MnPC11"] = XmlHelper.GetElementByName(d, "Sorbent content as percent manganese at beginning of step 11");

			DataItems["AlPC1"] = XmlHelper.GetElementByName(d, "Sorbent content as percent aluminum at beginning of step 1");
			DataItems["AlPC2"] = XmlHelper.GetElementByName(d, "Sorbent content as percent aluminum at beginning of step 2");
			DataItems["AlPC3"] = XmlHelper.GetElementByName(d, "Sorbent content as percent aluminum at beginning of step 3");
			DataItems["AlPC4"] = XmlHelper.GetElementByName(d, "Sorbent content as percent aluminum at beginning of step 4");
			DataItems["AlPC5"] = XmlHelper.GetElementByName(d, "Sorbent content as percent aluminum at beginning of step 5");
			DataItems["AlPC6"] = XmlHelper.GetElementByName(d, "Sorbent content as percent aluminum at beginning of step 6");
			DataItems["AlPC7"] = XmlHelper.GetElementByName(d, "Sorbent content as percent aluminum at beginning of step 7");
			DataItems["AlPC8"] = XmlHelper.GetElementByName(d, "Sorbent content as percent aluminum at beginning of step 8");
			DataItems["AlPC9"] = XmlHelper.GetElementByName(d, "Sorbent content as percent aluminum at beginning of step 9");
			DataItems["AlPC10"] = XmlHelper.GetElementByName(d, "Sorbent content as percent aluminum at beginning of step 10");
			DataItems["AlPC11"] = XmlHelper.GetElementByName(d, "Sorbent content as percent aluminum at beginning of step 11");

			// The key joins the formula and the step number, so H2O21 is step 1 and H2O211 is step
			// 11, not step 21 or step 1 repeated. The element names are "Hydrogen peroxide N"
			// without the word step.
			DataItems["H2O21"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide 1");
			DataItems["H2O22"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide 2");
			DataItems["H2O23"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide 3");
			DataItems["H2O24"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide 4");
			DataItems["H2O25"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide 5");
			DataItems["H2O26"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide 6");
			DataItems["H2O27"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide 7");
			DataItems["H2O28"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide 8");
			DataItems["H2O29"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide 9");
			DataItems["H2O210"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide 10");
			DataItems["H2O211"] = XmlHelper.GetElementByName(d, "Hydrogen peroxide 11");

			// Step descriptions are stored like the numeric entries, so DataItems holds text as
			// well as numbers.
			DataItems["Descrip1"] = XmlHelper.GetElementByName(d, "Description step 1");
			DataItems["Descrip2"] = XmlHelper.GetElementByName(d, "Description step 2");
			DataItems["Descrip3"] = XmlHelper.GetElementByName(d, "Description step 3");
			DataItems["Descrip4"] = XmlHelper.GetElementByName(d, "Description step 4");
			DataItems["Descrip5"] = XmlHelper.GetElementByName(d, "Description step 5");
			DataItems["Descrip6"] = XmlHelper.GetElementByName(d, "Description step 6");
			DataItems["Descrip7"] = XmlHelper.GetElementByName(d, "Description step 7");
			DataItems["Descrip8"] = XmlHelper.GetElementByName(d, "Description step 8");
			DataItems["Descrip9"] = XmlHelper.GetElementByName(d, "Description step 9");
			DataItems["Descrip10"] = XmlHelper.GetElementByName(d, "Description step 10");
			DataItems["Descrip11"] = XmlHelper.GetElementByName(d, "Description step 11");

			// The titrant concentration and the pre-aeration CO2 rate are single values, not
			// per-step.
			DataItems["NaOHwtpct"] = XmlHelper.GetElementByName(d, "NaOH titrant concentration");
			DataItems["kco2"] = XmlHelper.GetElementByName(d, "kCO2, CO2 outgassing rate for pre-aeration step");
			
			// LogPco2N is the steady-state log PCO2 for step N; for example, LogPco21 is step 1
			// and LogPco211 is step 11.
			DataItems["LogPco21"] = XmlHelper.GetElementByName(d, "Steady-state log PCO2 specified for step 1");
			DataItems["LogPco22"] = XmlHelper.GetElementByName(d, "Steady-state log PCO2 specified for step 2");
			DataItems["LogPco23"] = XmlHelper.GetElementByName(d, "Steady-state log PCO2 specified for step 3");
			DataItems["LogPco24"] = XmlHelper.GetElementByName(d, "Steady-state log PCO2 specified for step 4");
			DataItems["LogPco25"] = XmlHelper.GetElementByName(d, "Steady-state log PCO2 specified for step 5");
			DataItems["LogPco26"] = XmlHelper.GetElementByName(d, "Steady-state log PCO2 specified for step 6");
			DataItems["LogPco27"] = XmlHelper.GetElementByName(d, "Steady-state log PCO2 specified for step 7");
			DataItems["LogPco28"] = XmlHelper.GetElementByName(d, "Steady-state log PCO2 specified for step 8");
			DataItems["LogPco29"] = XmlHelper.GetElementByName(d, "Steady-state log PCO2 specified for step 9");
			DataItems["LogPco210"] = XmlHelper.GetElementByName(d, "Steady-state log PCO2 specified for step 10");
			DataItems["LogPco211"] = XmlHelper.GetElementByName(d, "Steady-state log PCO2 specified for step 11");

			// These six saturation-index keys match by name the six SI combo boxes that Phase
			// reads. This method only stores them and does not change any control.
			DataItems["SIcceq"] = XmlHelper.GetElementByName(d, "Saturation index for calcite precipitation");
			DataItems["SIsideq"] = XmlHelper.GetElementByName(d, "Saturation index for siderite precipitation");
			DataItems["SIFeOH3"] = XmlHelper.GetElementByName(d, "Saturation index for Fe(OH)3 precipitation");
			DataItems["SISchwert"] = XmlHelper.GetElementByName(d, "Saturation index for schwertmannite precipitation");
			DataItems["SIAlOH3"] = XmlHelper.GetElementByName(d, "Saturation index for Al(OH)3 precipitation");
			DataItems["SIBasalum"] = XmlHelper.GetElementByName(d, "Saturation index for basaluminite precipitation");

			// Only five target-pH entries are read, FixpH1 to FixpH5, fewer than the eleven of the
			// per-step groups above.
			DataItems["FixpH1"] = XmlHelper.GetElementByName(d, "Target pH for caustic step 1");
			DataItems["FixpH2"] = XmlHelper.GetElementByName(d, "Target pH for caustic step 2");
			DataItems["FixpH3"] = XmlHelper.GetElementByName(d, "Target pH for caustic step 3");
			DataItems["FixpH4"] = XmlHelper.GetElementByName(d, "Target pH for caustic step 4");
			DataItems["FixpH5"] = XmlHelper.GetElementByName(d, "Target pH for caustic step 5");


		}
		
	}
	
}
