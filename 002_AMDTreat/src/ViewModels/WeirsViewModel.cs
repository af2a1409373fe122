/*
 * Backs a weir flow-rate tool that works out discharge for either a V-notch weir or a rectangular
 * weir in three units (CFS, MGD, GPM). The user's choice of weir type sets two exclusive flags.
 * Those flags gate the Calc* getters, which call WeirsCalculations with the active constants and
 * the head each time they are read. For the V-notch weir, SetVNotchWeirConstants copies one
 * angle's stored constants into the active ones. Commands show info dialogs, fill a print view
 * model for preview or printing, and write every public property to a .WeirTool XML file or read
 * one back. The constructor loads default data and only then derives the angle names, the angle
 * list and the initial 90-degree selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using Microsoft.Win32;

using MahApps.Metro.Controls.Dialogs;

using AMDTreat.Models;
using AMDTreat.Utilities;
using AMDTreat.Commands;
using AMDTreat.Views;
using AMDTreat.Properties;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// Most input setters pass CalcPropertiesStringArray to ChangeAndNotify along with their own
    /// name. The Calc* getters recompute on every read and ignore their backing fields, so a
    /// binding shows a new result only when it reads them again.
    /// </summary>
    public class WeirsViewModel : PropertyChangedBase
    {
        public string ModuleType
        {
            get { return this._ModuleType; }
            set { this.ChangeAndNotify<string>(ref this._ModuleType, value, nameof(this.ModuleType)); }
        }
        /// <summary>
        /// These three are plain auto-properties and raise no change notification. They are only
        /// read when CreatePrintVM copies them into the print view model.
        /// </summary>
        public string CompanyName { get; set; }
        public string ProjectName { get; set; }
        public string SiteName { get; set; }
        private string _ModuleType;

        private bool _isOpenProjectInfo;
        /// <summary>
        /// Several Calc* getters and CreatePrintVM set this to false as a side effect. Reading a
        /// result, saving or printing therefore also closes whatever is bound to it.
        /// </summary>
        public bool IsOpenProjectInfo
        {
            get => _isOpenProjectInfo;
            set
            {
                this.ChangeAndNotify<bool>(ref this._isOpenProjectInfo, value, nameof(this.IsOpenProjectInfo));
            }
        }

        private bool _isOpenFlyoutModule;
        /// <summary>
        /// SaveCurrentFile and OpenCurrentFile set this to false when they finish, whether the user
        /// confirmed the file dialog or cancelled it.
        /// </summary>
        public bool IsOpenFlyoutModule
        {
            get => _isOpenFlyoutModule;
            set
            {
                this.ChangeAndNotify<bool>(ref this._isOpenFlyoutModule, value, nameof(this.IsOpenFlyoutModule));
            }
        }

        /// <summary>
        /// Filled once in the constructor from this instance's property names. It is the source
        /// list that CalcPropertiesStringArray is filtered from.
        /// </summary>
        public List<string> PropertiesStringList { get; private set; }
        /// <summary>
        /// Assigned in the constructor before any setter that passes it runs. It has a public
        /// setter, so replacing it changes which extra names later setters hand to ChangeAndNotify.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }
        private bool _vNotchSelected;
        /// <summary>
        /// Normally driven by WeirMethodsOptionsProperty, which keeps it the opposite of
        /// RectangularSelected. Setting it directly skips that pairing, so both flags can end up
        /// true or both false.
        /// </summary>
        public bool VNotchSelected
        {
            get { return this._vNotchSelected; }
            set { this.ChangeAndNotify<bool>(ref this._vNotchSelected, value, nameof(this.VNotchSelected), CalcPropertiesStringArray); }
        }

        private bool _rectangularSelected;
        public bool RectangularSelected
        {
            get { return this._rectangularSelected; }
            set { this.ChangeAndNotify<bool>(ref this._rectangularSelected, value, nameof(this.RectangularSelected), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// The two radio-button choices. WeirMethodsOptionsProperty turns the choice into the
        /// VNotchSelected and RectangularSelected flags.
        /// </summary>
        public enum RadioButtonsWeirMethodsOptionsEnum
        {
            OptionVNotch,
            OptionRectangular
        }

        private RadioButtonsWeirMethodsOptionsEnum _weirMethodsOptionsProperty;
        public RadioButtonsWeirMethodsOptionsEnum WeirMethodsOptionsProperty
        {
            get { return this._weirMethodsOptionsProperty; }
            set
            {
                // Clearing the flag first and then setting it only for OptionVNotch makes the two
                // flags exclusive. For example, OptionRectangular gives VNotchSelected false and
                // RectangularSelected true, while OptionVNotch gives the reverse.
                VNotchSelected = false;
                if (value == RadioButtonsWeirMethodsOptionsEnum.OptionVNotch) VNotchSelected = true;
                RectangularSelected = !VNotchSelected;

                // The enum is stored after both flags are updated, so anything that reacts to this
                // notification already sees the matching flags.
                this.ChangeAndNotify<RadioButtonsWeirMethodsOptionsEnum>(ref this._weirMethodsOptionsProperty, value, nameof(this.WeirMethodsOptionsProperty), CalcPropertiesStringArray);
            }
        }

        private double _headOnTheWeir;
        /// <summary>
        /// The head used only by the V-notch calculations. The rectangular weir keeps its own head
        /// in HeadOnTheRectangularWeir, so switching weir type keeps both inputs.
        /// </summary>
        public double HeadOnTheWeir
        {
            get { return this._headOnTheWeir; }
            set { this.ChangeAndNotify<double>(ref this._headOnTheWeir, value, nameof(this.HeadOnTheWeir), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Raw angle value for the 22.5-degree notch. The constructor turns it into
        /// ConstantVNotchAngleName225 with the invariant culture, and it becomes the Value of the
        /// first item in VNotchWeirAngleOfNotchList.
        /// </summary>
        private double _constantVNotchAngle225;
        public double ConstantVNotchAngle225
        {
            get { return this._constantVNotchAngle225; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle225, value, nameof(this.ConstantVNotchAngle225), CalcPropertiesStringArray); }
        }
        private string _constantVNotchAngleName225;
        /// <summary>
        /// Display name for this angle. It must equal the "22.5" case label in
        /// SetVNotchWeirConstants, because selecting the list item is matched against that label by
        /// name.
        /// </summary>
        public string ConstantVNotchAngleName225 {
            get { return this._constantVNotchAngleName225; }
            set { this.ChangeAndNotify<string>(ref this._constantVNotchAngleName225, value, nameof(this.ConstantVNotchAngleName225), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle30;
        public double ConstantVNotchAngle30
        {
            get { return this._constantVNotchAngle30; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle30, value, nameof(this.ConstantVNotchAngle30), CalcPropertiesStringArray); }
        }
        private string _constantVNotchAngleName30;
        public string ConstantVNotchAngleName30
        {
            get { return this._constantVNotchAngleName30; }
            set { this.ChangeAndNotify<string>(ref this._constantVNotchAngleName30, value, nameof(this.ConstantVNotchAngleName30), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle45;
        public double ConstantVNotchAngle45
        {
            get { return this._constantVNotchAngle45; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle45, value, nameof(this.ConstantVNotchAngle45), CalcPropertiesStringArray); }
        }
        private string _constantVNotchAngleName45;
        public string ConstantVNotchAngleName45
        {
            get { return this._constantVNotchAngleName45; }
            set { this.ChangeAndNotify<string>(ref this._constantVNotchAngleName45, value, nameof(this.ConstantVNotchAngleName45), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle60;
        public double ConstantVNotchAngle60
        {
            get { return this._constantVNotchAngle60; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle60, value, nameof(this.ConstantVNotchAngle60), CalcPropertiesStringArray); }
        }
        private string _constantVNotchAngleName60;
        public string ConstantVNotchAngleName60
        {
            get { return this._constantVNotchAngleName60; }
            set { this.ChangeAndNotify<string>(ref this._constantVNotchAngleName60, value, nameof(this.ConstantVNotchAngleName60), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle90;
        public double ConstantVNotchAngle90
        {
            get { return this._constantVNotchAngle90; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle90, value, nameof(this.ConstantVNotchAngle90), CalcPropertiesStringArray); }
        }
        private string _constantVNotchAngleName90;
        public string ConstantVNotchAngleName90
        {
            get { return this._constantVNotchAngleName90; }
            set { this.ChangeAndNotify<string>(ref this._constantVNotchAngleName90, value, nameof(this.ConstantVNotchAngleName90), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle120;
        public double ConstantVNotchAngle120
        {
            get { return this._constantVNotchAngle120; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle120, value, nameof(this.ConstantVNotchAngle120), CalcPropertiesStringArray); }
        }
        private string _constantVNotchAngleName120;
        public string ConstantVNotchAngleName120
        {
            get { return this._constantVNotchAngleName120; }
            set { this.ChangeAndNotify<string>(ref this._constantVNotchAngleName120, value, nameof(this.ConstantVNotchAngleName120), CalcPropertiesStringArray); }
        }


        private string _constantVNotchAngleName;
        /// <summary>
        /// Name of the angle whose constants are currently active. CreatePrintVM prints it as the
        /// angle of notch. It starts as the 90-degree name.
        /// </summary>
        public string ConstantVNotchAngleName
        {
            get { return this._constantVNotchAngleName; }
            set { this.ChangeAndNotify<string>(ref this._constantVNotchAngleName, value, nameof(this.ConstantVNotchAngleName), CalcPropertiesStringArray); }
        }


        private double _constantVNotchAngleCFS;
        /// <summary>
        /// The active V-notch CFS constant that CalcFlowRateForCFS uses. SetVNotchWeirConstants
        /// overwrites it from one of the per-angle CFS properties.
        /// </summary>
        public double ConstantVNotchAngleCFS
        {
            get { return this._constantVNotchAngleCFS; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngleCFS, value, nameof(this.ConstantVNotchAngleCFS), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngleMGD;
        public double ConstantVNotchAngleMGD
        {
            get { return this._constantVNotchAngleMGD; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngleMGD, value, nameof(this.ConstantVNotchAngleMGD), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngleGPM;
        public double ConstantVNotchAngleGPM
        {
            get { return this._constantVNotchAngleGPM; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngleGPM, value, nameof(this.ConstantVNotchAngleGPM), CalcPropertiesStringArray); }
        }


        private double _constantVNotchAngle225CFS;
        /// <summary>
        /// Per-angle constants are kept apart from the active ones. Choosing a different angle
        /// re-copies them into the active set without losing any stored value.
        /// </summary>
        public double ConstantVNotchAngle225CFS
        {
            get { return this._constantVNotchAngle225CFS; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle225CFS, value, nameof(this.ConstantVNotchAngle225CFS), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle225MGD;
        public double ConstantVNotchAngle225MGD
        {
            get { return this._constantVNotchAngle225MGD; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle225MGD, value, nameof(this.ConstantVNotchAngle225MGD), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle225GPM;
        public double ConstantVNotchAngle225GPM
        {
            get { return this._constantVNotchAngle225GPM; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle225GPM, value, nameof(this.ConstantVNotchAngle225GPM), CalcPropertiesStringArray); }
        }


        private double _constantVNotchAngle30CFS;
        public double ConstantVNotchAngle30CFS
        {
            get { return this._constantVNotchAngle30CFS; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle30CFS, value, nameof(this.ConstantVNotchAngle30CFS), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle30MGD;
        public double ConstantVNotchAngle30MGD
        {
            get { return this._constantVNotchAngle30MGD; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle30MGD, value, nameof(this.ConstantVNotchAngle30MGD), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle30GPM;
        public double ConstantVNotchAngle30GPM
        {
            get { return this._constantVNotchAngle30GPM; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle30GPM, value, nameof(this.ConstantVNotchAngle30GPM), CalcPropertiesStringArray); }
        }


        private double _constantVNotchAngle45CFS;
        public double ConstantVNotchAngle45CFS
        {
            get { return this._constantVNotchAngle45CFS; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle45CFS, value, nameof(this.ConstantVNotchAngle45CFS), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle45MGD;
        public double ConstantVNotchAngle45MGD
        {
            get { return this._constantVNotchAngle45MGD; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle45MGD, value, nameof(this.ConstantVNotchAngle45MGD), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle45GPM;
        public double ConstantVNotchAngle45GPM
        {
            get { return this._constantVNotchAngle45GPM; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle45GPM, value, nameof(this.ConstantVNotchAngle45GPM), CalcPropertiesStringArray); }
        }


        private double _constantVNotchAngle60CFS;
        public double ConstantVNotchAngle60CFS
        {
            get { return this._constantVNotchAngle60CFS; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle60CFS, value, nameof(this.ConstantVNotchAngle60CFS), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle60MGD;
        public double ConstantVNotchAngle60MGD
        {
            get { return this._constantVNotchAngle60MGD; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle60MGD, value, nameof(this.ConstantVNotchAngle60MGD), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle60GPM;
        public double ConstantVNotchAngle60GPM
        {
            get { return this._constantVNotchAngle60GPM; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle60GPM, value, nameof(this.ConstantVNotchAngle60GPM), CalcPropertiesStringArray); }
        }


        private double _constantVNotchAngle90CFS;
        public double ConstantVNotchAngle90CFS
        {
            get { return this._constantVNotchAngle90CFS; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle90CFS, value, nameof(this.ConstantVNotchAngle90CFS), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle90MGD;
        public double ConstantVNotchAngle90MGD
        {
            get { return this._constantVNotchAngle90MGD; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle90MGD, value, nameof(this.ConstantVNotchAngle90MGD), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle90GPM;
        public double ConstantVNotchAngle90GPM
        {
            get { return this._constantVNotchAngle90GPM; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle90GPM, value, nameof(this.ConstantVNotchAngle90GPM), CalcPropertiesStringArray); }
        }


        private double _constantVNotchAngle120CFS;
        public double ConstantVNotchAngle120CFS
        {
            get { return this._constantVNotchAngle120CFS; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle120CFS, value, nameof(this.ConstantVNotchAngle120CFS), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle120MGD;
        public double ConstantVNotchAngle120MGD
        {
            get { return this._constantVNotchAngle120MGD; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle120MGD, value, nameof(this.ConstantVNotchAngle120MGD), CalcPropertiesStringArray); }
        }

        private double _constantVNotchAngle120GPM;
        public double ConstantVNotchAngle120GPM
        {
            get { return this._constantVNotchAngle120GPM; }
            set { this.ChangeAndNotify<double>(ref this._constantVNotchAngle120GPM, value, nameof(this.ConstantVNotchAngle120GPM), CalcPropertiesStringArray); }
        }


        /// <summary>
        /// The parameter arrives as an object through SetVNotchWeirConstantsCommand and is cast to
        /// GeneralItem. Its Name picks which angle's CFS, MGD and GPM constants and name become
        /// active. The change of each active constant is notified through its own setter, together
        /// with the Calc names.
        /// </summary>
        public void SetVNotchWeirConstants(object VNotchWeir)
        {
            // A parameter that is not a GeneralItem throws InvalidCastException here. A Name that
            // matches none of the cases leaves all four active values as they were.
            switch (((GeneralItem)VNotchWeir).Name)
            {
                // Labels are compared as exact strings. The list items get their names from the
                // invariant-culture angle text, so "22.5" matches only while that text has a dot
                // separator and no trailing digits.
                case "22.5":
                    ConstantVNotchAngleCFS = ConstantVNotchAngle225CFS;
                    ConstantVNotchAngleMGD = ConstantVNotchAngle225MGD;
                    ConstantVNotchAngleGPM = ConstantVNotchAngle225GPM;
                    ConstantVNotchAngleName = ConstantVNotchAngleName225;
                    break;
                case "30":
                    ConstantVNotchAngleCFS = ConstantVNotchAngle30CFS;
                    ConstantVNotchAngleMGD = ConstantVNotchAngle30MGD;
                    ConstantVNotchAngleGPM = ConstantVNotchAngle30GPM;
                    ConstantVNotchAngleName = ConstantVNotchAngleName30;
                    break;
                case "45":
                    ConstantVNotchAngleCFS = ConstantVNotchAngle45CFS;
                    ConstantVNotchAngleMGD = ConstantVNotchAngle45MGD;
                    ConstantVNotchAngleGPM = ConstantVNotchAngle45GPM;
                    ConstantVNotchAngleName = ConstantVNotchAngleName45;
                    break;
                case "60":
                    ConstantVNotchAngleCFS = ConstantVNotchAngle60CFS;
                    ConstantVNotchAngleMGD = ConstantVNotchAngle60MGD;
                    ConstantVNotchAngleGPM = ConstantVNotchAngle60GPM;
                    ConstantVNotchAngleName = ConstantVNotchAngleName60;
                    break;
                case "90":
                    ConstantVNotchAngleCFS = ConstantVNotchAngle90CFS;
                    ConstantVNotchAngleMGD = ConstantVNotchAngle90MGD;
                    ConstantVNotchAngleGPM = ConstantVNotchAngle90GPM;
                    ConstantVNotchAngleName = ConstantVNotchAngleName90;
                    break;
                case "120":
                    ConstantVNotchAngleCFS = ConstantVNotchAngle120CFS;
                    ConstantVNotchAngleMGD = ConstantVNotchAngle120MGD;
                    ConstantVNotchAngleGPM = ConstantVNotchAngle120GPM;
                    ConstantVNotchAngleName = ConstantVNotchAngleName120;
                    break;
            }
        }


        private List<GeneralItem> _vNotchWeirAngleOfNotchList;
        /// <summary>
        /// Built once in the constructor with six items, one per angle. The selected item is passed
        /// back to SetVNotchWeirConstants, which switches on its Name.
        /// </summary>
        public List<GeneralItem> VNotchWeirAngleOfNotchList
        {
            get { return this._vNotchWeirAngleOfNotchList; }
            set { this.ChangeAndNotify<List<GeneralItem>>(ref this._vNotchWeirAngleOfNotchList, value, nameof(this.VNotchWeirAngleOfNotchList), CalcPropertiesStringArray); }
        }

        private double _calcFlowRateForCFS;
        public double CalcFlowRateForCFS
        {
            get {
                // Reading this value also sets IsOpenProjectInfo to false, so any refresh of this
                // binding closes that panel.
                this.IsOpenProjectInfo = false;
                // When the rectangular weir is chosen this returns 0 and never calls
                // WeirsCalculations. A V-notch result is returned as computed, without clamping.
                if (VNotchSelected) return WeirsCalculations.CalcFlowRateForCFS(ConstantVNotchAngleCFS, HeadOnTheWeir);
                return 0;
            }
            set { this.ChangeAndNotify<double>(ref this._calcFlowRateForCFS, value, nameof(this.CalcFlowRateForCFS)); }
        }

        private double _calcFlowRateForMGD;
        public double CalcFlowRateForMGD
        {
            get {
                // Same pattern as the CFS getter: the active MGD constant with HeadOnTheWeir, or 0
                // when V-notch is not selected.
                if (VNotchSelected) return WeirsCalculations.CalcFlowRateForMGD(ConstantVNotchAngleMGD, HeadOnTheWeir);
                return 0;
            }
            set { this.ChangeAndNotify<double>(ref this._calcFlowRateForMGD, value, nameof(this.CalcFlowRateForMGD)); }
        }

        private double _calcFlowRateForGPM;
        public double CalcFlowRateForGPM
        {
            get {
                if (VNotchSelected) return WeirsCalculations.CalcFlowRateForGPM(ConstantVNotchAngleGPM, HeadOnTheWeir);
                return 0;
            }
            set { this.ChangeAndNotify<double>(ref this._calcFlowRateForGPM, value, nameof(this.CalcFlowRateForGPM)); }
        }


        private double _crestLengthOfWeir;
        /// <summary>
        /// Crest length used by the rectangular getters. CreatePrintVM labels it in inches.
        /// </summary>
        public double CrestLengthOfWeir
        {
            get { return this._crestLengthOfWeir; }
            set { this.ChangeAndNotify<double>(ref this._crestLengthOfWeir, value, nameof(this.CrestLengthOfWeir), CalcPropertiesStringArray); }
        }

        private double _headOnTheRectangularWeir;
        public double HeadOnTheRectangularWeir
        {
            get { return this._headOnTheRectangularWeir; }
            set { this.ChangeAndNotify<double>(ref this._headOnTheRectangularWeir, value, nameof(this.HeadOnTheRectangularWeir), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Rectangular constants have no angle choice. Each unit has a single constant that the
        /// rectangular getters read directly.
        /// </summary>
        private double _constantRectangularAngleCFS;
        public double ConstantRectangularAngleCFS
        {
            get { return this._constantRectangularAngleCFS; }
            set { this.ChangeAndNotify<double>(ref this._constantRectangularAngleCFS, value, nameof(this.ConstantRectangularAngleCFS), CalcPropertiesStringArray); }
        }


        private double _constantRectangularAngleMGD;
        public double ConstantRectangularAngleMGD
        {
            get { return this._constantRectangularAngleMGD; }
            set { this.ChangeAndNotify<double>(ref this._constantRectangularAngleMGD, value, nameof(this.ConstantRectangularAngleMGD), CalcPropertiesStringArray); }
        }


        private double _constantRectangularAngleGPM;
        public double ConstantRectangularAngleGPM
        {
            get { return this._constantRectangularAngleGPM; }
            set { this.ChangeAndNotify<double>(ref this._constantRectangularAngleGPM, value, nameof(this.ConstantRectangularAngleGPM), CalcPropertiesStringArray); }
        }

        private double _calcFlowRateForRectangularCFS;
        public double CalcFlowRateForRectangularCFS
        {
            get {
                // Like the V-notch CFS getter, reading this closes the project info panel.
                this.IsOpenProjectInfo = false;
                double val = 0;
                if (RectangularSelected) val = WeirsCalculations.CalcFlowRateForRectangularCFS(ConstantRectangularAngleCFS, CrestLengthOfWeir, HeadOnTheRectangularWeir);
                // Any result that is not positive becomes 0. For example, -1.2 returns 0, and a
                // NaN result also fails the comparison and gives 0.
                if (val > 0) return val;
                return 0;
            }
            set { this.ChangeAndNotify<double>(ref this._calcFlowRateForRectangularCFS, value, nameof(this.CalcFlowRateForRectangularCFS)); }
        }

        private double _calcFlowRateForRectangularMGD;
        public double CalcFlowRateForRectangularMGD
        {
            get {
                double val = 0;
                // Same clamping as the CFS getter: 0 when rectangular is not selected or when the
                // computed value is not above zero.
                if (RectangularSelected) val = WeirsCalculations.CalcFlowRateForRectangularMGD(ConstantRectangularAngleMGD, CrestLengthOfWeir, HeadOnTheRectangularWeir);
                if (val > 0) return val;
                return 0;
            }
            set { this.ChangeAndNotify<double>(ref this._calcFlowRateForRectangularMGD, value, nameof(this.CalcFlowRateForRectangularMGD)); }
        }

        private double _calcFlowRateForRectangularGPM;
        public double CalcFlowRateForRectangularGPM
        {
            get {
                double val = 0;
                // GPM variant with the same rule. Only a strictly positive result from
                // WeirsCalculations is returned.
                if (RectangularSelected) val = WeirsCalculations.CalcFlowRateForRectangularGPM(ConstantRectangularAngleGPM, CrestLengthOfWeir, HeadOnTheRectangularWeir);
                if (val > 0) return val;
                return 0;
            }
            set { this.ChangeAndNotify<double>(ref this._calcFlowRateForRectangularGPM, value, nameof(this.CalcFlowRateForRectangularGPM)); }
        }


        /// <summary>
        /// Assigned once in the constructor and wired to SetVNotchWeirConstants, which receives the
        /// command parameter.
        /// </summary>
        public ICommand SetVNotchWeirConstantsCommand { get; }

        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }

        /// <summary>
        /// Set from the constructor argument. The info-dialog commands and RunCustomDialog use it.
        /// CreatePrintVM instead gives the print view model DialogCoordinator.Instance.
        /// </summary>
        private IDialogCoordinator _dialogCoordinator;

        private ICommand _showMessageDialogCommandVNotchWeir;
        public ICommand ShowMessageDialogCommandVNotchWeir
        {
            get
            {
                // The command is created on first read and cached in the field, so later reads
                // return the same instance. It can always execute.
                return _showMessageDialogCommandVNotchWeir ?? (_showMessageDialogCommandVNotchWeir = new AMDTreat.Commands.SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string content = AMDTreat.Properties.Resources.infoVNotchWeir;
                        // MahApps finds the window for a dialog from the context object, here this
                        // view model. The view therefore has to register it for dialog
                        // participation, or the call cannot find a host.
                        await _dialogCoordinator.ShowMessageAsync(this, "About V-Notch Weir", content);
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandRectangularWeir;
        public ICommand ShowMessageDialogCommandRectangularWeir
        {
            get
            {
                return _showMessageDialogCommandRectangularWeir ?? (_showMessageDialogCommandRectangularWeir = new AMDTreat.Commands.SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        string content = AMDTreat.Properties.Resources.InfoRectangularWeir;
                        // Same pattern as the V-notch info command, showing the rectangular weir
                        // text from the resources.
                        await _dialogCoordinator.ShowMessageAsync(this, "About Rectangular Weir", content);
                    }
                });
            }
        }

        /// <summary>
        /// Builds a MahApps CustomDialog whose content is a CustomDialogInfo view bound to a
        /// CustomDialogViewModel carrying the message.
        /// </summary>
        private async void RunCustomDialog(string text, string content)
        {
            var myDialog = new CustomDialog { Title = text };
            // The callback handed to the dialog's view model hides myDialog, the same instance
            // captured here. Closing from inside the dialog therefore removes exactly this dialog.
            var dataContext = new CustomDialogViewModel(instance => _dialogCoordinator.HideMetroDialogAsync(this, myDialog))
            {
                Message = content
            };
            myDialog.Content = new CustomDialogInfo { DataContext = dataContext };

            await _dialogCoordinator.ShowMetroDialogAsync(this, myDialog);
        }

        /// <summary>
        /// Copies the current inputs, constants and results into a new PrintDialogWeirViewModel as
        /// display strings. Labels, units, file name and visibility flags are chosen from whichever
        /// weir flag is set.
        /// </summary>
        private PrintDialogWeirViewModel CreatePrintVM()
        {
            // Closes the project info panel before printing. The Calc* getters read below set it
            // to false again.
            this.IsOpenProjectInfo = false;
            var printData = new PrintDialogWeirViewModel(DialogCoordinator.Instance);
            printData.CompanyName = CompanyName;
            printData.ProjectName = ProjectName;
            printData.SiteName = SiteName;
            // The custom format follows the current culture's date separator for '/', so the
            // printed date can show dots or dashes on some systems.
            printData.GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
            // Both blocks are checked separately. If both flags are true the rectangular block
            // runs second and its values win. If neither is true, only the header fields are
            // filled.
            if (VNotchSelected)
            {
                printData.NotchName = "V Notched Weir";
                printData.CrestLengthOrAngleOfNotch = "Angle of Notch";
                printData.SaveFileName = "V Notched Weir";
                printData.HideVNotch = false;
                printData.HideRectangularNotch = true;
                printData.AngleOfNotchOrCrestLength = ConstantVNotchAngleName;
                printData.HeadOnTheWeir = HeadOnTheWeir.ToString();
                printData.AngleOfNotchOrCrestLengthUnit = "degrees";
                printData.ConstantAngleCFS = ConstantVNotchAngleCFS.ToString();
                printData.ConstantAngleMGD = ConstantVNotchAngleMGD.ToString();
                printData.ConstantAngleGPM = ConstantVNotchAngleGPM.ToString();
                // Results are formatted to three decimals, for example 12.34567 becomes "12.346".
                // Constants and inputs use the default ToString.
                printData.FlowRateForCFS = CalcFlowRateForCFS.ToString("F3");
                printData.FlowRateForMGD = CalcFlowRateForMGD.ToString("F3");
                printData.FlowRateForGPM = CalcFlowRateForGPM.ToString("F3");
            }
            // Fills the same print fields with the rectangular inputs, so the print view only
            // needs HideVNotch and HideRectangularNotch to pick its layout.
            if (RectangularSelected)
            {
                printData.NotchName = "Rectangular Weir";
                printData.CrestLengthOrAngleOfNotch = "Crest Length of Weir";
                printData.SaveFileName = "Rectangular Weir";
                printData.HideVNotch = true;
                printData.HideRectangularNotch = false;
                printData.AngleOfNotchOrCrestLength = CrestLengthOfWeir.ToString();
                printData.HeadOnTheWeir = HeadOnTheRectangularWeir.ToString();
                printData.AngleOfNotchOrCrestLengthUnit = "inches";
                printData.ConstantAngleCFS = ConstantRectangularAngleCFS.ToString();
                printData.ConstantAngleMGD = ConstantRectangularAngleMGD.ToString();
                printData.ConstantAngleGPM = ConstantRectangularAngleGPM.ToString();
                printData.FlowRateForCFS = CalcFlowRateForRectangularCFS.ToString("F3");
                printData.FlowRateForMGD = CalcFlowRateForRectangularMGD.ToString("F3");
                printData.FlowRateForGPM = CalcFlowRateForRectangularGPM.ToString("F3");
            }
            return printData;
        }

        /// <summary>
        /// Each preview or print command replaces this with a new window. Only the most recent one
        /// is referenced.
        /// </summary>
        public PrintDialogInfo printWindow;

        private ICommand _showMessageDialogCommandPrintPreview;
        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ?? (_showMessageDialogCommandPrintPreview = new AMDTreat.Commands.SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate =x =>
                    {
                        // A new preview window is created on every execution and shown
                        // non-modally, so several previews can be open at once.
                        printWindow = new PrintDialogInfo();
                        printWindow.DataContext = this.CreatePrintVM();
                        printWindow.Show();
                    }
                });
            }
        }

        private ICommand _showMessageDialogCommandPrint;
        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {
                return _showMessageDialogCommandPrint ?? (_showMessageDialogCommandPrint = new AMDTreat.Commands.SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        // Unlike the preview, this never calls Show. What happens next is left to
                        // the PrintDialogInfo constructor that takes the view model.
                        printWindow = new PrintDialogInfo(this.CreatePrintVM());
                    }
                });
            }
        }

        /// <summary>
        /// Saves a snapshot of every public property of this view model as name/value pairs into an
        /// XML file chosen by the user. It then closes the module flyout.
        /// </summary>
        public void SaveCurrentFile()
        {
            // Values are read before the dialog appears, so every getter runs even if the user
            // cancels. That includes the Calc* getters, which close the project info panel, and
            // the lazy command getters, which create their commands.
            var allProperties = GetType().GetProperties();
            var allItems = new List<Item>();
            foreach (var p in allProperties)
            {
                // Each value is stored as an object. When LINQ to XML builds the value element, a
                // null gives an empty element and an enumerable such as a list is added item by
                // item.
                allItems.Add(new Item(p.Name, p.GetValue(this)));
            }


            // The filter limits the picker to .WeirTool files, and the suggested file name is
            // "WeirTool".
            var dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "Weirs Tool file (*.WeirTool)|*.WeirTool";
            dlg.FileName = "WeirTool"; // Default file name
            bool? result = dlg.ShowDialog();

            // Process save file dialog box results 
            if (result == true)
            {
                // Save document 
                var xdoc = new System.Xml.Linq.XDocument(new System.Xml.Linq.XDeclaration("1.0", "utf-8", "yes"));
                // The file layout is tool, then items, then one item per property, each holding a
                // name and a value element.
                xdoc.Add(
                    new System.Xml.Linq.XElement("tool",
                        new System.Xml.Linq.XElement("items",
                            from item in allItems
                            select new System.Xml.Linq.XElement("item",
                                new System.Xml.Linq.XElement("name", item.Name),
                                new System.Xml.Linq.XElement("value", item.Value)
                    )
                )
            )
        );
                // Save overwrites an existing file at the chosen path. Any I/O exception leaves
                // this method before the flyout is closed.
                xdoc.Save(dlg.FileName);
            }
            this.IsOpenFlyoutModule = false;
        }

        /// <summary>
        /// True only while OpenCurrentFile is running.
        /// </summary>
        public bool InOpenFileMode { get; set; }
        public void OpenCurrentFile()
        {
            // Set before the dialog is shown and cleared at the end. An exception while loading
            // leaves it true, because nothing resets it on that path.
            InOpenFileMode = true;
            var dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Weirs Tool file (*.WeirTool)|*.WeirTool";

            // Show open file dialog box 
            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                // Loading the document first means malformed XML throws here, before
                // OpenXmlAndAssignValues is reached. The loaded document itself is not used
                // afterwards.
                var xdoc = System.Xml.Linq.XDocument.Load(dlg.FileName);
                OpenXmlAndAssignValues(dlg.FileName);
            }
            // Reached only if nothing above threw. Cancelling the dialog also reaches here, which
            // resets the flag and closes the flyout.
            InOpenFileMode = false;
            this.IsOpenFlyoutModule = false;
        }

        /// <summary>
        /// The order matters. The commands and the Calc name array are set up first. Default data
        /// is loaded next, and only then are the angle names, the active 90-degree constants and
        /// the list built from the values present at that point.
        /// </summary>
        public WeirsViewModel(IDialogCoordinator dialogCoordinator) {
            this._dialogCoordinator = dialogCoordinator;
            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            SetVNotchWeirConstantsCommand = new RelayCommandWithParameter(SetVNotchWeirConstants);
            // Names are gathered from this instance, and CalcPropertiesStringArray is derived from
            // them with the "Calc" filter. Setters called later in the constructor pass it to
            // ChangeAndNotify.
            this.PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            this.CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");
            this.ModuleType = "";
            this.ModuleName = "V-Notch Weir & Rectangular Weir";
            this.ModuleTreatmentType = "Tools";
            this.ModuleId = random.Next(1000);
            // Defaults come from default-data-weirs.xml under the application's data path.
            // Everything after this line reads the values as they stand once the load returns.
            OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-weirs.xml"));
            // Invariant culture keeps the decimal point as a dot. For example, 22.5 becomes "22.5"
            // and matches the switch label, whereas a culture with a comma separator would give
            // "22,5" and match no case.
            ConstantVNotchAngleName225 = ConstantVNotchAngle225.ToString(System.Globalization.CultureInfo.InvariantCulture);
            ConstantVNotchAngleName30 = ConstantVNotchAngle30.ToString(System.Globalization.CultureInfo.InvariantCulture);
            ConstantVNotchAngleName45 = ConstantVNotchAngle45.ToString(System.Globalization.CultureInfo.InvariantCulture);
            ConstantVNotchAngleName60 = ConstantVNotchAngle60.ToString(System.Globalization.CultureInfo.InvariantCulture);
            ConstantVNotchAngleName90 = ConstantVNotchAngle90.ToString(System.Globalization.CultureInfo.InvariantCulture);
            ConstantVNotchAngleName120 = ConstantVNotchAngle120.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The 90-degree angle starts active. This matches the fifth item in the list below,
            // and SetVNotchWeirConstants can later replace it.
            ConstantVNotchAngleName = ConstantVNotchAngleName90;
            ConstantVNotchAngleCFS = ConstantVNotchAngle90CFS;
            ConstantVNotchAngleMGD = ConstantVNotchAngle90MGD;
            ConstantVNotchAngleGPM = ConstantVNotchAngle90GPM;
            // Each item's Name is the string that SetVNotchWeirConstants switches on, and its
            // Value is the raw angle. The list order runs from 22.5 to 120 degrees.
            VNotchWeirAngleOfNotchList = new List<GeneralItem>() {
                new GeneralItem{ Name = ConstantVNotchAngleName225, Value = ConstantVNotchAngle225 },
                new GeneralItem{ Name = ConstantVNotchAngleName30, Value = ConstantVNotchAngle30 },
                new GeneralItem{ Name = ConstantVNotchAngleName45, Value = ConstantVNotchAngle45 },
                new GeneralItem{ Name = ConstantVNotchAngleName60, Value = ConstantVNotchAngle60 },
                new GeneralItem{ Name = ConstantVNotchAngleName90, Value = ConstantVNotchAngle90 },
                new GeneralItem{ Name = ConstantVNotchAngleName120, Value = ConstantVNotchAngle120 },
            };

            // Setting the enum last makes VNotchSelected true and RectangularSelected false. From
            // here on the V-notch getters return computed values and the rectangular ones return
            // 0.
            this.WeirMethodsOptionsProperty = RadioButtonsWeirMethodsOptionsEnum.OptionVNotch;
            // Leaves the project info panel closed after construction, whatever the earlier
            // setters and load did to it.
            this.IsOpenProjectInfo = false;
        }
    }
}
