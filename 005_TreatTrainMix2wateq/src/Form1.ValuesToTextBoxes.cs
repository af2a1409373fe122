/*
 * Copies stored input values from the DataItems store onto the form's text boxes and combo boxes,
 * so the controls show what the store holds. Each line looks up one item by its string key, reads
 * that item's "value" entry and assigns it to the control's Text property directly, with no
 * parsing, formatting or checks. The order is: the unsuffixed items, their B-suffixed mirrors, the
 * factor items, the numbered step rows, element lists for both sets, and then combo-box selections
 * and surface parameters. Setting Text on a WinForms control raises TextChanged whenever the text
 * actually changes, so any handler attached to these controls runs during the copy.
 */
using System.Windows.Forms;

namespace TreatTrainMix2wateq
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads from DataItems and never writes back to it. The body has no branches or loops, so
        /// every assignment runs in the order written. Nothing here checks whether a key exists. A
        /// new control therefore needs a matching key in the store as well as its own line here.
        /// </summary>
        private void AssignValuesToTextBoxes()
        {
            // The designFlow key fills txtFlowGPM. Because the key and the control name do not
            // match, searching for either name alone will miss this pairing.
            txtFlowGPM.Text = DataItems["designFlow"]["value"];
            // mixFracA has its partner further down as mixFracB, which fills txtMixFracB in the B
            // block.
            txtMixFracA.Text = DataItems["mixFracA"]["value"];
            txtTempC.Text = DataItems["tempC"]["value"];
            txtSpCond.Text = DataItems["specificConductance"]["value"];
            txtDOX.Text = DataItems["dissolvedOxygen"]["value"];
            txtpH.Text = DataItems["pH"]["value"];
            txtAcidity.Text = DataItems["acidity"]["value"];
            txtNetAcid.Text = DataItems["netAcidity"]["value"];
            txtAlk.Text = DataItems["alkalinity"]["value"];
            txtTIC.Text = DataItems["totalInorganicCarbon"]["value"];
            // The Calc items are separate keys, each with its own box. totalInorganicCarbon and
            // totalInorganicCarbonCalc are therefore restored independently, and the same split
            // appears for ferrousIron and ferrousIronCalc just below.
            txtTICcalc.Text = DataItems["totalInorganicCarbonCalc"]["value"];
            txtFe.Text = DataItems["totalIron"]["value"];
            txtFe2.Text = DataItems["ferrousIron"]["value"];
            txtFe2calc.Text = DataItems["ferrousIronCalc"]["value"];
            txtAl.Text = DataItems["aluminum"]["value"];
            txtMn.Text = DataItems["manganese"]["value"];
            txtSO4.Text = DataItems["sulfate"]["value"];
            txtCl.Text = DataItems["chloride"]["value"];
            txtCa.Text = DataItems["calcium"]["value"];
            txtMg.Text = DataItems["magnesium"]["value"];
            txtNa.Text = DataItems["sodium"]["value"];
            txtK.Text = DataItems["potassium"]["value"];
            txtSi.Text = DataItems["silicon"]["value"];
            txtNO3N.Text = DataItems["nitrate"]["value"];
            txtPO4P.Text = DataItems["phosphate"]["value"];
            txtDOC.Text = DataItems["dissolvedOrganicCarbon"]["value"];
            // Humate and Oxalate start with a capital letter, unlike their neighbours. The lookup
            // uses the string exactly as written, so this spelling must stay in step with the key
            // the store holds.
            txtHumate.Text = DataItems["Humate"]["value"];
            txtOxalate.Text = DataItems["Oxalate"]["value"];
            txtTDS.Text = DataItems["totalDissolvedSolids"]["value"];
            txtF.Text = DataItems["fluoride"]["value"];
            // H2O2calc has no B-suffixed counterpart in this method; it appears only once.
            txtH2O2calc.Text = DataItems["H2O2calc"]["value"];
            // sulfide and sulfideB are set side by side here. txtSndiB is filled ahead of the B
            // block instead of inside it.
            txtSndi.Text = DataItems["sulfide"]["value"];
            txtSndiB.Text = DataItems["sulfideB"]["value"];
            // From typicalFlowB to fluorideB, the B keys fill the B boxes in the same order as the
            // unsuffixed block above. The flow key for this side is typicalFlowB, not designFlowB,
            // so the two flow boxes come from differently named items.
            txtFlowGPMB.Text = DataItems["typicalFlowB"]["value"];
            txtMixFracB.Text = DataItems["mixFracB"]["value"];
            txtTempCB.Text = DataItems["tempCB"]["value"];
            txtSpCondB.Text = DataItems["specificConductanceB"]["value"];
            txtDOXB.Text = DataItems["dissolvedOxygenB"]["value"];
            txtpHB.Text = DataItems["pHB"]["value"];
            txtAcidityB.Text = DataItems["acidityB"]["value"];
            txtNetAcidB.Text = DataItems["netAcidityB"]["value"];
            txtAlkB.Text = DataItems["alkalinityB"]["value"];
            txtTICB.Text = DataItems["totalInorganicCarbonB"]["value"];
            txtTICcalcB.Text = DataItems["totalInorganicCarbonCalcB"]["value"];
            txtFeB.Text = DataItems["totalIronB"]["value"];
            txtFe2B.Text = DataItems["ferrousIronB"]["value"];
            txtFe2calcB.Text = DataItems["ferrousIronCalcB"]["value"];
            txtAlB.Text = DataItems["aluminumB"]["value"];
            txtMnB.Text = DataItems["manganeseB"]["value"];
            txtSO4B.Text = DataItems["sulfateB"]["value"];
            txtClB.Text = DataItems["chlorideB"]["value"];
            txtCaB.Text = DataItems["calciumB"]["value"];
            txtMgB.Text = DataItems["magnesiumB"]["value"];
            txtNaB.Text = DataItems["sodiumB"]["value"];
            txtKB.Text = DataItems["potassiumB"]["value"];
            txtSiB.Text = DataItems["siliconB"]["value"];
            txtNO3NB.Text = DataItems["nitrateB"]["value"];
            txtPO4PB.Text = DataItems["phosphateB"]["value"];
            txtDOCB.Text = DataItems["dissolvedOrganicCarbonB"]["value"];
            txtHumateB.Text = DataItems["HumateB"]["value"];
            txtOxalateB.Text = DataItems["OxalateB"]["value"];
            txtTDSB.Text = DataItems["totalDissolvedSolidsB"]["value"];
            txtFB.Text = DataItems["fluorideB"]["value"];
            // The factor items each have one box and no B variant.
            txtfactorko.Text = DataItems["factorko"]["value"];
            txtfactorkc1.Text = DataItems["factorkc1"]["value"];
            txtfactorH.Text = DataItems["factorH"]["value"];
            txtfactorFeHOM.Text = DataItems["factorFeHOM"]["value"];
            txtfactorFeNO3.Text = DataItems["factorFeNO3"]["value"];
            txtfactorFeHET.Text = DataItems["factorFeHET"]["value"];
            txtfactorMnHOM.Text = DataItems["factorMnHOM"]["value"];
            txtfactorMnHFO.Text = DataItems["factorMnHFO"]["value"];
            txtfactorMnHMO.Text = DataItems["factorMnHMO"]["value"];
            txtfactorSHFO.Text = DataItems["factorSHFO"]["value"];
            txtfactorFeIIMnOx.Text = DataItems["factorFeIIMnOx"]["value"];
            // txtfactorSOC is filled from the factorCorg key. The names differ, so renaming either
            // side means updating this line by hand.
            txtfactorSOC.Text = DataItems["factorCorg"]["value"];
            txtfactorDOC.Text = DataItems["factorDOC"]["value"];
            // factorbact, mpnbact and EXPcc are single items that close the factor group before
            // the numbered rows begin.
            txtfactorbact.Text = DataItems["factorbact"]["value"];
            txtmpnbact.Text = DataItems["mpnbact"]["value"];
            txtEXPcc.Text = DataItems["EXPcc"]["value"];
            // Time has twelve keys, Time0 through Time11, while every other numbered row below
            // runs 1 to 11. Time0 therefore has no Hours0, kc0 or other same-numbered partner in
            // this method.
            txtTime0.Text = DataItems["Time0"]["value"];
            txtTime1.Text = DataItems["Time1"]["value"];
            txtTime2.Text = DataItems["Time2"]["value"];
            txtTime3.Text = DataItems["Time3"]["value"];
            txtTime4.Text = DataItems["Time4"]["value"];
            txtTime5.Text = DataItems["Time5"]["value"];
            txtTime6.Text = DataItems["Time6"]["value"];
            txtTime7.Text = DataItems["Time7"]["value"];
            txtTime8.Text = DataItems["Time8"]["value"];
            txtTime9.Text = DataItems["Time9"]["value"];
            txtTime10.Text = DataItems["Time10"]["value"];
            txtTime11.Text = DataItems["Time11"]["value"];
            // From Hours onward, each quantity is a row of eleven keys numbered 1 to 11. The digit
            // is appended straight to the name, so Hours1 and Hours11 differ only by the extra
            // digit.
            txtHours1.Text = DataItems["Hours1"]["value"];
            txtHours2.Text = DataItems["Hours2"]["value"];
            txtHours3.Text = DataItems["Hours3"]["value"];
            txtHours4.Text = DataItems["Hours4"]["value"];
            txtHours5.Text = DataItems["Hours5"]["value"];
            txtHours6.Text = DataItems["Hours6"]["value"];
            txtHours7.Text = DataItems["Hours7"]["value"];
            txtHours8.Text = DataItems["Hours8"]["value"];
            txtHours9.Text = DataItems["Hours9"]["value"];
            txtHours10.Text = DataItems["Hours10"]["value"];
            txtHours11.Text = DataItems["Hours11"]["value"];
            // kc1 to kc11 are distinct keys from factorkc1 above, and this method does not link
            // them in any way.
            txtkc1.Text = DataItems["kc1"]["value"];
            txtkc2.Text = DataItems["kc2"]["value"];
            txtkc3.Text = DataItems["kc3"]["value"];
            txtkc4.Text = DataItems["kc4"]["value"];
            txtkc5.Text = DataItems["kc5"]["value"];
            txtkc6.Text = DataItems["kc6"]["value"];
            txtkc7.Text = DataItems["kc7"]["value"];
            txtkc8.Text = DataItems["kc8"]["value"];
            txtkc9.Text = DataItems["kc9"]["value"];
            txtkc10.Text = DataItems["kc10"]["value"];
            txtkc11.Text = DataItems["kc11"]["value"];
            // SAcc follows the same 1-to-11 layout, with key and control suffix numbers matching
            // one to one.
            txtSAcc1.Text = DataItems["SAcc1"]["value"];
            txtSAcc2.Text = DataItems["SAcc2"]["value"];
            txtSAcc3.Text = DataItems["SAcc3"]["value"];
            txtSAcc4.Text = DataItems["SAcc4"]["value"];
            txtSAcc5.Text = DataItems["SAcc5"]["value"];
            txtSAcc6.Text = DataItems["SAcc6"]["value"];
            txtSAcc7.Text = DataItems["SAcc7"]["value"];
            txtSAcc8.Text = DataItems["SAcc8"]["value"];
            txtSAcc9.Text = DataItems["SAcc9"]["value"];
            txtSAcc10.Text = DataItems["SAcc10"]["value"];
            txtSAcc11.Text = DataItems["SAcc11"]["value"];
            // MM0cc keys contain a zero inside the name, so MM0cc1 is column 1 of this row, not
            // column 0.
            txtMM0cc1.Text = DataItems["MM0cc1"]["value"];
            txtMM0cc2.Text = DataItems["MM0cc2"]["value"];
            txtMM0cc3.Text = DataItems["MM0cc3"]["value"];
            txtMM0cc4.Text = DataItems["MM0cc4"]["value"];
            txtMM0cc5.Text = DataItems["MM0cc5"]["value"];
            txtMM0cc6.Text = DataItems["MM0cc6"]["value"];
            txtMM0cc7.Text = DataItems["MM0cc7"]["value"];
            txtMM0cc8.Text = DataItems["MM0cc8"]["value"];
            txtMM0cc9.Text = DataItems["MM0cc9"]["value"];
            txtMM0cc10.Text = DataItems["MM0cc10"]["value"];
            txtMM0cc11.Text = DataItems["MM0cc11"]["value"];
            // MSOC1 to MSOC11 form another eleven-entry row, again numbered to match the control
            // suffixes.
            txtMSOC1.Text = DataItems["MSOC1"]["value"];
            txtMSOC2.Text = DataItems["MSOC2"]["value"];
            txtMSOC3.Text = DataItems["MSOC3"]["value"];
            txtMSOC4.Text = DataItems["MSOC4"]["value"];
            txtMSOC5.Text = DataItems["MSOC5"]["value"];
            txtMSOC6.Text = DataItems["MSOC6"]["value"];
            txtMSOC7.Text = DataItems["MSOC7"]["value"];
            txtMSOC8.Text = DataItems["MSOC8"]["value"];
            txtMSOC9.Text = DataItems["MSOC9"]["value"];
            txtMSOC10.Text = DataItems["MSOC10"]["value"];
            txtMSOC11.Text = DataItems["MSOC11"]["value"];
            // Temp1 to Temp11 are separate from tempC and tempCB set earlier. The lowercase tempC
            // keys and these capitalised Temp keys are different strings.
            txtTemp1.Text = DataItems["Temp1"]["value"];
            txtTemp2.Text = DataItems["Temp2"]["value"];
            txtTemp3.Text = DataItems["Temp3"]["value"];
            txtTemp4.Text = DataItems["Temp4"]["value"];
            txtTemp5.Text = DataItems["Temp5"]["value"];
            txtTemp6.Text = DataItems["Temp6"]["value"];
            txtTemp7.Text = DataItems["Temp7"]["value"];
            txtTemp8.Text = DataItems["Temp8"]["value"];
            txtTemp9.Text = DataItems["Temp9"]["value"];
            txtTemp10.Text = DataItems["Temp10"]["value"];
            txtTemp11.Text = DataItems["Temp11"]["value"];
            // SSolid1 to SSolid11 form one more eleven-entry row.
            txtSSolid1.Text = DataItems["SSolid1"]["value"];
            txtSSolid2.Text = DataItems["SSolid2"]["value"];
            txtSSolid3.Text = DataItems["SSolid3"]["value"];
            txtSSolid4.Text = DataItems["SSolid4"]["value"];
            txtSSolid5.Text = DataItems["SSolid5"]["value"];
            txtSSolid6.Text = DataItems["SSolid6"]["value"];
            txtSSolid7.Text = DataItems["SSolid7"]["value"];
            txtSSolid8.Text = DataItems["SSolid8"]["value"];
            txtSSolid9.Text = DataItems["SSolid9"]["value"];
            txtSSolid10.Text = DataItems["SSolid10"]["value"];
            txtSSolid11.Text = DataItems["SSolid11"]["value"];
            // FePC, MnPC and AlPC follow as three rows of eleven, each key matching its control
            // suffix.
            txtFePC1.Text = DataItems["FePC1"]["value"];
            txtFePC2.Text = DataItems["FePC2"]["value"];
            txtFePC3.Text = DataItems["FePC3"]["value"];
            txtFePC4.Text = DataItems["FePC4"]["value"];
            txtFePC5.Text = DataItems["FePC5"]["value"];
            txtFePC6.Text = DataItems["FePC6"]["value"];
            txtFePC7.Text = DataItems["FePC7"]["value"];
            txtFePC8.Text = DataItems["FePC8"]["value"];
            txtFePC9.Text = DataItems["FePC9"]["value"];
            txtFePC10.Text = DataItems["FePC10"]["value"];
            txtFePC11.Text = DataItems["FePC11"]["value"];
            txtMnPC1.Text = DataItems["MnPC1"]["value"];
            txtMnPC2.Text = DataItems["MnPC2"]["value"];
            txtMnPC3.Text = DataItems["MnPC3"]["value"];
            txtMnPC4.Text = DataItems["MnPC4"]["value"];
            txtMnPC5.Text = DataItems["MnPC5"]["value"];
            txtMnPC6.Text = DataItems["MnPC6"]["value"];
            txtMnPC7.Text = DataItems["MnPC7"]["value"];
            txtMnPC8.Text = DataItems["MnPC8"]["value"];
            txtMnPC9.Text = DataItems["MnPC9"]["value"];
            txtMnPC10.Text = DataItems["MnPC10"]["value"];
            txtMnPC11.Text = DataItems["MnPC11"]["value"];
            txtAlPC1.Text = DataItems["AlPC1"]["value"];
            txtAlPC2.Text = DataItems["AlPC2"]["value"];
            txtAlPC3.Text = DataItems["AlPC3"]["value"];
            txtAlPC4.Text = DataItems["AlPC4"]["value"];
            txtAlPC5.Text = DataItems["AlPC5"]["value"];
            txtAlPC6.Text = DataItems["AlPC6"]["value"];
            txtAlPC7.Text = DataItems["AlPC7"]["value"];
            txtAlPC8.Text = DataItems["AlPC8"]["value"];
            txtAlPC9.Text = DataItems["AlPC9"]["value"];
            txtAlPC10.Text = DataItems["AlPC10"]["value"];
            txtAlPC11.Text = DataItems["AlPC11"]["value"];
            // The digit runs straight into H2O2, so H2O21 is column 1, while H2O210 and H2O211 are
            // columns 10 and 11. For example, H2O210 is H2O2 plus 10, not a separate quantity.
            txtH2O21.Text = DataItems["H2O21"]["value"];
            txtH2O22.Text = DataItems["H2O22"]["value"];
            txtH2O23.Text = DataItems["H2O23"]["value"];
            txtH2O24.Text = DataItems["H2O24"]["value"];
            txtH2O25.Text = DataItems["H2O25"]["value"];
            txtH2O26.Text = DataItems["H2O26"]["value"];
            txtH2O27.Text = DataItems["H2O27"]["value"];
            txtH2O28.Text = DataItems["H2O28"]["value"];
            txtH2O29.Text = DataItems["H2O29"]["value"];
            txtH2O210.Text = DataItems["H2O210"]["value"];
            txtH2O211.Text = DataItems["H2O211"]["value"];
            // HA1 to HA11 form an eleven-entry row in the same pattern.
            txtHA1.Text = DataItems["HA1"]["value"];
            txtHA2.Text = DataItems["HA2"]["value"];
            txtHA3.Text = DataItems["HA3"]["value"];
            txtHA4.Text = DataItems["HA4"]["value"];
            txtHA5.Text = DataItems["HA5"]["value"];
            txtHA6.Text = DataItems["HA6"]["value"];
            txtHA7.Text = DataItems["HA7"]["value"];
            txtHA8.Text = DataItems["HA8"]["value"];
            txtHA9.Text = DataItems["HA9"]["value"];
            txtHA10.Text = DataItems["HA10"]["value"];
            txtHA11.Text = DataItems["HA11"]["value"];
            // The Descrip items use the same plain string assignment as the numeric ones, since
            // nothing in this method parses or formats a value.
            txtDescrip1.Text = DataItems["Descrip1"]["value"];
            txtDescrip2.Text = DataItems["Descrip2"]["value"];
            txtDescrip3.Text = DataItems["Descrip3"]["value"];
            txtDescrip4.Text = DataItems["Descrip4"]["value"];
            txtDescrip5.Text = DataItems["Descrip5"]["value"];
            txtDescrip6.Text = DataItems["Descrip6"]["value"];
            txtDescrip7.Text = DataItems["Descrip7"]["value"];
            txtDescrip8.Text = DataItems["Descrip8"]["value"];
            txtDescrip9.Text = DataItems["Descrip9"]["value"];
            txtDescrip10.Text = DataItems["Descrip10"]["value"];
            txtDescrip11.Text = DataItems["Descrip11"]["value"];
            // The fifteen element keys for the unsuffixed set use full element names, while the
            // controls use symbols. For example, Lanthanum fills txtLa.
            txtLa.Text = DataItems["Lanthanum"]["value"];
            txtCe.Text = DataItems["Cerium"]["value"];
            txtPr.Text = DataItems["Praseodymium"]["value"];
            txtNd.Text = DataItems["Neodymium"]["value"];
            txtSm.Text = DataItems["Samarium"]["value"];
            txtEu.Text = DataItems["Europium"]["value"];
            txtGd.Text = DataItems["Gadolinium"]["value"];
            txtTb.Text = DataItems["Terbium"]["value"];
            txtDy.Text = DataItems["Dysprosium"]["value"];
            txtHo.Text = DataItems["Holmium"]["value"];
            txtEr.Text = DataItems["Erbium"]["value"];
            txtTm.Text = DataItems["Thulium"]["value"];
            txtYb.Text = DataItems["Ytterbium"]["value"];
            txtLu.Text = DataItems["Lutetium"]["value"];
            txtY.Text = DataItems["Yttrium"]["value"];
            // These are the B counterparts of the fifteen keys above, in the same order, with B
            // added to both the key and the control name.
            txtLaB.Text = DataItems["LanthanumB"]["value"];
            txtCeB.Text = DataItems["CeriumB"]["value"];
            txtPrB.Text = DataItems["PraseodymiumB"]["value"];
            txtNdB.Text = DataItems["NeodymiumB"]["value"];
            txtSmB.Text = DataItems["SamariumB"]["value"];
            txtEuB.Text = DataItems["EuropiumB"]["value"];
            txtGdB.Text = DataItems["GadoliniumB"]["value"];
            txtTbB.Text = DataItems["TerbiumB"]["value"];
            txtDyB.Text = DataItems["DysprosiumB"]["value"];
            txtHoB.Text = DataItems["HolmiumB"]["value"];
            txtErB.Text = DataItems["ErbiumB"]["value"];
            txtTmB.Text = DataItems["ThuliumB"]["value"];
            txtYbB.Text = DataItems["YtterbiumB"]["value"];
            txtLuB.Text = DataItems["LutetiumB"]["value"];
            // The B yttrium box is txtYB2, not txtYB, although its key follows the usual pattern
            // as YttriumB.
            txtYB2.Text = DataItems["YttriumB"]["value"];
            // Thirteen further element keys for the unsuffixed set, again named in full while the
            // controls use symbols. For example, Lead fills txtPb.
            txtAs.Text = DataItems["Arsenic"]["value"];
            txtBa.Text = DataItems["Barium"]["value"];
            txtCd.Text = DataItems["Cadmium"]["value"];
            txtCo.Text = DataItems["Cobalt"]["value"];
            txtCr.Text = DataItems["Chromium"]["value"];
            txtCu.Text = DataItems["Copper"]["value"];
            txtNi.Text = DataItems["Nickel"]["value"];
            txtPb.Text = DataItems["Lead"]["value"];
            txtSc.Text = DataItems["Scandium"]["value"];
            txtSe.Text = DataItems["Selenium"]["value"];
            txtSr.Text = DataItems["Strontium"]["value"];
            txtU.Text = DataItems["Uranium"]["value"];
            txtZn.Text = DataItems["Zinc"]["value"];
            // B counterparts of the thirteen keys above, in the same order.
            txtAsB.Text = DataItems["ArsenicB"]["value"];
            txtBaB.Text = DataItems["BariumB"]["value"];
            txtCdB.Text = DataItems["CadmiumB"]["value"];
            txtCoB.Text = DataItems["CobaltB"]["value"];
            txtCrB.Text = DataItems["ChromiumB"]["value"];
            txtCuB.Text = DataItems["CopperB"]["value"];
            txtNiB.Text = DataItems["NickelB"]["value"];
            txtPbB.Text = DataItems["LeadB"]["value"];
            txtScB.Text = DataItems["ScandiumB"]["value"];
            txtSeB.Text = DataItems["SeleniumB"]["value"];
            txtSrB.Text = DataItems["StrontiumB"]["value"];
            txtUB.Text = DataItems["UraniumB"]["value"];
            txtZnB.Text = DataItems["ZincB"]["value"];

            // Combo boxes receive the stored string through Text rather than through an index, so
            // the text itself is what gets restored, not a position in the list.
            comboBoxNaOHwtpct.Text = DataItems["NaOHwtpct"]["value"];
            comboBoxkco2.Text = DataItems["kco2"]["value"];
            // The LogPco2 keys fill comboBoxLgPco2 controls: the key spells Log in full while the
            // control uses Lg. They follow the 1-to-11 numbering, so LogPco210 fills
            // comboBoxLgPco210, which is column 10.
            comboBoxLgPco21.Text = DataItems["LogPco21"]["value"];
            comboBoxLgPco22.Text = DataItems["LogPco22"]["value"];
            comboBoxLgPco23.Text = DataItems["LogPco23"]["value"];
            comboBoxLgPco24.Text = DataItems["LogPco24"]["value"];
            comboBoxLgPco25.Text = DataItems["LogPco25"]["value"];
            comboBoxLgPco26.Text = DataItems["LogPco26"]["value"];
            comboBoxLgPco27.Text = DataItems["LogPco27"]["value"];
            comboBoxLgPco28.Text = DataItems["LogPco28"]["value"];
            comboBoxLgPco29.Text = DataItems["LogPco29"]["value"];
            comboBoxLgPco210.Text = DataItems["LogPco210"]["value"];
            comboBoxLgPco211.Text = DataItems["LogPco211"]["value"];
            // FixpH has only five keys, FixpH1 to FixpH5, unlike the eleven-entry rows above.
            txtFixpH1.Text = DataItems["FixpH1"]["value"];
            txtFixpH2.Text = DataItems["FixpH2"]["value"];
            txtFixpH3.Text = DataItems["FixpH3"]["value"];
            txtFixpH4.Text = DataItems["FixpH4"]["value"];
            txtFixpH5.Text = DataItems["FixpH5"]["value"];
            comboBoxNaOHwtpct.Text = DataItems["NaOHwtpct"]["value"];
            // Each SI selection has one combo box. Some keys are capitalised differently from
            // their controls, such as SISchwert for comboBoxSIschwert and SIBasalum for
            // comboBoxSIbasalum, so the key string must be copied exactly.
            comboBoxSIcceq.Text = DataItems["SIcceq"]["value"];
            comboBoxSIsideq.Text = DataItems["SIsideq"]["value"];
            comboBoxSIFeOH3.Text = DataItems["SIFeOH3"]["value"];
            comboBoxSIschwert.Text = DataItems["SISchwert"]["value"];
            comboBoxSIAlOH3.Text = DataItems["SIAlOH3"]["value"];
            comboBoxSIbasalum.Text = DataItems["SIBasalum"]["value"];
            comboBoxSIFeOH2.Text = DataItems["SIFeOH2"]["value"];
            comboBoxSIMnOH2.Text = DataItems["SIMnOH2"]["value"];
            comboBoxSIMnOOH.Text = DataItems["SIMnOOH"]["value"];
            // The surface parameters come in two sets: the HFO, HMO and HAO set, and the N set
            // that follows. Within each set, HFO and HMO have two site keys each while HAO has
            // one, so the counts per prefix are four, four and three.
            txtHFOm2g.Text = DataItems["HFOm2g"]["value"];
            txtHFOm2m.Text = DataItems["HFOm2m"]["value"];
            txtHFOsmsites.Text = DataItems["HFOsmsites"]["value"];
            txtHFOwmsites.Text = DataItems["HFOwmsites"]["value"];
            txtHMOm2g.Text = DataItems["HMOm2g"]["value"];
            txtHMOm2m.Text = DataItems["HMOm2m"]["value"];
            txtHMOxmsites.Text = DataItems["HMOxmsites"]["value"];
            txtHMOymsites.Text = DataItems["HMOymsites"]["value"];
            txtHAOm2g.Text = DataItems["HAOm2g"]["value"];
            txtHAOm2m.Text = DataItems["HAOm2m"]["value"];
            txtHAOmsites.Text = DataItems["HAOmsites"]["value"];
            // The N set repeats the same pattern with N inserted after the three-letter prefix.
            // For example, HFOm2g becomes HFONm2g.
            txtHFONm2g.Text = DataItems["HFONm2g"]["value"];
            txtHFONm2m.Text = DataItems["HFONm2m"]["value"];
            txtHFONsmsites.Text = DataItems["HFONsmsites"]["value"];
            txtHFONwmsites.Text = DataItems["HFONwmsites"]["value"];
            txtHMONm2g.Text = DataItems["HMONm2g"]["value"];
            txtHMONm2m.Text = DataItems["HMONm2m"]["value"];
            txtHMONxmsites.Text = DataItems["HMONxmsites"]["value"];
            txtHMONymsites.Text = DataItems["HMONymsites"]["value"];
            txtHAONm2g.Text = DataItems["HAONm2g"]["value"];
            txtHAONm2m.Text = DataItems["HAONm2m"]["value"];
            txtHAONmsites.Text = DataItems["HAONmsites"]["value"];
            // The six sitesnm2 keys close the surface block: one per prefix in each set, in the
            // order HFO, HMO, HAO, then their N forms.
            txtHFOsitesnm2.Text = DataItems["HFOsitesnm2"]["value"];
            txtHMOsitesnm2.Text = DataItems["HMOsitesnm2"]["value"];
            txtHAOsitesnm2.Text = DataItems["HAOsitesnm2"]["value"];
            txtHFONsitesnm2.Text = DataItems["HFONsitesnm2"]["value"];
            txtHMONsitesnm2.Text = DataItems["HMONsitesnm2"]["value"];
            txtHAONsitesnm2.Text = DataItems["HAONsitesnm2"]["value"];
            // The REE SI selections each take a single combo box, set by text like the other SI
            // boxes.
            comboBoxSIREEOH3.Text = DataItems["SIREEOH3"]["value"];
            comboBoxSIREECO3.Text = DataItems["SIREECO3"]["value"];
            comboBoxSIREEPO4.Text = DataItems["SIREEPO4"]["value"];
            comboBoxSIREEOXL.Text = DataItems["SIREEOXL"]["value"];
            // The last four SI combo boxes cover the PO4 items for Fe, Al, Ca and Mn, each keyed
            // exactly as its control suffix.
            comboBoxSIFePO4.Text = DataItems["SIFePO4"]["value"];
            comboBoxSIAlPO4.Text = DataItems["SIAlPO4"]["value"];
            comboBoxSICaPO4.Text = DataItems["SICaPO4"]["value"];
            comboBoxSIMnPO4.Text = DataItems["SIMnPO4"]["value"];
        }
    }
}
