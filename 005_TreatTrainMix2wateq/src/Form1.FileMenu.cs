/*
 * Handles the form's file menu and workspace choice, moving water-quality inputs between the
 * form's controls, the DataItems table and files on disk. Saving copies every control's text into
 * DataItems[key]["value"] and hands the whole table to XmlHelper.SaveXmlData under a fixed file
 * name inside the chosen Workspace folder. Opening lets the user pick a file, reads it into the
 * items with GetItemsFromXmlFile, then pushes the items back onto the controls with
 * AssignValuesToTextBoxes, and any failure is shown in a message box. The workspace button sets
 * the Workspace folder that saving depends on; opening does not use it. Exit asks for
 * confirmation, and Dispose releases the designer's components.
 */
namespace TreatTrainMix2wateq {
	using System;
	using System.Windows.Forms;
    using System.IO;

    using System.Linq;

    ///
    /// Summary description for Form1.
    ///
    public partial class Form1 : Form {
        /// <summary>
        /// Copies the current text of every input control into the shared DataItems table, one key
        /// per control, so the table matches what is on screen. saveToolStripMenuItem_Click calls
        /// it just before writing, and it is the only step there that brings edits from the
        /// controls into DataItems. Each line reads DataItems[key] and sets that entry's "value"
        /// slot, so it fills entries DataItems already returns for these keys and adds no new ones.
        /// Values stay raw strings with no parsing or range check: an empty text box stores "" and
        /// "abc" is stored as "abc".
        /// </summary>
        private void AssignTextBoxesValuesToDataItems() {
            // First column of values
            this.DataItems["designFlow"]["value"] = this.txtFlowGPM.Text;
            // Most keys in this first column have a twin with a B suffix in the second block, fed
            // by a control with the same B suffix, such as mixFracA here and mixFracB from
            // txtMixFracB. Adding an input to one column does not add it to the other.
            this.DataItems["mixFracA"]["value"] = this.txtMixFracA.Text;
            this.DataItems["tempC"]["value"] = this.txtTempC.Text;
            this.DataItems["specificConductance"]["value"] = this.txtSpCond.Text;
            this.DataItems["dissolvedOxygen"]["value"] = this.txtDOX.Text;
            this.DataItems["pH"]["value"] = this.txtpH.Text;
            this.DataItems["acidity"]["value"] = this.txtAcidity.Text;
            this.DataItems["netAcidity"]["value"] = this.txtNetAcid.Text;
            this.DataItems["alkalinity"]["value"] = this.txtAlk.Text;
            this.DataItems["totalInorganicCarbon"]["value"] = this.txtTIC.Text;
            // Keys ending in Calc or calc (totalInorganicCarbonCalc, ferrousIronCalc, H2O2calc)
            // are stored exactly like the measured values, as whatever text their box holds.
            this.DataItems["totalInorganicCarbonCalc"]["value"] = this.txtTICcalc.Text;
            this.DataItems["totalIron"]["value"] = this.txtFe.Text;
            this.DataItems["ferrousIron"]["value"] = this.txtFe2.Text;
            this.DataItems["ferrousIronCalc"]["value"] = this.txtFe2calc.Text;
            this.DataItems["aluminum"]["value"] = this.txtAl.Text;
            this.DataItems["manganese"]["value"] = this.txtMn.Text;
            this.DataItems["sulfate"]["value"] = this.txtSO4.Text;
            this.DataItems["chloride"]["value"] = this.txtCl.Text;
            this.DataItems["calcium"]["value"] = this.txtCa.Text;
            this.DataItems["magnesium"]["value"] = this.txtMg.Text;
            this.DataItems["sodium"]["value"] = this.txtNa.Text;
            this.DataItems["potassium"]["value"] = this.txtK.Text;
            this.DataItems["silicon"]["value"] = this.txtSi.Text;
            this.DataItems["nitrate"]["value"] = this.txtNO3N.Text;
            this.DataItems["phosphate"]["value"] = this.txtPO4P.Text;
            this.DataItems["dissolvedOrganicCarbon"]["value"] = this.txtDOC.Text;
            this.DataItems["Humate"]["value"] = this.txtHumate.Text;
            this.DataItems["Oxalate"]["value"] = this.txtOxalate.Text;
            this.DataItems["totalDissolvedSolids"]["value"] = this.txtTDS.Text;
            this.DataItems["fluoride"]["value"] = this.txtF.Text;
            this.DataItems["H2O2calc"]["value"] = this.txtH2O2calc.Text;
            // Both sulfide and sulfideB are written in this first block, from txtSndi and
            // txtSndiB, so the second block below has no sulfide line of its own.
            this.DataItems["sulfide"]["value"] = this.txtSndi.Text;
            this.DataItems["sulfideB"]["value"] = this.txtSndiB.Text;

            // Second column of values
            this.DataItems["typicalFlowB"]["value"] = this.txtFlowGPMB.Text;
            // The second column starts with typicalFlowB, fed by txtFlowGPMB, where the first
            // column's flow key is designFlow. The B keys then mirror the first column down to
            // fluorideB, and H2O2calc has no B twin.
            this.DataItems["mixFracB"]["value"] = this.txtMixFracB.Text;
            this.DataItems["tempCB"]["value"] = this.txtTempCB.Text;
            this.DataItems["specificConductanceB"]["value"] = this.txtSpCondB.Text;
            this.DataItems["dissolvedOxygenB"]["value"] = this.txtDOXB.Text;
            this.DataItems["pHB"]["value"] = this.txtpHB.Text;
            this.DataItems["acidityB"]["value"] = this.txtAcidityB.Text;
            this.DataItems["netAcidityB"]["value"] = this.txtNetAcidB.Text;
            this.DataItems["alkalinityB"]["value"] = this.txtAlkB.Text;
            this.DataItems["totalInorganicCarbonB"]["value"] = this.txtTICB.Text;
            this.DataItems["totalInorganicCarbonCalcB"]["value"] = this.txtTICcalcB.Text;
            this.DataItems["totalIronB"]["value"] = this.txtFeB.Text;
            this.DataItems["ferrousIronB"]["value"] = this.txtFe2B.Text;
            this.DataItems["ferrousIronCalcB"]["value"] = this.txtFe2calcB.Text;
            this.DataItems["aluminumB"]["value"] = this.txtAlB.Text;
            this.DataItems["manganeseB"]["value"] = this.txtMnB.Text;
            this.DataItems["sulfateB"]["value"] = this.txtSO4B.Text;
            this.DataItems["chlorideB"]["value"] = this.txtClB.Text;
            this.DataItems["calciumB"]["value"] = this.txtCaB.Text;
            this.DataItems["magnesiumB"]["value"] = this.txtMgB.Text;
            this.DataItems["sodiumB"]["value"] = this.txtNaB.Text;
            this.DataItems["potassiumB"]["value"] = this.txtKB.Text;
            this.DataItems["siliconB"]["value"] = this.txtSiB.Text;
            this.DataItems["nitrateB"]["value"] = this.txtNO3NB.Text;
            this.DataItems["phosphateB"]["value"] = this.txtPO4PB.Text;
            this.DataItems["dissolvedOrganicCarbonB"]["value"] = this.txtDOCB.Text;
            this.DataItems["HumateB"]["value"] = this.txtHumateB.Text;
            this.DataItems["OxalateB"]["value"] = this.txtOxalateB.Text;
            this.DataItems["totalDissolvedSolidsB"]["value"] = this.txtTDSB.Text;
            this.DataItems["fluorideB"]["value"] = this.txtFB.Text;

            // Calc factors
            this.DataItems["factorko"]["value"] = this.txtfactorko.Text;
            // Each factor key is fed from a text box named after it with a txt prefix, with one
            // exception: factorCorg takes its text from txtfactorSOC, so a search for one name
            // will not find the other.
            this.DataItems["factorkc1"]["value"] = this.txtfactorkc1.Text;
            this.DataItems["factorH"]["value"] = this.txtfactorH.Text;
            this.DataItems["factorFeHOM"]["value"] = this.txtfactorFeHOM.Text;
            this.DataItems["factorFeNO3"]["value"] = this.txtfactorFeNO3.Text;
            this.DataItems["factorFeHET"]["value"] = this.txtfactorFeHET.Text;
            this.DataItems["factorMnHOM"]["value"] = this.txtfactorMnHOM.Text;
            this.DataItems["factorMnHFO"]["value"] = this.txtfactorMnHFO.Text;
            this.DataItems["factorMnHMO"]["value"] = this.txtfactorMnHMO.Text;
            this.DataItems["factorSHFO"]["value"] = this.txtfactorSHFO.Text;
            this.DataItems["factorFeIIMnOx"]["value"] = this.txtfactorFeIIMnOx.Text;
            this.DataItems["factorCorg"]["value"] = this.txtfactorSOC.Text;
            this.DataItems["factorDOC"]["value"] = this.txtfactorDOC.Text;
            this.DataItems["factorbact"]["value"] = this.txtfactorbact.Text;
            // mpnbact and EXPcc sit in this block without the factor prefix, and they are stored
            // the same way.
            this.DataItems["mpnbact"]["value"] = this.txtmpnbact.Text;
            this.DataItems["EXPcc"]["value"] = this.txtEXPcc.Text;

            // Input time data
            this.DataItems["Time0"]["value"] = this.txtTime0.Text;
            // The time-step inputs are parallel series indexed by a trailing number. Time runs
            // from Time0 to Time11, twelve keys, while Hours, kc, SAcc, MM0cc, MSOC and Temp each
            // run from 1 to 11, eleven keys. Index 5, for example, is carried by Time5, Hours5,
            // kc5 and so on, and Time0 has no partner in the other series.
            this.DataItems["Time1"]["value"] = this.txtTime1.Text;
            this.DataItems["Time2"]["value"] = this.txtTime2.Text;
            this.DataItems["Time3"]["value"] = this.txtTime3.Text;
            this.DataItems["Time4"]["value"] = this.txtTime4.Text;
            this.DataItems["Time5"]["value"] = this.txtTime5.Text;
            this.DataItems["Time6"]["value"] = this.txtTime6.Text;
            this.DataItems["Time7"]["value"] = this.txtTime7.Text;
            this.DataItems["Time8"]["value"] = this.txtTime8.Text;
            this.DataItems["Time9"]["value"] = this.txtTime9.Text;
            this.DataItems["Time10"]["value"] = this.txtTime10.Text;
            this.DataItems["Time11"]["value"] = this.txtTime11.Text;
            this.DataItems["Hours1"]["value"] = this.txtHours1.Text;
            this.DataItems["Hours2"]["value"] = this.txtHours2.Text;
            this.DataItems["Hours3"]["value"] = this.txtHours3.Text;
            this.DataItems["Hours4"]["value"] = this.txtHours4.Text;
            this.DataItems["Hours5"]["value"] = this.txtHours5.Text;
            this.DataItems["Hours6"]["value"] = this.txtHours6.Text;
            this.DataItems["Hours7"]["value"] = this.txtHours7.Text;
            this.DataItems["Hours8"]["value"] = this.txtHours8.Text;
            this.DataItems["Hours9"]["value"] = this.txtHours9.Text;
            this.DataItems["Hours10"]["value"] = this.txtHours10.Text;
            this.DataItems["Hours11"]["value"] = this.txtHours11.Text;
            // These kc1 to kc11 keys are separate entries from factorkc1 in the factors block
            // above, although both are copied as plain text.
            this.DataItems["kc1"]["value"] = this.txtkc1.Text;
            this.DataItems["kc2"]["value"] = this.txtkc2.Text;
            this.DataItems["kc3"]["value"] = this.txtkc3.Text;
            this.DataItems["kc4"]["value"] = this.txtkc4.Text;
            this.DataItems["kc5"]["value"] = this.txtkc5.Text;
            this.DataItems["kc6"]["value"] = this.txtkc6.Text;
            this.DataItems["kc7"]["value"] = this.txtkc7.Text;
            this.DataItems["kc8"]["value"] = this.txtkc8.Text;
            this.DataItems["kc9"]["value"] = this.txtkc9.Text;
            this.DataItems["kc10"]["value"] = this.txtkc10.Text;
            this.DataItems["kc11"]["value"] = this.txtkc11.Text;
            this.DataItems["SAcc1"]["value"] = this.txtSAcc1.Text;
            this.DataItems["SAcc2"]["value"] = this.txtSAcc2.Text;
            this.DataItems["SAcc3"]["value"] = this.txtSAcc3.Text;
            this.DataItems["SAcc4"]["value"] = this.txtSAcc4.Text;
            this.DataItems["SAcc5"]["value"] = this.txtSAcc5.Text;
            this.DataItems["SAcc6"]["value"] = this.txtSAcc6.Text;
            this.DataItems["SAcc7"]["value"] = this.txtSAcc7.Text;
            this.DataItems["SAcc8"]["value"] = this.txtSAcc8.Text;
            this.DataItems["SAcc9"]["value"] = this.txtSAcc9.Text;
            this.DataItems["SAcc10"]["value"] = this.txtSAcc10.Text;
            this.DataItems["SAcc11"]["value"] = this.txtSAcc11.Text;
            this.DataItems["MM0cc1"]["value"] = this.txtMM0cc1.Text;
            this.DataItems["MM0cc2"]["value"] = this.txtMM0cc2.Text;
            this.DataItems["MM0cc3"]["value"] = this.txtMM0cc3.Text;
            this.DataItems["MM0cc4"]["value"] = this.txtMM0cc4.Text;
            this.DataItems["MM0cc5"]["value"] = this.txtMM0cc5.Text;
            this.DataItems["MM0cc6"]["value"] = this.txtMM0cc6.Text;
            this.DataItems["MM0cc7"]["value"] = this.txtMM0cc7.Text;
            this.DataItems["MM0cc8"]["value"] = this.txtMM0cc8.Text;
            this.DataItems["MM0cc9"]["value"] = this.txtMM0cc9.Text;
            this.DataItems["MM0cc10"]["value"] = this.txtMM0cc10.Text;
            this.DataItems["MM0cc11"]["value"] = this.txtMM0cc11.Text;
            this.DataItems["MSOC1"]["value"] = this.txtMSOC1.Text;
            this.DataItems["MSOC2"]["value"] = this.txtMSOC2.Text;
            this.DataItems["MSOC3"]["value"] = this.txtMSOC3.Text;
            this.DataItems["MSOC4"]["value"] = this.txtMSOC4.Text;
            this.DataItems["MSOC5"]["value"] = this.txtMSOC5.Text;
            this.DataItems["MSOC6"]["value"] = this.txtMSOC6.Text;
            this.DataItems["MSOC7"]["value"] = this.txtMSOC7.Text;
            this.DataItems["MSOC8"]["value"] = this.txtMSOC8.Text;
            this.DataItems["MSOC9"]["value"] = this.txtMSOC9.Text;
            this.DataItems["MSOC10"]["value"] = this.txtMSOC10.Text;
            this.DataItems["MSOC11"]["value"] = this.txtMSOC11.Text;
            // Temp1 to Temp11 are separate from the single tempC and tempCB inputs of the two
            // columns above.
            this.DataItems["Temp1"]["value"] = this.txtTemp1.Text;
            this.DataItems["Temp2"]["value"] = this.txtTemp2.Text;
            this.DataItems["Temp3"]["value"] = this.txtTemp3.Text;
            this.DataItems["Temp4"]["value"] = this.txtTemp4.Text;
            this.DataItems["Temp5"]["value"] = this.txtTemp5.Text;
            this.DataItems["Temp6"]["value"] = this.txtTemp6.Text;
            this.DataItems["Temp7"]["value"] = this.txtTemp7.Text;
            this.DataItems["Temp8"]["value"] = this.txtTemp8.Text;
            this.DataItems["Temp9"]["value"] = this.txtTemp9.Text;
            this.DataItems["Temp10"]["value"] = this.txtTemp10.Text;
            this.DataItems["Temp11"]["value"] = this.txtTemp11.Text;

            // SSolid, FePC, MnPC and AlPC continue the same 1-to-11 indexing, and each key is fed
            // by the txt control with the identical name, so index n in every series lines up with
            // index n in the others.
            this.DataItems["SSolid1"]["value"] = this.txtSSolid1.Text;
            this.DataItems["SSolid2"]["value"] = this.txtSSolid2.Text;
            this.DataItems["SSolid3"]["value"] = this.txtSSolid3.Text;
            this.DataItems["SSolid4"]["value"] = this.txtSSolid4.Text;
            this.DataItems["SSolid5"]["value"] = this.txtSSolid5.Text;
            this.DataItems["SSolid6"]["value"] = this.txtSSolid6.Text;
            this.DataItems["SSolid7"]["value"] = this.txtSSolid7.Text;
            this.DataItems["SSolid8"]["value"] = this.txtSSolid8.Text;
            this.DataItems["SSolid9"]["value"] = this.txtSSolid9.Text;
            this.DataItems["SSolid10"]["value"] = this.txtSSolid10.Text;
            this.DataItems["SSolid11"]["value"] = this.txtSSolid11.Text;
            this.DataItems["FePC1"]["value"] = this.txtFePC1.Text;
            this.DataItems["FePC2"]["value"] = this.txtFePC2.Text;
            this.DataItems["FePC3"]["value"] = this.txtFePC3.Text;
            this.DataItems["FePC4"]["value"] = this.txtFePC4.Text;
            this.DataItems["FePC5"]["value"] = this.txtFePC5.Text;
            this.DataItems["FePC6"]["value"] = this.txtFePC6.Text;
            this.DataItems["FePC7"]["value"] = this.txtFePC7.Text;
            this.DataItems["FePC8"]["value"] = this.txtFePC8.Text;
            this.DataItems["FePC9"]["value"] = this.txtFePC9.Text;
            this.DataItems["FePC10"]["value"] = this.txtFePC10.Text;
            this.DataItems["FePC11"]["value"] = this.txtFePC11.Text;
            this.DataItems["MnPC1"]["value"] = this.txtMnPC1.Text;
            this.DataItems["MnPC2"]["value"] = this.txtMnPC2.Text;
            this.DataItems["MnPC3"]["value"] = this.txtMnPC3.Text;
            this.DataItems["MnPC4"]["value"] = this.txtMnPC4.Text;
            this.DataItems["MnPC5"]["value"] = this.txtMnPC5.Text;
            this.DataItems["MnPC6"]["value"] = this.txtMnPC6.Text;
            this.DataItems["MnPC7"]["value"] = this.txtMnPC7.Text;
            this.DataItems["MnPC8"]["value"] = this.txtMnPC8.Text;
            this.DataItems["MnPC9"]["value"] = this.txtMnPC9.Text;
            this.DataItems["MnPC10"]["value"] = this.txtMnPC10.Text;
            this.DataItems["MnPC11"]["value"] = this.txtMnPC11.Text;
            this.DataItems["AlPC1"]["value"] = this.txtAlPC1.Text;
            this.DataItems["AlPC2"]["value"] = this.txtAlPC2.Text;
            this.DataItems["AlPC3"]["value"] = this.txtAlPC3.Text;
            this.DataItems["AlPC4"]["value"] = this.txtAlPC4.Text;
            this.DataItems["AlPC5"]["value"] = this.txtAlPC5.Text;
            this.DataItems["AlPC6"]["value"] = this.txtAlPC6.Text;
            this.DataItems["AlPC7"]["value"] = this.txtAlPC7.Text;
            this.DataItems["AlPC8"]["value"] = this.txtAlPC8.Text;
            this.DataItems["AlPC9"]["value"] = this.txtAlPC9.Text;
            this.DataItems["AlPC10"]["value"] = this.txtAlPC10.Text;
            this.DataItems["AlPC11"]["value"] = this.txtAlPC11.Text;

            // H2O21 to H2O211 are the prefix H2O2 followed by the step index, so H2O210 is index
            // 10 of that series. HA1 to HA11 follow the same 1-to-11 pattern.
            this.DataItems["H2O21"]["value"] = this.txtH2O21.Text;
            this.DataItems["H2O22"]["value"] = this.txtH2O22.Text;
            this.DataItems["H2O23"]["value"] = this.txtH2O23.Text;
            this.DataItems["H2O24"]["value"] = this.txtH2O24.Text;
            this.DataItems["H2O25"]["value"] = this.txtH2O25.Text;
            this.DataItems["H2O26"]["value"] = this.txtH2O26.Text;
            this.DataItems["H2O27"]["value"] = this.txtH2O27.Text;
            this.DataItems["H2O28"]["value"] = this.txtH2O28.Text;
            this.DataItems["H2O29"]["value"] = this.txtH2O29.Text;
            this.DataItems["H2O210"]["value"] = this.txtH2O210.Text;
            this.DataItems["H2O211"]["value"] = this.txtH2O211.Text;
            this.DataItems["HA1"]["value"] = this.txtHA1.Text;
            this.DataItems["HA2"]["value"] = this.txtHA2.Text;
            this.DataItems["HA3"]["value"] = this.txtHA3.Text;
            this.DataItems["HA4"]["value"] = this.txtHA4.Text;
            this.DataItems["HA5"]["value"] = this.txtHA5.Text;
            this.DataItems["HA6"]["value"] = this.txtHA6.Text;
            this.DataItems["HA7"]["value"] = this.txtHA7.Text;
            this.DataItems["HA8"]["value"] = this.txtHA8.Text;
            this.DataItems["HA9"]["value"] = this.txtHA9.Text;
            this.DataItems["HA10"]["value"] = this.txtHA10.Text;
            this.DataItems["HA11"]["value"] = this.txtHA11.Text;

            // Descrip1 to Descrip11 go into the same "value" slot as the numeric inputs, so
            // DataItems holds free text and numeric text side by side without telling them apart.
            this.DataItems["Descrip1"]["value"] = this.txtDescrip1.Text;
            this.DataItems["Descrip2"]["value"] = this.txtDescrip2.Text;
            this.DataItems["Descrip3"]["value"] = this.txtDescrip3.Text;
            this.DataItems["Descrip4"]["value"] = this.txtDescrip4.Text;
            this.DataItems["Descrip5"]["value"] = this.txtDescrip5.Text;
            this.DataItems["Descrip6"]["value"] = this.txtDescrip6.Text;
            this.DataItems["Descrip7"]["value"] = this.txtDescrip7.Text;
            this.DataItems["Descrip8"]["value"] = this.txtDescrip8.Text;
            this.DataItems["Descrip9"]["value"] = this.txtDescrip9.Text;
            this.DataItems["Descrip10"]["value"] = this.txtDescrip10.Text;
            this.DataItems["Descrip11"]["value"] = this.txtDescrip11.Text;

            // The element-named keys from Lanthanum to Yttrium, fifteen in all, use the full
            // element name for the key and the element symbol for the control, for example Cerium
            // from txtCe.
            this.DataItems["Lanthanum"]["value"] = this.txtLa.Text;
            this.DataItems["Cerium"]["value"] = this.txtCe.Text;
            this.DataItems["Praseodymium"]["value"] = this.txtPr.Text;
            this.DataItems["Neodymium"]["value"] = this.txtNd.Text;
            this.DataItems["Samarium"]["value"] = this.txtSm.Text;
            this.DataItems["Europium"]["value"] = this.txtEu.Text;
            this.DataItems["Gadolinium"]["value"] = this.txtGd.Text;
            this.DataItems["Terbium"]["value"] = this.txtTb.Text;
            this.DataItems["Dysprosium"]["value"] = this.txtDy.Text;
            this.DataItems["Holmium"]["value"] = this.txtHo.Text;
            this.DataItems["Erbium"]["value"] = this.txtEr.Text;
            this.DataItems["Thulium"]["value"] = this.txtTm.Text;
            this.DataItems["Ytterbium"]["value"] = this.txtYb.Text;
            this.DataItems["Lutetium"]["value"] = this.txtLu.Text;
            this.DataItems["Yttrium"]["value"] = this.txtY.Text;

            // The B versions keep the name-to-symbol pairing with a B suffix on both sides, except
            // YttriumB, whose control is txtYB2.
            this.DataItems["LanthanumB"]["value"] = this.txtLaB.Text;
            this.DataItems["CeriumB"]["value"] = this.txtCeB.Text;
            this.DataItems["PraseodymiumB"]["value"] = this.txtPrB.Text;
            this.DataItems["NeodymiumB"]["value"] = this.txtNdB.Text;
            this.DataItems["SamariumB"]["value"] = this.txtSmB.Text;
            this.DataItems["EuropiumB"]["value"] = this.txtEuB.Text;
            this.DataItems["GadoliniumB"]["value"] = this.txtGdB.Text;
            this.DataItems["TerbiumB"]["value"] = this.txtTbB.Text;
            this.DataItems["DysprosiumB"]["value"] = this.txtDyB.Text;
            this.DataItems["HolmiumB"]["value"] = this.txtHoB.Text;
            this.DataItems["ErbiumB"]["value"] = this.txtErB.Text;
            this.DataItems["ThuliumB"]["value"] = this.txtTmB.Text;
            this.DataItems["YtterbiumB"]["value"] = this.txtYbB.Text;
            this.DataItems["LutetiumB"]["value"] = this.txtLuB.Text;
            this.DataItems["YttriumB"]["value"] = this.txtYB2.Text;
            // Thirteen further elements, Arsenic to Zinc, are written for the first column and
            // then again with B suffixes, with the same pairing of a full-name key and a symbol
            // control.
            this.DataItems["Arsenic"]["value"] = this.txtAs.Text;
            this.DataItems["Barium"]["value"] = this.txtBa.Text;
            this.DataItems["Cadmium"]["value"] = this.txtCd.Text;
            this.DataItems["Cobalt"]["value"] = this.txtCo.Text;
            this.DataItems["Chromium"]["value"] = this.txtCr.Text;
            this.DataItems["Copper"]["value"] = this.txtCu.Text;
            this.DataItems["Nickel"]["value"] = this.txtNi.Text;
            this.DataItems["Lead"]["value"] = this.txtPb.Text;
            this.DataItems["Scandium"]["value"] = this.txtSc.Text;
            this.DataItems["Selenium"]["value"] = this.txtSe.Text;
            this.DataItems["Strontium"]["value"] = this.txtSr.Text;
            this.DataItems["Uranium"]["value"] = this.txtU.Text;
            this.DataItems["Zinc"]["value"] = this.txtZn.Text;
            this.DataItems["ArsenicB"]["value"] = this.txtAsB.Text;
            this.DataItems["BariumB"]["value"] = this.txtBaB.Text;
            this.DataItems["CadmiumB"]["value"] = this.txtCdB.Text;
            this.DataItems["CobaltB"]["value"] = this.txtCoB.Text;
            this.DataItems["ChromiumB"]["value"] = this.txtCrB.Text;
            this.DataItems["CopperB"]["value"] = this.txtCuB.Text;
            this.DataItems["NickelB"]["value"] = this.txtNiB.Text;
            this.DataItems["LeadB"]["value"] = this.txtPbB.Text;
            this.DataItems["ScandiumB"]["value"] = this.txtScB.Text;
            this.DataItems["SeleniumB"]["value"] = this.txtSeB.Text;
            this.DataItems["StrontiumB"]["value"] = this.txtSrB.Text;
            this.DataItems["UraniumB"]["value"] = this.txtUB.Text;
            this.DataItems["ZincB"]["value"] = this.txtZnB.Text;

            // From here several values come from combo boxes. A ComboBox's Text is whatever its
            // edit portion shows, either a picked list item or typed text, so these entries are
            // plain strings just like the text box ones.
            this.DataItems["NaOHwtpct"]["value"] = this.comboBoxNaOHwtpct.Text;
            this.DataItems["kco2"]["value"] = this.comboBoxkco2.Text;
            // LogPco21 to LogPco211 take their text from comboBoxLgPco21 to comboBoxLgPco211. The
            // key has Log where the control has Lg, and the final digits are the 1-to-11 step
            // index.
            this.DataItems["LogPco21"]["value"] = this.comboBoxLgPco21.Text;
            this.DataItems["LogPco22"]["value"] = this.comboBoxLgPco22.Text;
            this.DataItems["LogPco23"]["value"] = this.comboBoxLgPco23.Text;
            this.DataItems["LogPco24"]["value"] = this.comboBoxLgPco24.Text;
            this.DataItems["LogPco25"]["value"] = this.comboBoxLgPco25.Text;
            this.DataItems["LogPco26"]["value"] = this.comboBoxLgPco26.Text;
            this.DataItems["LogPco27"]["value"] = this.comboBoxLgPco27.Text;
            this.DataItems["LogPco28"]["value"] = this.comboBoxLgPco28.Text;
            this.DataItems["LogPco29"]["value"] = this.comboBoxLgPco29.Text;
            this.DataItems["LogPco210"]["value"] = this.comboBoxLgPco210.Text;
            this.DataItems["LogPco211"]["value"] = this.comboBoxLgPco211.Text;
            // FixpH runs only from 1 to 5, unlike the eleven-step series above.
            this.DataItems["FixpH1"]["value"] = this.txtFixpH1.Text;
            this.DataItems["FixpH2"]["value"] = this.txtFixpH2.Text;
            this.DataItems["FixpH3"]["value"] = this.txtFixpH3.Text;
            this.DataItems["FixpH4"]["value"] = this.txtFixpH4.Text;
            this.DataItems["FixpH5"]["value"] = this.txtFixpH5.Text;
            this.DataItems["NaOHwtpct"]["value"] = this.comboBoxNaOHwtpct.Text;
            // Each SI key is fed by a combo box named with the same suffix, but the casing can
            // differ, as in SISchwert from comboBoxSIschwert and SIBasalum from comboBoxSIbasalum.
            this.DataItems["SIcceq"]["value"] = this.comboBoxSIcceq.Text;
            this.DataItems["SIsideq"]["value"] = this.comboBoxSIsideq.Text;
            this.DataItems["SIFeOH3"]["value"] = this.comboBoxSIFeOH3.Text;
            this.DataItems["SISchwert"]["value"] = this.comboBoxSIschwert.Text;
            this.DataItems["SIAlOH3"]["value"] = this.comboBoxSIAlOH3.Text;
            this.DataItems["SIBasalum"]["value"] = this.comboBoxSIbasalum.Text;
            this.DataItems["SIFeOH2"]["value"] = this.comboBoxSIFeOH2.Text;
            this.DataItems["SIMnOH2"]["value"] = this.comboBoxSIMnOH2.Text;
            this.DataItems["SIMnOOH"]["value"] = this.comboBoxSIMnOOH.Text;

            // These surface inputs come in six sets sharing a prefix (HFO, HMO, HAO, HFON, HMON,
            // HAON), each with m2g and m2m values plus site keys. The HFO and HMO style sets carry
            // two site keys each, and the HAO style sets carry one.
            this.DataItems["HFOm2g"]["value"] = this.txtHFOm2g.Text;
            this.DataItems["HFOm2m"]["value"] = this.txtHFOm2m.Text;
            this.DataItems["HFOsmsites"]["value"] = this.txtHFOsmsites.Text;
            this.DataItems["HFOwmsites"]["value"] = this.txtHFOwmsites.Text;
            this.DataItems["HMOm2g"]["value"] = this.txtHMOm2g.Text;
            this.DataItems["HMOm2m"]["value"] = this.txtHMOm2m.Text;
            this.DataItems["HMOxmsites"]["value"] = this.txtHMOxmsites.Text;
            this.DataItems["HMOymsites"]["value"] = this.txtHMOymsites.Text;
            this.DataItems["HAOm2g"]["value"] = this.txtHAOm2g.Text;
            this.DataItems["HAOm2m"]["value"] = this.txtHAOm2m.Text;
            this.DataItems["HAOmsites"]["value"] = this.txtHAOmsites.Text;
            this.DataItems["HFONm2g"]["value"] = this.txtHFONm2g.Text;
            this.DataItems["HFONm2m"]["value"] = this.txtHFONm2m.Text;
            this.DataItems["HFONsmsites"]["value"] = this.txtHFONsmsites.Text;
            this.DataItems["HFONwmsites"]["value"] = this.txtHFONwmsites.Text;
            this.DataItems["HMONm2g"]["value"] = this.txtHMONm2g.Text;
            this.DataItems["HMONm2m"]["value"] = this.txtHMONm2m.Text;
            this.DataItems["HMONxmsites"]["value"] = this.txtHMONxmsites.Text;
            this.DataItems["HMONymsites"]["value"] = this.txtHMONymsites.Text;
            this.DataItems["HAONm2g"]["value"] = this.txtHAONm2g.Text;
            this.DataItems["HAONm2m"]["value"] = this.txtHAONm2m.Text;
            this.DataItems["HAONmsites"]["value"] = this.txtHAONmsites.Text;

            // The sitesnm2 keys add one more value for each of the six prefixes above.
            this.DataItems["HFOsitesnm2"]["value"] = this.txtHFOsitesnm2.Text;
            this.DataItems["HMOsitesnm2"]["value"] = this.txtHMOsitesnm2.Text;
            this.DataItems["HAOsitesnm2"]["value"] = this.txtHAOsitesnm2.Text;
            this.DataItems["HFONsitesnm2"]["value"] = this.txtHFONsitesnm2.Text;
            this.DataItems["HMONsitesnm2"]["value"] = this.txtHMONsitesnm2.Text;
            this.DataItems["HAONsitesnm2"]["value"] = this.txtHAONsitesnm2.Text;

            // The last eight assignments feed further SI keys from combo boxes named with the same
            // suffix and close the method. Any new input added to the form needs its own line in
            // this method to reach DataItems and the saved file.
            this.DataItems["SIREEOH3"]["value"] = this.comboBoxSIREEOH3.Text;
            this.DataItems["SIREECO3"]["value"] = this.comboBoxSIREECO3.Text;
            this.DataItems["SIREEPO4"]["value"] = this.comboBoxSIREEPO4.Text;
            this.DataItems["SIREEOXL"]["value"] = this.comboBoxSIREEOXL.Text;

            this.DataItems["SIFePO4"]["value"] = this.comboBoxSIFePO4.Text;
            this.DataItems["SIAlPO4"]["value"] = this.comboBoxSIAlPO4.Text;
            this.DataItems["SICaPO4"]["value"] = this.comboBoxSICaPO4.Text;
            this.DataItems["SIMnPO4"]["value"] = this.comboBoxSIMnPO4.Text;

        }
        /// <summary>
        /// Loads a saved input set. The user picks a file, the method checks that it can be opened,
        /// reads it into the data items by path and then refreshes the controls. Any exception from
        /// opening, reading or refreshing lands in the catch below, so a bad file produces a
        /// message box instead of ending the program.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, System.EventArgs e) {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The dialog always starts at the root of drive C, whatever Workspace was chosen with
            // btnWorkspace_Click.
            openFileDialog1.InitialDirectory = @"c:\";
            openFileDialog1.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            // FilterIndex is one-based, so 2 selects the second filter pair, "All files (*.*)",
            // instead of the xml filter, and files with any extension are listed by default.
            openFileDialog1.FilterIndex = 2;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing here does not change where relative paths resolve.
            openFileDialog1.RestoreDirectory = true;

