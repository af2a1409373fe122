/*
 * Loads a saved set of model inputs from an XML file into the form's DataItems store. The whole
 * file is parsed once. Each input is then fetched by handing a readable label to
 * XmlHelper.GetElementByName, and the result is stored under a short program key. The lookups run
 * in a fixed order of groups: the chemistry of solution A, then solution B, rate factors, per-step
 * settings for the process steps, rare earth and trace metal amounts for both solutions,
 * saturation indices and sorbent properties. The method does no conversion, checking or arithmetic
 * itself. Whatever each lookup returns is what later code finds under that key.
 */
using System.Windows.Forms;
using System.Xml.Linq;

namespace TreatTrainMix2wateq
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Its only output is the writes to DataItems; it returns nothing. The rule for every
        /// statement below is the same: the string key on the left is what the rest of the form
        /// reads, and the label on the right is the only thing passed to the lookup. Renaming a key
        /// or editing a label therefore changes a different side of the mapping. A key change
        /// affects readers of DataItems. A label change affects which entry of the file is fetched.
        /// </summary>
        private void GetItemsFromXmlFile(string xmlFilename)
        {
            // Reading and parsing happen here, before any key is touched. If the path does not
            // exist or the file is not well-formed XML, XDocument.Load throws and this call writes
            // no entry. The single parsed document is then shared by every lookup below, so the
            // file is read from disk only once per call.
            XDocument xmlDoc = XDocument.Load(xmlFilename);
            
            // Solution A items use the plain label with no suffix. For example, the key
            // "designFlow" is filled from the entry labelled "Design flow". If a lookup throws
            // partway down the list, the entries assigned before it have their new values and the
            // keys after it are not written by this call.
            DataItems["designFlow"] = XmlHelper.GetElementByName(xmlDoc, "Design flow");
            // This is the mix fraction for solution A. Its counterpart "mixFracB" is read at the
            // start of the solution B block. This method reads each of them independently and does
            // not relate them.
            DataItems["mixFracA"] = XmlHelper.GetElementByName(xmlDoc, "Mix fraction, solution A");
            // The key "tempC" is the starting water temperature. The per-step temperatures "Temp1"
            // to "Temp11" further down are separate keys, each filled from its own label.
            DataItems["tempC"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature");
            DataItems["specificConductance"] = XmlHelper.GetElementByName(xmlDoc, "Specific conductance");
            DataItems["dissolvedOxygen"] = XmlHelper.GetElementByName(xmlDoc, "Dissolved oxygen");
            DataItems["pH"] = XmlHelper.GetElementByName(xmlDoc, "pH");
            DataItems["acidity"] = XmlHelper.GetElementByName(xmlDoc, "Acidity");
            // Labels marked "calculated" are still only read from the file here. "netAcidity" is
            // stored next to the measured "acidity" as a separate key, and nothing in this method
            // derives one from the other. The same holds for "totalInorganicCarbonCalc" and
            // "ferrousIronCalc" below.
            DataItems["netAcidity"] = XmlHelper.GetElementByName(xmlDoc, "Net acidity, calculated");
            DataItems["alkalinity"] = XmlHelper.GetElementByName(xmlDoc, "Alkalinity");
            DataItems["totalInorganicCarbon"] = XmlHelper.GetElementByName(xmlDoc, "Total inorganic carbon");
            // "totalInorganicCarbonCalc" differs from "totalInorganicCarbon" only by the "Calc"
            // ending on the key and ", calculated" on the label. Keep that pairing when adding a
            // similar item, so the calculated and measured forms stay distinct.
            DataItems["totalInorganicCarbonCalc"] = XmlHelper.GetElementByName(xmlDoc, "Total inorganic carbon, calculated");
            DataItems["totalIron"] = XmlHelper.GetElementByName(xmlDoc, "Total iron");
            DataItems["ferrousIron"] = XmlHelper.GetElementByName(xmlDoc, "Ferrous iron");
            DataItems["ferrousIronCalc"] = XmlHelper.GetElementByName(xmlDoc, "Ferrous iron, calculated");
            DataItems["aluminum"] = XmlHelper.GetElementByName(xmlDoc, "Aluminum");
            DataItems["manganese"] = XmlHelper.GetElementByName(xmlDoc, "Manganese");
            DataItems["sulfate"] = XmlHelper.GetElementByName(xmlDoc, "Sulfate");
            DataItems["chloride"] = XmlHelper.GetElementByName(xmlDoc, "Chloride");
            DataItems["calcium"] = XmlHelper.GetElementByName(xmlDoc, "Calcium");
            DataItems["magnesium"] = XmlHelper.GetElementByName(xmlDoc, "Magnesium");
            DataItems["sodium"] = XmlHelper.GetElementByName(xmlDoc, "Sodium");
            DataItems["potassium"] = XmlHelper.GetElementByName(xmlDoc, "Potassium");
            DataItems["silicon"] = XmlHelper.GetElementByName(xmlDoc, "Silicon");
            DataItems["nitrate"] = XmlHelper.GetElementByName(xmlDoc, "Nitrate");
            DataItems["phosphate"] = XmlHelper.GetElementByName(xmlDoc, "Phosphate");
            DataItems["dissolvedOrganicCarbon"] = XmlHelper.GetElementByName(xmlDoc, "Dissolved organic carbon");
            // "Humate" here and "Oxalate" on the next line start with a capital letter, unlike the
            // lower-case keys around them. Their solution B keys follow the same spelling
            // ("HumateB", "OxalateB"). Use these exact spellings wherever the items are read back.
            DataItems["Humate"] = XmlHelper.GetElementByName(xmlDoc, "Humate");
            DataItems["Oxalate"] = XmlHelper.GetElementByName(xmlDoc, "Oxalate");
            DataItems["totalDissolvedSolids"] = XmlHelper.GetElementByName(xmlDoc, "Total dissolved solids");
            DataItems["fluoride"] = XmlHelper.GetElementByName(xmlDoc, "Fluoride");
            // "H2O2calc" has no solution B counterpart in this method. The peroxide values read
            // later as "H2O21" to "H2O211" are per-step items with their own labels, not a
            // continuation of this key.
            DataItems["H2O2calc"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide, calculated");
            // Dissolved sulfide for both solutions is read here as a pair. "sulfideB" on the next
            // line therefore sits inside the solution A group and not in the solution B block that
            // follows. Anyone searching the B block for sulfide will not find it there.
            DataItems["sulfide"] = XmlHelper.GetElementByName(xmlDoc, "Dissolved sulfide");
            DataItems["sulfideB"] = XmlHelper.GetElementByName(xmlDoc, "Dissolved sulfide, solution B");
            // The solution B block starts here. For most items the key is the solution A key plus
            // "B" and the label is the A label plus ", solution B". For example, "tempC" becomes
            // "tempCB" and "Water temperature" becomes "Water temperature, solution B". This first
            // item is an exception on the key side: the A key is "designFlow", but the B key is
            // "typicalFlowB", with the label "Design flow, solution B".
            DataItems["typicalFlowB"] = XmlHelper.GetElementByName(xmlDoc, "Design flow, solution B");
            // From here down to "fluorideB", the B keys follow the solution A list in the same
            // order, from the mix fraction through fluoride. This makes the two blocks easy to
            // compare line by line.
            DataItems["mixFracB"] = XmlHelper.GetElementByName(xmlDoc, "Mix fraction, solution B");
            DataItems["tempCB"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature, solution B");
            DataItems["specificConductanceB"] = XmlHelper.GetElementByName(xmlDoc, "Specific conductance, solution B");
            DataItems["dissolvedOxygenB"] = XmlHelper.GetElementByName(xmlDoc, "Dissolved oxygen, solution B");
            DataItems["pHB"] = XmlHelper.GetElementByName(xmlDoc, "pH, solution B");
            DataItems["acidityB"] = XmlHelper.GetElementByName(xmlDoc, "Acidity, solution B");
            // When a label already has a qualifier, the B suffix goes after it. So the label is
            // "Net acidity, calculated, solution B", not "Net acidity, solution B, calculated".
            // The same ordering appears for total inorganic carbon and ferrous iron below.
            DataItems["netAcidityB"] = XmlHelper.GetElementByName(xmlDoc, "Net acidity, calculated, solution B");
            DataItems["alkalinityB"] = XmlHelper.GetElementByName(xmlDoc, "Alkalinity, solution B");
            DataItems["totalInorganicCarbonB"] = XmlHelper.GetElementByName(xmlDoc, "Total inorganic carbon, solution B");
            // This key combines both endings: "totalInorganicCarbon" plus "Calc" plus "B". Its
            // label combines ", calculated" and ", solution B" in that order.
            DataItems["totalInorganicCarbonCalcB"] = XmlHelper.GetElementByName(xmlDoc, "Total inorganic carbon, calculated, solution B");
            DataItems["totalIronB"] = XmlHelper.GetElementByName(xmlDoc, "Total iron, solution B");
            DataItems["ferrousIronB"] = XmlHelper.GetElementByName(xmlDoc, "Ferrous iron, solution B");
            DataItems["ferrousIronCalcB"] = XmlHelper.GetElementByName(xmlDoc, "Ferrous iron, calculated, solution B");
            DataItems["aluminumB"] = XmlHelper.GetElementByName(xmlDoc, "Aluminum, solution B");
            DataItems["manganeseB"] = XmlHelper.GetElementByName(xmlDoc, "Manganese, solution B");
            DataItems["sulfateB"] = XmlHelper.GetElementByName(xmlDoc, "Sulfate, solution B");
            DataItems["chlorideB"] = XmlHelper.GetElementByName(xmlDoc, "Chloride, solution B");
            DataItems["calciumB"] = XmlHelper.GetElementByName(xmlDoc, "Calcium, solution B");
            DataItems["magnesiumB"] = XmlHelper.GetElementByName(xmlDoc, "Magnesium, solution B");
            DataItems["sodiumB"] = XmlHelper.GetElementByName(xmlDoc, "Sodium, solution B");
            DataItems["potassiumB"] = XmlHelper.GetElementByName(xmlDoc, "Potassium, solution B");
            DataItems["siliconB"] = XmlHelper.GetElementByName(xmlDoc, "Silicon, solution B");
            DataItems["nitrateB"] = XmlHelper.GetElementByName(xmlDoc, "Nitrate, solution B");
            DataItems["phosphateB"] = XmlHelper.GetElementByName(xmlDoc, "Phosphate, solution B");
            DataItems["dissolvedOrganicCarbonB"] = XmlHelper.GetElementByName(xmlDoc, "Dissolved organic carbon, solution B");
            DataItems["HumateB"] = XmlHelper.GetElementByName(xmlDoc, "Humate, solution B");
            DataItems["OxalateB"] = XmlHelper.GetElementByName(xmlDoc, "Oxalate, solution B");
            DataItems["totalDissolvedSolidsB"] = XmlHelper.GetElementByName(xmlDoc, "Total dissolved solids, solution B");
            // The solution B block ends with fluoride, mirroring the end of the A list before the
            // peroxide and sulfide items.
            DataItems["fluorideB"] = XmlHelper.GetElementByName(xmlDoc, "Fluoride, solution B");
            
            // Rate factors
            DataItems["factorko"] = XmlHelper.GetElementByName(xmlDoc, "Factor kO2, O2 ingassing rate");
            // Rate factor keys are short forms that do not repeat the label. "factorkc1" is the
            // CO2 outgassing factor, and it is a different key from the per-step outgassing rates
            // "kc1" to "kc11" read later. Both are written independently, so changing one never
            // changes the other here.
            DataItems["factorkc1"] = XmlHelper.GetElementByName(xmlDoc, "Factor kCO2, CO2 outgassing rate");
            // "factorH" is filled from the peroxide Fe2 oxidation label. The key carries only "H",
            // so the label is the place to check which rate it holds.
            DataItems["factorH"] = XmlHelper.GetElementByName(xmlDoc, "Factor kH2O2, peroxide Fe2 oxidation rate");
            DataItems["factorFeHOM"] = XmlHelper.GetElementByName(xmlDoc, "Factor kFeHOM, homogeneous Fe2 oxidation rate");
            DataItems["factorFeNO3"] = XmlHelper.GetElementByName(xmlDoc, "Factor kFeNO3, homogeneous Fe2 nitrate oxidation rate");
            DataItems["factorFeHET"] = XmlHelper.GetElementByName(xmlDoc, "Factor kFeHET, heterogeneous Fe2_HFO oxidation rate");
            DataItems["factorMnHOM"] = XmlHelper.GetElementByName(xmlDoc, "Factor kMnHOM, homogeneous Mn2 oxidation rate");
            DataItems["factorMnHFO"] = XmlHelper.GetElementByName(xmlDoc, "Factor kMnHFO, heterogeneous Mn2_HFO oxidation rate");
            // The three manganese factors differ in both key and label by the final part: "HOM",
            // "HFO" and "HMO". Keep each key paired with its own label when reordering, since the
            // lookups do not depend on position.
            DataItems["factorMnHMO"] = XmlHelper.GetElementByName(xmlDoc, "Factor kMnHMO, heterogeneous Mn2_HMO oxidation rate");
            DataItems["factorSHFO"] = XmlHelper.GetElementByName(xmlDoc, "Factor kSHFO, FeIII reduction-sulfide oxidation rate");
            DataItems["factorFeIIMnOx"] = XmlHelper.GetElementByName(xmlDoc, "Factor kFeIIMnOx, MnO2 reduction-Fe2 oxidation rate");
            DataItems["factorCorg"] = XmlHelper.GetElementByName(xmlDoc, "Factor kCorg, sedimentary organic carbon oxidation rate");
            DataItems["factorDOC"] = XmlHelper.GetElementByName(xmlDoc, "Factor kDOC, dissolved organic carbon oxidation rate");
            // The label text is "Factor kbact," with a trailing comma and nothing after it. The
            // string passed is exactly this text, so it must stay as written for the lookup to be
            // asked for the same label.
            DataItems["factorbact"] = XmlHelper.GetElementByName(xmlDoc, "Factor kbact,");
            // This item sits in the rate factor group, but its label names a most probable number
            // of bacteria, not a rate factor. It is stored under "mpnbact" like the others, with
            // no scaling.
            DataItems["mpnbact"] = XmlHelper.GetElementByName(xmlDoc, "Most probable number of iron oxidizing bacteria");
            // "EXPcc" holds the exponent named by its label for the calcite dissolution rate. It
            // is a single value, not one per step.
            DataItems["EXPcc"] = XmlHelper.GetElementByName(xmlDoc, "Exponential factor for calcite dissolution rate");
            
            // Process steps
            DataItems["Time0"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 0");
            // The Time group runs from step 0 to step 11. That makes 12 keys, because "Time0"
            // above starts at zero. Every other per-step group here starts at step 1. Each key is
            // "Time" followed by the step number, and each label is "Time, in seconds, for step"
            // followed by that same number. For example, "Time7" is read from "Time, in seconds,
            // for step 7".
            DataItems["Time1"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 1");
            DataItems["Time2"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 2");
            DataItems["Time3"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 3");
            DataItems["Time4"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 4");
            DataItems["Time5"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 5");
            DataItems["Time6"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 6");
            DataItems["Time7"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 7");
            DataItems["Time8"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 8");
            DataItems["Time9"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 9");
            DataItems["Time10"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 10");
            DataItems["Time11"] = XmlHelper.GetElementByName(xmlDoc, "Time, in seconds, for step 11");
            
            // There is no "Hours0", so Hours covers steps 1 to 11 only. The labels give hours
            // while the Time labels give seconds, and this method converts neither. Each value is
            // stored exactly as the lookup returns it.
            DataItems["Hours1"] = XmlHelper.GetElementByName(xmlDoc, "Hours total for step 1");
            DataItems["Hours2"] = XmlHelper.GetElementByName(xmlDoc, "Hours total for step 2");
            DataItems["Hours3"] = XmlHelper.GetElementByName(xmlDoc, "Hours total for step 3");
            DataItems["Hours4"] = XmlHelper.GetElementByName(xmlDoc, "Hours total for step 4");
            DataItems["Hours5"] = XmlHelper.GetElementByName(xmlDoc, "Hours total for step 5");
            DataItems["Hours6"] = XmlHelper.GetElementByName(xmlDoc, "Hours total for step 6");
            DataItems["Hours7"] = XmlHelper.GetElementByName(xmlDoc, "Hours total for step 7");
            DataItems["Hours8"] = XmlHelper.GetElementByName(xmlDoc, "Hours total for step 8");
            DataItems["Hours9"] = XmlHelper.GetElementByName(xmlDoc, "Hours total for step 9");
            DataItems["Hours10"] = XmlHelper.GetElementByName(xmlDoc, "Hours total for step 10");
            DataItems["Hours11"] = XmlHelper.GetElementByName(xmlDoc, "Hours total for step 11");
            
            // kCO2 factors
            DataItems["kc1"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate at beginning of step 1");
            // The per-step outgassing rates "kc1" to "kc11" are read at the beginning of each
            // step. The separate pre-aeration rate is stored under "kco2", a key with a different
            // spelling. It must not be confused with this series or with "factorkc1".
            DataItems["kc2"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate at beginning of step 2");
            DataItems["kc3"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate at beginning of step 3");
            DataItems["kc4"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate at beginning of step 4");
            DataItems["kc5"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate at beginning of step 5");
            DataItems["kc6"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate at beginning of step 6");
            DataItems["kc7"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate at beginning of step 7");
            DataItems["kc8"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate at beginning of step 8");
            DataItems["kc9"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate at beginning of step 9");
            DataItems["kc10"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate at beginning of step 10");
            DataItems["kc11"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate at beginning of step 11");
            
            // Surface areas and masses for steps 1-11
            DataItems["SAcc1"] = XmlHelper.GetElementByName(xmlDoc, "Calcite unit surface area at beginning of step 1");
            // Calcite surface areas are read for the beginning of each step, 1 to 11. The key is
            // "SAcc" followed by the step number; for example, "SAcc10" is read from the label
            // ending "step 10".
            DataItems["SAcc2"] = XmlHelper.GetElementByName(xmlDoc, "Calcite unit surface area at beginning of step 2");
            DataItems["SAcc3"] = XmlHelper.GetElementByName(xmlDoc, "Calcite unit surface area at beginning of step 3");
            DataItems["SAcc4"] = XmlHelper.GetElementByName(xmlDoc, "Calcite unit surface area at beginning of step 4");
            DataItems["SAcc5"] = XmlHelper.GetElementByName(xmlDoc, "Calcite unit surface area at beginning of step 5");
            DataItems["SAcc6"] = XmlHelper.GetElementByName(xmlDoc, "Calcite unit surface area at beginning of step 6");
            DataItems["SAcc7"] = XmlHelper.GetElementByName(xmlDoc, "Calcite unit surface area at beginning of step 7");
            DataItems["SAcc8"] = XmlHelper.GetElementByName(xmlDoc, "Calcite unit surface area at beginning of step 8");
            DataItems["SAcc9"] = XmlHelper.GetElementByName(xmlDoc, "Calcite unit surface area at beginning of step 9");
            DataItems["SAcc10"] = XmlHelper.GetElementByName(xmlDoc, "Calcite unit surface area at beginning of step 10");
            DataItems["SAcc11"] = XmlHelper.GetElementByName(xmlDoc, "Calcite unit surface area at beginning of step 11");
            
            // The calcite mass fraction labels, like the sedimentary organic carbon labels below,
            // have two spaces between "step" and the number. Other per-step labels have one space.
            // Because the label string is all the lookup receives, keep the spacing exactly as
            // written when editing or adding steps.
            DataItems["MM0cc1"] = XmlHelper.GetElementByName(xmlDoc, "Calcite mass fraction in limestone at beginning of step  1");
            DataItems["MM0cc2"] = XmlHelper.GetElementByName(xmlDoc, "Calcite mass fraction in limestone at beginning of step  2");
            DataItems["MM0cc3"] = XmlHelper.GetElementByName(xmlDoc, "Calcite mass fraction in limestone at beginning of step  3");
            DataItems["MM0cc4"] = XmlHelper.GetElementByName(xmlDoc, "Calcite mass fraction in limestone at beginning of step  4");
            DataItems["MM0cc5"] = XmlHelper.GetElementByName(xmlDoc, "Calcite mass fraction in limestone at beginning of step  5");
            DataItems["MM0cc6"] = XmlHelper.GetElementByName(xmlDoc, "Calcite mass fraction in limestone at beginning of step  6");
            DataItems["MM0cc7"] = XmlHelper.GetElementByName(xmlDoc, "Calcite mass fraction in limestone at beginning of step  7");
            DataItems["MM0cc8"] = XmlHelper.GetElementByName(xmlDoc, "Calcite mass fraction in limestone at beginning of step  8");
            DataItems["MM0cc9"] = XmlHelper.GetElementByName(xmlDoc, "Calcite mass fraction in limestone at beginning of step  9");
            DataItems["MM0cc10"] = XmlHelper.GetElementByName(xmlDoc, "Calcite mass fraction in limestone at beginning of step  10");
            DataItems["MM0cc11"] = XmlHelper.GetElementByName(xmlDoc, "Calcite mass fraction in limestone at beginning of step  11");
            
            // The sedimentary organic carbon masses use the same two-space label form as the
            // calcite mass fractions. Each "MSOC" key is followed by the step number, for steps 1
            // to 11.
            DataItems["MSOC1"] = XmlHelper.GetElementByName(xmlDoc, "Sedimentary organic carbon mass at beginning of step  1");
            DataItems["MSOC2"] = XmlHelper.GetElementByName(xmlDoc, "Sedimentary organic carbon mass at beginning of step  2");
            DataItems["MSOC3"] = XmlHelper.GetElementByName(xmlDoc, "Sedimentary organic carbon mass at beginning of step  3");
            DataItems["MSOC4"] = XmlHelper.GetElementByName(xmlDoc, "Sedimentary organic carbon mass at beginning of step  4");
            DataItems["MSOC5"] = XmlHelper.GetElementByName(xmlDoc, "Sedimentary organic carbon mass at beginning of step  5");
            DataItems["MSOC6"] = XmlHelper.GetElementByName(xmlDoc, "Sedimentary organic carbon mass at beginning of step  6");
            DataItems["MSOC7"] = XmlHelper.GetElementByName(xmlDoc, "Sedimentary organic carbon mass at beginning of step  7");
            DataItems["MSOC8"] = XmlHelper.GetElementByName(xmlDoc, "Sedimentary organic carbon mass at beginning of step  8");
            DataItems["MSOC9"] = XmlHelper.GetElementByName(xmlDoc, "Sedimentary organic carbon mass at beginning of step  9");
            DataItems["MSOC10"] = XmlHelper.GetElementByName(xmlDoc, "Sedimentary organic carbon mass at beginning of step  10");
            DataItems["MSOC11"] = XmlHelper.GetElementByName(xmlDoc, "Sedimentary organic carbon mass at beginning of step  11");
            
            // Temperatures
            DataItems["Temp1"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature at end of step 1");
            // Unlike most per-step groups, which are read "at beginning of step", these
            // temperature labels refer to the end of each step. The keys "Temp1" to "Temp11" do
            // not show that difference, so rely on the label when using them.
            DataItems["Temp2"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature at end of step 2");
            DataItems["Temp3"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature at end of step 3");
            DataItems["Temp4"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature at end of step 4");
            DataItems["Temp5"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature at end of step 5");
            DataItems["Temp6"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature at end of step 6");
            DataItems["Temp7"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature at end of step 7");
            DataItems["Temp8"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature at end of step 8");
            DataItems["Temp9"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature at end of step 9");
            DataItems["Temp10"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature at end of step 10");
            DataItems["Temp11"] = XmlHelper.GetElementByName(xmlDoc, "Water temperature at end of step 11");
            
            // Sorbent masses
            DataItems["SSolid1"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent mass at beginning of step 1");
            // Sorbent masses are read for the beginning of steps 1 to 11, under "SSolid" followed
            // by the step number.
            DataItems["SSolid2"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent mass at beginning of step 2");
            DataItems["SSolid3"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent mass at beginning of step 3");
            DataItems["SSolid4"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent mass at beginning of step 4");
            DataItems["SSolid5"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent mass at beginning of step 5");
            DataItems["SSolid6"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent mass at beginning of step 6");
            DataItems["SSolid7"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent mass at beginning of step 7");
            DataItems["SSolid8"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent mass at beginning of step 8");
            DataItems["SSolid9"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent mass at beginning of step 9");
            DataItems["SSolid10"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent mass at beginning of step 10");
            DataItems["SSolid11"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent mass at beginning of step 11");
            
            // Sorbent compositions
            DataItems["FePC1"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent iron at beginning of step 1");
            // Three composition series follow for every step: iron ("FePC"), manganese ("MnPC")
            // and aluminum ("AlPC"). Each is stored as given, in percent by its label. None is
            // checked against the others here, for example for a total.
            DataItems["FePC2"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent iron at beginning of step 2");
            DataItems["FePC3"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent iron at beginning of step 3");
            DataItems["FePC4"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent iron at beginning of step 4");
            DataItems["FePC5"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent iron at beginning of step 5");
            DataItems["FePC6"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent iron at beginning of step 6");
            DataItems["FePC7"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent iron at beginning of step 7");
            DataItems["FePC8"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent iron at beginning of step 8");
            DataItems["FePC9"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent iron at beginning of step 9");
            DataItems["FePC10"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent iron at beginning of step 10");
            DataItems["FePC11"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent iron at beginning of step 11");
            
            // The manganese percent for each step follows the same key and label pattern as the
            // iron series above. "MnPC3", for instance, is paired with the label ending "step 3".
            DataItems["MnPC1"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent manganese at beginning of step 1");
            DataItems["MnPC2"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent manganese at beginning of step 2");
            DataItems["MnPC3"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent manganese at beginning of step 3");
            DataItems["MnPC4"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent manganese at beginning of step 4");
            DataItems["MnPC5"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent manganese at beginning of step 5");
            DataItems["MnPC6"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent manganese at beginning of step 6");
            DataItems["MnPC7"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent manganese at beginning of step 7");
            DataItems["MnPC8"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent manganese at beginning of step 8");
            DataItems["MnPC9"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent manganese at beginning of step 9");
            DataItems["MnPC10"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent manganese at beginning of step 10");
            DataItems["MnPC11"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent manganese at beginning of step 11");
            
            // This is the aluminum percent series, the last of the three sorbent composition
            // groups, again for steps 1 to 11.
            DataItems["AlPC1"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent aluminum at beginning of step 1");
            DataItems["AlPC2"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent aluminum at beginning of step 2");
            DataItems["AlPC3"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent aluminum at beginning of step 3");
            DataItems["AlPC4"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent aluminum at beginning of step 4");
            DataItems["AlPC5"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent aluminum at beginning of step 5");
            DataItems["AlPC6"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent aluminum at beginning of step 6");
            DataItems["AlPC7"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent aluminum at beginning of step 7");
            DataItems["AlPC8"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent aluminum at beginning of step 8");
            DataItems["AlPC9"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent aluminum at beginning of step 9");
            DataItems["AlPC10"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent aluminum at beginning of step 10");
            DataItems["AlPC11"] = XmlHelper.GetElementByName(xmlDoc, "Sorbent content as percent aluminum at beginning of step 11");
            
            // Hydrogen peroxide
            DataItems["H2O21"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide 1");
            // The peroxide labels are just "Hydrogen peroxide" and a number, with no step wording.
            // Each key is "H2O2" followed directly by that number, with no separator. So "H2O21"
            // is item 1 and "H2O210" is item 10; it is not item 1 followed by a 0.
            DataItems["H2O22"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide 2");
            DataItems["H2O23"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide 3");
            DataItems["H2O24"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide 4");
            DataItems["H2O25"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide 5");
            DataItems["H2O26"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide 6");
            DataItems["H2O27"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide 7");
            DataItems["H2O28"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide 8");
            DataItems["H2O29"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide 9");
            DataItems["H2O210"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide 10");
            DataItems["H2O211"] = XmlHelper.GetElementByName(xmlDoc, "Hydrogen peroxide 11");
            
            // Humic acid
            DataItems["HA1"] = XmlHelper.GetElementByName(xmlDoc, "Humic acid 1");
            // The humic acid keys are "HA" followed by the number 1 to 11, and their labels are
            // "Humic acid" followed by the same number.
            DataItems["HA2"] = XmlHelper.GetElementByName(xmlDoc, "Humic acid 2");
            DataItems["HA3"] = XmlHelper.GetElementByName(xmlDoc, "Humic acid 3");
            DataItems["HA4"] = XmlHelper.GetElementByName(xmlDoc, "Humic acid 4");
            DataItems["HA5"] = XmlHelper.GetElementByName(xmlDoc, "Humic acid 5");
            DataItems["HA6"] = XmlHelper.GetElementByName(xmlDoc, "Humic acid 6");
            DataItems["HA7"] = XmlHelper.GetElementByName(xmlDoc, "Humic acid 7");
            DataItems["HA8"] = XmlHelper.GetElementByName(xmlDoc, "Humic acid 8");
            DataItems["HA9"] = XmlHelper.GetElementByName(xmlDoc, "Humic acid 9");
            DataItems["HA10"] = XmlHelper.GetElementByName(xmlDoc, "Humic acid 10");
            DataItems["HA11"] = XmlHelper.GetElementByName(xmlDoc, "Humic acid 11");
            
            // Descriptions
            DataItems["Descrip1"] = XmlHelper.GetElementByName(xmlDoc, "Description step 1");
            // The step descriptions go into DataItems the same way as the numeric inputs. This
            // method does not treat text and numbers differently; each value is whatever the
            // lookup returns.
            DataItems["Descrip2"] = XmlHelper.GetElementByName(xmlDoc, "Description step 2");
            DataItems["Descrip3"] = XmlHelper.GetElementByName(xmlDoc, "Description step 3");
            DataItems["Descrip4"] = XmlHelper.GetElementByName(xmlDoc, "Description step 4");
            DataItems["Descrip5"] = XmlHelper.GetElementByName(xmlDoc, "Description step 5");
            DataItems["Descrip6"] = XmlHelper.GetElementByName(xmlDoc, "Description step 6");
            DataItems["Descrip7"] = XmlHelper.GetElementByName(xmlDoc, "Description step 7");
            DataItems["Descrip8"] = XmlHelper.GetElementByName(xmlDoc, "Description step 8");
            DataItems["Descrip9"] = XmlHelper.GetElementByName(xmlDoc, "Description step 9");
            DataItems["Descrip10"] = XmlHelper.GetElementByName(xmlDoc, "Description step 10");
            DataItems["Descrip11"] = XmlHelper.GetElementByName(xmlDoc, "Description step 11");
            
            // Other parameters
            DataItems["kco2"] = XmlHelper.GetElementByName(xmlDoc, "kCO2, CO2 outgassing rate for pre-aeration step");
            
            // REE contents
            DataItems["Lanthanum"] = XmlHelper.GetElementByName(xmlDoc, "Lanthanum, micrograms");
            // The rare earth block for solution A has 15 items, Lanthanum through Lutetium plus
            // Yttrium. Each key is the element name with a capital first letter, and each label is
            // the element name followed by ", micrograms".
            DataItems["Cerium"] = XmlHelper.GetElementByName(xmlDoc, "Cerium, micrograms");
            DataItems["Praseodymium"] = XmlHelper.GetElementByName(xmlDoc, "Praseodymium, micrograms");
            DataItems["Neodymium"] = XmlHelper.GetElementByName(xmlDoc, "Neodymium, micrograms");
            DataItems["Samarium"] = XmlHelper.GetElementByName(xmlDoc, "Samarium, micrograms");
            DataItems["Europium"] = XmlHelper.GetElementByName(xmlDoc, "Europium, micrograms");
            DataItems["Gadolinium"] = XmlHelper.GetElementByName(xmlDoc, "Gadolinium, micrograms");
            DataItems["Terbium"] = XmlHelper.GetElementByName(xmlDoc, "Terbium, micrograms");
            DataItems["Dysprosium"] = XmlHelper.GetElementByName(xmlDoc, "Dysprosium, micrograms");
            DataItems["Holmium"] = XmlHelper.GetElementByName(xmlDoc, "Holmium, micrograms");
            DataItems["Erbium"] = XmlHelper.GetElementByName(xmlDoc, "Erbium, micrograms");
            DataItems["Thulium"] = XmlHelper.GetElementByName(xmlDoc, "Thulium, micrograms");
            DataItems["Ytterbium"] = XmlHelper.GetElementByName(xmlDoc, "Ytterbium, micrograms");
            DataItems["Lutetium"] = XmlHelper.GetElementByName(xmlDoc, "Lutetium, micrograms");
            DataItems["Yttrium"] = XmlHelper.GetElementByName(xmlDoc, "Yttrium, micrograms");
            
            // The solution B rare earth labels append " solution B" after "micrograms" with no
            // comma before "solution". This differs from the ", solution B" form in the main
            // solution B block. For example, "LanthanumB" is read from "Lanthanum, micrograms
            // solution B".
            DataItems["LanthanumB"] = XmlHelper.GetElementByName(xmlDoc, "Lanthanum, micrograms solution B");
            DataItems["CeriumB"] = XmlHelper.GetElementByName(xmlDoc, "Cerium, micrograms solution B");
            DataItems["PraseodymiumB"] = XmlHelper.GetElementByName(xmlDoc, "Praseodymium, micrograms solution B");
            DataItems["NeodymiumB"] = XmlHelper.GetElementByName(xmlDoc, "Neodymium, micrograms solution B");
            DataItems["SamariumB"] = XmlHelper.GetElementByName(xmlDoc, "Samarium, micrograms solution B");
            DataItems["EuropiumB"] = XmlHelper.GetElementByName(xmlDoc, "Europium, micrograms solution B");
            DataItems["GadoliniumB"] = XmlHelper.GetElementByName(xmlDoc, "Gadolinium, micrograms solution B");
            DataItems["TerbiumB"] = XmlHelper.GetElementByName(xmlDoc, "Terbium, micrograms solution B");
            DataItems["DysprosiumB"] = XmlHelper.GetElementByName(xmlDoc, "Dysprosium, micrograms solution B");
            DataItems["HolmiumB"] = XmlHelper.GetElementByName(xmlDoc, "Holmium, micrograms solution B");
            DataItems["ErbiumB"] = XmlHelper.GetElementByName(xmlDoc, "Erbium, micrograms solution B");
            DataItems["ThuliumB"] = XmlHelper.GetElementByName(xmlDoc, "Thulium, micrograms solution B");
            DataItems["YtterbiumB"] = XmlHelper.GetElementByName(xmlDoc, "Ytterbium, micrograms solution B");
            DataItems["LutetiumB"] = XmlHelper.GetElementByName(xmlDoc, "Lutetium, micrograms solution B");
            DataItems["YttriumB"] = XmlHelper.GetElementByName(xmlDoc, "Yttrium, micrograms solution B");
            
            // Trace metals
            DataItems["Arsenic"] = XmlHelper.GetElementByName(xmlDoc, "Arsenic, micrograms");
            // The trace metal block for solution A has 13 items, Arsenic through Zinc. Keys and
            // labels follow the same element-name pattern as the rare earth block.
            DataItems["Barium"] = XmlHelper.GetElementByName(xmlDoc, "Barium, micrograms");
            DataItems["Cadmium"] = XmlHelper.GetElementByName(xmlDoc, "Cadmium, micrograms");
            DataItems["Cobalt"] = XmlHelper.GetElementByName(xmlDoc, "Cobalt, micrograms");
            DataItems["Chromium"] = XmlHelper.GetElementByName(xmlDoc, "Chromium, micrograms");
            DataItems["Copper"] = XmlHelper.GetElementByName(xmlDoc, "Copper, micrograms");
            DataItems["Nickel"] = XmlHelper.GetElementByName(xmlDoc, "Nickel, micrograms");
            DataItems["Lead"] = XmlHelper.GetElementByName(xmlDoc, "Lead, micrograms");
            DataItems["Scandium"] = XmlHelper.GetElementByName(xmlDoc, "Scandium, micrograms");
            DataItems["Selenium"] = XmlHelper.GetElementByName(xmlDoc, "Selenium, micrograms");
            DataItems["Strontium"] = XmlHelper.GetElementByName(xmlDoc, "Strontium, micrograms");
            DataItems["Uranium"] = XmlHelper.GetElementByName(xmlDoc, "Uranium, micrograms");
            DataItems["Zinc"] = XmlHelper.GetElementByName(xmlDoc, "Zinc, micrograms");
            
            // The solution B trace metals use the same " solution B" suffix, without a comma, as
            // the rare earth B block. Each key is the element name plus "B".
            DataItems["ArsenicB"] = XmlHelper.GetElementByName(xmlDoc, "Arsenic, micrograms solution B");
            DataItems["BariumB"] = XmlHelper.GetElementByName(xmlDoc, "Barium, micrograms solution B");
            DataItems["CadmiumB"] = XmlHelper.GetElementByName(xmlDoc, "Cadmium, micrograms solution B");
            DataItems["CobaltB"] = XmlHelper.GetElementByName(xmlDoc, "Cobalt, micrograms solution B");
            DataItems["ChromiumB"] = XmlHelper.GetElementByName(xmlDoc, "Chromium, micrograms solution B");
            DataItems["CopperB"] = XmlHelper.GetElementByName(xmlDoc, "Copper, micrograms solution B");
            DataItems["NickelB"] = XmlHelper.GetElementByName(xmlDoc, "Nickel, micrograms solution B");
            DataItems["LeadB"] = XmlHelper.GetElementByName(xmlDoc, "Lead, micrograms solution B");
            DataItems["ScandiumB"] = XmlHelper.GetElementByName(xmlDoc, "Scandium, micrograms solution B");
            DataItems["SeleniumB"] = XmlHelper.GetElementByName(xmlDoc, "Selenium, micrograms solution B");
            DataItems["StrontiumB"] = XmlHelper.GetElementByName(xmlDoc, "Strontium, micrograms solution B");
            DataItems["UraniumB"] = XmlHelper.GetElementByName(xmlDoc, "Uranium, micrograms solution B");
            DataItems["ZincB"] = XmlHelper.GetElementByName(xmlDoc, "Zinc, micrograms solution B");
            
            // PCO2 steady-state values
            DataItems["LogPco21"] = XmlHelper.GetElementByName(xmlDoc, "Steady-state log PCO2 specified for step 1");
            // The steady-state log PCO2 keys join "LogPco2" and the step number directly, for
            // steps 1 to 11. So "LogPco21" is step 1, "LogPco210" is step 10 and "LogPco211" is
            // step 11. The trailing "2" belongs to the name, not to the step.
            DataItems["LogPco22"] = XmlHelper.GetElementByName(xmlDoc, "Steady-state log PCO2 specified for step 2");
            DataItems["LogPco23"] = XmlHelper.GetElementByName(xmlDoc, "Steady-state log PCO2 specified for step 3");
            DataItems["LogPco24"] = XmlHelper.GetElementByName(xmlDoc, "Steady-state log PCO2 specified for step 4");
            DataItems["LogPco25"] = XmlHelper.GetElementByName(xmlDoc, "Steady-state log PCO2 specified for step 5");
            DataItems["LogPco26"] = XmlHelper.GetElementByName(xmlDoc, "Steady-state log PCO2 specified for step 6");
            DataItems["LogPco27"] = XmlHelper.GetElementByName(xmlDoc, "Steady-state log PCO2 specified for step 7");
            DataItems["LogPco28"] = XmlHelper.GetElementByName(xmlDoc, "Steady-state log PCO2 specified for step 8");
            DataItems["LogPco29"] = XmlHelper.GetElementByName(xmlDoc, "Steady-state log PCO2 specified for step 9");
            DataItems["LogPco210"] = XmlHelper.GetElementByName(xmlDoc, "Steady-state log PCO2 specified for step 10");
            DataItems["LogPco211"] = XmlHelper.GetElementByName(xmlDoc, "Steady-state log PCO2 specified for step 11");
            
            // Other settings
            DataItems["FixpH1"] = XmlHelper.GetElementByName(xmlDoc, "Target pH for caustic step 1");
            // Target pH is read only for caustic steps 1 to 5, under "FixpH1" to "FixpH5". This
            // method writes no "FixpH6" or higher key.
            DataItems["FixpH2"] = XmlHelper.GetElementByName(xmlDoc, "Target pH for caustic step 2");
            DataItems["FixpH3"] = XmlHelper.GetElementByName(xmlDoc, "Target pH for caustic step 3");
            DataItems["FixpH4"] = XmlHelper.GetElementByName(xmlDoc, "Target pH for caustic step 4");
            DataItems["FixpH5"] = XmlHelper.GetElementByName(xmlDoc, "Target pH for caustic step 5");
            
            // The NaOH titrant concentration is one value for the whole run, not one per step.
            DataItems["NaOHwtpct"] = XmlHelper.GetElementByName(xmlDoc, "NaOH titrant concentration");
            
            // SI values
            DataItems["SIcceq"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for calcite precipitation");
            // The saturation index items are single values under keys that start with "SI". Each
            // is tied to a mineral by its label only. For example, "SIcceq" is paired with calcite
            // and "SIsideq" with siderite.
            DataItems["SIsideq"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for siderite precipitation");
            DataItems["SIFeOH3"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for Fe(OH)3 precipitation");
            DataItems["SISchwert"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for schwertmannite precipitation");
            DataItems["SIAlOH3"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for Al(OH)3 precipitation");
            DataItems["SIBasalum"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for basaluminite precipitation");
            DataItems["SIFeOH2"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for Fe(OH)2 precipitation");
            DataItems["SIMnOH2"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for Mn(OH)2 precipitation");
            DataItems["SIMnOOH"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for MnOOH precipitation");
            
            // Sorbent properties
            DataItems["HFOm2g"] = XmlHelper.GetElementByName(xmlDoc, "HFO, m2 per g");
            // Six sorbents are read here: HFO, HMO, HAO and their "N" counterparts. Each has an
            // area per gram and an area per mole. The site counts differ by sorbent. HFO and HFON
            // have strong and weak sites, HMO and HMON have x and y sites, and HAO and HAON have a
            // single site count.
            DataItems["HFOm2m"] = XmlHelper.GetElementByName(xmlDoc, "HFO, m2 per mol");
            DataItems["HFOsmsites"] = XmlHelper.GetElementByName(xmlDoc, "HFO, strong sites mol per mol");
            DataItems["HFOwmsites"] = XmlHelper.GetElementByName(xmlDoc, "HFO, weak sites mol per mol");
            DataItems["HMOm2g"] = XmlHelper.GetElementByName(xmlDoc, "HMO, m2 per g");
            DataItems["HMOm2m"] = XmlHelper.GetElementByName(xmlDoc, "HMO, m2 per mol");
            DataItems["HMOxmsites"] = XmlHelper.GetElementByName(xmlDoc, "HMO, x sites mol per mol");
            DataItems["HMOymsites"] = XmlHelper.GetElementByName(xmlDoc, "HMO, y sites mol per mol");
            DataItems["HAOm2g"] = XmlHelper.GetElementByName(xmlDoc, "HAO, m2 per g");
            DataItems["HAOm2m"] = XmlHelper.GetElementByName(xmlDoc, "HAO, m2 per mol");
            DataItems["HAOmsites"] = XmlHelper.GetElementByName(xmlDoc, "HAO, sites mol per mol");
            DataItems["HFONm2g"] = XmlHelper.GetElementByName(xmlDoc, "HFON, m2 per g");
            DataItems["HFONm2m"] = XmlHelper.GetElementByName(xmlDoc, "HFON, m2 per mol");
            DataItems["HFONsmsites"] = XmlHelper.GetElementByName(xmlDoc, "HFON, strong sites mol per mol");
            DataItems["HFONwmsites"] = XmlHelper.GetElementByName(xmlDoc, "HFON, weak sites mol per mol");
            DataItems["HMONm2g"] = XmlHelper.GetElementByName(xmlDoc, "HMON, m2 per g");
            DataItems["HMONm2m"] = XmlHelper.GetElementByName(xmlDoc, "HMON, m2 per mol");
            DataItems["HMONxmsites"] = XmlHelper.GetElementByName(xmlDoc, "HMON, x sites mol per mol");
            DataItems["HMONymsites"] = XmlHelper.GetElementByName(xmlDoc, "HMON, y sites mol per mol");
            DataItems["HAONm2g"] = XmlHelper.GetElementByName(xmlDoc, "HAON, m2 per g");
            DataItems["HAONm2m"] = XmlHelper.GetElementByName(xmlDoc, "HAON, m2 per mol");
            DataItems["HAONmsites"] = XmlHelper.GetElementByName(xmlDoc, "HAON, sites mol per mol");
            // Sites per square nanometre are read for all six sorbents as a separate group of
            // keys, after the per-mole site counts.
            DataItems["HFOsitesnm2"] = XmlHelper.GetElementByName(xmlDoc, "HFO, sites per nm2");
            DataItems["HMOsitesnm2"] = XmlHelper.GetElementByName(xmlDoc, "HMO, sites per nm2");
            DataItems["HAOsitesnm2"] = XmlHelper.GetElementByName(xmlDoc, "HAO, sites per nm2");
            DataItems["HFONsitesnm2"] = XmlHelper.GetElementByName(xmlDoc, "HFON, sites per nm2");
            DataItems["HMONsitesnm2"] = XmlHelper.GetElementByName(xmlDoc, "HMON, sites per nm2");
            DataItems["HAONsitesnm2"] = XmlHelper.GetElementByName(xmlDoc, "HAON, sites per nm2");
            
            // More SI values
            DataItems["SIREEOH3"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for REE(OH)3 precipitation");
            // The remaining saturation indices cover rare earth and phosphate minerals. The
            // formulas in the labels, such as "REE(CO3)1.5", are part of the exact label text
            // passed to the lookup, so they must be kept as written.
            DataItems["SIREECO3"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for REE(CO3)1.5 precipitation");
            DataItems["SIREEPO4"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for REE(PO4) precipitation");
            DataItems["SIREEOXL"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for REE(C2O4)1.5 precipitation");
            DataItems["SIFePO4"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for Fe(PO4) precipitation");
            DataItems["SIAlPO4"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for Al(PO4) precipitation");
            DataItems["SICaPO4"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for Ca(PO4) precipitation");
            // This is the last lookup. When the method returns normally, every key listed above
            // has been assigned in this single pass.
            DataItems["SIMnPO4"] = XmlHelper.GetElementByName(xmlDoc, "Saturation index for Mn(PO4) precipitation");
        }
    }
}
