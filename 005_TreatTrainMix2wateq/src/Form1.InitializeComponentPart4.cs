/*
 * Sets up many form controls, adds them to the form, then resumes layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TreatTrainMix2wateq
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Several hidden text boxes share one location and tab index.
		/// </summary>
		private void InitializeComponentPart4()
		{
			// 
			// txtLu
			// 
			this.txtLu.Size = new System.Drawing.Size(60, 20);
			this.txtLu.TabIndex = 1467;
			this.txtLu.Visible = false;
			// 
			// lblSatIndex
			// 
			this.lblSatIndex.AutoSize = true;
			this.lblSatIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.lblSatIndex.Location = new System.Drawing.Point(540, 202);
			this.lblSatIndex.Name = "lblSatIndex";
			this.lblSatIndex.Size = new System.Drawing.Size(333, 13);
			this.lblSatIndex.TabIndex = 1541;
			this.lblSatIndex.Text = "Equilibrium Constants, Adjustment of Saturation Index for Precipitation";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(1044, 302);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(223, 13);
			this.label1.TabIndex = 1553;
			this.label1.Text = "Manually enter H2O2.mol at the Step(s) below";
			// 
			// lblH2O2computation
			// 
			this.lblH2O2computation.AutoSize = true;
			this.lblH2O2computation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.lblH2O2computation.Location = new System.Drawing.Point(1044, 263);
			this.lblH2O2computation.Name = "lblH2O2computation";
			this.lblH2O2computation.Size = new System.Drawing.Size(228, 13);
			this.lblH2O2computation.TabIndex = 1552;
			this.lblH2O2computation.Text = "Hydrogen Peroxide Stoichiometric Computation";
			// 
			// lblH2O2units
			// 
			this.lblH2O2units.AutoSize = true;
			this.lblH2O2units.Location = new System.Drawing.Point(1070, 343);
			this.lblH2O2units.Name = "lblH2O2units";
			this.lblH2O2units.Size = new System.Drawing.Size(202, 13);
			this.lblH2O2units.TabIndex = 1551;
			this.lblH2O2units.Text = "H2O2 wt% units gal/gal (memo, not used)";
			// 
			// lbl50wtpcH2O2
			// 
			this.lbl50wtpcH2O2.AutoSize = true;
			this.lbl50wtpcH2O2.Location = new System.Drawing.Point(1234, 324);
			this.lbl50wtpcH2O2.Name = "lbl50wtpcH2O2";
			this.lbl50wtpcH2O2.Size = new System.Drawing.Size(38, 13);
			this.lbl50wtpcH2O2.TabIndex = 1549;
			this.lbl50wtpcH2O2.Text = "50wt%";
			// 
			// txt50wtpc
			// 
			this.txt50wtpc.Location = new System.Drawing.Point(1174, 320);
			this.txt50wtpc.Name = "txt50wtpc";
			this.txt50wtpc.Size = new System.Drawing.Size(59, 20);
			this.txt50wtpc.TabIndex = 1550;
			// 
			// lbl35wtpcH2O2
			// 
			this.lbl35wtpcH2O2.AutoSize = true;
			this.lbl35wtpcH2O2.Location = new System.Drawing.Point(1136, 325);
			this.lbl35wtpcH2O2.Name = "lbl35wtpcH2O2";
			this.lbl35wtpcH2O2.Size = new System.Drawing.Size(38, 13);
			this.lbl35wtpcH2O2.TabIndex = 1545;
			this.lbl35wtpcH2O2.Text = "35wt%";
			// 
			// txt35wtpc
			// 
			this.txt35wtpc.Location = new System.Drawing.Point(1074, 320);
			this.txt35wtpc.Name = "txt35wtpc";
			this.txt35wtpc.Size = new System.Drawing.Size(59, 20);
			this.txt35wtpc.TabIndex = 1548;
			// 
			// txtH2O2calc
			// 
			this.txtH2O2calc.Location = new System.Drawing.Point(1174, 279);
			this.txtH2O2calc.Name = "txtH2O2calc";
			this.txtH2O2calc.Size = new System.Drawing.Size(66, 20);
			this.txtH2O2calc.TabIndex = 1547;
			// 
			// chkH2O2
			// 
			this.chkH2O2.AutoSize = true;
			this.chkH2O2.Location = new System.Drawing.Point(1047, 282);
			this.chkH2O2.Name = "chkH2O2";
			this.chkH2O2.Size = new System.Drawing.Size(127, 17);
			this.chkH2O2.TabIndex = 1546;
			this.chkH2O2.Text = "Estimate H2O2.mol/L";
			this.chkH2O2.UseVisualStyleBackColor = true;
			// 
			// txtFeAB
			// 
			this.txtFeAB.Location = new System.Drawing.Point(1547, 527);
			this.txtFeAB.Name = "txtFeAB";
			this.txtFeAB.Size = new System.Drawing.Size(66, 20);
			this.txtFeAB.TabIndex = 1476;
			this.txtFeAB.Visible = false;
			// 
			// txtFe2AB
			// 
			this.txtFe2AB.Location = new System.Drawing.Point(1547, 527);
			this.txtFe2AB.Name = "txtFe2AB";
			this.txtFe2AB.Size = new System.Drawing.Size(66, 20);
			this.txtFe2AB.TabIndex = 1476;
			this.txtFe2AB.Visible = false;
			// 
			// txtFe3AB
			// 
			this.txtFe3AB.Location = new System.Drawing.Point(1547, 527);
			this.txtFe3AB.Name = "txtFe3AB";
			this.txtFe3AB.Size = new System.Drawing.Size(66, 20);
			this.txtFe3AB.TabIndex = 1476;
			this.txtFe3AB.Visible = false;
			// 
			// txtMnAB
			// 
			this.txtMnAB.Location = new System.Drawing.Point(1547, 578);
			this.txtMnAB.Name = "txtMnAB";
			this.txtMnAB.Size = new System.Drawing.Size(66, 20);
			this.txtMnAB.TabIndex = 1493;
			this.txtMnAB.Visible = false;
			// 
			// txtAlAB
			// 
			this.txtAlAB.Location = new System.Drawing.Point(1547, 552);
			this.txtAlAB.Name = "txtAlAB";
			this.txtAlAB.Size = new System.Drawing.Size(66, 20);
			this.txtAlAB.TabIndex = 1494;
			this.txtAlAB.Visible = false;
			// 
			// txtPO4PAB
			// 
			this.txtPO4PAB.Location = new System.Drawing.Point(1547, 654);
			this.txtPO4PAB.Name = "txtPO4PAB";
			this.txtPO4PAB.Size = new System.Drawing.Size(66, 20);
			this.txtPO4PAB.TabIndex = 1497;
			this.txtPO4PAB.Visible = false;
			// 
			// txtCaAB
			// 
			this.txtCaAB.Location = new System.Drawing.Point(1547, 628);
			this.txtCaAB.Name = "txtCaAB";
			this.txtCaAB.Size = new System.Drawing.Size(66, 20);
			this.txtCaAB.TabIndex = 1496;
			this.txtCaAB.Visible = false;
			// 
			// txtMgAB
			// 
			this.txtMgAB.Location = new System.Drawing.Point(1547, 628);
			this.txtMgAB.Name = "txtMgAB";
			this.txtMgAB.Size = new System.Drawing.Size(66, 20);
			this.txtMgAB.TabIndex = 1496;
			this.txtMgAB.Visible = false;
			// 
			// txtNaAB
			// 
			this.txtNaAB.Location = new System.Drawing.Point(1547, 628);
			this.txtNaAB.Name = "txtNaAB";
			this.txtNaAB.Size = new System.Drawing.Size(66, 20);
			this.txtNaAB.TabIndex = 1496;
			this.txtNaAB.Visible = false;
			// 
			// txtSO4AB
			// 
			this.txtSO4AB.Location = new System.Drawing.Point(1547, 602);
			this.txtSO4AB.Name = "txtSO4AB";
			this.txtSO4AB.Size = new System.Drawing.Size(66, 20);
			this.txtSO4AB.TabIndex = 1495;
			this.txtSO4AB.Visible = false;
			// 
			// txtSAB
			// 
			this.txtSAB.Location = new System.Drawing.Point(1547, 602);
			this.txtSAB.Name = "txtSAB";
			this.txtSAB.Size = new System.Drawing.Size(66, 20);
			this.txtSAB.TabIndex = 1495;
			this.txtSAB.Visible = false;
			// 
			// txtpHAB
			// 
			this.txtpHAB.Location = new System.Drawing.Point(1547, 497);
			this.txtpHAB.Name = "txtpHAB";
			this.txtpHAB.Size = new System.Drawing.Size(66, 20);
			this.txtpHAB.TabIndex = 1753;
			this.txtpHAB.Visible = false;
			// 
			// comboBoxSIREEOXL
			// 
			this.comboBoxSIREEOXL.Items.AddRange(new object[] {
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0",
            "1.5",
            "2.0",
            "2.5",
            "3.0",
            "99"});
			this.comboBoxSIREEOXL.Location = new System.Drawing.Point(949, 273);
			this.comboBoxSIREEOXL.Name = "comboBoxSIREEOXL";
			this.comboBoxSIREEOXL.Size = new System.Drawing.Size(71, 21);
			this.comboBoxSIREEOXL.TabIndex = 1710;
			// 
			// lblSIREEOXL
			// 
			this.lblSIREEOXL.AutoSize = true;
			this.lblSIREEOXL.Location = new System.Drawing.Point(863, 276);
			this.lblSIREEOXL.Name = "lblSIREEOXL";
			this.lblSIREEOXL.Size = new System.Drawing.Size(84, 13);
			this.lblSIREEOXL.TabIndex = 1711;
			this.lblSIREEOXL.Text = "SI_Ca-Mg-Al-Oxl";
			// 
			// lblSIREEOH
			// 
			this.lblSIREEOH.AutoSize = true;
			this.lblSIREEOH.Location = new System.Drawing.Point(1528, 454);
			this.lblSIREEOH.Name = "lblSIREEOH";
			this.lblSIREEOH.Size = new System.Drawing.Size(73, 13);
			this.lblSIREEOH.TabIndex = 1757;
			this.lblSIREEOH.Text = "SI_REE(OH)3";
			this.lblSIREEOH.Visible = false;
			// 
			// comboBoxSIREEOH3
			// 
			this.comboBoxSIREEOH3.Items.AddRange(new object[] {
            "-2.0",
            "-1.0",
            "-0.5",
            "0.0",
            "0.5",
            "1.0",
            "2.0",
            "99"});
			this.comboBoxSIREEOH3.Location = new System.Drawing.Point(1613, 450);
			this.comboBoxSIREEOH3.Name = "comboBoxSIREEOH3";
			this.comboBoxSIREEOH3.Size = new System.Drawing.Size(71, 21);
			this.comboBoxSIREEOH3.TabIndex = 1756;
			this.comboBoxSIREEOH3.Visible = false;
			// 
			// lblSIREECO3
			// 
			this.lblSIREECO3.AutoSize = true;
			this.lblSIREECO3.Location = new System.Drawing.Point(1519, 477);
			this.lblSIREECO3.Name = "lblSIREECO3";
			this.lblSIREECO3.Size = new System.Drawing.Size(87, 13);
			this.lblSIREECO3.TabIndex = 1755;
			this.lblSIREECO3.Text = "SI_REE(CO3)1.5";
			this.lblSIREECO3.Visible = false;
			// 
			// comboBoxSIREECO3
			// 
			this.comboBoxSIREECO3.Items.AddRange(new object[] {
            "-2.0",
            "-1.0",
            "-0.5",
            "0.0",
            "0.5",
            "1.0",
            "2.0",
            "99"});
			this.comboBoxSIREECO3.Location = new System.Drawing.Point(1613, 473);
			this.comboBoxSIREECO3.Name = "comboBoxSIREECO3";
			this.comboBoxSIREECO3.Size = new System.Drawing.Size(71, 21);
			this.comboBoxSIREECO3.TabIndex = 1754;
			this.comboBoxSIREECO3.Visible = false;
			// 
			// lblSequentialTreat
			// 
			this.lblSequentialTreat.AutoSize = true;
			this.lblSequentialTreat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.lblSequentialTreat.Location = new System.Drawing.Point(303, 373);
			this.lblSequentialTreat.Name = "lblSequentialTreat";
			this.lblSequentialTreat.Size = new System.Drawing.Size(241, 13);
			this.lblSequentialTreat.TabIndex = 1762;
			this.lblSequentialTreat.Text = "Sequential Treatment Steps / Kinetics Conditions:";
			// 
			// lblAeration
			// 
			this.lblAeration.AutoSize = true;
			this.lblAeration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.lblAeration.Location = new System.Drawing.Point(610, 373);
			this.lblAeration.Name = "lblAeration";
			this.lblAeration.Size = new System.Drawing.Size(72, 13);
			this.lblAeration.TabIndex = 1761;
			this.lblAeration.Text = "Aeration Rate";
			// 
			// lblHMeO
			// 
			this.lblHMeO.AutoSize = true;
			this.lblHMeO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.lblHMeO.Location = new System.Drawing.Point(923, 373);
			this.lblHMeO.Name = "lblHMeO";
			this.lblHMeO.Size = new System.Drawing.Size(194, 13);
			this.lblHMeO.TabIndex = 1760;
			this.lblHMeO.Text = "Specified HMeO Sorbent Concentration";
			// 
			// lblLimestone
			// 
			this.lblLimestone.AutoSize = true;
			this.lblLimestone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.lblLimestone.Location = new System.Drawing.Point(739, 373);
			this.lblLimestone.Name = "lblLimestone";
			this.lblLimestone.Size = new System.Drawing.Size(149, 13);
			this.lblLimestone.TabIndex = 1759;
			this.lblLimestone.Text = "Limestone and Organic Matter";
			// 
			// txtHumateB
			// 
			this.txtHumateB.Location = new System.Drawing.Point(1624, 283);
			this.txtHumateB.Name = "txtHumateB";
			this.txtHumateB.Size = new System.Drawing.Size(60, 20);
			this.txtHumateB.TabIndex = 1766;
			this.txtHumateB.Visible = false;
			// 
			// txtHumate
			// 
			this.txtHumate.Location = new System.Drawing.Point(1546, 283);
			this.txtHumate.Name = "txtHumate";
			this.txtHumate.Size = new System.Drawing.Size(60, 20);
			this.txtHumate.TabIndex = 1765;
			this.txtHumate.Visible = false;
			// 
			// txtTDSB
			// 
			this.txtTDSB.Location = new System.Drawing.Point(1624, 233);
			this.txtTDSB.Name = "txtTDSB";
			this.txtTDSB.Size = new System.Drawing.Size(60, 20);
			this.txtTDSB.TabIndex = 1764;
			this.txtTDSB.Visible = false;
			// 
			// txtTDS
			// 
			this.txtTDS.Location = new System.Drawing.Point(1546, 233);
			this.txtTDS.Name = "txtTDS";
			this.txtTDS.Size = new System.Drawing.Size(60, 20);
			this.txtTDS.TabIndex = 1763;
			this.txtTDS.Visible = false;
			// 
			// txtSndiB
			// 
			this.txtSndiB.Location = new System.Drawing.Point(219, 482);
			this.txtSndiB.Name = "txtSndiB";
			this.txtSndiB.Size = new System.Drawing.Size(60, 20);
			this.txtSndiB.TabIndex = 1767;
			// 
			// lblSIMnPO4
			// 
			this.lblSIMnPO4.AutoSize = true;
			this.lblSIMnPO4.Location = new System.Drawing.Point(1542, 408);
			this.lblSIMnPO4.Name = "lblSIMnPO4";
			this.lblSIMnPO4.Size = new System.Drawing.Size(65, 13);
			this.lblSIMnPO4.TabIndex = 1775;
			this.lblSIMnPO4.Text = "SI_Mn(PO4)";
			this.lblSIMnPO4.Visible = false;
			// 
			// comboBoxSIMnPO4
			// 
			this.comboBoxSIMnPO4.Items.AddRange(new object[] {
            "-1.0",
            "-0.5",
            "-0.2",
            "-0.1",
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
			this.comboBoxSIMnPO4.Location = new System.Drawing.Point(1613, 404);
			this.comboBoxSIMnPO4.Name = "comboBoxSIMnPO4";
			this.comboBoxSIMnPO4.Size = new System.Drawing.Size(71, 21);
			this.comboBoxSIMnPO4.TabIndex = 1774;
			this.comboBoxSIMnPO4.Visible = false;
			// 
			// lblSICaPO4
			// 
			this.lblSICaPO4.AutoSize = true;
			this.lblSICaPO4.Location = new System.Drawing.Point(667, 276);
			this.lblSICaPO4.Name = "lblSICaPO4";
			this.lblSICaPO4.Size = new System.Drawing.Size(108, 13);
			this.lblSICaPO4.TabIndex = 1773;
			this.lblSICaPO4.Text = "SI_Fe-Al-Mn-Ca(PO4)";
			// 
			// comboBoxSICaPO4
			// 
			this.comboBoxSICaPO4.Items.AddRange(new object[] {
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0",
            "1.5",
            "2.0",
            "2.5",
            "3.0",
            "99"});
			this.comboBoxSICaPO4.Location = new System.Drawing.Point(781, 273);
			this.comboBoxSICaPO4.Name = "comboBoxSICaPO4";
			this.comboBoxSICaPO4.Size = new System.Drawing.Size(71, 21);
			this.comboBoxSICaPO4.TabIndex = 1772;
			// 
			// lblSIFePO4
			// 
			this.lblSIFePO4.AutoSize = true;
			this.lblSIFePO4.Location = new System.Drawing.Point(1545, 362);
			this.lblSIFePO4.Name = "lblSIFePO4";
			this.lblSIFePO4.Size = new System.Drawing.Size(62, 13);
			this.lblSIFePO4.TabIndex = 1771;
			this.lblSIFePO4.Text = "SI_Fe(PO4)";
			this.lblSIFePO4.Visible = false;
			// 
			// comboBoxSIFePO4
			// 
			this.comboBoxSIFePO4.Items.AddRange(new object[] {
            "-1.0",
            "-0.5",
            "-0.2",
            "-0.1",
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
			this.comboBoxSIFePO4.Location = new System.Drawing.Point(1613, 358);
			this.comboBoxSIFePO4.Name = "comboBoxSIFePO4";
			this.comboBoxSIFePO4.Size = new System.Drawing.Size(71, 21);
			this.comboBoxSIFePO4.TabIndex = 1770;
			this.comboBoxSIFePO4.Visible = false;
			// 
			// lblSIAlPO4
			// 
			this.lblSIAlPO4.AutoSize = true;
			this.lblSIAlPO4.Location = new System.Drawing.Point(1546, 385);
			this.lblSIAlPO4.Name = "lblSIAlPO4";
			this.lblSIAlPO4.Size = new System.Drawing.Size(59, 13);
			this.lblSIAlPO4.TabIndex = 1769;
			this.lblSIAlPO4.Text = "SI_Al(PO4)";
			this.lblSIAlPO4.Visible = false;
			// 
			// comboBoxSIAlPO4
			// 
			this.comboBoxSIAlPO4.Items.AddRange(new object[] {
            "-1.36",
            "-1.0",
            "-0.5",
            "-0.2",
            "-0.1",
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
			this.comboBoxSIAlPO4.Location = new System.Drawing.Point(1613, 381);
			this.comboBoxSIAlPO4.Name = "comboBoxSIAlPO4";
			this.comboBoxSIAlPO4.Size = new System.Drawing.Size(71, 21);
			this.comboBoxSIAlPO4.TabIndex = 1768;
			this.comboBoxSIAlPO4.Visible = false;
			// 
			// lblSIREEPO4
			// 
			this.lblSIREEPO4.AutoSize = true;
			this.lblSIREEPO4.Location = new System.Drawing.Point(1535, 431);
			this.lblSIREEPO4.Name = "lblSIREEPO4";
			this.lblSIREEPO4.Size = new System.Drawing.Size(72, 13);
			this.lblSIREEPO4.TabIndex = 1777;
			this.lblSIREEPO4.Text = "SI_REE(PO4)";
			this.lblSIREEPO4.Visible = false;
			// 
			// comboBoxSIREEPO4
			// 
			this.comboBoxSIREEPO4.Items.AddRange(new object[] {
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0",
            "1.5",
            "2.0",
            "2.5",
            "3.0",
            "99"});
			this.comboBoxSIREEPO4.Location = new System.Drawing.Point(1613, 426);
			this.comboBoxSIREEPO4.Name = "comboBoxSIREEPO4";
			this.comboBoxSIREEPO4.Size = new System.Drawing.Size(71, 21);
			this.comboBoxSIREEPO4.TabIndex = 1776;
			this.comboBoxSIREEPO4.Visible = false;
			// 
			// txtOxalateAB
			// 
			this.txtOxalateAB.Location = new System.Drawing.Point(1531, 708);
			this.txtOxalateAB.Name = "txtOxalateAB";
			this.txtOxalateAB.Size = new System.Drawing.Size(20, 20);
			this.txtOxalateAB.TabIndex = 1778;
			// 
			// txtSndiAB
			// 
			this.txtSndiAB.Location = new System.Drawing.Point(1531, 726);
			this.txtSndiAB.Name = "txtSndiAB";
			this.txtSndiAB.Size = new System.Drawing.Size(20, 20);
			this.txtSndiAB.TabIndex = 1779;
			// 
			// grpTreatmentType
			// 
			this.grpTreatmentType.Controls.Add(this.radCalcite);
			this.grpTreatmentType.Controls.Add(this.lblNaOHwtpct);
			this.grpTreatmentType.Controls.Add(this.comboBoxNaOHwtpct);
			this.grpTreatmentType.Controls.Add(this.radSodaAsh);
			this.grpTreatmentType.Controls.Add(this.radPebbleQuickLime);
			this.grpTreatmentType.Controls.Add(this.radHydratedLime);
			this.grpTreatmentType.Controls.Add(this.radCausticSoda);
			this.grpTreatmentType.Location = new System.Drawing.Point(313, 310);
			this.grpTreatmentType.Margin = new System.Windows.Forms.Padding(0);
			this.grpTreatmentType.Name = "grpTreatmentType";
			this.grpTreatmentType.Size = new System.Drawing.Size(728, 46);
			this.grpTreatmentType.TabIndex = 1780;
			this.grpTreatmentType.TabStop = false;
			this.grpTreatmentType.Text = "If adding caustic at Step 1, 2, 3, 4, and/or 5: choose caustic agent, activate rel" +
    "evant +Caustic checkbox(es) and enter target pH value for the Step(s)";
			// 
			// radCalcite
			// 
			this.radCalcite.AutoSize = true;
			this.radCalcite.Location = new System.Drawing.Point(551, 18);
			this.radCalcite.Name = "radCalcite";
			this.radCalcite.Size = new System.Drawing.Size(171, 17);
			this.radCalcite.TabIndex = 973;
			this.radCalcite.TabStop = true;
			this.radCalcite.Text = "5_CaCO3 (not kinetic reactant)";
			this.radCalcite.UseVisualStyleBackColor = true;
			// 
			// lblNaOHwtpct
			// 
			this.lblNaOHwtpct.AutoSize = true;
			this.lblNaOHwtpct.Location = new System.Drawing.Point(166, 20);
			this.lblNaOHwtpct.Name = "lblNaOHwtpct";
			this.lblNaOHwtpct.Size = new System.Drawing.Size(48, 13);
			this.lblNaOHwtpct.TabIndex = 971;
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
			this.comboBoxNaOHwtpct.Location = new System.Drawing.Point(97, 17);
			this.comboBoxNaOHwtpct.Name = "comboBoxNaOHwtpct";
			this.comboBoxNaOHwtpct.Size = new System.Drawing.Size(63, 21);
			this.comboBoxNaOHwtpct.TabIndex = 972;
			// 
			// radSodaAsh
			// 
			this.radSodaAsh.AutoSize = true;
			this.radSodaAsh.Location = new System.Drawing.Point(447, 18);
			this.radSodaAsh.Name = "radSodaAsh";
			this.radSodaAsh.Size = new System.Drawing.Size(78, 17);
			this.radSodaAsh.TabIndex = 34;
			this.radSodaAsh.TabStop = true;
			this.radSodaAsh.Text = "4_Na2CO3";
			this.radSodaAsh.UseVisualStyleBackColor = true;
			// 
			// radPebbleQuickLime
			// 
			this.radPebbleQuickLime.AutoSize = true;
			this.radPebbleQuickLime.Location = new System.Drawing.Point(353, 18);
			this.radPebbleQuickLime.Name = "radPebbleQuickLime";
			this.radPebbleQuickLime.Size = new System.Drawing.Size(58, 17);
			this.radPebbleQuickLime.TabIndex = 32;
			this.radPebbleQuickLime.TabStop = true;
			this.radPebbleQuickLime.Text = "3_CaO";
			this.radPebbleQuickLime.UseVisualStyleBackColor = true;
			// 
			// radHydratedLime
			// 
			this.radHydratedLime.AutoSize = true;
			this.radHydratedLime.Location = new System.Drawing.Point(237, 18);
			this.radHydratedLime.Name = "radHydratedLime";
			this.radHydratedLime.Size = new System.Drawing.Size(78, 17);
			this.radHydratedLime.TabIndex = 31;
			this.radHydratedLime.TabStop = true;
			this.radHydratedLime.Text = "2_Ca(OH)2";
			this.radHydratedLime.UseVisualStyleBackColor = true;
			// 
			// radCausticSoda
			// 
			this.radCausticSoda.AutoSize = true;
			this.radCausticSoda.Location = new System.Drawing.Point(34, 18);
			this.radCausticSoda.Name = "radCausticSoda";
			this.radCausticSoda.Size = new System.Drawing.Size(67, 17);
			this.radCausticSoda.TabIndex = 33;
			this.radCausticSoda.TabStop = true;
			this.radCausticSoda.Text = "1_NaOH";
			this.radCausticSoda.UseVisualStyleBackColor = true;
			// 
			// comboBoxSISolSoln
			// 
			this.comboBoxSISolSoln.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
			this.comboBoxSISolSoln.Location = new System.Drawing.Point(1315, 767);
			this.comboBoxSISolSoln.Name = "comboBoxSISolSoln";
			this.comboBoxSISolSoln.Size = new System.Drawing.Size(63, 21);
			this.comboBoxSISolSoln.TabIndex = 2095;
			this.comboBoxSISolSoln.Visible = false;
			// 
			// comboBoxSIREECl3
			// 
			this.comboBoxSIREECl3.Items.AddRange(new object[] {
            "-2.0",
            "-1.0",
            "-0.5",
            "0.0",
            "0.5",
            "1.0",
            "2.0",
            "99"});
			this.comboBoxSIREECl3.Location = new System.Drawing.Point(1315, 758);
			this.comboBoxSIREECl3.Name = "comboBoxSIREECl3";
			this.comboBoxSIREECl3.Size = new System.Drawing.Size(63, 21);
			this.comboBoxSIREECl3.TabIndex = 2094;
			this.comboBoxSIREECl3.Visible = false;
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(1311, 789);
			this.Controls.Add(this.comboBoxSISolSoln);
			this.Controls.Add(this.comboBoxSIREECl3);
			this.Controls.Add(this.grpTreatmentType);
			this.Controls.Add(this.txtSndiAB);
			this.Controls.Add(this.txtOxalateAB);
			this.Controls.Add(this.lblSIREEPO4);
			this.Controls.Add(this.comboBoxSIREEPO4);
			this.Controls.Add(this.lblSIMnPO4);
			this.Controls.Add(this.comboBoxSIMnPO4);
			this.Controls.Add(this.lblSICaPO4);
			this.Controls.Add(this.comboBoxSICaPO4);
			this.Controls.Add(this.lblSIFePO4);
			this.Controls.Add(this.comboBoxSIFePO4);
			this.Controls.Add(this.lblSIAlPO4);
			this.Controls.Add(this.comboBoxSIAlPO4);
			this.Controls.Add(this.txtSndiB);
			this.Controls.Add(this.txtHumateB);
			this.Controls.Add(this.txtHumate);
			this.Controls.Add(this.txtTDSB);
			this.Controls.Add(this.txtTDS);
			this.Controls.Add(this.lblSequentialTreat);
			this.Controls.Add(this.lblAeration);
			this.Controls.Add(this.lblHMeO);
			this.Controls.Add(this.lblLimestone);
			this.Controls.Add(this.lblSIREEOH);
			this.Controls.Add(this.comboBoxSIREEOH3);
			this.Controls.Add(this.lblSIREECO3);
			this.Controls.Add(this.comboBoxSIREECO3);
			this.Controls.Add(this.lblSIREEOXL);
			this.Controls.Add(this.comboBoxSIREEOXL);
			this.Controls.Add(this.txtFeAB);
			this.Controls.Add(this.txtFe2AB);
			this.Controls.Add(this.txtFe3AB);
			this.Controls.Add(this.txtMnAB);
			this.Controls.Add(this.txtAlAB);
			this.Controls.Add(this.txtPO4PAB);
			this.Controls.Add(this.txtCaAB);
			this.Controls.Add(this.txtMgAB);
			this.Controls.Add(this.txtNaAB);
			this.Controls.Add(this.txtSO4AB);
			this.Controls.Add(this.txtSAB);
			this.Controls.Add(this.txtpHAB);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblH2O2computation);
			this.Controls.Add(this.lblH2O2units);
			this.Controls.Add(this.lbl50wtpcH2O2);
			this.Controls.Add(this.txt50wtpc);
			this.Controls.Add(this.lbl35wtpcH2O2);
			this.Controls.Add(this.txt35wtpc);
			this.Controls.Add(this.txtH2O2calc);
			this.Controls.Add(this.chkH2O2);
			this.Controls.Add(this.lblSatIndex);
			this.Controls.Add(this.txtCoB);
			this.Controls.Add(this.txtBaB);
			this.Controls.Add(this.txtAsB);
			this.Controls.Add(this.lblCo);
			this.Controls.Add(this.txtCo);
			this.Controls.Add(this.lblBa);
			this.Controls.Add(this.txtBa);
			this.Controls.Add(this.lblAs);
			this.Controls.Add(this.txtAs);
			this.Controls.Add(this.txtSrB);
			this.Controls.Add(this.lblSr);
			this.Controls.Add(this.txtSr);
			this.Controls.Add(this.txtUB);
			this.Controls.Add(this.lblU);
			this.Controls.Add(this.txtU);
			this.Controls.Add(this.txtNiB);
			this.Controls.Add(this.txtPbB);
			this.Controls.Add(this.txtSeB);
			this.Controls.Add(this.txtCuB);
			this.Controls.Add(this.txtCrB);
			this.Controls.Add(this.txtScB);
			this.Controls.Add(this.txtCdB);
			this.Controls.Add(this.txtZnB);
			this.Controls.Add(this.lblNi);
			this.Controls.Add(this.txtNi);
			this.Controls.Add(this.lblPb);
			this.Controls.Add(this.txtPb);
			this.Controls.Add(this.lblSe);
			this.Controls.Add(this.txtSe);
			this.Controls.Add(this.lblCu);
			this.Controls.Add(this.txtCu);
			this.Controls.Add(this.lblCr);
			this.Controls.Add(this.txtCr);
			this.Controls.Add(this.lblSc);
			this.Controls.Add(this.txtSc);
			this.Controls.Add(this.lblCd);
			this.Controls.Add(this.txtCd);
			this.Controls.Add(this.lblZn);
			this.Controls.Add(this.txtZn);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.txtPrB);
			this.Controls.Add(this.txtCeB);
			this.Controls.Add(this.txtLaB);
			this.Controls.Add(this.lblPr);
			this.Controls.Add(this.txtPr);
			this.Controls.Add(this.lblCe);
			this.Controls.Add(this.txtCe);
			this.Controls.Add(this.lblLa);
			this.Controls.Add(this.txtLa);
			this.Controls.Add(this.txtYB2);
			this.Controls.Add(this.lblY);
			this.Controls.Add(this.txtY);
			this.Controls.Add(this.txtErB);
			this.Controls.Add(this.lblEr);
			this.Controls.Add(this.txtEr);
			this.Controls.Add(this.txtTmB);
			this.Controls.Add(this.lblTm);
			this.Controls.Add(this.txtTm);
			this.Controls.Add(this.txtYbB);
			this.Controls.Add(this.txtEuB);
			this.Controls.Add(this.txtGdB);
			this.Controls.Add(this.txtHoB);
			this.Controls.Add(this.txtSmB);
			this.Controls.Add(this.txtNdB);
			this.Controls.Add(this.txtDyB);
			this.Controls.Add(this.txtTbB);
			this.Controls.Add(this.txtLuB);
			this.Controls.Add(this.lblYb);
			this.Controls.Add(this.txtYb);
			this.Controls.Add(this.lblEu);
			this.Controls.Add(this.txtEu);
			this.Controls.Add(this.lblGd);
			this.Controls.Add(this.txtGd);
			this.Controls.Add(this.lblHo);
			this.Controls.Add(this.txtHo);
			this.Controls.Add(this.lblSm);
			this.Controls.Add(this.txtSm);
			this.Controls.Add(this.lblNd);
			this.Controls.Add(this.txtNd);
			this.Controls.Add(this.lblDy);
			this.Controls.Add(this.txtDy);
			this.Controls.Add(this.lblTb);
			this.Controls.Add(this.txtTb);
			this.Controls.Add(this.lblLu);
			this.Controls.Add(this.txtLu);
			this.Controls.Add(this.chkOutputReport);
			this.Controls.Add(this.chkGrph4);
			this.Controls.Add(this.chkGrph1);
			this.Controls.Add(this.chkGrph3);
			this.Controls.Add(this.chkGrph2);
			this.Controls.Add(this.comboBoxSIMnOH2);
			this.Controls.Add(this.comboBoxSIFeOH2);
			this.Controls.Add(this.lblSIMnOH2);
			this.Controls.Add(this.lblSIFeOH2);
			this.Controls.Add(this.comboBoxSIMnOOH);
			this.Controls.Add(this.lblHAO);
			this.Controls.Add(this.lblHAON);
			this.Controls.Add(this.lblSIMnOOH);
			this.Controls.Add(this.lblHMO);
			this.Controls.Add(this.lblHMON);
			this.Controls.Add(this.lblHFO);
			this.Controls.Add(this.lblHFON);
			this.Controls.Add(this.txtHAOsitesnm2);
			this.Controls.Add(this.txtHAONsitesnm2);
			this.Controls.Add(this.txtHMOsitesnm2);
			this.Controls.Add(this.txtHMONsitesnm2);
			this.Controls.Add(this.txtHFOsitesnm2);
			this.Controls.Add(this.txtHFONsitesnm2);
			this.Controls.Add(this.txtHAOm2g);
			this.Controls.Add(this.txtHAONm2g);
			this.Controls.Add(this.txtHMOm2g);
			this.Controls.Add(this.txtHMONm2g);
			this.Controls.Add(this.txtHFOm2g);
			this.Controls.Add(this.txtHFONm2g);
			this.Controls.Add(this.lblSorbent);
			this.Controls.Add(this.lblHMeOsorbent);
			this.Controls.Add(this.lblHMeOsiteDensity);
			this.Controls.Add(this.lblSurfaceArea);
			this.Controls.Add(this.txtmpnbact);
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
			this.Controls.Add(this.chkCausticStep5);
			this.Controls.Add(this.txtFixpH4);
			this.Controls.Add(this.chkCausticStep4);
			this.Controls.Add(this.txtFixpH3);
			this.Controls.Add(this.chkCausticStep3);
			this.Controls.Add(this.txtFixpH2);
			this.Controls.Add(this.chkCausticStep2);
			this.Controls.Add(this.lblSIsid);
			this.Controls.Add(this.txtFixpH1);
			this.Controls.Add(this.comboBoxSIAlOH3);
			this.Controls.Add(this.comboBoxSIbasalum);
			this.Controls.Add(this.lblSIbasalum);
			this.Controls.Add(this.lblSIAlOH3);
			this.Controls.Add(this.comboBoxSIschwert);
			this.Controls.Add(this.lblSIschwert);
			this.Controls.Add(this.lblSIFeOH3);
			this.Controls.Add(this.comboBoxSIFeOH3);
			this.Controls.Add(this.chkCausticStep1);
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
			this.Controls.Add(this.lblCalciteFeII);
			this.Controls.Add(this.lblEXPcc);
			this.Controls.Add(this.txtEXPcc);
			this.Controls.Add(this.lblfactorkc1);
			this.Controls.Add(this.txtfactorkc1);
			this.Controls.Add(this.lblfactorko);
			this.Controls.Add(this.txtfactorko);
			this.Controls.Add(this.lblfactorFeHOM);
			this.Controls.Add(this.txtfactorFeHOM);
			this.Controls.Add(this.lblfactorFeHET);
			this.Controls.Add(this.txtfactorFeHET);
			this.Controls.Add(this.lblfactorH);
			this.Controls.Add(this.txtfactorH);
			this.Controls.Add(this.lblSIcc);
			this.Controls.Add(this.chkStep11);
			this.Controls.Add(this.chkStep10);
			this.Controls.Add(this.chkStep9);
			this.Controls.Add(this.chkStep8);
			this.Controls.Add(this.chkStep7);
			this.Controls.Add(this.chkStep6);
			this.Controls.Add(this.chkStep5);
			this.Controls.Add(this.chkStep4);
			this.Controls.Add(this.chkStep3);
			this.Controls.Add(this.chkStep2);
			this.Controls.Add(this.chkStep1);
			this.Controls.Add(this.comboBoxSIsideq);
			this.Controls.Add(this.comboBoxLgPco21);
			this.Controls.Add(this.comboBoxSIcceq);
			this.Controls.Add(this.txtH2O21);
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
			this.Controls.Add(this.lblStep10);
			this.Controls.Add(this.lblStep11);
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
			this.Controls.Add(this.lblKineticSteps);
			this.Controls.Add(this.lblStep1);
			this.Controls.Add(this.lblStep2);
			this.Controls.Add(this.lblStep3);
			this.Controls.Add(this.lblStep4);
			this.Controls.Add(this.lblStep5);
			this.Controls.Add(this.lblStep6);
			this.Controls.Add(this.lblStep7);
			this.Controls.Add(this.lblStep8);
			this.Controls.Add(this.lblStep9);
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
			this.Controls.Add(this.txtPO4PB);
			this.Controls.Add(this.lblPO4P);
			this.Controls.Add(this.txtPO4P);
			this.Controls.Add(this.txtHA1);
			this.Controls.Add(this.txtHA2);
			this.Controls.Add(this.txtHA3);
			this.Controls.Add(this.txtHA4);
			this.Controls.Add(this.txtHA5);
			this.Controls.Add(this.txtHA6);
			this.Controls.Add(this.txtHA7);
			this.Controls.Add(this.txtHA8);
			this.Controls.Add(this.txtHA9);
			this.Controls.Add(this.txtHA10);
			this.Controls.Add(this.txtHA11);
			this.Controls.Add(this.txtTime0);
			this.Controls.Add(this.lblTitleAuthorVersion);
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
			this.Controls.Add(this.comboBoxkco2);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.btnWorkspace);
			this.Controls.Add(this.txtBoxWorkspace);
			this.Controls.Add(this.txtOxalateB);
			this.Controls.Add(this.lbOxalate);
			this.Controls.Add(this.txtOxalate);
			this.Controls.Add(this.txtSndi);
			this.Controls.Add(this.lblSndi);
			this.Controls.Add(this.txtMixFracB);
			this.Controls.Add(this.lblMixFraction);
			this.Controls.Add(this.txtMixFracA);
			this.Controls.Add(this.txtDOCB);
			this.Controls.Add(this.lblDOC);
			this.Controls.Add(this.txtDOC);
			this.Controls.Add(this.txtKB);
			this.Controls.Add(this.lblK);
			this.Controls.Add(this.txtK);
			this.Controls.Add(this.txtSiB);
			this.Controls.Add(this.lblSi);
			this.Controls.Add(this.txtSi);
			this.Controls.Add(this.lblSolnB);
			this.Controls.Add(this.lblSolnA);
			this.Controls.Add(this.txtNO3NB);
			this.Controls.Add(this.txtFe2calcB);
			this.Controls.Add(this.txtNetAcidB);
			this.Controls.Add(this.txtTICcalcB);
			this.Controls.Add(this.txtAcidityB);
			this.Controls.Add(this.txtTempCB);
			this.Controls.Add(this.txtDOXB);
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
			this.Controls.Add(this.txtFB);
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
			this.Controls.Add(this.txtDOX);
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
			this.Controls.Add(this.labelF);
			this.Controls.Add(this.txtF);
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
			this.Controls.Add(this.btnGraph);
			this.Name = "Form1";
			this.Text = "Form1";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.grpTreatmentType.ResumeLayout(false);
			this.grpTreatmentType.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