            // On Cancel nothing happens, and DataItems and the controls stay as they were.
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                try {
                    // OpenFile opens the chosen file read-only and returns a stream, and the type
                    // pattern also skips the block for a null result. The stream is disposed at
                    // once because it only proves the file can be opened. It is released before
                    // GetItemsFromXmlFile opens the file again by name.
                    if (openFileDialog1.OpenFile() is Stream theFile) {
                        theFile.Dispose();
                        // GetItemsFromXmlFile fills the items from the file first, and only after
                        // that does AssignValuesToTextBoxes copy them onto the controls, so the
                        // controls receive the values just read.
                        GetItemsFromXmlFile(openFileDialog1.FileName);

                        AssignValuesToTextBoxes();
                    }
                }
                catch (Exception ex) {
                    // ex.Message is appended so the user sees the underlying reason, such as a
                    // missing file or a parse error.
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Saves the current inputs without a file dialog. AssignTextBoxesValuesToDataItems first
        /// copies every control into DataItems, then the whole table is written to a fixed file
        /// name inside the Workspace folder, and the path is shown. Every save for one workspace
        /// therefore targets the same path.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, System.EventArgs e) {

            AssignTextBoxesValuesToDataItems();

            // Path.Combine joins folder and name with a separator where needed, so a Workspace of
            // runs\siteA gives runs\siteA\water_quality_input_values_REYs.xml. An empty Workspace
            // gives the bare file name, which is a relative path.
            string filePath = Path.Combine(this.Workspace, "water_quality_input_values_REYs.xml");
            XmlHelper.SaveXmlData(this.DataItems, filePath);

            // The message box appears only after SaveXmlData returns, and it reports the path that
            // was passed for writing.
            MessageBox.Show("The water quality data was saved to:" + System.Environment.NewLine + System.Environment.NewLine +
                            filePath, "Water Quality Data Saved");
        }
        /// <summary>
        /// Asks before closing the form.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, System.EventArgs e) {
            DialogResult result1 = MessageBox.Show("Are you sure you want to exit?",
                                                   "Exit Program",
                                                   MessageBoxButtons.YesNoCancel);
            // The dialog offers three answers, but only Yes closes the form; No and Cancel both
            // return without doing anything.
            if (result1 == DialogResult.Yes) {
                // Close goes through the form's normal closing sequence, which a FormClosing
                // handler can still cancel.
                this.Close();
            }
        }
        /// <summary>
        /// Lets the user choose the Workspace folder that saveToolStripMenuItem_Click writes into.
        /// On OK the folder is stored and shown in txtBoxWorkspace. On any other result both keep
        /// their previous values.
        /// </summary>
        private void btnWorkspace_Click(object sender, System.EventArgs e) {
            FolderBrowserDialog TheDialog = new FolderBrowserDialog();
            DialogResult result = TheDialog.ShowDialog();
            TheDialog.RootFolder = Environment.SpecialFolder.Recent;
            if (result == DialogResult.OK) {
                this.Workspace = TheDialog.SelectedPath;

                // Shows the new folder in txtBoxWorkspace so the user can see where the next save
                // will go.
                this.txtBoxWorkspace.Text = this.Workspace;
            }
        }

        /// 
        /// Clean up any resources being used.
        /// 
        protected override void Dispose(bool disposing) {
            // disposing is true when this is called through Dispose() and not from a finalizer,
            // and only then is the managed components container released. components can be null,
            // hence the check.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // base.Dispose runs in both cases so that the Form's own resources are released as
            // well.
            base.Dispose(disposing);
        }
    }
}
