/*
 * Backs a tool screen that turns a measured head (FlowDepth) into a flow rate for one of four
 * flume kinds: H, cutthroat, Parshall by inches, or Parshall by feet. The user's choices are
 * stored in two kinds of state. SelectFlumeMethodsOptionsProperty clears four flags and sets one
 * of them, and the command handlers set the size name strings for each kind. The Calc getters read
 * that state on every access, dispatch to FlumesCalculations, and also write the constants shown
 * on the printout. The constructor must run in order, because the H flume names come from the
 * default data it loads first. Printing copies current values into a separate view model; Save and
 * Open write public properties to an XML file or feed a chosen file to the default-data loader.
 */
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using System.Xml.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Reflection;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using AMDTreat.Models;
using AMDTreat.Views;
using AMDTreat.Commands;
using System.Windows.Input;
using AMDTreat.Utilities;
using AMDTreat.Properties;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// Inputs are plain notifying properties, and the Calc properties are computed on read. Most
    /// input setters pass CalcPropertiesStringArray to ChangeAndNotify alongside the change, so
    /// that array must exist before any such setter runs.
    /// </summary>
    public class FlumesViewModel : PropertyChangedBase
    {
        #region ModuleInformation
        //General Module Information  
        public string? ModuleType { get => _ModuleType; set => ChangeAndNotify(ref _ModuleType, value); }
        string _ModuleType;

        /// <summary>
        /// These three are plain auto-properties with no change notification. CreatePrintVM copies
        /// them onto the print view model as they stand, so null values reach the printout as null.
        /// </summary>
        public string? CompanyName { get; set; }
        public string? ProjectName { get; set; }
        public string? SiteName { get; set; }


        /// <summary>
        /// Opened and closed by the view; CreatePrintVM sets it back to false each time a print
        /// view model is built.
        /// </summary>
        public bool IsOpenProjectInfo { get => _isOpenProjectInfo; set => ChangeAndNotify(ref _isOpenProjectInfo, value); }
        bool _isOpenProjectInfo;
        /// <summary>
        /// SaveCurrentFile and OpenCurrentFile both set this to false once they finish, whether or
        /// not the user picked a file.
        /// </summary>
        public bool IsOpenFlyoutModule { get => _isOpenFlyoutModule; set => ChangeAndNotify(ref _isOpenFlyoutModule, value); }
        bool _isOpenFlyoutModule;

        /// <summary>
        /// Filled once in the constructor from Helpers.GetNamesOfClassProperties(this); only the
        /// constructor, through the private setter, assigns it.
        /// </summary>
        public List<string>? PropertiesStringList { get; private set; }
        /// <summary>
        /// Built from PropertiesStringList by filtering on "Calc" and passed to most setters'
        /// ChangeAndNotify calls; it stays null until the constructor assigns it, so setters that
        /// pass it must not run earlier.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }
        #endregion

        #region H-Flume, Cutthroat & Parshall Flume Selection

        //H Flume Properties
        public bool HFlumeSelected { get => _hFlumeSelected; set => ChangeAndNotify(ref _hFlumeSelected, value, CalcPropertiesStringArray); }
        bool _hFlumeSelected;

        //Cutthroat Flume Properties
        public bool CutThroatFlumeSelected { get => _cutThroatFlumeSelected; set => ChangeAndNotify(ref _cutThroatFlumeSelected, value, CalcPropertiesStringArray); }
        bool _cutThroatFlumeSelected;

        //Parshall Flume Inch Properties
        public bool ParshallFlumeInchSelected { get => _parshalltFlumeInchSelected; set => ChangeAndNotify(ref _parshalltFlumeInchSelected, value, CalcPropertiesStringArray); }
        bool _parshalltFlumeInchSelected;

        //Parshall Flume Feet Properties
        public bool ParshallFlumeFeetSelected { get => _parshalltFlumeFeetSelected; set => ChangeAndNotify(ref _parshalltFlumeFeetSelected, value, CalcPropertiesStringArray); }
        bool _parshalltFlumeFeetSelected;
        
        //The flume getting setting
        public RadioButtonsFlumesMethodsOptionsEnum SelectFlumeMethodsOptionsProperty
        {
            // The stored option is only written at the end of the setter, after the flags and
            // depth limits have been updated.
            get => _selectFlumeMethodsOptionsProperty;
            // Switching flume kind resets the dependent state first and then applies the new kind,
            // so a stale flag or depth limit from the previous kind never survives. Example: with
            // "1.5 Foot H Flume" active, choosing the cutthroat option gives MaxFlowDepth 24;
            // choosing H again restores 1.5 through SetHFlumeValues.
            set
            {
                // All four flags are cleared before one is set. Without this, two flags could be
                // true at once, and CalcFlowRateForCFS would silently use whichever it tests last.
                HFlumeSelected = false;
                CutThroatFlumeSelected = false;
                ParshallFlumeInchSelected = false;
                ParshallFlumeFeetSelected = false;

                // The default range of 0 to 24 stays in force for the cutthroat and both Parshall
                // options; only the H option narrows it below.
                SelectedFlowDepthTooltip = "min = 0, max =24";
                MaxFlowDepth = 24;

                // The switch has a case for each of the four enum values. A value outside the enum
                // leaves every flag false, and the stored option still changes at the end.
                switch (value)
                {
                    case RadioButtonsFlumesMethodsOptionsEnum.OptionHFlume:
                        {
                            // Narrows MaxFlowDepth and the depth tooltip to the H flume already
                            // named in SelectedHFlumeName, overwriting the 24 set just above.
                            SetHFlumeValues();
                            HFlumeSelected = true;
                            break;
                        }
                    case RadioButtonsFlumesMethodsOptionsEnum.OptionCutThroatFlume:
                        {
                            // The cutthroat option needs no depth change here; the cutthroat size
                            // comes from SelectedCutThroatLenghtName and
                            // SelectedCutThroatWidthName, which are set by their own commands.
                            CutThroatFlumeSelected = true;
                            break;
                        }
                    case RadioButtonsFlumesMethodsOptionsEnum.OptionParshallFlumeInch:
                        {
                            ParshallFlumeInchSelected = true;
                            break;
                        }
                    case RadioButtonsFlumesMethodsOptionsEnum.OptionParshallFlumeFeet:
                        {
                            ParshallFlumeFeetSelected = true;
                            break;
                        }
                }
                // Saved last, with the Calc name array, once the flags and limits already reflect
                // the new choice.
                ChangeAndNotify(ref _selectFlumeMethodsOptionsProperty, value, CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Maps the current H flume name to its depth ceiling and the matching tooltip text. It is
        /// called both when the flume kind changes and when a different H flume is picked.
        /// </summary>
        private void SetHFlumeValues()
        {
            // Matching is on exact literal text, and there is no default case. A name that matches
            // none of the fourteen cases, such as an empty or differently spelled string, leaves
            // the previous MaxFlowDepth and tooltip in place.
            switch (SelectedHFlumeName)
            {
                // Example: "0.4 Foot HS Flume" sets MaxFlowDepth to 0.4 and the tooltip to "min =
                // 0, max =0.4"; each later case follows the same pattern with its own ceiling.
                case "0.4 Foot HS Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =0.4";
                    MaxFlowDepth = 0.4;
                    break;
                case "0.6 Foot HS Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =0.6";
                    MaxFlowDepth = 0.6;
                    break;
                case "0.8 Foot HS Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =0.8";
                    MaxFlowDepth = 0.8;
                    break;
                case "1.0 Foot HS Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =1.0";
                    MaxFlowDepth = 1;
                    break;
                case "0.5 Foot H Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =0.5";
                    MaxFlowDepth = 0.5;
                    break;
                case "0.75 Foot H Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =0.75";
                    MaxFlowDepth = 0.75;
                    break;
                case "1.0 Foot H Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =1.0";
                    MaxFlowDepth = 1;
                    break;
                case "1.5 Foot H Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =1.5";
                    MaxFlowDepth = 1.5;
                    break;
                case "2.0 Foot H Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =2.0";
                    MaxFlowDepth = 2;
                    break;
                case "2.5 Foot H Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =2.5";
                    MaxFlowDepth = 2.5;
                    break;
                case "3.0 Foot H Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =3.0";
                    MaxFlowDepth = 3;
                    break;
                case "4.5 Foot H Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =4.5";
                    MaxFlowDepth = 4.5;
                    break;
                case "3.0 Foot HL Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =3.0";
                    MaxFlowDepth = 3;
                    break;
                case "4.0 Foot HL Flume":
                    SelectedFlowDepthTooltip = "min = 0, max =4.0";
                    MaxFlowDepth = 4;
                    break;             
            }
        }
        /// <summary>
        /// Backing store for the chosen flume kind; only the end of the option setter writes it.
        /// </summary>
        private RadioButtonsFlumesMethodsOptionsEnum _selectFlumeMethodsOptionsProperty;
        /// <summary>
        /// The four values correspond one to one with the four selection flags; the option setter
        /// raises the flag that matches.
        /// </summary>
        public enum RadioButtonsFlumesMethodsOptionsEnum
        {
            OptionHFlume, OptionCutThroatFlume, OptionParshallFlumeInch, OptionParshallFlumeFeet
        }

        //Methods for calculating general properties of Flume
        public double FlowDepth { get => _flowDepth; set => ChangeAndNotify(ref _flowDepth, value, CalcPropertiesStringArray); }
        /// <summary>
        /// FlowDepth is the single head input shared by every flume formula; each Calc flow getter
        /// passes it to FlumesCalculations on each read.
        /// </summary>
        private double _flowDepth;

        /// <summary>
        /// Set by the option setter and SetHFlumeValues, and overwritten at the end of the
        /// constructor; the code in this class does not clamp FlowDepth to it.
        /// </summary>
        public double MaxFlowDepth { get => _maxFlowDepth; set => ChangeAndNotify(ref _maxFlowDepth, value, CalcPropertiesStringArray); }
        private double _maxFlowDepth;

        /// <summary>
        /// Text kept alongside MaxFlowDepth and always assigned together with it, so the two
        /// describe the same range.
        /// </summary>
        public string SelectedFlowDepthTooltip { get => _selectedFlowDepthTooltip; set => ChangeAndNotify(ref _selectedFlowDepthTooltip, value, CalcPropertiesStringArray); }
        private string _selectedFlowDepthTooltip;

        /// <summary>
        /// Width input used only by the Parshall feet calculation; the constructor defaults it to
        /// 1.
        /// </summary>
        public double ParshallFlumeWidthInFeet { get => _parshallFlumeWidthInFeet; set => ChangeAndNotify(ref _parshallFlumeWidthInFeet, value, CalcPropertiesStringArray); }
        private double _parshallFlumeWidthInFeet;

        /// <summary>
        /// Holds the active H flume's name text. SetHFlumeValues and CalcFlowRateForCFS_HFLume both
        /// select their case by comparing it to literal strings.
        /// </summary>
        public string SelectedHFlumeName { get => _selectedHFlumeName; set => ChangeAndNotify(ref _selectedHFlumeName, value, CalcPropertiesStringArray); }
        private string _selectedHFlumeName;

        /// <summary>
        /// Formula text for the active H flume, shown to the user and copied to the printout. It is
        /// not evaluated; the flow comes from FlumesCalculations.
        /// </summary>
        public string SelectedHFlumeTooltip { get => _selectedHFlumeTooltip; set => ChangeAndNotify(ref _selectedHFlumeTooltip, value, CalcPropertiesStringArray); }
        private string _selectedHFlumeTooltip;

        /// <summary>
        /// Current Parshall inch size; SetParshallFlumeInchConstants only accepts "1", "2", "3",
        /// "6" or "9", and the constructor defaults it to "1".
        /// </summary>
        public string SelectedParshallFlumeInchName { get => _selectedParshallFlumeInchName; set => ChangeAndNotify(ref _selectedParshallFlumeInchName, value, CalcPropertiesStringArray); }
        private string _selectedParshallFlumeInchName;

        #region Cutthroat Flume Combo box selection   
        /// <summary>
        /// Current cutthroat length as text; it selects the outer case in
        /// CalcFlowRateForCFS_CutThroatFLume.
        /// </summary>
        public string SelectedCutThroatLenghtName { get => _selectedCutThroatLenghtName; set => ChangeAndNotify(ref _selectedCutThroatLenghtName, value, CalcPropertiesStringArray); }
        private string _selectedCutThroatLenghtName;

        /// <summary>
        /// Current cutthroat width as text; it selects the inner case, and it only matches when it
        /// is a width listed under the current length.
        /// </summary>
        public string SelectedCutThroatWidthName { get => _selectedCutThroatWidthName; set => ChangeAndNotify(ref _selectedCutThroatWidthName, value, CalcPropertiesStringArray); }
        private string _selectedCutThroatWidthName;

        #endregion

        #region Get Selected HFlume Types       
        /// <summary>
        /// The fourteen H flume name properties are not given values anywhere in this class's own
        /// code; the constructor reads them after the default data load. Their text becomes the
        /// combo item names and SelectedHFlumeName.
        /// </summary>
        public string HFlume04FootHS { get => _hFlume04FootHS; set => ChangeAndNotify(ref _hFlume04FootHS, value, CalcPropertiesStringArray); }
        private string _hFlume04FootHS;

        public string HFlume06FootHS { get => hFlume06FootHS; set => ChangeAndNotify(ref hFlume06FootHS, value, CalcPropertiesStringArray); }
        private string hFlume06FootHS;

        public string HFlume08FootHS { get => hFlume08FootHS; set => ChangeAndNotify(ref hFlume08FootHS, value, CalcPropertiesStringArray); }
        private string hFlume08FootHS;

        public string HFlume1FootHS { get => hFlume1FootHS; set => ChangeAndNotify(ref hFlume1FootHS, value, CalcPropertiesStringArray); }
        private string hFlume1FootHS;

        public string HFlume05FootH { get => hFlume05FootH; set => ChangeAndNotify(ref hFlume05FootH, value, CalcPropertiesStringArray); }
        private string hFlume05FootH;

        public string HFlume075FootH { get => hFlume075FootH; set => ChangeAndNotify(ref hFlume075FootH, value, CalcPropertiesStringArray); }
        private string hFlume075FootH;

        public string HFlume1FootH { get => hFlume1FootH; set => ChangeAndNotify(ref hFlume1FootH, value, CalcPropertiesStringArray); }
        private string hFlume1FootH;

        public string HFlume15FootH { get => hFlume15FootH; set => ChangeAndNotify(ref hFlume15FootH, value, CalcPropertiesStringArray); }
        private string hFlume15FootH;

        public string HFlume2FootH { get => hFlume2FootH; set => ChangeAndNotify(ref hFlume2FootH, value, CalcPropertiesStringArray); }
        private string hFlume2FootH;

        public string HFlume25FootH { get => hFlume25FootH; set => ChangeAndNotify(ref hFlume25FootH, value, CalcPropertiesStringArray); }
        private string hFlume25FootH;

        public string HFlume3FootH { get => hFlume3FootH; set => ChangeAndNotify(ref hFlume3FootH, value, CalcPropertiesStringArray); }
        private string hFlume3FootH;

        public string HFlume45FootH { get => hFlume45FootH; set => ChangeAndNotify(ref hFlume45FootH, value, CalcPropertiesStringArray); }
        private string hFlume45FootH;

        public string HFlume3FootHL { get => hFlume3FootHL; set => ChangeAndNotify(ref hFlume3FootHL, value, CalcPropertiesStringArray); }
        private string hFlume3FootHL;

        public string HFlume4FootHL { get => hFlume4FootHL; set => ChangeAndNotify(ref hFlume4FootHL, value, CalcPropertiesStringArray); }
        private string hFlume4FootHL;

        /// <summary>
        /// File name of the H flume picture, combined with "/Images/" in CreatePrintVM. It notifies
        /// without the Calc name array.
        /// </summary>
        public string HFlumeImageName { get => _hflumeImageName; set => ChangeAndNotify(ref _hflumeImageName, value); }
        private string _hflumeImageName;
        /// <summary>
        /// Handler for SetHFlumeCommand. It takes the chosen combo item, sets the H flume name and
        /// formula tooltip, and then refreshes the depth ceiling for that flume.
        /// </summary>
        public void SetHFlumeConstants(object HFlume)
        {
            // The parameter must be a non-null GeneralItem: any other type throws
            // InvalidCastException, and null fails when Name is read.
            var h = (GeneralItem)HFlume;
            // The item's Name is compared with literal text. The combo items take their names from
            // the loaded HFlume properties, so a pick only takes effect when the loaded text
            // matches one of these literals exactly.
            switch (h.Name)
            {
                case "0.4 Foot HS Flume":
                    {
                        // Copies the name from the corresponding HFlume property rather than from
                        // the item itself, which keeps the stored name identical to what
                        // SetHFlumeValues and the flow getter compare against.
                        SelectedHFlumeName = HFlume04FootHS;
                        // Display text only; each case pairs its own formula string with its
                        // flume, and no arithmetic here reads it.
                        SelectedHFlumeTooltip = "0.000109 - 0.001305 * H·⁵ + 0.0732846 * H¹·⁵ + 0.6645462 * H²·⁵";
                        break;
                    }
                case "0.6 Foot HS Flume":
                    {
                        SelectedHFlumeName = HFlume06FootHS;
                        SelectedHFlumeTooltip = "-0.00037 - 0.00043 * H·⁵ + 0.1031 * H¹·⁵ + 0.65366 * H²·⁵";
                        break;
                    }
                case "0.8 Foot HS Flume":
                    {
                        SelectedHFlumeName = HFlume08FootHS;
                        SelectedHFlumeTooltip = "-0.00025 + 0.000955 * H·⁵ + 0.128973 * H¹·⁵ + 0.662782 * H²·⁵";
                        break;
                    }
                case "1.0 Foot HS Flume":
                    {
                        SelectedHFlumeName = HFlume1FootHS;
                        SelectedHFlumeTooltip = "-0.000047 - 0.00087 * H·⁵ + 0.177919 * H¹·⁵ + 0.643331 * H²·⁵";
                        break;
                    }
                case "0.5 Foot H Flume":
                    {
                        SelectedHFlumeName = HFlume05FootH;
                        SelectedHFlumeTooltip = "0.000112 - 0.00195 * H·⁵ + 0.167309 * H¹·⁵ + 1.62001 * H²·⁵";
                        break;
                    }
                case "0.75 Foot H Flume":
                    {
                        SelectedHFlumeName = HFlume075FootH;
                        SelectedHFlumeTooltip = "0.000522 - 0.00602 * H·⁵ + 0.308582 * H¹·⁵ + 1.615606 * H²·⁵";
                        break;
                    }
                case "1.0 Foot H Flume":
                    {
                        SelectedHFlumeName = HFlume1FootH;
                        SelectedHFlumeTooltip = "0.000207 - 0.00523 * H·⁵ + 0.274445 * H¹·⁵ + 1.691257 * H²·⁵";
                        break;
                    }
                case "1.5 Foot H Flume":
                    {
                        SelectedHFlumeName = HFlume15FootH;
                        SelectedHFlumeTooltip = "-0.00014 - 0.00141 * H·⁵ + 0.474778 * H¹·⁵ + 1.63086 * H²·⁵";
                        break;
                    }
                case "2.0 Foot H Flume":
                    {
                        SelectedHFlumeName = HFlume2FootH;
                        SelectedHFlumeTooltip = "0.00787 - 0.01082 * H·⁵ + 0.745962 * H¹·⁵ + 1.511207 * H²·⁵";
                        break;
                    }
                case "2.5 Foot H Flume":
                    {
                        SelectedHFlumeName = HFlume25FootH;
                        SelectedHFlumeTooltip = "0.001499 - 0.01992 * H·⁴ + 0.727294 * H¹·⁴ + 1.698273 * H²·⁵";
                        break;
                    }
                case "3.0 Foot H Flume":
                    {
                        SelectedHFlumeName = HFlume3FootH;
                        SelectedHFlumeTooltip = "-0.00036 - 0.00228 * H·⁴ + 0.95356 * H¹·⁵ + 1.614733 * H²·⁵";
                        break;
                    }
                case "4.5 Foot H Flume":
                    {
                        SelectedHFlumeName = HFlume45FootH;
                        SelectedHFlumeTooltip = "0.000752 - 0.00261 * H·¹ + 1.419935 * H¹·⁵ + 1.615803 * H²·⁵";
                        break;
                    }
                case "3.0 Foot HL Flume":
                    {
                        SelectedHFlumeName = HFlume3FootHL;
                        SelectedHFlumeTooltip = "0.000373 - 0.0046 * H·⁵ + 1.877055 * H¹·⁵ + 3.038756 * H²·⁵";
                        break;
                    }
                case "4.0 Foot HL Flume":
                    {
                        SelectedHFlumeName = HFlume4FootHL;
                        SelectedHFlumeTooltip = "-0.00422 + 0.01489 * H·⁵ + 2.47817 * H¹·⁵ + 3.046828 * H²·⁵";
                        break;
                    }
            }
            // Must follow the switch, because SetHFlumeValues reads the SelectedHFlumeName just
            // assigned. Example: picking "2.0 Foot H Flume" ends with MaxFlowDepth 2 and the
            // tooltip "min = 0, max =2.0".
            SetHFlumeValues();
        }
        #endregion
        #region Select Parshall Flume Inch Value
        /// <summary>
        /// Handler for SetParshallFlumeInchCommand; it turns the chosen combo item into
        /// SelectedParshallFlumeInchName. The parameter must be a non-null GeneralItem.
        /// </summary>
        public void SetParshallFlumeInchConstants(object ParshallFlume)
        {
            GeneralItem e = (GeneralItem)ParshallFlume;

            // Only the five listed sizes are accepted; any other name leaves the previous
            // selection unchanged, so the Parshall inch getter always sees one of its own case
            // labels.
            switch (e.Name)
            {
                case ("1"):
                    {
                        SelectedParshallFlumeInchName = "1";
                        break;
                    }
                case ("2"):
                    {
                        SelectedParshallFlumeInchName = "2";
                        break;
                    }
                case ("3"):
                    {
                        SelectedParshallFlumeInchName = "3";
                        break;
                    }
                case ("6"):
                    {
                        SelectedParshallFlumeInchName = "6";
                        break;
                    }
                case ("9"):
                    {
                        SelectedParshallFlumeInchName = "9";
                        break;
                    }
            }
        }
        #endregion
        #region Select Cut Throat Length Value
        /// <summary>
        /// Handler for SetCutThroatLengthCommand. Each length rebuilds the width combo list with
        /// that length's four widths and resets the width to the first of them.
        /// </summary>
        public void SetCutThroatLengthConstants(object CutThroatLength)
        {
            GeneralItem e = (GeneralItem)CutThroatLength;

            // The four length cases here match CutThroatFlumesLenghtSelectList, and each width
            // list matches the inner cases of CalcFlowRateForCFS_CutThroatFLume for that length.
            switch (e.Name)
            {
                //18 Inch Cutthroat Length
                case ("18"):
                    {
                        // The length is set before the width list and width, so the outer switch
                        // in the flow getter already sees the new length when the width changes.
                        SelectedCutThroatLenghtName = "18";

                        //Setup for Width list in inches
                        CutThroatFlumesWidthSelectList = new List<GeneralItem>
                        {
                            new GeneralItem
                            {
                                Name = "1",
                                Value = 1
                            },
                            new GeneralItem
                            {
                                Name = "2",
                                Value = 2
                            },
                            new GeneralItem
                            {
                                Name = "4",
                                Value = 4
                            },
                            new GeneralItem
                            {
                                Name = "8",
                                Value = 8
                            },
                        };
                        // Resetting the width keeps the length and width a valid pair. Example:
                        // moving from 36 with width "16" to 18 would otherwise leave "16", which
                        // has no case under 18, and the flow getter would return its last cached
                        // value.
                        SelectedCutThroatWidthName= "1";
                        break;
                    }

                //36 Inch Cutthroat Length
                case ("36"):
                    {
                        SelectedCutThroatLenghtName = "36";

                        //Setup for Width list in inches
                        CutThroatFlumesWidthSelectList = new List<GeneralItem>
                        {
                            new GeneralItem
                            {
                                Name = "2",
                                Value = 2
                            },
                            new GeneralItem
                            {
                                Name = "4",
                                Value = 4
                            },
                            new GeneralItem
                            {
                                Name = "8",
                                Value = 8
                            },
                            new GeneralItem
                            {
                                Name = "16",
                                Value = 16
                            },
                        };
                        // Under 36 the widths are 2, 4, 8 and 16, so the reset picks "2".
                        SelectedCutThroatWidthName = "2";
                        break;
                    }

                //54 Inch Cutthroat Length
                case ("54"):
                    {
                        // The 54 length offers widths 3, 6, 12 and 24.
                        SelectedCutThroatLenghtName = "54";

                        //Setup for Width list in inches
                        CutThroatFlumesWidthSelectList = new List<GeneralItem>
                        {
                            new GeneralItem
                            {
                                Name = "3",
                                Value = 3
                            },
                            new GeneralItem
                            {
                                Name = "6",
                                Value = 6
                            },
                            new GeneralItem
                            {
                                Name = "12",
                                Value = 12
                            },
                            new GeneralItem
                            {
                                Name = "24",
                                Value = 24
                            },
                        };
                        // Under 54 the width reset picks "3", the first entry in the new list.
                        SelectedCutThroatWidthName = "3";
                        break;
                    }

                //108 Inch Cutthroat Length
                case ("108"):
                    {
                        // The 108 length offers widths 12, 24, 48 and 72.
                        SelectedCutThroatLenghtName = "108";

                        //Setup for Width list in inches
                        CutThroatFlumesWidthSelectList = new List<GeneralItem>
                        {
                            new GeneralItem
                            {
                                Name = "12",
                                Value = 12
                            },
                            new GeneralItem
                            {
                                Name = "24",
                                Value = 24
                            },
                            new GeneralItem
                            {
                                Name = "48",
                                Value = 48
                            },
                            new GeneralItem
                            {
                                Name = "72",
                                Value = 72
                            },
                        };
                        // Under 108 the width reset picks "12".
                        SelectedCutThroatWidthName = "12";
                        break;
                    }
            }
        }

        /// <summary>
        /// Handler for SetCutThroatWidthCommand; it copies the chosen item's name into
        /// SelectedCutThroatWidthName. The parameter is named for length, but it carries the width
        /// item.
        /// </summary>
        public void SetCutThroatWidthConstants(object CutThroatLength)
        {
            GeneralItem e = (GeneralItem)CutThroatLength;
            // The name is not checked against the current length's list. A width with no case
            // under the current length makes the cutthroat getter keep its previous value.
            SelectedCutThroatWidthName = e.Name.ToString();
        }
        #endregion

        #region Comobobox Selection     
        /// <summary>
        /// Combo source for the H flume picker, built in the constructor from the loaded HFlume
        /// name properties.
        /// </summary>
        public List<GeneralItem> HFlumeSelectList { get => _hFlumeSelectList; set => ChangeAndNotify(ref _hFlumeSelectList, value, CalcPropertiesStringArray); }
        private List<GeneralItem> _hFlumeSelectList;

        /// <summary>
        /// Combo source for the cutthroat lengths 18, 36, 54 and 108; it is set once in the
        /// constructor.
        /// </summary>
        public List<GeneralItem> CutThroatFlumesLenghtSelectList { get => _cutThroatFlumesLenghtSelectList; set => ChangeAndNotify(ref _cutThroatFlumesLenghtSelectList, value, CalcPropertiesStringArray); }
        private List<GeneralItem> _cutThroatFlumesLenghtSelectList;

        /// <summary>
        /// Combo source for cutthroat widths; it is replaced whenever the length changes so it only
        /// offers widths valid for that length.
        /// </summary>
        public List<GeneralItem> CutThroatFlumesWidthSelectList { get => _cutThroatFlumesWidthSelectList; set => ChangeAndNotify(ref _cutThroatFlumesWidthSelectList, value, CalcPropertiesStringArray); }
        private List<GeneralItem> _cutThroatFlumesWidthSelectList;
                
        /// <summary>
        /// Combo source for the five Parshall inch sizes; it is set once in the constructor.
        /// </summary>
        public List<GeneralItem> ParshallFlumeInchSelectList { get => _parshallFlumeInchSelectList; set => ChangeAndNotify(ref _parshallFlumeInchSelectList, value, CalcPropertiesStringArray); }
        private List<GeneralItem> _parshallFlumeInchSelectList;
        #endregion

        #endregion

        #region Calculations

        /// <summary>
        /// Recomputes the H flume flow on every read by matching SelectedHFlumeName to one of
        /// fourteen FlumesCalculations methods and passing FlowDepth. The result is cached in the
        /// backing field before it is returned.
        /// </summary>
        public double CalcFlowRateForCFS_HFLume
        {
            get
            {
                // Uses the same exact literal names as SetHFlumeValues; a name that matches no
                // case returns the last cached value, which starts at 0.
                switch (SelectedHFlumeName)
                {
                    case "0.4 Foot HS Flume":
                        {
                            // Example: with "0.4 Foot HS Flume" selected, each read calls
                            // CalcFlowRateInCFS_HS_04(FlowDepth), so changing FlowDepth changes
                            // the result on the next read.
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_HS_04(FlowDepth); ;
                            break;
                        }
                    case "0.6 Foot HS Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_HS_06(FlowDepth); ;
                            break;
                        }
                    case "0.8 Foot HS Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_HS_08(FlowDepth); ;
                            break;
                        }
                    case "1.0 Foot HS Flume":
                        {
                            SelectedHFlumeName = HFlume1FootHS;
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_HS_10(FlowDepth); ;
                            break;
                        }
                    case "0.5 Foot H Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_H_05(FlowDepth); ;
                            break;
                        }
                    case "0.75 Foot H Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_H_075(FlowDepth); ;
                            break;
                        }
                    case "1.0 Foot H Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_H_10(FlowDepth); ;
                            break;
                        }
                    case "1.5 Foot H Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_H_15(FlowDepth); ;
                            break;
                        }
                    case "2.0 Foot H Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_H_20(FlowDepth); ;
                            break;
                        }
                    case "2.5 Foot H Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_H_25(FlowDepth); ;
                            break;
                        }
                    case "3.0 Foot H Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_H_30(FlowDepth); ;
                            break;
                        }
                    case "4.5 Foot H Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_H_45(FlowDepth); ;
                            break;
                        }
                    case "3.0 Foot HL Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_HL_30(FlowDepth); ;
                            break;
                        }
                    case "4.0 Foot HL Flume":
                        {
                            _calcFlowRateForCFS_HFLume = FlumesCalculations.CalcFlowRateInCFS_HL_40(FlowDepth); ;
                            break;
                        }
                }
                // Returns the field whether or not a case matched, so an unknown name yields
                // whatever value the getter or the setter stored last.
                return _calcFlowRateForCFS_HFLume;
            }
            // A value set here is stored and notified, but the next read with a matching name
            // replaces it with a freshly computed flow.
            set
            {
                ChangeAndNotify(ref _calcFlowRateForCFS_HFLume, value);
            }
        }
        private double _calcFlowRateForCFS_HFLume;

        /// <summary>
        /// Chooses one of sixteen cutthroat formulas by length and then width. As a side effect of
        /// reading, it also sets the K and n constants that CreatePrintVM shows for that size.
        /// </summary>
        public double CalcFlowRateForCFS_CutThroatFLume
        {
            get
            {
                // The outer switch is on length and the inner one on width. Only the sixteen pairs
                // that SetCutThroatLengthConstants can produce have cases; any other pair keeps
                // the cached flow and the previous K and n.
                switch (SelectedCutThroatLenghtName)
                {
                    #region Cut Throat Length 18"
                    case "18":
                        {
                            switch (SelectedCutThroatWidthName)
                            {
                                #region Cut Throat Width 1"
                                case "1":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_18_1(FlowDepth);                                        
                                        // Each read writes K and n through their notifying
                                        // setters. Code that needs current constants must read
                                        // this flow first, as CreatePrintVM does through
                                        // CalcFlowRateForCFS.
                                        CalcFlowRateForCutthroatConstant_K = 0.501;
                                        CalcFlowRateForCutthroatConstant_n = 2;
                                        break;
                                    }
                                #endregion
                                #region Cut Throat Width 2"

                                case "2":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_18_2(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 1.02;
                                        CalcFlowRateForCutthroatConstant_n = 2;
                                        break;

                                    }
                                #endregion
                                #region Cut Throat Width 4"
                                case "4":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_18_4(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 2.076;
                                        CalcFlowRateForCutthroatConstant_n = 2;
                                        break;
                                    }
                                #endregion
                                #region Cut Throat Width 8"
                                case "8":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_18_8(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 4.224;
                                        CalcFlowRateForCutthroatConstant_n = 2;
                                        break;
                                    }
                                    #endregion
                            }
                            // Ends the 18-length case after the inner width switch; every length
                            // case follows the same two-level shape.
                            break;
                        }
                    #endregion
                    #region Cut Throat Length 36"
                    case "36":
                        {
                            switch (SelectedCutThroatWidthName)
                            {
                                #region Cut Throat Width 2"

                                case "2":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_36_2(FlowDepth);                                        
                                        // Example: length "36" with width "8" calls
                                        // CalcFlowRateInCFS_CTFL_36_8(FlowDepth) and records K
                                        // 2.97, n 1.84. All widths under one length share the same
                                        // n.
                                        CalcFlowRateForCutthroatConstant_K = 0.719;
                                        CalcFlowRateForCutthroatConstant_n = 1.84;
                                        break;

                                    }
                                #endregion
                                #region Cut Throat Width 4"
                                case "4":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_36_4(FlowDepth);                                       
                                        CalcFlowRateForCutthroatConstant_K = 1.459;
                                        CalcFlowRateForCutthroatConstant_n = 1.84;
                                        break;
                                    }
                                #endregion
                                #region Cut Throat Width 8"
                                case "8":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_36_8(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 2.97;
                                        CalcFlowRateForCutthroatConstant_n = 1.84;
                                        break;
                                    }
                                #endregion
                                #region Cut Throat Width 16"
                                case "16":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_36_16(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 6.04;
                                        CalcFlowRateForCutthroatConstant_n = 1.84;
                                        break;
                                    }
                                    #endregion
                            }
                            break;
                        }
                    #endregion
                    #region Cut Throat Length 54"
                    case "54":
                        {
                            switch (SelectedCutThroatWidthName)
                            {
                                #region Cut Throat Width 3"

                                case "3":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_54_3(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 0.96;
                                        CalcFlowRateForCutthroatConstant_n = 1.72;
                                        break;

                                    }
                                #endregion
                                #region Cut Throat Width 6"
                                case "6":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_54_6(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 1.96;
                                        CalcFlowRateForCutthroatConstant_n = 1.72;
                                        break;
                                    }
                                #endregion
                                #region Cut Throat Width 12"
                                case "12":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_54_12(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 3.98;
                                        CalcFlowRateForCutthroatConstant_n = 1.72;
                                        break;
                                    }
                                #endregion
                                #region Cut Throat Width 24"
                                case "24":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_54_24(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 8.01;
                                        CalcFlowRateForCutthroatConstant_n = 1.72;
                                        break;
                                    }
                                    #endregion
                            }
                            break;
                        }
                    #endregion
                    #region Cut Throat Length 108"
                    case "108":
                        {
                            switch (SelectedCutThroatWidthName)
                            {
                                #region Cut Throat Width 12"

                                case "12":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_108_12(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 3.5;
                                        CalcFlowRateForCutthroatConstant_n = 1.56;
                                        break;

                                    }
                                #endregion
                                #region Cut Throat Width 24"
                                case "24":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_108_24(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 7.11;
                                        CalcFlowRateForCutthroatConstant_n = 1.56;
                                        break;
                                    }
                                #endregion
                                #region Cut Throat Width 48"
                                case "48":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_108_48(FlowDepth);
                                        CalcFlowRateForCutthroatConstant_K = 14.49;
                                        CalcFlowRateForCutthroatConstant_n = 1.56;
                                        break;
                                    }
                                #endregion
                                #region Cut Throat Width 72"
                                case "72":
                                    {
                                        _calcFlowRateForCFS_CutThroatFLume = Models.FlumesCalculations.CalcFlowRateInCFS_CTFL_108_72(FlowDepth);                                        
                                        CalcFlowRateForCutthroatConstant_K = 22;
                                        CalcFlowRateForCutthroatConstant_n = 1.56;
                                        break;
                                    }
                                    #endregion
                            }
                            break;
                        }
                        #endregion
                }
                // As with the H flume getter, a pair with no case returns the previously cached
                // flow unchanged.
                return _calcFlowRateForCFS_CutThroatFLume;
            }
            set
            {
                ChangeAndNotify(ref _calcFlowRateForCFS_CutThroatFLume, value);
            }
        }
        private double _calcFlowRateForCFS_CutThroatFLume;

        /// <summary>
        /// Selects one of five Parshall inch formulas from SelectedParshallFlumeInchName and
        /// applies it to FlowDepth; reading it also sets the K (CFS) and n constants for the print
        /// view.
        /// </summary>
        public double CalcFlowRateForCFS_ParshallFLumeInch
        {
            get
            {
                switch (SelectedParshallFlumeInchName)
                {
                    case ("1"):
                        {
                            _calcFlowRateForCFS_ParshallFLumeInch = Models.FlumesCalculations.CalcFlowRateInCFS_Parshall_1_Inch(FlowDepth);
                            // Side effect of reading: the K in CFS stored here is what the K_MGD
                            // and K_GPM properties convert, so those are only current after this
                            // getter has run.
                            CalcFlowRateForParshallInchConstant_K_CFS = 0.338;
                            CalcFlowRateForParshallInchConstant_n = 1.55;
                            break;
                        }
                    case ("2"):
                        {
                            _calcFlowRateForCFS_ParshallFLumeInch = Models.FlumesCalculations.CalcFlowRateInCFS_Parshall_2_Inch(FlowDepth);
                            CalcFlowRateForParshallInchConstant_K_CFS = 0.676;
                            CalcFlowRateForParshallInchConstant_n = 1.55;
                            break;
                        }
                    case ("3"):
                        {
                            _calcFlowRateForCFS_ParshallFLumeInch = Models.FlumesCalculations.CalcFlowRateInCFS_Parshall_3_Inch(FlowDepth);
                            CalcFlowRateForParshallInchConstant_K_CFS = 0.992;
                            CalcFlowRateForParshallInchConstant_n = 1.547;
                            break;
                        }
                    case ("6"):
                        {
                            _calcFlowRateForCFS_ParshallFLumeInch = Models.FlumesCalculations.CalcFlowRateInCFS_Parshall_6_Inch(FlowDepth);
                            CalcFlowRateForParshallInchConstant_K_CFS = 2.06;
                            CalcFlowRateForParshallInchConstant_n = 1.58;

                            break;
                        }
                    case ("9"):
                        {
                            _calcFlowRateForCFS_ParshallFLumeInch = Models.FlumesCalculations.CalcFlowRateInCFS_Parshall_9_Inch(FlowDepth);
                            CalcFlowRateForParshallInchConstant_K_CFS = 3.07;
                            CalcFlowRateForParshallInchConstant_n = 1.53;
                            break;
                        }
                }
                return _calcFlowRateForCFS_ParshallFLumeInch;
            }
            set
            {
                ChangeAndNotify(ref _calcFlowRateForCFS_ParshallFLumeInch, value);
            }
        }
        private double _calcFlowRateForCFS_ParshallFLumeInch;

        /// <summary>
        /// Parshall feet flow depends on two inputs, FlowDepth and ParshallFlumeWidthInFeet,
        /// instead of a named size, so there is no switch and no case that can fail to match.
        /// </summary>
        public double CalcFlowRateForCFS_ParshallFLumeFeet
        {
            get
            {
                // Assigns the computed flow to the cache and returns it in one step, so every read
                // reflects the current depth and width.
                return _calcFlowRateForCFS_ParshallFLumeFeet = Models.FlumesCalculations.CalcFlowRateInCFS_Parshall_Feet(FlowDepth, ParshallFlumeWidthInFeet);
            }
            set
            {
                ChangeAndNotify(ref _calcFlowRateForCFS_ParshallFLumeFeet, value);
            }
        }
        private double _calcFlowRateForCFS_ParshallFLumeFeet;

        /// <summary>
        /// Top-level flow in CFS. It delegates to the getter for whichever flume flag is set, and
        /// the MGD and GPM values and the printout all derive from it.
        /// </summary>
        public double CalcFlowRateForCFS
        {
            get
            {
                // The four checks are independent ifs, not else-ifs: if more than one flag were
                // true, the last one tested (Parshall feet) would decide. The option setter keeps
                // at most one true.
                if (HFlumeSelected == true)
                {
                    _calcFlowRateForCFS = CalcFlowRateForCFS_HFLume;
                }
                if (CutThroatFlumeSelected == true)
                {
                    _calcFlowRateForCFS = CalcFlowRateForCFS_CutThroatFLume;
                }
              
                if (ParshallFlumeInchSelected == true)
                {
                    _calcFlowRateForCFS = CalcFlowRateForCFS_ParshallFLumeInch;
                }
                if (ParshallFlumeFeetSelected == true)
                {
                    _calcFlowRateForCFS = CalcFlowRateForCFS_ParshallFLumeFeet;
                }

                // With no flag set, no branch runs and the last cached CFS value is returned,
                // which is 0 before any read.
                return _calcFlowRateForCFS;
            }
            set
            {
                ChangeAndNotify(ref _calcFlowRateForCFS, value);
            }
        }
        private double _calcFlowRateForCFS;

        /// <summary>
        /// Converts the current CFS flow with FlumesCalculations.CalcFlowRateInMGD on each read, so
        /// it tracks every input that CalcFlowRateForCFS depends on.
        /// </summary>
        public double CalcFlowRateForMGD
        {
            get
            {
                return Models.FlumesCalculations.CalcFlowRateInMGD(CalcFlowRateForCFS);
            }
            set
            {
                ChangeAndNotify(ref _calcFlowRateForMGD, value);
            }
        }
        private double _calcFlowRateForMGD;

        /// <summary>
        /// Same pattern as MGD, using CalcFlowRateInGPM on the current CFS flow.
        /// </summary>
        public double CalcFlowRateForGPM
        {
            get
            {
                return Models.FlumesCalculations.CalcFlowRateInGPM(CalcFlowRateForCFS);
            }
            set
            {
                ChangeAndNotify(ref _calcFlowRateForGPM, value);
            }
        }
        private double _calcFlowRateForGPM;

        /// <summary>
        /// Written as a side effect by the cutthroat flow getter; it holds 0 until that getter has
        /// run with a matching size.
        /// </summary>
        public double CalcFlowRateForCutthroatConstant_K { get => _calcFlowRateForCutthroatConstant_K; set => ChangeAndNotify(ref _calcFlowRateForCutthroatConstant_K, value); }
        private double _calcFlowRateForCutthroatConstant_K;

        /// <summary>
        /// Exponent paired with the cutthroat K and written by the same getter; all four widths of
        /// one length share it (2, 1.84, 1.72, 1.56 by length).
        /// </summary>
        public double CalcFlowRateForCutthroatConstant_n { get => _calcFlowRateForCutthroatConstant_n; set => ChangeAndNotify(ref _calcFlowRateForCutthroatConstant_n, value); }
        private double _calcFlowRateForCutthroatConstant_n;

        /// <summary>
        /// K for the Parshall inch size in CFS, written by the Parshall inch flow getter, and the
        /// source for the MGD and GPM variants below.
        /// </summary>
        public double CalcFlowRateForParshallInchConstant_K_CFS { get => _calcFlowRateForParshallInchConstant_K_CFS; set => ChangeAndNotify(ref _calcFlowRateForParshallInchConstant_K_CFS, value); }
        private double _calcFlowRateForParshallInchConstant_K_CFS;

        /// <summary>
        /// Exponent paired with the Parshall inch K, also written only by that flow getter.
        /// </summary>
        public double CalcFlowRateForParshallInchConstant_n { get => _calcFlowRateForParshallInchConstant_n; set => ChangeAndNotify(ref _calcFlowRateForParshallInchConstant_n, value); }
        private double _calcFlowRateForParshallInchConstant_n;

        /// <summary>
        /// Runs the Parshall inch K through the same CFS-to-MGD conversion used for flow, so its
        /// value follows whatever K was last recorded.
        /// </summary>
        public double CalcFlowRateForParshallInchConstant_K_MGD
        {
            get
            {
                return Models.FlumesCalculations.CalcFlowRateInMGD(CalcFlowRateForParshallInchConstant_K_CFS);
            }
            set
            {
                ChangeAndNotify(ref _calcFlowRateForParshallInchConstant_K_MGD, value);
            }
        }
        private double _calcFlowRateForParshallInchConstant_K_MGD;

        /// <summary>
        /// GPM form of the Parshall inch K, converted with CalcFlowRateInGPM on each read.
        /// </summary>
        public double CalcFlowRateForParshallInchConstant_K_GPM
        {
            get
            {
                return Models.FlumesCalculations.CalcFlowRateInGPM(CalcFlowRateForParshallInchConstant_K_CFS);
            }
            set
            {
                ChangeAndNotify(ref _calcFlowRateForParshallInchConstant_K_GPM, value);
            }
        }
        private double _calcFlowRateForParshallInchConstant_K_GPM;

        /// <summary>
        /// The getter returns the fixed value 4 for the Parshall feet K in CFS, with no dependence
        /// on width or depth.
        /// </summary>
        public double CalcFlowRateForParshallFeetConstant_K_CFS
        {
            get
            {
                return 4;
            }
            set
            {
                ChangeAndNotify(ref _calcFlowRateForParshallFeetConstant_K_CFS, value);
            }
        }
        private double _calcFlowRateForParshallFeetConstant_K_CFS;

        /// <summary>
        /// MGD form of the fixed Parshall feet K, produced by the same conversion as flow rates.
        /// </summary>
        public double CalcFlowRateForParshallFeetConstant_K_MGD
        {
            get
            {
                return Models.FlumesCalculations.CalcFlowRateInMGD(CalcFlowRateForParshallFeetConstant_K_CFS);
            }
            set
            {
                ChangeAndNotify(ref _calcFlowRateForParshallFeetConstant_K_MGD, value);
            }
        }
        private double _calcFlowRateForParshallFeetConstant_K_MGD;

        /// <summary>
        /// GPM form of the fixed Parshall feet K.
        /// </summary>
        public double CalcFlowRateForParshallFeetConstant_K_GPM
        {
            get
            {
                return Models.FlumesCalculations.CalcFlowRateInGPM(CalcFlowRateForParshallFeetConstant_K_CFS);
            }
            set
            {
                ChangeAndNotify(ref _calcFlowRateForParshallFeetConstant_K_GPM, value);
            }
        }
        private double _calcFlowRateForParshallFeetConstant_K_GPM;
        #endregion

        #region Calculation Commands

        /// <summary>
        /// Injected through the constructor and used by every info-dialog command and
        /// RunCustomDialog; the print view model gets DialogCoordinator.Instance instead.
        /// </summary>
        private IDialogCoordinator _dialogCoordinator;

        /// <summary>
        /// The four Set commands wrap the handler methods above and receive the selected
        /// GeneralItem as their parameter.
        /// </summary>
        public ICommand SetHFlumeCommand { get; }
        public ICommand SetCutThroatLengthCommand { get; }
        public ICommand SetCutThroatWidthCommand { get; }
        public ICommand SetParshallFlumeInchCommand { get; }
        /// <summary>
        /// Open and Save take no parameter and are wired to OpenCurrentFile and SaveCurrentFile in
        /// the constructor.
        /// </summary>
        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }

        /// <summary>
        /// Lazily created backing command; the same pattern repeats for each info dialog and the
        /// print commands below.
        /// </summary>
        ICommand _showMessageDialogCommandFlume;
        /// <summary>
        /// Shows the general flume help text. The command is created on first read and reused
        /// afterwards, and its CanExecute always returns true.
        /// </summary>
        public ICommand ShowMessageDialogCommandFlume
        {
            get
            {
                // Built on first access, so views that never bind this command never allocate it.
                if (_showMessageDialogCommandFlume == null)
                {
                    _showMessageDialogCommandFlume = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            // The message body comes from the project's resource strings, so the
                            // text can change without touching this code.
                            string flumesMsg = Resources.infoFlumes;


                            // Passes this view model as the dialog context; the coordinator uses
                            // it to locate the view hosting the dialog.
                            await _dialogCoordinator.ShowMessageAsync(this, "About Flumes - H Flume, Cutthroat & Parshall Flume", flumesMsg);
                        }
                    };
                }

                return _showMessageDialogCommandFlume;
            }
        }
        ICommand _showMessageDialogCommandHFlume;
        /// <summary>
        /// Same lazy pattern as above, for the H flume help text.
        /// </summary>
        public ICommand ShowMessageDialogCommandHFlume
        {
            get
            {
                if (_showMessageDialogCommandHFlume == null)
                {
                    _showMessageDialogCommandHFlume = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string hFlumeMsg = Resources.infoHFlume;


                            await _dialogCoordinator.ShowMessageAsync(this, "About H-Flume", hFlumeMsg);
                        }
                    };
                }

                return _showMessageDialogCommandHFlume;
            }
        }
        ICommand _showMessageDialogCommandCutThroatFlume;
        /// <summary>
        /// Same lazy pattern, for the cutthroat help text.
        /// </summary>
        public ICommand ShowMessageDialogCommandCutThroatFlume
        {
            get
            {
                if (_showMessageDialogCommandCutThroatFlume == null)
                {
                    _showMessageDialogCommandCutThroatFlume = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string cutThroatMsg = Resources.infoCutThroatFlume;


                            await _dialogCoordinator.ShowMessageAsync(this, "About Cutthroat Flume", cutThroatMsg);
                        }
                    };
                }

                return _showMessageDialogCommandCutThroatFlume;
            }
        }
        ICommand _showMessageDialogCommandParshallFlumeInch;
        /// <summary>
        /// Same lazy pattern, for the Parshall inch help text.
        /// </summary>
        public ICommand ShowMessageDialogCommandParshallFlumeInch
        {
            get
            {
                if (_showMessageDialogCommandParshallFlumeInch == null)
                {
                    _showMessageDialogCommandParshallFlumeInch = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string parshalllInchMsg = Resources.infoParshallFlumeInch;


                            await _dialogCoordinator.ShowMessageAsync(this, "About 1-Inch Through 9-Inch Parshall Flume", parshalllInchMsg);
                        }
                    };
                }

                return _showMessageDialogCommandParshallFlumeInch;
            }
        }
        ICommand _showMessageDialogCommandParshallFlumeFeet;
        /// <summary>
        /// Same lazy pattern, for the Parshall feet help text.
        /// </summary>
        public ICommand ShowMessageDialogCommandParshallFlumeFeet
        {
            get
            {
                if (_showMessageDialogCommandParshallFlumeFeet == null)
                {
                    _showMessageDialogCommandParshallFlumeFeet = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            string parshalllFeetMsg = Resources.infoParshallFlumeFeet;


                            await _dialogCoordinator.ShowMessageAsync(this, "About 1 Foot Through 8 Foot Parshall Flume", parshalllFeetMsg);
                        }
                    };
                }

                return _showMessageDialogCommandParshallFlumeFeet;
            }
        }
        /// <summary>
        /// Shows a custom dialog with the given title and message; the close callback hands the
        /// dialog back to the coordinator to hide it. Because the method is async void, callers
        /// cannot await it.
        /// </summary>
        private async void RunCustomDialog(string text, string content)
        {
            CustomDialog customDialog = new()
            {
                Title = text
            };

            // The callback captures customDialog, so closing through the dialog view model hides
            // this exact instance.
            CustomDialogViewModel dialogViewModel = new(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            })
            {
                Message = content
            };

            // The content view's DataContext is the dialog view model, which supplies the Message
            // text.
            customDialog.Content = new CustomDialogInfo { DataContext = dialogViewModel };

            // Awaits the show call only; hiding happens later through the callback set up above.
            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }

        #endregion
        #region Print
        /// <summary>
        /// The order matters here. Commands come first, then the Calc name array that setters pass
        /// to ChangeAndNotify, then the default data load that fills the H flume names, and finally
        /// the combo lists and defaults that read those names.
        /// </summary>
        public FlumesViewModel(IDialogCoordinator dialogCoordinator)
        {
            // Stored before anything else so the info commands, created later on first access, can
            // use it.
            _dialogCoordinator = dialogCoordinator;
            // Binds each command to its handler; the Set commands receive the chosen combo item as
            // their parameter.
            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            SetHFlumeCommand = new RelayCommandWithParameter(SetHFlumeConstants);
            SetCutThroatLengthCommand = new RelayCommandWithParameter(SetCutThroatLengthConstants);
            SetCutThroatWidthCommand = new RelayCommandWithParameter(SetCutThroatWidthConstants);
            SetParshallFlumeInchCommand = new RelayCommandWithParameter(SetParshallFlumeInchConstants);

            // Collects this instance's property names through Helpers; this includes every
            // property declared above.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            // Must come before the first setter that passes CalcPropertiesStringArray; every later
            // assignment in the constructor depends on it being non-null.
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            // Module identity fields are set before the data load that follows them.
            ModuleType = "";
            ModuleName = "H Flume, Cutthroat Flume & Parshall Flume";
            ModuleTreatmentType = "Tools";
            ModuleId = random.Next(1000);

            //Load Default Data When Program Loads
            OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-flumes.xml"));

            #region H Flumes
            //H Flume Calculation
            SelectedHFlumeName = HFlume04FootHS;
            // The line above reads HFlume04FootHS, which only has a value after the default data
            // load, so these defaults must stay below the load.
            HFlumeSelected = true;
            // Default picture paired with the 0.4 Foot HS flume; CreatePrintVM builds an image URI
            // from it.
            HFlumeImageName = "HFlume_04FootHSFlume.png";
            SelectedHFlumeTooltip = "0.000109 - 0.001305 * H·⁵ + 0.0732846 * H¹·⁵ + 0.6645462 * H²·⁵";
            
            // Item names come from the loaded HFlume properties. SetHFlumeConstants compares them
            // to literal text, so the loaded names and those literals must stay in agreement.
            HFlumeSelectList = new List<GeneralItem>
                {
                    new GeneralItem
                    {
                        Name = HFlume04FootHS,
                        Value = 0.4,
                    },
                    new GeneralItem
                    {
                        Name = HFlume06FootHS,
                        Value = 0.4,
                    },
                    new GeneralItem
                    {
                        Name = HFlume08FootHS,
                        Value = 0.8,
                    },
                    new GeneralItem
                    {
                        Name = HFlume1FootHS,
                        Value = 1.0,
                    },
                    new GeneralItem
                    {
                        Name = HFlume05FootH,
                        Value = 0.5,
                    },
                    new GeneralItem
                    {
                        Name = HFlume075FootH,
                        Value = 0.75,
                    },
                    new GeneralItem
                    {
                        Name = HFlume1FootH,
                        Value = 1.0,
                    },
                    new GeneralItem
                    {
                        Name = HFlume15FootH,
                        Value = 1.5,
                    },
                    new GeneralItem
                    {
                        Name = HFlume2FootH,
                        Value = 2.0,
                    },
                    new GeneralItem
                    {
                        Name = HFlume25FootH,
                        Value = 2.5,
                    },
                    new GeneralItem
                    {
                        Name = HFlume3FootH,
                        Value = 3.0,
                    },
                    new GeneralItem
                    {
                        Name = HFlume45FootH,
                        Value = 4.5,
                    },
                    new GeneralItem
                    {
                        Name = HFlume3FootHL,
                        Value = 3.0,
                    },
                    new GeneralItem
                    {
                        Name = HFlume4FootHL,
                        Value = 4.0,
                    },
                };
            #endregion
            #region Cutthroat Flumes
            //Cutthroat Flume Calculation
            CutThroatFlumesLenghtSelectList = new List<GeneralItem>
                {
                    new GeneralItem
                    {
                        // Names are the text keys the cutthroat handlers and getter switch on; the
                        // Value field carries the same number.
                        Name = "18",
                        Value = 18,
                    },
                    new GeneralItem
                    {
                        Name = "36",
                        Value = 36,
                    },
                    new GeneralItem
                    {
                        Name = "54",
                        Value = 54,
                    },
                    new GeneralItem
                    {
                        Name = "108",
                        Value = 108,
                    },
                };
            // Length 18 is the default, so the width list and width below must be the 18-inch set
            // to form a valid pair.
            SelectedCutThroatLenghtName = "18";
            // Duplicates the 18 branch of SetCutThroatLengthConstants, and the two must stay in
            // step, or the starting widths would differ from those offered after re-selecting 18.
            CutThroatFlumesWidthSelectList = new List<GeneralItem>
                {
                    new GeneralItem
                    {
                        Name = "1",
                        Value = 1,
                    },
                    new GeneralItem
                    {
                        Name = "2",
                        Value = 2,
                    },
                    new GeneralItem
                    {
                        Name = "4",
                        Value = 4,
                    },
                    new GeneralItem
                    {
                        Name = "8",
                        Value = 8,
                    },
                };
            // "1" is the first 18-inch width, matching what SetCutThroatLengthConstants picks for
            // 18.
            SelectedCutThroatWidthName = "1";
            
            #endregion
            #region Parshall Flumes Inch
            //Parshall Flume Calculation
            ParshallFlumeInchSelectList = new List<GeneralItem>
                {
                    new GeneralItem
                    {
                        // The five names here are the only values SetParshallFlumeInchConstants
                        // accepts.
                        Name = "1",
                        Value = 1,
                    },
                    new GeneralItem
                    {
                        Name = "2",
                        Value = 2,
                    },
                    new GeneralItem
                    {
                        Name = "3",
                        Value = 3,
                    },
                    new GeneralItem
                    {
                        Name = "6",
                        Value = 6,
                    },
                    new GeneralItem
                    {
                        Name = "9",
                        Value = 9,
                    },
                };
            // Default Parshall inch size, which matches the first case of the Parshall inch flow
            // getter.
            SelectedParshallFlumeInchName = "1";
            #endregion
            // Runs the full option setter. It clears the flags, sets the limit to 24, then narrows
            // it through SetHFlumeValues for the current H flume name, and raises HFlumeSelected.
            SelectFlumeMethodsOptionsProperty = RadioButtonsFlumesMethodsOptionsEnum.OptionHFlume;
            IsOpenProjectInfo = false;
            // Default throat width of 1 foot for the Parshall feet option, set after the option so
            // it is in place before that option is first chosen.
            ParshallFlumeWidthInFeet = 1;
            // Explicitly pins the starting limit and tooltip to the 0.4 Foot HS values, whatever
            // SetHFlumeValues matched above.
            MaxFlowDepth = 0.4;
            SelectedFlowDepthTooltip = "min = 0, max =0.4";
        }
        #endregion

        #region Printing
        /// <summary>
        /// Holds the most recent print window. Each print command replaces it with a new instance
        /// and does not close the previous one.
        /// </summary>
        public PrintDialogFlumeInfo printWindow;
        ICommand _showMessageDialogCommandPrintPreview;
        /// <summary>
        /// Print preview command: each execution builds a fresh print view model from current
        /// values and opens a new window.
        /// </summary>
        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                if (_showMessageDialogCommandPrintPreview == null)
                {
                    _showMessageDialogCommandPrintPreview = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = x =>
                        {
                            // A new window per run means each preview is a snapshot; later edits
                            // here do not reach an open preview.
                            printWindow = new PrintDialogFlumeInfo()
                            {
                                DataContext = CreatePrintVM()
                            };
                            // Show is non-modal, so the command returns at once and the user can
                            // keep editing this screen.
                            printWindow.Show();
                        }
                    };
                }

                return _showMessageDialogCommandPrintPreview;
            }
        }

        ICommand _showMessageDialogCommandPrint;
        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {
                if (_showMessageDialogCommandPrint == null)
                {
                    _showMessageDialogCommandPrint = new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = x =>
                        {
                            // Passes the view model through the window's constructor instead of
                            // DataContext and does not call Show here.
                            printWindow = new PrintDialogFlumeInfo(CreatePrintVM());
                        }
                    };
                }

                return _showMessageDialogCommandPrint;
            }
        }

        /// <summary>
        /// Builds a snapshot for printing. It hides all four flume sections, then reveals and fills
        /// the one matching the set flag. Reading CalcFlowRateForCFS first also refreshes the K and
        /// n constants copied below.
        /// </summary>
        private PrintDialogFlumeViewModel CreatePrintVM()
        {
            // Closes the project info flyout whenever a print view model is built.
            IsOpenProjectInfo = false;
            // Uses the static coordinator instance rather than the injected one.
            PrintDialogFlumeViewModel dialogViewModel = new(DialogCoordinator.Instance);
            dialogViewModel.CompanyName = CompanyName;
            dialogViewModel.ProjectName = ProjectName;
            dialogViewModel.SiteName = SiteName;
            // In a custom format, "/" takes the current culture's date separator, so the printed
            // date format follows the machine settings.
            dialogViewModel.GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

            // Hiding every section first means that with no flag set, the printout shows no flume
            // section at all.
            dialogViewModel.HideCutthroatFlume = true;
            dialogViewModel.HideHFlume = true;
            dialogViewModel.HideParshallFlumeInch = true;
            dialogViewModel.HideParshallFlumeFeet = true;

            // Example: FlowDepth 0.25 formats as "0.25" with F2, and a CFS flow of 0.0456 formats
            // as "0.046" with F3; the decimal separator follows the current culture.
            dialogViewModel.HeadMeasurement= FlowDepth.ToString("F2");
            // Must precede the section blocks. This read runs the selected flume getter, which
            // writes the cutthroat or Parshall inch K and n values copied further down.
            dialogViewModel.FlowRateForCFS= CalcFlowRateForCFS.ToString("F3");
            dialogViewModel.FlowRateForMGD= CalcFlowRateForMGD.ToString("F3");
            dialogViewModel.FlowRateForGPM= CalcFlowRateForGPM.ToString("F3");
            dialogViewModel.ThroatWidthLabel = "Throat Width";

            // The sections use independent ifs, so if several flags were true, the last block's
            // FlumeName and SaveFileName would win. The option setter keeps at most one flag true.
            if (HFlumeSelected == true)
            {
                dialogViewModel.HideHFlume = false;                
                dialogViewModel.FlumeName = "H-Flume";
                dialogViewModel.SelectedHFlumeTooltip = SelectedHFlumeTooltip;
                dialogViewModel.SaveFileName = "H-Flume";
                dialogViewModel.HFlumeName = SelectedHFlumeName;
                // Builds a relative pack-style URI under /Images/ from HFlumeImageName; the image
                // must exist at that path for the printout to show it.
                dialogViewModel.HFlumeImageName = new BitmapImage(new Uri("/Images/" + HFlumeImageName, UriKind.Relative));
            }
            if (CutThroatFlumeSelected == true)
            {
                dialogViewModel.HideCutthroatFlume = false;
                dialogViewModel.FlumeName = "Free Flow through a Cutthroat Flume";
                dialogViewModel.SaveFileName = "Cutthroat Flume";
                // The label combines length and width with fixed padding spaces for layout on the
                // printout.
                dialogViewModel.CutThroatFlumeName = "   " + "Cutthroat Length: " + SelectedCutThroatLenghtName + "                       Cutthroat Width: " + SelectedCutThroatWidthName;
                dialogViewModel.SelectedCutThroatLenghtName = SelectedCutThroatLenghtName;
                dialogViewModel.SelectedCutThroatWidthName = SelectedCutThroatWidthName;
                // These constants are current only because CalcFlowRateForCFS was read above for
                // the cutthroat flag.
                dialogViewModel.FlowRateForCutthroatConstant_K = CalcFlowRateForCutthroatConstant_K.ToString("F2");
                dialogViewModel.FlowRateForCutthroatConstant_n = CalcFlowRateForCutthroatConstant_n.ToString("F2");                
            }
            if (ParshallFlumeInchSelected == true)
            {
                dialogViewModel.HideParshallFlumeInch = false;
                dialogViewModel.FlumeName = "Free Flow through a Parshall Flume";
                dialogViewModel.SaveFileName = "Parshall Flume Inch";
                // For the inch option, the throat width is the size name itself, such as "6". The
                // feet option below formats a number and adds a unit.
                dialogViewModel.ThroatWidth = SelectedParshallFlumeInchName;
                dialogViewModel.SelectedParshallFlumeInchName = SelectedParshallFlumeInchName;
                // K in CFS was set by the Parshall inch getter during the CFS read above; the MGD
                // and GPM forms convert it on read.
                dialogViewModel.FlowRateForParshallInchConstant_K_CFS = CalcFlowRateForParshallInchConstant_K_CFS.ToString("F2");
                dialogViewModel.FlowRateForParshallInchConstant_K_MGD = CalcFlowRateForParshallInchConstant_K_MGD.ToString("F2");
                dialogViewModel.FlowRateForParshallInchConstant_K_GPM = CalcFlowRateForParshallInchConstant_K_GPM.ToString("F2");
                dialogViewModel.FlowRateForParshallInchConstant_n = CalcFlowRateForParshallInchConstant_n.ToString("F2");
            }
            if (ParshallFlumeFeetSelected == true)
            {
                dialogViewModel.HideParshallFlumeFeet = false;
                dialogViewModel.FlumeName = "Free Flow through a Parshall Flume";
                dialogViewModel.SaveFileName = "Parshall Flume Feet";
                // Example: a width of 1 prints as "1.000" with the unit "ft".
                dialogViewModel.ThroatWidth = ParshallFlumeWidthInFeet.ToString("F3");
                dialogViewModel.ThroatWidthUnit = "ft";
                dialogViewModel.ParshallFlumeWidthInFeet = ParshallFlumeWidthInFeet.ToString("F3");
                // The fixed K of 4 prints as "4.000"; its MGD and GPM forms go through the same
                // conversions as flow.
                dialogViewModel.FlowRateForParshallFeetConstant_K_CFS = CalcFlowRateForParshallFeetConstant_K_CFS.ToString("F3");
                dialogViewModel.FlowRateForParshallFeetConstant_K_MGD = CalcFlowRateForParshallFeetConstant_K_MGD.ToString("F3");
                dialogViewModel.FlowRateForParshallFeetConstant_K_GPM = CalcFlowRateForParshallFeetConstant_K_GPM.ToString("F3");
            }

            // The caller either sets this as a window's DataContext or passes it to the window's
            // constructor.
            return dialogViewModel;
        }
        #endregion

        #region OpenSave
        /// <summary>
        /// Reads every public property into name/value pairs and, if the user confirms a file,
        /// writes them as tool/items/item elements with name and value children. The flyout closes
        /// either way.
        /// </summary>
        public void SaveCurrentFile()
        {
            List<Item> items = new();
            // GetProperties returns public properties only, in the order reflection supplies; the
            // saved file therefore holds the Calc results, lists and commands along with the
            // inputs.
            PropertyInfo[] properties = this.GetType().GetProperties();
            SaveFileDialog dlg = new SaveFileDialog();
            // Values are captured before the dialog opens, and reading them runs the Calc getters,
            // which can also update the K and n constants.
            foreach (PropertyInfo property in properties)
            {
                items.Add(new Item(property.Name, property.GetValue(this)));
            }

            // Limits the dialog to the .FlumeTool extension, the same filter OpenCurrentFile uses.
            dlg.Filter = "Flumes Tool file (*.FlumeTool)|*.FlumeTool";
            // Default file name offered in the dialog; the filter supplies the extension.
            dlg.FileName = "FlumeTool";

            // ShowDialog returns a nullable bool; only an explicit true counts as confirmation, so
            // cancel or close writes nothing.
            Nullable<bool> result = dlg.ShowDialog();

            if (result == true)
            {
                // The declaration fixes the XML version, encoding and standalone flag written at
                // the top of the file.
                var xdoc = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"));

                // Each value becomes element content, and LINQ to XML formats it: numbers and
                // bools as text, while a null value yields an empty value element.
                xdoc.Add(
                    new XElement("tool",
                        new XElement("items",
                          from item in items
                          select new XElement("item",
                            new XElement("name", item.Name),
                            new XElement("value", item.Value)))));

                // Save to the file specified.
                xdoc.Save(dlg.FileName);
            }
            // Runs whether the save was confirmed or cancelled.
            IsOpenFlyoutModule = false;
        }

        /// <summary>
        /// True only while OpenCurrentFile runs, so other code can tell a file load apart from
        /// ordinary edits.
        /// </summary>
        public bool InOpenFileMode { get; set; }
        /// <summary>
        /// Lets the user pick a .FlumeTool file and loads it through OpenXmlAndAssignValues, the
        /// same routine the constructor uses for the default data.
        /// </summary>
        public void OpenCurrentFile()
        {
            // Set before the dialog opens and cleared after it, whether a file was chosen or not.
            InOpenFileMode = true;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Shares the filter with SaveCurrentFile, so saved files are the ones offered here.
            openFileDialog.Filter = "Flumes Tool file (*.FlumeTool)|*.FlumeTool";

            // Only an explicit true result loads anything; cancelling skips straight to resetting
            // the flags.
            if (openFileDialog.ShowDialog() == true)
            {
                // Malformed XML throws at this parse before OpenXmlAndAssignValues runs, so no
                // property is assigned from a broken file.
                XDocument doc = XDocument.Load(openFileDialog.FileName);
                // Receives the file path rather than the parsed document, and loads the values the
                // same way the constructor loads its defaults.
                OpenXmlAndAssignValues(openFileDialog.FileName);
            }
            // Cleared after loading so later property changes are treated as user edits again.
            InOpenFileMode = false;
            // Closes the module flyout whether or not a file was loaded, as SaveCurrentFile does.
            IsOpenFlyoutModule = false;
        }

        #endregion

    }
}
