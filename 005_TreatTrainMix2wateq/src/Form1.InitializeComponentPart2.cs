/*
 * Sets names, positions, sizes, tab order and captions of the form's controls, and hooks
 * workspace-button and File-menu clicks to their handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using System.Xml.XPath;


namespace TreatTrainMix2wateq {
    public partial class Form1 : Form {

        /// <summary>
        /// Only assigns properties on control fields, so each control must already be constructed
        /// before this runs.
        /// </summary>
        private void InitializeComponentPart2() {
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
            // txtKB
            //
            this.txtKB.Location = new System.Drawing.Point(219, 606);
            this.txtKB.Name = "txtKB";
            this.txtKB.Size = new System.Drawing.Size(60, 20);
            this.txtKB.TabIndex = 621;
            //
            // lblK
            //
            this.lblK.AutoSize = true;
            this.lblK.Location = new System.Drawing.Point(23, 608);
            this.lblK.Name = "lblK";
            this.lblK.Size = new System.Drawing.Size(48, 13);
            this.lblK.TabIndex = 620;
            this.lblK.Text = "K (mg/L)";
            //
            // txtK
            //
            this.txtK.Location = new System.Drawing.Point(141, 606);
            this.txtK.Name = "txtK";
            this.txtK.Size = new System.Drawing.Size(60, 20);
            this.txtK.TabIndex = 619;
            //
            // txtSiB
            //
            this.txtSiB.Location = new System.Drawing.Point(219, 631);
            this.txtSiB.Name = "txtSiB";
            this.txtSiB.Size = new System.Drawing.Size(60, 20);
            this.txtSiB.TabIndex = 618;
            //
            // lblSi
            //
            this.lblSi.AutoSize = true;
            this.lblSi.Location = new System.Drawing.Point(23, 633);
            this.lblSi.Name = "lblSi";
            this.lblSi.Size = new System.Drawing.Size(50, 13);
            this.lblSi.TabIndex = 617;
            this.lblSi.Text = "Si (mg/L)";
            //
            // txtSi
            //
            this.txtSi.Location = new System.Drawing.Point(141, 631);
            this.txtSi.Name = "txtSi";
            this.txtSi.Size = new System.Drawing.Size(60, 20);
            this.txtSi.TabIndex = 616;
            //
            // lblSolnB
            //
            this.lblSolnB.AutoSize = true;
            this.lblSolnB.Location = new System.Drawing.Point(227, 65);
            this.lblSolnB.Name = "lblSolnB";
            this.lblSolnB.Size = new System.Drawing.Size(42, 13);
            this.lblSolnB.TabIndex = 615;
            this.lblSolnB.Text = "Soln#B";
            //
            // lblSolnA
            //
            this.lblSolnA.AutoSize = true;
            this.lblSolnA.Location = new System.Drawing.Point(148, 65);
            this.lblSolnA.Name = "lblSolnA";
            this.lblSolnA.Size = new System.Drawing.Size(42, 13);
            this.lblSolnA.TabIndex = 614;
            this.lblSolnA.Text = "Soln#A";
            //
            // txtNO3NB
            //
            this.txtNO3NB.Location = new System.Drawing.Point(219, 656);
            this.txtNO3NB.Name = "txtNO3NB";
            this.txtNO3NB.Size = new System.Drawing.Size(60, 20);
            this.txtNO3NB.TabIndex = 613;
            //
            // txtFe2calcB
            //
            this.txtFe2calcB.Location = new System.Drawing.Point(219, 382);
            this.txtFe2calcB.Name = "txtFe2calcB";
            this.txtFe2calcB.Size = new System.Drawing.Size(60, 20);
            this.txtFe2calcB.TabIndex = 612;
            //
            // txtNetAcidB
            //
            this.txtNetAcidB.Location = new System.Drawing.Point(219, 232);
            this.txtNetAcidB.Name = "txtNetAcidB";
            this.txtNetAcidB.Size = new System.Drawing.Size(60, 20);
            this.txtNetAcidB.TabIndex = 611;
            //
            // txtTICcalcB
            //
            this.txtTICcalcB.Location = new System.Drawing.Point(219, 307);
            this.txtTICcalcB.Name = "txtTICcalcB";
            this.txtTICcalcB.Size = new System.Drawing.Size(60, 20);
            this.txtTICcalcB.TabIndex = 610;
            //
            // txtAcidityB
            //
            this.txtAcidityB.Location = new System.Drawing.Point(219, 207);
            this.txtAcidityB.Name = "txtAcidityB";
            this.txtAcidityB.Size = new System.Drawing.Size(60, 20);
            this.txtAcidityB.TabIndex = 609;
            //
            // txtTempCB
            //
            this.txtTempCB.Location = new System.Drawing.Point(219, 131);
            this.txtTempCB.Name = "txtTempCB";
            this.txtTempCB.Size = new System.Drawing.Size(60, 20);
            this.txtTempCB.TabIndex = 607;
            //
            // txtDOXB
            //
            this.txtDOXB.Location = new System.Drawing.Point(219, 157);
            this.txtDOXB.Name = "txtDOXB";
            this.txtDOXB.Size = new System.Drawing.Size(60, 20);
            this.txtDOXB.TabIndex = 604;
            //
            // txtTICB
            //
            this.txtTICB.Location = new System.Drawing.Point(219, 282);
            this.txtTICB.Name = "txtTICB";
            this.txtTICB.Size = new System.Drawing.Size(60, 20);
            this.txtTICB.TabIndex = 603;
            //
            // txtAlkB
            //
            this.txtAlkB.Location = new System.Drawing.Point(219, 257);
            this.txtAlkB.Name = "txtAlkB";
            this.txtAlkB.Size = new System.Drawing.Size(60, 20);
            this.txtAlkB.TabIndex = 602;
            //
            // txtSO4B
            //
            this.txtSO4B.Location = new System.Drawing.Point(219, 457);
            this.txtSO4B.Name = "txtSO4B";
            this.txtSO4B.Size = new System.Drawing.Size(60, 20);
            this.txtSO4B.TabIndex = 601;
            //
            // txtClB
            //
            this.txtClB.Location = new System.Drawing.Point(219, 506);
            this.txtClB.Name = "txtClB";
            this.txtClB.Size = new System.Drawing.Size(60, 20);
            this.txtClB.TabIndex = 600;
            //
            // txtNaB
            //
            this.txtNaB.Location = new System.Drawing.Point(219, 581);
            this.txtNaB.Name = "txtNaB";
            this.txtNaB.Size = new System.Drawing.Size(60, 20);
            this.txtNaB.TabIndex = 599;
            //
            // txtMnB
            //
            this.txtMnB.Location = new System.Drawing.Point(219, 432);
            this.txtMnB.Name = "txtMnB";
            this.txtMnB.Size = new System.Drawing.Size(60, 20);
            this.txtMnB.TabIndex = 598;
            //
            // txtFe2B
            //
            this.txtFe2B.Location = new System.Drawing.Point(219, 357);
            this.txtFe2B.Name = "txtFe2B";
            this.txtFe2B.Size = new System.Drawing.Size(60, 20);
            this.txtFe2B.TabIndex = 597;
            //
            // txtFeB
            //
            this.txtFeB.Location = new System.Drawing.Point(219, 332);
            this.txtFeB.Name = "txtFeB";
            this.txtFeB.Size = new System.Drawing.Size(60, 20);
            this.txtFeB.TabIndex = 596;
            //
            // txtAlB
            //
            this.txtAlB.Location = new System.Drawing.Point(219, 407);
            this.txtAlB.Name = "txtAlB";
            this.txtAlB.Size = new System.Drawing.Size(60, 20);
            this.txtAlB.TabIndex = 595;
            //
            // txtMgB
            //
            this.txtMgB.Location = new System.Drawing.Point(219, 556);
            this.txtMgB.Name = "txtMgB";
            this.txtMgB.Size = new System.Drawing.Size(60, 20);
            this.txtMgB.TabIndex = 594;
            //
            // txtCaB
            //
            this.txtCaB.Location = new System.Drawing.Point(219, 531);
            this.txtCaB.Name = "txtCaB";
            this.txtCaB.Size = new System.Drawing.Size(60, 20);
            this.txtCaB.TabIndex = 593;
            //
            // txtpHB
            //
            this.txtpHB.Location = new System.Drawing.Point(219, 182);
            this.txtpHB.Name = "txtpHB";
            this.txtpHB.Size = new System.Drawing.Size(60, 20);
            this.txtpHB.TabIndex = 592;
            //
            // txtFlowGPMB
            //
            this.txtFlowGPMB.Location = new System.Drawing.Point(219, 81);
            this.txtFlowGPMB.Name = "txtFlowGPMB";
            this.txtFlowGPMB.Size = new System.Drawing.Size(60, 20);
            this.txtFlowGPMB.TabIndex = 605;
            //
            // txtSpCondB
            //
            this.txtSpCondB.Location = new System.Drawing.Point(219, 790);
            this.txtSpCondB.Name = "txtSpCondB";
            this.txtSpCondB.Size = new System.Drawing.Size(60, 20);
            this.txtSpCondB.TabIndex = 606;
            this.txtSpCondB.Visible = false;
            //
            // txtFB
            //
            this.txtFB.Location = new System.Drawing.Point(219, 706);
            this.txtFB.Name = "txtFB";
            this.txtFB.Size = new System.Drawing.Size(60, 20);
            this.txtFB.TabIndex = 608;
            //
            // lblNO3N
            //
            this.lblNO3N.AutoSize = true;
            this.lblNO3N.Location = new System.Drawing.Point(23, 658);
            this.lblNO3N.Name = "lblNO3N";
            this.lblNO3N.Size = new System.Drawing.Size(71, 13);
            this.lblNO3N.TabIndex = 591;
            this.lblNO3N.Text = "NO3N (mg/L)";
            //
            // txtNO3N
            //
            this.txtNO3N.Location = new System.Drawing.Point(141, 656);
            this.txtNO3N.Name = "txtNO3N";
            this.txtNO3N.Size = new System.Drawing.Size(60, 20);
            this.txtNO3N.TabIndex = 590;
            //
            // txtFe2calc
            //
            this.txtFe2calc.Location = new System.Drawing.Point(141, 382);
            this.txtFe2calc.Name = "txtFe2calc";
            this.txtFe2calc.Size = new System.Drawing.Size(60, 20);
            this.txtFe2calc.TabIndex = 589;
            //
            // txtNetAcid
            //
            this.txtNetAcid.Location = new System.Drawing.Point(141, 232);
            this.txtNetAcid.Name = "txtNetAcid";
            this.txtNetAcid.Size = new System.Drawing.Size(60, 20);
            this.txtNetAcid.TabIndex = 588;
            //
            // txtTICcalc
            //
            this.txtTICcalc.Location = new System.Drawing.Point(141, 307);
            this.txtTICcalc.Name = "txtTICcalc";
            this.txtTICcalc.Size = new System.Drawing.Size(60, 20);
            this.txtTICcalc.TabIndex = 587;
            //
            // chkNetAcid
            //
            this.chkNetAcid.AutoSize = true;
            this.chkNetAcid.Location = new System.Drawing.Point(23, 234);
            this.chkNetAcid.Name = "chkNetAcid";
            this.chkNetAcid.Size = new System.Drawing.Size(117, 17);
            this.chkNetAcid.TabIndex = 586;
            this.chkNetAcid.Text = "Estimate NetAcidity";
            this.chkNetAcid.UseVisualStyleBackColor = true;
            //
            // lblAcidity
            //
            this.lblAcidity.AutoSize = true;
            this.lblAcidity.Location = new System.Drawing.Point(23, 209);
            this.lblAcidity.Name = "lblAcidity";
            this.lblAcidity.Size = new System.Drawing.Size(72, 13);
            this.lblAcidity.TabIndex = 585;
            this.lblAcidity.Text = "Acidity (mg/L)";
            //
            // txtAcidity
            //
            this.txtAcidity.Location = new System.Drawing.Point(141, 207);
            this.txtAcidity.Name = "txtAcidity";
            this.txtAcidity.Size = new System.Drawing.Size(60, 20);
            this.txtAcidity.TabIndex = 584;
            //
            // chkFeToFe2
            //
            this.chkFeToFe2.AutoSize = true;
            this.chkFeToFe2.Location = new System.Drawing.Point(23, 382);
            this.chkFeToFe2.Name = "chkFeToFe2";
            this.chkFeToFe2.Size = new System.Drawing.Size(87, 17);
            this.chkFeToFe2.TabIndex = 581;
            this.chkFeToFe2.Text = "Estimate Fe2";
            this.chkFeToFe2.UseVisualStyleBackColor = true;
            //
            // chkAlkToTIC
            //
            this.chkAlkToTIC.AutoSize = true;
            this.chkAlkToTIC.Location = new System.Drawing.Point(23, 308);
            this.chkAlkToTIC.Name = "chkAlkToTIC";
            this.chkAlkToTIC.Size = new System.Drawing.Size(86, 17);
            this.chkAlkToTIC.TabIndex = 580;
            this.chkAlkToTIC.Text = "Estimate TIC";
            this.chkAlkToTIC.UseVisualStyleBackColor = true;
            //
            // lblTempC
            //
            this.lblTempC.AutoSize = true;
            this.lblTempC.Location = new System.Drawing.Point(23, 133);
            this.lblTempC.Name = "lblTempC";
            this.lblTempC.Size = new System.Drawing.Size(50, 13);
            this.lblTempC.TabIndex = 579;
            this.lblTempC.Text = "Temp (C)";
            //
            // txtTempC
            //
            this.txtTempC.Location = new System.Drawing.Point(141, 131);
            this.txtTempC.Name = "txtTempC";
            this.txtTempC.Size = new System.Drawing.Size(60, 20);
            this.txtTempC.TabIndex = 578;
            //
            // lblAlk
            //
            this.lblAlk.AutoSize = true;
            this.lblAlk.Location = new System.Drawing.Point(23, 259);
            this.lblAlk.Name = "lblAlk";
            this.lblAlk.Size = new System.Drawing.Size(56, 13);
            this.lblAlk.TabIndex = 569;
            this.lblAlk.Text = "Alk (mg/L)";
            //
            // lblDO
            //
            this.lblDO.AutoSize = true;
            this.lblDO.Location = new System.Drawing.Point(23, 159);
            this.lblDO.Name = "lblDO";
            this.lblDO.Size = new System.Drawing.Size(57, 13);
            this.lblDO.TabIndex = 573;
            this.lblDO.Text = "DO (mg/L)";
            //
            // txtDOX
            //
            this.txtDOX.Location = new System.Drawing.Point(141, 157);
            this.txtDOX.Name = "txtDOX";
            this.txtDOX.Size = new System.Drawing.Size(60, 20);
            this.txtDOX.TabIndex = 572;
            //
            // lblTIC
            //
            this.lblTIC.AutoSize = true;
            this.lblTIC.Location = new System.Drawing.Point(23, 284);
            this.lblTIC.Name = "lblTIC";
            this.lblTIC.Size = new System.Drawing.Size(82, 13);
            this.lblTIC.TabIndex = 571;
            this.lblTIC.Text = "TIC (mg/L as C)";
            //
            // txtTIC
            //
            this.txtTIC.Location = new System.Drawing.Point(141, 282);
            this.txtTIC.Name = "txtTIC";
            this.txtTIC.Size = new System.Drawing.Size(60, 20);
            this.txtTIC.TabIndex = 570;
            //
            // txtAlk
            //
            this.txtAlk.Location = new System.Drawing.Point(141, 257);
            this.txtAlk.Name = "txtAlk";
            this.txtAlk.Size = new System.Drawing.Size(60, 20);
            this.txtAlk.TabIndex = 568;
            //
            // lblSO4
            //
            this.lblSO4.AutoSize = true;
            this.lblSO4.Location = new System.Drawing.Point(23, 459);
            this.lblSO4.Name = "lblSO4";
            this.lblSO4.Size = new System.Drawing.Size(62, 13);
            this.lblSO4.TabIndex = 567;
            this.lblSO4.Text = "SO4 (mg/L)";
            //
            // txtSO4
            //
            this.txtSO4.Location = new System.Drawing.Point(141, 457);
            this.txtSO4.Name = "txtSO4";
            this.txtSO4.Size = new System.Drawing.Size(60, 20);
            this.txtSO4.TabIndex = 566;
            //
            // lblCl
            //
            this.lblCl.AutoSize = true;
            this.lblCl.Location = new System.Drawing.Point(23, 508);
            this.lblCl.Name = "lblCl";
            this.lblCl.Size = new System.Drawing.Size(50, 13);
            this.lblCl.TabIndex = 565;
            this.lblCl.Text = "Cl (mg/L)";
            //
            // txtCl
            //
            this.txtCl.Location = new System.Drawing.Point(141, 506);
            this.txtCl.Name = "txtCl";
            this.txtCl.Size = new System.Drawing.Size(60, 20);
            this.txtCl.TabIndex = 564;
            //
            // lblNa
            //
            this.lblNa.AutoSize = true;
            this.lblNa.Location = new System.Drawing.Point(23, 583);
            this.lblNa.Name = "lblNa";
            this.lblNa.Size = new System.Drawing.Size(55, 13);
            this.lblNa.TabIndex = 563;
            this.lblNa.Text = "Na (mg/L)";
            //
            // txtNa
            //
            this.txtNa.Location = new System.Drawing.Point(141, 581);
            this.txtNa.Name = "txtNa";
            this.txtNa.Size = new System.Drawing.Size(60, 20);
            this.txtNa.TabIndex = 562;
            //
            // lblMn
            //
            this.lblMn.AutoSize = true;
            this.lblMn.Location = new System.Drawing.Point(23, 434);
            this.lblMn.Name = "lblMn";
            this.lblMn.Size = new System.Drawing.Size(56, 13);
            this.lblMn.TabIndex = 561;
            this.lblMn.Text = "Mn (mg/L)";
            //
            // txtMn
            //
            this.txtMn.Location = new System.Drawing.Point(141, 432);
            this.txtMn.Name = "txtMn";
            this.txtMn.Size = new System.Drawing.Size(60, 20);
            this.txtMn.TabIndex = 560;
            //
            // lblFe2
            //
            this.lblFe2.AutoSize = true;
            this.lblFe2.Location = new System.Drawing.Point(23, 360);
            this.lblFe2.Name = "lblFe2";
            this.lblFe2.Size = new System.Drawing.Size(59, 13);
            this.lblFe2.TabIndex = 559;
            this.lblFe2.Text = "Fe2 (mg/L)";
            //
            // txtFe2
            //
            this.txtFe2.Location = new System.Drawing.Point(141, 357);
            this.txtFe2.Name = "txtFe2";
            this.txtFe2.Size = new System.Drawing.Size(60, 20);
            this.txtFe2.TabIndex = 558;
            //
            // lblFe
            //
            this.lblFe.AutoSize = true;
            this.lblFe.Location = new System.Drawing.Point(23, 336);
            this.lblFe.Name = "lblFe";
            this.lblFe.Size = new System.Drawing.Size(53, 13);
            this.lblFe.TabIndex = 557;
            this.lblFe.Text = "Fe (mg/L)";
            //
            // txtFe
            //
            this.txtFe.Location = new System.Drawing.Point(141, 332);
            this.txtFe.Name = "txtFe";
            this.txtFe.Size = new System.Drawing.Size(60, 20);
            this.txtFe.TabIndex = 556;
            //
            // lblAl
            //
            this.lblAl.AutoSize = true;
            this.lblAl.Location = new System.Drawing.Point(23, 409);
            this.lblAl.Name = "lblAl";
            this.lblAl.Size = new System.Drawing.Size(50, 13);
            this.lblAl.TabIndex = 555;
            this.lblAl.Text = "Al (mg/L)";
            //
            // txtAl
            //
            this.txtAl.Location = new System.Drawing.Point(141, 407);
            this.txtAl.Name = "txtAl";
            this.txtAl.Size = new System.Drawing.Size(60, 20);
            this.txtAl.TabIndex = 554;
            //
            // lblMg
            //
            this.lblMg.AutoSize = true;
            this.lblMg.Location = new System.Drawing.Point(23, 558);
            this.lblMg.Name = "lblMg";
            this.lblMg.Size = new System.Drawing.Size(56, 13);
            this.lblMg.TabIndex = 553;
            this.lblMg.Text = "Mg (mg/L)";
            //
            // txtMg
            //
            this.txtMg.Location = new System.Drawing.Point(141, 556);
            this.txtMg.Name = "txtMg";
            this.txtMg.Size = new System.Drawing.Size(60, 20);
            this.txtMg.TabIndex = 552;
            //
            // lblCa
            //
            this.lblCa.AutoSize = true;
            this.lblCa.Location = new System.Drawing.Point(23, 533);
            this.lblCa.Name = "lblCa";
            this.lblCa.Size = new System.Drawing.Size(54, 13);
            this.lblCa.TabIndex = 551;
            this.lblCa.Text = "Ca (mg/L)";
            //
            // txtCa
            //
            this.txtCa.Location = new System.Drawing.Point(141, 531);
            this.txtCa.Name = "txtCa";
            this.txtCa.Size = new System.Drawing.Size(60, 20);
            this.txtCa.TabIndex = 550;
            //
            // lblpH
            //
            this.lblpH.AutoSize = true;
            this.lblpH.Location = new System.Drawing.Point(23, 184);
            this.lblpH.Name = "lblpH";
            this.lblpH.Size = new System.Drawing.Size(21, 13);
            this.lblpH.TabIndex = 549;
            this.lblpH.Text = "pH";
            //
            // txtpH
            //
            this.txtpH.Location = new System.Drawing.Point(141, 182);
            this.txtpH.Name = "txtpH";
            this.txtpH.Size = new System.Drawing.Size(60, 20);
            this.txtpH.TabIndex = 548;
            //
            // lblFlowGPM
            //
            this.lblFlowGPM.AutoSize = true;
            this.lblFlowGPM.Location = new System.Drawing.Point(23, 83);
            this.lblFlowGPM.Name = "lblFlowGPM";
            this.lblFlowGPM.Size = new System.Drawing.Size(91, 13);
            this.lblFlowGPM.TabIndex = 577;
            this.lblFlowGPM.Text = "Design flow (gpm)";
            //
            // txtFlowGPM
            //
            this.txtFlowGPM.Location = new System.Drawing.Point(141, 81);
            this.txtFlowGPM.Name = "txtFlowGPM";
            this.txtFlowGPM.Size = new System.Drawing.Size(60, 20);
            this.txtFlowGPM.TabIndex = 574;
            //
            // lblSpCond
            //
            this.lblSpCond.AutoSize = true;
            this.lblSpCond.Location = new System.Drawing.Point(22, 790);
            this.lblSpCond.Name = "lblSpCond";
            this.lblSpCond.Size = new System.Drawing.Size(62, 13);
            this.lblSpCond.TabIndex = 576;
            this.lblSpCond.Text = "SC (uS/cm)";
            this.lblSpCond.Visible = false;
            //
            // lblSndi
            //
            this.lblSndi.AutoSize = true;
            this.lblSndi.Location = new System.Drawing.Point(23, 483);
            this.lblSndi.Name = "lblSndi";
            this.lblSndi.Size = new System.Drawing.Size(57, 13);
            this.lblSndi.TabIndex = 576;
            this.lblSndi.Text = "S-2 (mg/L)";
            //
            // txtSpCond
            //
            this.txtSpCond.Location = new System.Drawing.Point(141, 790);
            this.txtSpCond.Name = "txtSpCond";
            this.txtSpCond.Size = new System.Drawing.Size(60, 20);
            this.txtSpCond.TabIndex = 575;
            this.txtSpCond.Visible = false;
            //
            // labelF
            //
            this.labelF.AutoSize = true;
            this.labelF.Location = new System.Drawing.Point(23, 708);
            this.labelF.Name = "labelF";
            this.labelF.Size = new System.Drawing.Size(47, 13);
            this.labelF.TabIndex = 583;
            this.labelF.Text = "F (mg/L)";
            //
            // txtF
            //
            this.txtF.Location = new System.Drawing.Point(141, 706);
            this.txtF.Name = "txtF";
            this.txtF.Size = new System.Drawing.Size(60, 20);
            this.txtF.TabIndex = 582;
            //
            // txtDOCB
            //
            this.txtDOCB.Location = new System.Drawing.Point(219, 731);
            this.txtDOCB.Name = "txtDOCB";
            this.txtDOCB.Size = new System.Drawing.Size(60, 20);
            this.txtDOCB.TabIndex = 626;
            //
            // lblDOC
            //
            this.lblDOC.AutoSize = true;
            this.lblDOC.Location = new System.Drawing.Point(23, 733);
            this.lblDOC.Name = "lblDOC";
            this.lblDOC.Size = new System.Drawing.Size(88, 13);
            this.lblDOC.TabIndex = 625;
            this.lblDOC.Text = "DOC (mg/L as C)";
            //
            // txtDOC
            //
            this.txtDOC.Location = new System.Drawing.Point(141, 731);
            this.txtDOC.Name = "txtDOC";
            this.txtDOC.Size = new System.Drawing.Size(60, 20);
            this.txtDOC.TabIndex = 624;
            //
            // txtMixFracB
            //
            this.txtMixFracB.Location = new System.Drawing.Point(219, 106);
            this.txtMixFracB.Name = "txtMixFracB";
            this.txtMixFracB.Size = new System.Drawing.Size(60, 20);
            this.txtMixFracB.TabIndex = 636;
            //
            // lblMixFraction
            //
            this.lblMixFraction.AutoSize = true;
            this.lblMixFraction.Location = new System.Drawing.Point(23, 108);
            this.lblMixFraction.Name = "lblMixFraction";
            this.lblMixFraction.Size = new System.Drawing.Size(61, 13);
            this.lblMixFraction.TabIndex = 635;
            this.lblMixFraction.Text = "Mix fraction";
            //
            // txtMixFracA
            //
            this.txtMixFracA.Location = new System.Drawing.Point(141, 106);
            this.txtMixFracA.Name = "txtMixFracA";
            this.txtMixFracA.Size = new System.Drawing.Size(60, 20);
            this.txtMixFracA.TabIndex = 634;
            //
            // txtSndi
            //
            this.txtSndi.Location = new System.Drawing.Point(141, 482);
            this.txtSndi.Name = "txtSndi";
            this.txtSndi.Size = new System.Drawing.Size(60, 20);
            this.txtSndi.TabIndex = 575;
            //
            // txtOxalateB
            //
            this.txtOxalateB.Location = new System.Drawing.Point(219, 756);
            this.txtOxalateB.Name = "txtOxalateB";
            this.txtOxalateB.Size = new System.Drawing.Size(60, 20);
            this.txtOxalateB.TabIndex = 640;
            //
            // lbOxalate
            //
            this.lbOxalate.AutoSize = true;
            this.lbOxalate.Location = new System.Drawing.Point(23, 758);
            this.lbOxalate.Name = "lbOxalate";
            this.lbOxalate.Size = new System.Drawing.Size(101, 13);
            this.lbOxalate.TabIndex = 639;
            this.lbOxalate.Text = "Oxalate (mg/L as C)";
            //
            // txtOxalate
            //
            this.txtOxalate.Location = new System.Drawing.Point(141, 756);
            this.txtOxalate.Name = "txtOxalate";
            this.txtOxalate.Size = new System.Drawing.Size(60, 20);
            this.txtOxalate.TabIndex = 638;
            //
            // btnWorkspace
            //
            this.btnWorkspace.Location = new System.Drawing.Point(16, 28);
            this.btnWorkspace.Name = "btnWorkspace";
            this.btnWorkspace.Size = new System.Drawing.Size(119, 23);
            this.btnWorkspace.TabIndex = 782;
            this.btnWorkspace.Text = "Select Workspace";
            this.btnWorkspace.UseVisualStyleBackColor = true;
            this.btnWorkspace.Click += new System.EventHandler(this.btnWorkspace_Click);
            //
            // txtBoxWorkspace
            //
            this.txtBoxWorkspace.Location = new System.Drawing.Point(141, 30);
            this.txtBoxWorkspace.Name = "txtBoxWorkspace";
            this.txtBoxWorkspace.ReadOnly = true;
            this.txtBoxWorkspace.Size = new System.Drawing.Size(1155, 20);
            this.txtBoxWorkspace.TabIndex = 781;
            //
            // menuStrip1
            //
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1311, 24);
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
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            //
            // openToolStripMenuItem
            //
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            //
            // saveToolStripMenuItem
            //
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(100, 6);
            //
            // exitToolStripMenuItem1
            //
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            //
            // aboutToolStripMenuItem
            //
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(12, 20);
            //
            // exitToolStripMenuItem
            //
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(12, 20);
            //
            // comboBoxkco2
            //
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
            this.comboBoxkco2.Location = new System.Drawing.Point(1544, 310);
            this.comboBoxkco2.Name = "comboBoxkco2";
            this.comboBoxkco2.Size = new System.Drawing.Size(71, 21);
            this.comboBoxkco2.TabIndex = 802;
            this.comboBoxkco2.Visible = false;

            //
            // txtDescrip1
            //
            this.txtDescrip1.Location = new System.Drawing.Point(1122, 409);
            this.txtDescrip1.Name = "txtDescrip1";
            this.txtDescrip1.Size = new System.Drawing.Size(179, 20);
            this.txtDescrip1.TabIndex = 816;
            //
            // txtDescrip2
            //
            this.txtDescrip2.Location = new System.Drawing.Point(1122, 435);
            this.txtDescrip2.Name = "txtDescrip2";
            this.txtDescrip2.Size = new System.Drawing.Size(179, 20);
            this.txtDescrip2.TabIndex = 817;
            //
            // txtDescrip3
            //
            this.txtDescrip3.Location = new System.Drawing.Point(1122, 461);
            this.txtDescrip3.Name = "txtDescrip3";
            this.txtDescrip3.Size = new System.Drawing.Size(179, 20);
            this.txtDescrip3.TabIndex = 818;
            //
            // txtDescrip4
            //
            this.txtDescrip4.Location = new System.Drawing.Point(1122, 487);
            this.txtDescrip4.Name = "txtDescrip4";
            this.txtDescrip4.Size = new System.Drawing.Size(179, 20);
            this.txtDescrip4.TabIndex = 819;
            //
            // txtDescrip5
            //
            this.txtDescrip5.Location = new System.Drawing.Point(1122, 513);
            this.txtDescrip5.Name = "txtDescrip5";
            this.txtDescrip5.Size = new System.Drawing.Size(179, 20);
            this.txtDescrip5.TabIndex = 820;
            //
            // txtDescrip6
            //
            this.txtDescrip6.Location = new System.Drawing.Point(1122, 539);
            this.txtDescrip6.Name = "txtDescrip6";
            this.txtDescrip6.Size = new System.Drawing.Size(179, 20);
            this.txtDescrip6.TabIndex = 821;
            //
            // txtDescrip7
            //
            this.txtDescrip7.Location = new System.Drawing.Point(1122, 565);
            this.txtDescrip7.Name = "txtDescrip7";
            this.txtDescrip7.Size = new System.Drawing.Size(179, 20);
            this.txtDescrip7.TabIndex = 822;
            //
            // txtDescrip8
            //
            this.txtDescrip8.Location = new System.Drawing.Point(1122, 591);
            this.txtDescrip8.Name = "txtDescrip8";
            this.txtDescrip8.Size = new System.Drawing.Size(179, 20);
            this.txtDescrip8.TabIndex = 823;
            //
            // txtDescrip9
            //
            this.txtDescrip9.Location = new System.Drawing.Point(1122, 617);
            this.txtDescrip9.Name = "txtDescrip9";
            this.txtDescrip9.Size = new System.Drawing.Size(179, 20);
            this.txtDescrip9.TabIndex = 824;
            //
            // txtDescrip10
            //
            this.txtDescrip10.Location = new System.Drawing.Point(1122, 643);
            this.txtDescrip10.Name = "txtDescrip10";
            this.txtDescrip10.Size = new System.Drawing.Size(179, 20);
            this.txtDescrip10.TabIndex = 825;
            //
            // txtDescrip11
            //
            this.txtDescrip11.Location = new System.Drawing.Point(1122, 669);
            this.txtDescrip11.Name = "txtDescrip11";
            this.txtDescrip11.Size = new System.Drawing.Size(179, 20);
            this.txtDescrip11.TabIndex = 826;
            //
            // lblTitleAuthorVersion
            //
            this.lblTitleAuthorVersion.AutoSize = true;
            this.lblTitleAuthorVersion.Location = new System.Drawing.Point(709, 767);
            this.lblTitleAuthorVersion.Name = "lblTitleAuthorVersion";
            this.lblTitleAuthorVersion.Size = new System.Drawing.Size(589, 13);
            this.lblTitleAuthorVersion.TabIndex = 957;
            this.lblTitleAuthorVersion.Text = "TreatTrainMix2_wateq.exe  created by J. Doe, Example Survey Agency, " +
    "retired.  Release version 1.0.6.  May  2025";
            //
            // txtTime0
            //
            this.txtTime0.Location = new System.Drawing.Point(1547, 202);
            this.txtTime0.Name = "txtTime0";
            this.txtTime0.Size = new System.Drawing.Size(71, 20);
            this.txtTime0.TabIndex = 959;
            this.txtTime0.Visible = false;


            //
            // txtHA1
            //
            this.txtHA1.Location = new System.Drawing.Point(1122, 409);
            this.txtHA1.Name = "txtHA1";
            this.txtHA1.Size = new System.Drawing.Size(44, 20);
            this.txtHA1.TabIndex = 1110;
            this.txtHA1.Visible = false;
            //
            // txtHA2
            //
            this.txtHA2.Location = new System.Drawing.Point(1122, 435);
            this.txtHA2.Name = "txtHA2";
            this.txtHA2.Size = new System.Drawing.Size(44, 20);
            this.txtHA2.TabIndex = 1111;
            this.txtHA2.Visible = false;
            //
            // txtHA3
            //
            this.txtHA3.Location = new System.Drawing.Point(1122, 461);
            this.txtHA3.Name = "txtHA3";
            this.txtHA3.Size = new System.Drawing.Size(44, 20);
            this.txtHA3.TabIndex = 1112;
            this.txtHA3.Visible = false;
            //
            // txtHA4
            //
            this.txtHA4.Location = new System.Drawing.Point(1122, 487);
            this.txtHA4.Name = "txtHA4";
            this.txtHA4.Size = new System.Drawing.Size(44, 20);
            this.txtHA4.TabIndex = 1113;
            this.txtHA4.Visible = false;
            //
            // txtHA5
            //
            this.txtHA5.Location = new System.Drawing.Point(1122, 513);
            this.txtHA5.Name = "txtHA5";
            this.txtHA5.Size = new System.Drawing.Size(44, 20);
            this.txtHA5.TabIndex = 1114;
            this.txtHA5.Visible = false;
            //
            // txtHA6
            //
            this.txtHA6.Location = new System.Drawing.Point(1122, 539);
            this.txtHA6.Name = "txtHA6";
            this.txtHA6.Size = new System.Drawing.Size(44, 20);
            this.txtHA6.TabIndex = 1115;
            this.txtHA6.Visible = false;
            //
            // txtHA7
            //
            this.txtHA7.Location = new System.Drawing.Point(1122, 565);
            this.txtHA7.Name = "txtHA7";
            this.txtHA7.Size = new System.Drawing.Size(44, 20);
            this.txtHA7.TabIndex = 1116;
            this.txtHA7.Visible = false;
            //
            // txtHA8
            //
            this.txtHA8.Location = new System.Drawing.Point(1122, 591);
            this.txtHA8.Name = "txtHA8";
            this.txtHA8.Size = new System.Drawing.Size(44, 20);
            this.txtHA8.TabIndex = 1117;
            this.txtHA8.Visible = false;
            //
            // txtHA9
            //
            this.txtHA9.Location = new System.Drawing.Point(1122, 617);
            this.txtHA9.Name = "txtHA9";
            this.txtHA9.Size = new System.Drawing.Size(44, 20);
            this.txtHA9.TabIndex = 1118;
            this.txtHA9.Visible = false;
            //
            // txtHA10
            //
            this.txtHA10.Location = new System.Drawing.Point(1122, 643);
            this.txtHA10.Name = "txtHA10";
            this.txtHA10.Size = new System.Drawing.Size(44, 20);
            this.txtHA10.TabIndex = 1119;
            this.txtHA10.Visible = false;
            //
            // txtHA11
            //
            this.txtHA11.Location = new System.Drawing.Point(1122, 669);
            this.txtHA11.Name = "txtHA11";
            this.txtHA11.Size = new System.Drawing.Size(44, 20);
            this.txtHA11.TabIndex = 1120;
            this.txtHA11.Visible = false;
            //
            // txtPO4PB
            //
            this.txtPO4PB.Location = new System.Drawing.Point(219, 681);
            this.txtPO4PB.Name = "txtPO4PB";
            this.txtPO4PB.Size = new System.Drawing.Size(60, 20);
            this.txtPO4PB.TabIndex = 1199;
            //
            // lblPO4P
            //
            this.lblPO4P.AutoSize = true;
            this.lblPO4P.Location = new System.Drawing.Point(23, 683);
            this.lblPO4P.Name = "lblPO4P";
            this.lblPO4P.Size = new System.Drawing.Size(69, 13);
            this.lblPO4P.TabIndex = 1198;
            this.lblPO4P.Text = "PO4P (mg/L)";
            //
            // txtPO4P
            //
            this.txtPO4P.Location = new System.Drawing.Point(141, 681);
            this.txtPO4P.Name = "txtPO4P";
            this.txtPO4P.Size = new System.Drawing.Size(60, 20);
            this.txtPO4P.TabIndex = 1197;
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
            this.comboBoxLgPco211.Location = new System.Drawing.Point(662, 668);
            this.comboBoxLgPco211.Name = "comboBoxLgPco211";
            this.comboBoxLgPco211.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco211.TabIndex = 1415;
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
            this.comboBoxLgPco210.Location = new System.Drawing.Point(662, 642);
            this.comboBoxLgPco210.Name = "comboBoxLgPco210";
            this.comboBoxLgPco210.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco210.TabIndex = 1414;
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
            this.comboBoxLgPco29.Location = new System.Drawing.Point(662, 616);
            this.comboBoxLgPco29.Name = "comboBoxLgPco29";
            this.comboBoxLgPco29.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco29.TabIndex = 1413;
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
            this.comboBoxLgPco28.Location = new System.Drawing.Point(662, 590);
            this.comboBoxLgPco28.Name = "comboBoxLgPco28";
            this.comboBoxLgPco28.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco28.TabIndex = 1412;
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
            this.comboBoxLgPco27.Location = new System.Drawing.Point(662, 564);
            this.comboBoxLgPco27.Name = "comboBoxLgPco27";
            this.comboBoxLgPco27.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco27.TabIndex = 1411;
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
            this.comboBoxLgPco26.Location = new System.Drawing.Point(662, 538);
            this.comboBoxLgPco26.Name = "comboBoxLgPco26";
            this.comboBoxLgPco26.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco26.TabIndex = 1410;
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
            this.comboBoxLgPco25.Location = new System.Drawing.Point(662, 512);
            this.comboBoxLgPco25.Name = "comboBoxLgPco25";
            this.comboBoxLgPco25.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco25.TabIndex = 1409;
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
            this.comboBoxLgPco24.Location = new System.Drawing.Point(662, 486);
            this.comboBoxLgPco24.Name = "comboBoxLgPco24";
            this.comboBoxLgPco24.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco24.TabIndex = 1408;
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
            this.comboBoxLgPco23.Location = new System.Drawing.Point(662, 460);
            this.comboBoxLgPco23.Name = "comboBoxLgPco23";
            this.comboBoxLgPco23.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco23.TabIndex = 1407;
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
            this.comboBoxLgPco22.Location = new System.Drawing.Point(662, 434);
            this.comboBoxLgPco22.Name = "comboBoxLgPco22";
            this.comboBoxLgPco22.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco22.TabIndex = 1406;
            //
            // txtFixpH5
            //
            this.txtFixpH5.Location = new System.Drawing.Point(363, 513);
            this.txtFixpH5.Name = "txtFixpH5";
            this.txtFixpH5.Size = new System.Drawing.Size(45, 20);
            this.txtFixpH5.TabIndex = 1404;
            //
            // chkCausticStep5
            //
            this.chkCausticStep5.AutoSize = true;
            this.chkCausticStep5.Location = new System.Drawing.Point(349, 519);
            this.chkCausticStep5.Name = "chkCausticStep5";
            this.chkCausticStep5.Size = new System.Drawing.Size(15, 14);
            this.chkCausticStep5.TabIndex = 1405;
            this.chkCausticStep5.UseVisualStyleBackColor = true;
            //
            // txtFixpH4
            //
            this.txtFixpH4.Location = new System.Drawing.Point(363, 487);
            this.txtFixpH4.Name = "txtFixpH4";
            this.txtFixpH4.Size = new System.Drawing.Size(45, 20);
            this.txtFixpH4.TabIndex = 1402;
            //
            // chkCausticStep4
            //
            this.chkCausticStep4.AutoSize = true;
            this.chkCausticStep4.Location = new System.Drawing.Point(349, 494);
            this.chkCausticStep4.Name = "chkCausticStep4";
            this.chkCausticStep4.Size = new System.Drawing.Size(15, 14);
            this.chkCausticStep4.TabIndex = 1403;
            this.chkCausticStep4.UseVisualStyleBackColor = true;
            //
            // txtFixpH3
            //
            this.txtFixpH3.Location = new System.Drawing.Point(363, 461);
            this.txtFixpH3.Name = "txtFixpH3";
            this.txtFixpH3.Size = new System.Drawing.Size(45, 20);
            this.txtFixpH3.TabIndex = 1400;
            //
            // chkCausticStep3
            //
            this.chkCausticStep3.AutoSize = true;
            this.chkCausticStep3.Location = new System.Drawing.Point(349, 468);
            this.chkCausticStep3.Name = "chkCausticStep3";
            this.chkCausticStep3.Size = new System.Drawing.Size(15, 14);
            this.chkCausticStep3.TabIndex = 1401;
            this.chkCausticStep3.UseVisualStyleBackColor = true;
            //
            // txtFixpH2
            //
            this.txtFixpH2.Location = new System.Drawing.Point(363, 435);
            this.txtFixpH2.Name = "txtFixpH2";
            this.txtFixpH2.Size = new System.Drawing.Size(45, 20);
            this.txtFixpH2.TabIndex = 1398;
            //
            // chkCausticStep2
            //
            this.chkCausticStep2.AutoSize = true;
            this.chkCausticStep2.Location = new System.Drawing.Point(349, 441);
            this.chkCausticStep2.Name = "chkCausticStep2";
            this.chkCausticStep2.Size = new System.Drawing.Size(15, 14);
            this.chkCausticStep2.TabIndex = 1399;
            this.chkCausticStep2.UseVisualStyleBackColor = true;
            //
            // lblSIsid
            //
            this.lblSIsid.AutoSize = true;
            this.lblSIsid.Location = new System.Drawing.Point(508, 276);
            this.lblSIsid.Name = "lblSIsid";
            this.lblSIsid.Size = new System.Drawing.Size(74, 13);
            this.lblSIsid.TabIndex = 1397;
            this.lblSIsid.Text = "SI_Fe-MnCO3";
            //
            // txtFixpH1
            //
            this.txtFixpH1.Location = new System.Drawing.Point(363, 409);
            this.txtFixpH1.Name = "txtFixpH1";
            this.txtFixpH1.Size = new System.Drawing.Size(45, 20);
            this.txtFixpH1.TabIndex = 1203;
            //
            // comboBoxSIAlOH3
            //
            this.comboBoxSIAlOH3.Items.AddRange(new object[] {
            "-4.0",
            "-3.5",
            "-2.7",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.345",
            "-1.0",
            "-0.6",
            "-0.5",
            "-0.2",
            "-0.1",
            "0.0",
            "0.1",
            "0.0",
            "0.2",
            "0.5",
            "1.0",
            "1.5",
            "2.5",
            "3.0",
            "99"});
            this.comboBoxSIAlOH3.Location = new System.Drawing.Point(704, 219);
            this.comboBoxSIAlOH3.Name = "comboBoxSIAlOH3";
            this.comboBoxSIAlOH3.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIAlOH3.TabIndex = 1392;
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
            "2.0",
            "2.5",
            "3.0",
            "3.5",
            "99"});
            this.comboBoxSIbasalum.Location = new System.Drawing.Point(704, 246);
            this.comboBoxSIbasalum.Name = "comboBoxSIbasalum";
            this.comboBoxSIbasalum.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIbasalum.TabIndex = 1391;
            //
            // lblSIbasalum
            //
            this.lblSIbasalum.AutoSize = true;
            this.lblSIbasalum.Location = new System.Drawing.Point(596, 250);
            this.lblSIbasalum.Name = "lblSIbasalum";
            this.lblSIbasalum.Size = new System.Drawing.Size(82, 13);
            this.lblSIbasalum.TabIndex = 1390;
            this.lblSIbasalum.Text = "SI_Basaluminite";
            //
            // lblSIAlOH3
            //
            this.lblSIAlOH3.AutoSize = true;
            this.lblSIAlOH3.Location = new System.Drawing.Point(596, 223);
            this.lblSIAlOH3.Name = "lblSIAlOH3";
            this.lblSIAlOH3.Size = new System.Drawing.Size(60, 13);
            this.lblSIAlOH3.TabIndex = 1389;
            this.lblSIAlOH3.Text = "SI_Al(OH)3";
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
            this.comboBoxSIschwert.Location = new System.Drawing.Point(495, 246);
            this.comboBoxSIschwert.Name = "comboBoxSIschwert";
            this.comboBoxSIschwert.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIschwert.TabIndex = 1388;
            //
            // lblSIschwert
            //
            this.lblSIschwert.AutoSize = true;
            this.lblSIschwert.Location = new System.Drawing.Point(376, 250);
            this.lblSIschwert.Name = "lblSIschwert";
            this.lblSIschwert.Size = new System.Drawing.Size(99, 13);
            this.lblSIschwert.TabIndex = 1387;
            this.lblSIschwert.Text = "SI_Schwertmannite";
            //
            // lblSIFeOH3
            //
            this.lblSIFeOH3.AutoSize = true;
            this.lblSIFeOH3.Location = new System.Drawing.Point(376, 223);
            this.lblSIFeOH3.Name = "lblSIFeOH3";
            this.lblSIFeOH3.Size = new System.Drawing.Size(63, 13);
            this.lblSIFeOH3.TabIndex = 1386;
            this.lblSIFeOH3.Text = "SI_Fe(OH)3";
            //
            // comboBoxSIFeOH3
            //
            this.comboBoxSIFeOH3.Items.AddRange(new object[] {
            "-4.0",
            "-3.5",
            "-2.7",
            "-2.5",
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.6",
            "-0.5",
            "-0.2",
            "-0.1",
            "0.0",
            "0.1",
            "0.0",
            "0.2",
            "0.5",
            "1.0",
            "1.5",
            "2.5",
            "3.0",
            "99"});
            this.comboBoxSIFeOH3.Location = new System.Drawing.Point(495, 219);
            this.comboBoxSIFeOH3.Name = "comboBoxSIFeOH3";
            this.comboBoxSIFeOH3.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIFeOH3.TabIndex = 1385;
            //
            // chkCausticStep1
            //
            this.chkCausticStep1.AutoSize = true;
            this.chkCausticStep1.Location = new System.Drawing.Point(349, 415);
            this.chkCausticStep1.Name = "chkCausticStep1";
            this.chkCausticStep1.Size = new System.Drawing.Size(15, 14);
            this.chkCausticStep1.TabIndex = 1384;
            this.chkCausticStep1.UseVisualStyleBackColor = true;
            //
            // lblfactorFeIIMnOx
            //
            this.lblfactorFeIIMnOx.AutoSize = true;
            this.lblfactorFeIIMnOx.Location = new System.Drawing.Point(800, 128);
            this.lblfactorFeIIMnOx.Name = "lblfactorFeIIMnOx";
            this.lblfactorFeIIMnOx.Size = new System.Drawing.Size(83, 13);
            this.lblfactorFeIIMnOx.TabIndex = 1380;
            this.lblfactorFeIIMnOx.Text = "factr.kFeIIMnOx";
            //
            // txtfactorFeIIMnOx
            //
            this.txtfactorFeIIMnOx.Location = new System.Drawing.Point(905, 125);
            this.txtfactorFeIIMnOx.Name = "txtfactorFeIIMnOx";
            this.txtfactorFeIIMnOx.Size = new System.Drawing.Size(71, 20);
            this.txtfactorFeIIMnOx.TabIndex = 1379;
            //
            // lblfactorDOC
            //
            this.lblfactorDOC.AutoSize = true;
            this.lblfactorDOC.Location = new System.Drawing.Point(800, 176);
            this.lblfactorDOC.Name = "lblfactorDOC";
            this.lblfactorDOC.Size = new System.Drawing.Size(60, 13);
            this.lblfactorDOC.TabIndex = 1378;
            this.lblfactorDOC.Text = "factr.kDOC";
            //
            // txtfactorDOC
            //
            this.txtfactorDOC.Location = new System.Drawing.Point(905, 173);
            this.txtfactorDOC.Name = "txtfactorDOC";
            this.txtfactorDOC.Size = new System.Drawing.Size(71, 20);
            this.txtfactorDOC.TabIndex = 1377;
            //
            // lblfactorMnHOM
            //
            this.lblfactorMnHOM.AutoSize = true;
            this.lblfactorMnHOM.Location = new System.Drawing.Point(376, 153);
            this.lblfactorMnHOM.Name = "lblfactorMnHOM";
            this.lblfactorMnHOM.Size = new System.Drawing.Size(77, 13);
            this.lblfactorMnHOM.TabIndex = 1376;
            this.lblfactorMnHOM.Text = "factr.kMnHOM";
            //
            // txtfactorMnHOM
            //
            this.txtfactorMnHOM.Location = new System.Drawing.Point(496, 149);
            this.txtfactorMnHOM.Name = "txtfactorMnHOM";
            this.txtfactorMnHOM.Size = new System.Drawing.Size(71, 20);
            this.txtfactorMnHOM.TabIndex = 1375;
            //
            // lblfactorSOC
            //
            this.lblfactorSOC.AutoSize = true;
            this.lblfactorSOC.Location = new System.Drawing.Point(596, 177);
            this.lblfactorSOC.Name = "lblfactorSOC";
            this.lblfactorSOC.Size = new System.Drawing.Size(59, 13);
            this.lblfactorSOC.TabIndex = 1374;
            this.lblfactorSOC.Text = "factr.kSOC";
            //
            // txtfactorSOC
            //
            this.txtfactorSOC.Location = new System.Drawing.Point(704, 173);
            this.txtfactorSOC.Name = "txtfactorSOC";
            this.txtfactorSOC.Size = new System.Drawing.Size(71, 20);
            this.txtfactorSOC.TabIndex = 1373;
            //
            // lblfactorSHFO
            //
            this.lblfactorSHFO.AutoSize = true;
            this.lblfactorSHFO.Location = new System.Drawing.Point(376, 177);
            this.lblfactorSHFO.Name = "lblfactorSHFO";
            this.lblfactorSHFO.Size = new System.Drawing.Size(66, 13);
            this.lblfactorSHFO.TabIndex = 1372;
            this.lblfactorSHFO.Text = "factr.kSHFO";
            //
            // txtfactorSHFO
            //
            this.txtfactorSHFO.Location = new System.Drawing.Point(496, 173);
            this.txtfactorSHFO.Name = "txtfactorSHFO";
            this.txtfactorSHFO.Size = new System.Drawing.Size(71, 20);
            this.txtfactorSHFO.TabIndex = 1371;
            //
            // lblfactorFeNO3
            //
            this.lblfactorFeNO3.AutoSize = true;
            this.lblfactorFeNO3.Location = new System.Drawing.Point(800, 104);
            this.lblfactorFeNO3.Name = "lblfactorFeNO3";
            this.lblfactorFeNO3.Size = new System.Drawing.Size(71, 13);
            this.lblfactorFeNO3.TabIndex = 1370;
            this.lblfactorFeNO3.Text = "factr.kFeNO3";
            //
            // txtfactorFeNO3
            //
            this.txtfactorFeNO3.Location = new System.Drawing.Point(905, 101);
            this.txtfactorFeNO3.Name = "txtfactorFeNO3";
            this.txtfactorFeNO3.Size = new System.Drawing.Size(71, 20);
            this.txtfactorFeNO3.TabIndex = 1369;
            //
            // lblfactorMnHFO
            //
            this.lblfactorMnHFO.AutoSize = true;
            this.lblfactorMnHFO.Location = new System.Drawing.Point(596, 153);
            this.lblfactorMnHFO.Name = "lblfactorMnHFO";
            this.lblfactorMnHFO.Size = new System.Drawing.Size(74, 13);
            this.lblfactorMnHFO.TabIndex = 1366;
            this.lblfactorMnHFO.Text = "factr.kMnHFO";
            //
            // txtfactorMnHFO
            //
            this.txtfactorMnHFO.Location = new System.Drawing.Point(704, 149);
            this.txtfactorMnHFO.Name = "txtfactorMnHFO";
            this.txtfactorMnHFO.Size = new System.Drawing.Size(71, 20);
            this.txtfactorMnHFO.TabIndex = 1365;
            //
            // lblfactorMnHMO
            //
            this.lblfactorMnHMO.AutoSize = true;
            this.lblfactorMnHMO.Location = new System.Drawing.Point(800, 152);
            this.lblfactorMnHMO.Name = "lblfactorMnHMO";
            this.lblfactorMnHMO.Size = new System.Drawing.Size(77, 13);
            this.lblfactorMnHMO.TabIndex = 1368;
            this.lblfactorMnHMO.Text = "factr.kMnHMO";
            //
            // txtfactorMnHMO
            //
            this.txtfactorMnHMO.Location = new System.Drawing.Point(905, 149);
            this.txtfactorMnHMO.Name = "txtfactorMnHMO";
            this.txtfactorMnHMO.Size = new System.Drawing.Size(71, 20);
            this.txtfactorMnHMO.TabIndex = 1367;
            //
            // lblfactorbact
            //
            this.lblfactorbact.AutoSize = true;
            this.lblfactorbact.Location = new System.Drawing.Point(596, 129);
            this.lblfactorbact.Name = "lblfactorbact";
            this.lblfactorbact.Size = new System.Drawing.Size(58, 13);
            this.lblfactorbact.TabIndex = 1364;
            this.lblfactorbact.Text = "factr.kbact";
            //
            // txtfactorbact
            //
            this.txtfactorbact.Location = new System.Drawing.Point(704, 125);
            this.txtfactorbact.Name = "txtfactorbact";
            this.txtfactorbact.Size = new System.Drawing.Size(71, 20);
            this.txtfactorbact.TabIndex = 1363;
            //
            // lblCalciteFeII
            //
            this.lblCalciteFeII.AutoSize = true;
            this.lblCalciteFeII.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalciteFeII.Location = new System.Drawing.Point(585, 55);
            this.lblCalciteFeII.Name = "lblCalciteFeII";
            this.lblCalciteFeII.Size = new System.Drawing.Size(190, 13);
            this.lblCalciteFeII.TabIndex = 1349;
            this.lblCalciteFeII.Text = "Kinetics Constants, Adjustment Factors";
            //
            // lblEXPcc
            //
            this.lblEXPcc.AutoSize = true;
            this.lblEXPcc.Location = new System.Drawing.Point(800, 80);
            this.lblEXPcc.Name = "lblEXPcc";
            this.lblEXPcc.Size = new System.Drawing.Size(40, 13);
            this.lblEXPcc.TabIndex = 1362;
            this.lblEXPcc.Text = "EXPcc";
            //
            // txtEXPcc
            //
            this.txtEXPcc.Location = new System.Drawing.Point(905, 77);
            this.txtEXPcc.Name = "txtEXPcc";
            this.txtEXPcc.Size = new System.Drawing.Size(71, 20);
            this.txtEXPcc.TabIndex = 1361;
            //
            // lblfactorkc1
            //
            this.lblfactorkc1.AutoSize = true;
            this.lblfactorkc1.Location = new System.Drawing.Point(376, 81);
            this.lblfactorkc1.Name = "lblfactorkc1";
            this.lblfactorkc1.Size = new System.Drawing.Size(58, 13);
            this.lblfactorkc1.TabIndex = 1353;
            this.lblfactorkc1.Text = "factr.kCO2";
            //
            // txtfactorkc1
            //
            this.txtfactorkc1.Location = new System.Drawing.Point(496, 77);
            this.txtfactorkc1.Name = "txtfactorkc1";
            this.txtfactorkc1.Size = new System.Drawing.Size(71, 20);
            this.txtfactorkc1.TabIndex = 1352;
            //
            // lblfactorko
            //
            this.lblfactorko.AutoSize = true;
            this.lblfactorko.Location = new System.Drawing.Point(596, 81);
            this.lblfactorko.Name = "lblfactorko";
            this.lblfactorko.Size = new System.Drawing.Size(51, 13);
            this.lblfactorko.TabIndex = 1351;
            this.lblfactorko.Text = "factr.kO2";
            //
            // txtfactorko
            //
            this.txtfactorko.Location = new System.Drawing.Point(704, 77);
            this.txtfactorko.Name = "txtfactorko";
            this.txtfactorko.Size = new System.Drawing.Size(71, 20);
            this.txtfactorko.TabIndex = 1350;
            //
            // lblfactorFeHOM
            //
            this.lblfactorFeHOM.AutoSize = true;
            this.lblfactorFeHOM.Location = new System.Drawing.Point(376, 105);
            this.lblfactorFeHOM.Name = "lblfactorFeHOM";
            this.lblfactorFeHOM.Size = new System.Drawing.Size(74, 13);
            this.lblfactorFeHOM.TabIndex = 1355;
            this.lblfactorFeHOM.Text = "factr.kFeHOM";
            //
            // txtfactorFeHOM
            //
            this.txtfactorFeHOM.Location = new System.Drawing.Point(496, 101);
            this.txtfactorFeHOM.Name = "txtfactorFeHOM";
            this.txtfactorFeHOM.Size = new System.Drawing.Size(71, 20);
            this.txtfactorFeHOM.TabIndex = 1354;
            //
            // lblfactorFeHET
            //
            this.lblfactorFeHET.AutoSize = true;
            this.lblfactorFeHET.Location = new System.Drawing.Point(596, 105);
            this.lblfactorFeHET.Name = "lblfactorFeHET";
            this.lblfactorFeHET.Size = new System.Drawing.Size(71, 13);
            this.lblfactorFeHET.TabIndex = 1359;
            this.lblfactorFeHET.Text = "factr.kFeHET";
            //
            // txtfactorFeHET
            //
            this.txtfactorFeHET.Location = new System.Drawing.Point(704, 101);
            this.txtfactorFeHET.Name = "txtfactorFeHET";
            this.txtfactorFeHET.Size = new System.Drawing.Size(71, 20);
            this.txtfactorFeHET.TabIndex = 1357;
            //
            // lblfactorH
            //
            this.lblfactorH.AutoSize = true;
            this.lblfactorH.Location = new System.Drawing.Point(376, 129);
            this.lblfactorH.Name = "lblfactorH";
            this.lblfactorH.Size = new System.Drawing.Size(77, 13);
            this.lblfactorH.TabIndex = 1358;
            this.lblfactorH.Text = "factr.kFeH2O2";
            //
            // txtfactorH
            //
            this.txtfactorH.Location = new System.Drawing.Point(496, 125);
            this.txtfactorH.Name = "txtfactorH";
            this.txtfactorH.Size = new System.Drawing.Size(71, 20);
            this.txtfactorH.TabIndex = 1356;
            //
            // lblSIcc
            //
            this.lblSIcc.AutoSize = true;
            this.lblSIcc.Location = new System.Drawing.Point(800, 249);
            this.lblSIcc.Name = "lblSIcc";
            this.lblSIcc.Size = new System.Drawing.Size(57, 13);
            this.lblSIcc.TabIndex = 1360;
            this.lblSIcc.Text = "SI_CaCO3";
            //
            // chkStep11
            //
            this.chkStep11.AutoSize = true;
            this.chkStep11.Location = new System.Drawing.Point(303, 673);
            this.chkStep11.Name = "chkStep11";
            this.chkStep11.Size = new System.Drawing.Size(15, 14);
            this.chkStep11.TabIndex = 1347;
            this.chkStep11.UseVisualStyleBackColor = true;
            //
            // chkStep10
            //
            this.chkStep10.AutoSize = true;
            this.chkStep10.Location = new System.Drawing.Point(303, 648);
            this.chkStep10.Name = "chkStep10";
            this.chkStep10.Size = new System.Drawing.Size(15, 14);
            this.chkStep10.TabIndex = 1346;
            this.chkStep10.UseVisualStyleBackColor = true;
            //
            // chkStep9
            //
            this.chkStep9.AutoSize = true;
            this.chkStep9.Location = new System.Drawing.Point(303, 624);
            this.chkStep9.Name = "chkStep9";
            this.chkStep9.Size = new System.Drawing.Size(15, 14);
            this.chkStep9.TabIndex = 1345;
            this.chkStep9.UseVisualStyleBackColor = true;
            //
            // chkStep8
            //
            this.chkStep8.AutoSize = true;
            this.chkStep8.Location = new System.Drawing.Point(303, 597);
            this.chkStep8.Name = "chkStep8";
            this.chkStep8.Size = new System.Drawing.Size(15, 14);
            this.chkStep8.TabIndex = 1344;
            this.chkStep8.UseVisualStyleBackColor = true;
            //
            // chkStep7
            //
            this.chkStep7.AutoSize = true;
            this.chkStep7.Location = new System.Drawing.Point(303, 571);
            this.chkStep7.Name = "chkStep7";
            this.chkStep7.Size = new System.Drawing.Size(15, 14);
            this.chkStep7.TabIndex = 1343;
            this.chkStep7.UseVisualStyleBackColor = true;
            //
            // chkStep6
            //
            this.chkStep6.AutoSize = true;
            this.chkStep6.Location = new System.Drawing.Point(303, 544);
            this.chkStep6.Name = "chkStep6";
            this.chkStep6.Size = new System.Drawing.Size(15, 14);
            this.chkStep6.TabIndex = 1342;
            this.chkStep6.UseVisualStyleBackColor = true;
            //
            // chkStep5
            //
            this.chkStep5.AutoSize = true;
            this.chkStep5.Location = new System.Drawing.Point(303, 519);
            this.chkStep5.Name = "chkStep5";
            this.chkStep5.Size = new System.Drawing.Size(15, 14);
            this.chkStep5.TabIndex = 1341;
            this.chkStep5.UseVisualStyleBackColor = true;
            //
            // chkStep4
            //
            this.chkStep4.AutoSize = true;
            this.chkStep4.Location = new System.Drawing.Point(303, 493);
            this.chkStep4.Name = "chkStep4";
            this.chkStep4.Size = new System.Drawing.Size(15, 14);
            this.chkStep4.TabIndex = 1340;
            this.chkStep4.UseVisualStyleBackColor = true;
            //
            // chkStep3
            //
            this.chkStep3.AutoSize = true;
            this.chkStep3.Location = new System.Drawing.Point(303, 467);
            this.chkStep3.Name = "chkStep3";
            this.chkStep3.Size = new System.Drawing.Size(15, 14);
            this.chkStep3.TabIndex = 1339;
            this.chkStep3.UseVisualStyleBackColor = true;
            //
            // chkStep2
            //
            this.chkStep2.AutoSize = true;
            this.chkStep2.Location = new System.Drawing.Point(303, 441);
            this.chkStep2.Name = "chkStep2";
            this.chkStep2.Size = new System.Drawing.Size(15, 14);
            this.chkStep2.TabIndex = 1338;
            this.chkStep2.UseVisualStyleBackColor = true;
            //
            // chkStep1
            //
            this.chkStep1.AutoSize = true;
            this.chkStep1.Location = new System.Drawing.Point(303, 415);
            this.chkStep1.Name = "chkStep1";
            this.chkStep1.Size = new System.Drawing.Size(15, 14);
            this.chkStep1.TabIndex = 1337;
            this.chkStep1.UseVisualStyleBackColor = true;
            //
            // comboBoxSIsideq
            //
            this.comboBoxSIsideq.Items.AddRange(new object[] {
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
            this.comboBoxSIsideq.Location = new System.Drawing.Point(587, 273);
            this.comboBoxSIsideq.Name = "comboBoxSIsideq";
            this.comboBoxSIsideq.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIsideq.TabIndex = 1336;
            //
            // comboBoxLgPco21
            //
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
            this.comboBoxLgPco21.Location = new System.Drawing.Point(662, 408);
            this.comboBoxLgPco21.Name = "comboBoxLgPco21";
            this.comboBoxLgPco21.Size = new System.Drawing.Size(62, 21);
            this.comboBoxLgPco21.TabIndex = 1335;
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
            this.comboBoxSIcceq.Location = new System.Drawing.Point(905, 246);
            this.comboBoxSIcceq.Name = "comboBoxSIcceq";
            this.comboBoxSIcceq.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSIcceq.TabIndex = 1334;
            //
            // txtH2O21
            //
            this.txtH2O21.Location = new System.Drawing.Point(528, 409);
            this.txtH2O21.Name = "txtH2O21";
            this.txtH2O21.Size = new System.Drawing.Size(62, 20);
            this.txtH2O21.TabIndex = 1201;
            //
            // txtH2O22
            //
            this.txtH2O22.Location = new System.Drawing.Point(528, 435);
            this.txtH2O22.Name = "txtH2O22";
            this.txtH2O22.Size = new System.Drawing.Size(62, 20);
            this.txtH2O22.TabIndex = 1324;
            //
            // txtH2O23
            //
            this.txtH2O23.Location = new System.Drawing.Point(528, 461);
            this.txtH2O23.Name = "txtH2O23";
            this.txtH2O23.Size = new System.Drawing.Size(62, 20);
            this.txtH2O23.TabIndex = 1325;
            //
            // txtH2O24
            //
            this.txtH2O24.Location = new System.Drawing.Point(528, 487);
            this.txtH2O24.Name = "txtH2O24";
            this.txtH2O24.Size = new System.Drawing.Size(62, 20);
            this.txtH2O24.TabIndex = 1326;
            //
            // txtH2O25
            //
            this.txtH2O25.Location = new System.Drawing.Point(528, 513);
            this.txtH2O25.Name = "txtH2O25";
            this.txtH2O25.Size = new System.Drawing.Size(62, 20);
            this.txtH2O25.TabIndex = 1327;
            //
            // txtH2O26
            //
            this.txtH2O26.Location = new System.Drawing.Point(528, 539);
            this.txtH2O26.Name = "txtH2O26";
            this.txtH2O26.Size = new System.Drawing.Size(62, 20);
            this.txtH2O26.TabIndex = 1328;
            //
            // txtH2O27
            //
            this.txtH2O27.Location = new System.Drawing.Point(528, 565);
            this.txtH2O27.Name = "txtH2O27";
            this.txtH2O27.Size = new System.Drawing.Size(62, 20);
            this.txtH2O27.TabIndex = 1329;
            //
            // txtH2O28
            //
            this.txtH2O28.Location = new System.Drawing.Point(528, 591);
            this.txtH2O28.Name = "txtH2O28";
            this.txtH2O28.Size = new System.Drawing.Size(62, 20);
            this.txtH2O28.TabIndex = 1330;
            //
            // txtH2O29
            //
            this.txtH2O29.Location = new System.Drawing.Point(528, 617);
            this.txtH2O29.Name = "txtH2O29";
            this.txtH2O29.Size = new System.Drawing.Size(62, 20);
            this.txtH2O29.TabIndex = 1331;
            //
            // txtH2O210
            //
            this.txtH2O210.Location = new System.Drawing.Point(528, 643);
            this.txtH2O210.Name = "txtH2O210";
            this.txtH2O210.Size = new System.Drawing.Size(62, 20);
            this.txtH2O210.TabIndex = 1333;
            //
            // txtH2O211
            //
            this.txtH2O211.Location = new System.Drawing.Point(528, 669);
            this.txtH2O211.Name = "txtH2O211";
            this.txtH2O211.Size = new System.Drawing.Size(62, 20);
            this.txtH2O211.TabIndex = 1332;
            //
            // txtFePC10
            //
            this.txtFePC10.Location = new System.Drawing.Point(976, 643);
            this.txtFePC10.Name = "txtFePC10";
            this.txtFePC10.Size = new System.Drawing.Size(44, 20);
            this.txtFePC10.TabIndex = 1322;
            //
            // txtFePC11
            //
            this.txtFePC11.Location = new System.Drawing.Point(976, 669);
            this.txtFePC11.Name = "txtFePC11";
            this.txtFePC11.Size = new System.Drawing.Size(44, 20);
            this.txtFePC11.TabIndex = 1323;
            //
            // txtMSOC10
            //
            this.txtMSOC10.Location = new System.Drawing.Point(856, 643);
            this.txtMSOC10.Name = "txtMSOC10";
            this.txtMSOC10.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC10.TabIndex = 1320;
            //
            // txtMSOC11
            //
            this.txtMSOC11.Location = new System.Drawing.Point(856, 669);
            this.txtMSOC11.Name = "txtMSOC11";
            this.txtMSOC11.Size = new System.Drawing.Size(56, 20);
            this.txtMSOC11.TabIndex = 1321;
            //
            // txtMM0cc10
            //
            this.txtMM0cc10.Location = new System.Drawing.Point(796, 643);
            this.txtMM0cc10.Name = "txtMM0cc10";
            this.txtMM0cc10.Size = new System.Drawing.Size(56, 20);
            this.txtMM0cc10.TabIndex = 1318;
            //
            // txtMM0cc11
            //
            this.txtMM0cc11.Location = new System.Drawing.Point(796, 669);
            this.txtMM0cc11.Name = "txtMM0cc11";
        }

    }
}
