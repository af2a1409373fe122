/*
 * Models a hydrogen peroxide treatment module for WPF. Inputs are stored through ChangeAndNotify
 * together with the list of Calc property names. Each Calc getter recomputes its result on every
 * read, from inputs and other Calc getters, through HydrogenPeroxideCalculations and
 * SharedCalculations. Flow and iron feed chemical use, the tank choice feeds containment and
 * capital cost, and the capital total feeds O&M and annual cost. Those results fill the
 * recapitalization rows in RecapMaterials, whose selected TotalCost values are summed into
 * CalcRecapitalizationCostTotal. Several getters also change error and display flags as they run,
 * and construction loads either a passed XDocument or the default data file, guarded by
 * InOpenFileMode.
 */
using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Properties;
using AMDTreat.Utilities;
using AMDTreat.Views;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// Hydrogen Peroxide View Model
    /// </summary>
    public class HydrogenPeroxideViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        #region Enums

        /// <summary>
        /// RadioButtonsAnnualCostChemicalOptionsEnum
        /// </summary>
        public enum RadioButtonsAnnualCostChemicalOptionsEnum
        {
            /// <summary>
            /// Chooses whether CalcAnnualCostChemical returns the computed
            /// CalcAnnualCostChemicalEstimated or the typed AnnualCostChemicalUserSpecified. The
            /// constructor starts it at OptionEstimate.
            /// </summary>
            OptionEstimate,
            OptionUserSpecified,
        }

        /// <summary>
        /// RadioButtonsAnnualCostElectricOptionsEnum
        /// </summary>
        public enum RadioButtonsAnnualCostElectricOptionsEnum
        {
            /// <summary>
            /// Selects the branch in CalcAnnualCostElectric. The estimate combines the dosing skid
            /// pump and building heater electricity through CalcAnnualCostElectricEstimated. The
            /// other option returns AnnualCostElectricUserSpecified unchanged.
            /// </summary>
            OptionAnnualCostElectricEstimate,
            OptionAnnualCostElectricUserSpecified,
        }

        /// <summary>
        /// RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum
        /// </summary>
        public enum RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum
        {
            /// <summary>
            /// Selects the branch in CalcAnnualCostOperationAndMaintanence. OptionCostMultiplier
            /// applies AnnualCostOperationAndMaintanenceMultiplier to CalcCapitalCostTotal.
            /// OptionUserSpecified returns the typed amount.
            /// </summary>
            OptionCostMultiplier,
            OptionUserSpecified,
        }

        /// <summary>
        /// RadioButtonsChemicalConsumptionOptionsEnum
        /// </summary>
        public enum RadioButtonsChemicalConsumptionOptionsEnum
        {
            /// <summary>
            /// Selects which routine CalcDailyConsumption calls. It also decides which of
            /// ShowStoichiometric or ShowTitration the ChemicalConsumptionOptionsProperty setter
            /// turns on. The constructor starts on OptionStoichiometric.
            /// </summary>
            OptionStoichiometric,
            OptionTritration,
        }

        /// <summary>
        /// RadioButtonsHPExteriorConcretePadOptionsEnum
        /// </summary>
        public enum RadioButtonsHPExteriorConcretePadOptionsEnum
        {
            /// <summary>
            /// Only matters when a pad is wanted. With the 4500 gallon tank, OptionEstimate prices
            /// the pad from HPExteriorSizeEstimate and also turns on the pad area check in
            /// CalcBldgError. Other pad setups on a 4500 gallon or user-specified tank fall back to
            /// HPUserSpecifiedExteriorConcretePadCost. A 5600 gallon tank gives no pad cost at all.
            /// </summary>
            OptionEstimate,
            OptionUserSpecified,
        }

        /// <summary>
        /// RadioButtonsHPStorageBuildingSizeOptionsEnum
        /// </summary>
        public enum RadioButtonsHPStorageBuildingSizeOptionsEnum
        {
            /// <summary>
            /// Only matters while IsStorageBuilding is set. OptionEstimate prices the building from
            /// StorageBuildingSize and the estimate unit cost and turns on the building area check
            /// in CalcBldgError. OptionUserSpecified takes StorageBuildingUserSpecifiedUnitCost as
            /// the whole building cost.
            /// </summary>
            OptionEstimate,
            OptionUserSpecified,
        }

        /// <summary>
        /// RadioButtonsHPTankSizeOptionsEnum
        /// </summary>
        public enum RadioButtonsHPTankSizeOptionsEnum
        {
            /// <summary>
            /// Option4500Gallon and Option5600Gallon set CalcTankVolume to 4500 or 5600. Each also
            /// makes exactly one of the poly or steel default tank costs nonzero.
            /// OptionUserSpecified gives a volume of 0.0, prices the tank from
            /// HPTankSizeUserSpecifiedCost and hides the refill and reserve outputs.
            /// </summary>
            Option5600Gallon,
            Option4500Gallon,
            OptionUserSpecified,
        }

        /// <summary>
        /// RadioButtonsSystemInstallationOptionsEnum
        /// </summary>
        public enum RadioButtonsSystemInstallationOptionsEnum
        {
            /// <summary>
            /// Selects whether CalcSystemInstallCost uses the multiplier result based on
            /// CalcCapitalSubTotal or the typed SystemInstallCostUserSpecified. The constructor
            /// defaults to the multiplier.
            /// </summary>
            OptionCostMultiplier,
            OptionUserSpecified,
        }

        #endregion Enums

        #region Private Fields

        #region Retention Groups

        /// <summary>
        /// Backing fields for the RetentionGroupName properties. Each getter overwrites its field
        /// from CurrentGuid on every read, so a value passed to a setter does not survive the next
        /// get.
        /// </summary>
        private string _retentionGroupNameHP;
        private string _retentionGroupNameSBHP;
        private string _retentionGroupNameECPHP;
        private string _retentionGroupNameInstallHP;
        private string _retentionGroupNameOandMHP;
        private string _retentionGroupNameChemicalHP;
        private string _retentionGroupNameElectricHP;
        private string _retentionGroupNameChemicalComp;

        #endregion Retention Groups

        /// <summary>
        /// Set once in the constructor. It is used by every message dialog, the custom about dialog
        /// and ErrorMessageAsync, always with this view model as the dialog context.
        /// </summary>
        private IDialogCoordinator _dialogCoordinator;
        private double _dummy;
        /// <summary>
        /// Backs SelectedItems. The setter raises the notification itself, without ChangeAndNotify.
        /// </summary>
        private RecapMaterial _SelectedItems;
        /// <summary>
        /// Stored by the ClearAndGrubAreaData setter. That property's getter returns 0.00 without
        /// reading this field.
        /// </summary>
        private double _clearAndGrubAreaData;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// ModuleType - used for file save name default and module name display
        /// </summary>
        public string ModuleType
        {
            get => _ModuleType;
            set => ChangeAndNotify(ref _ModuleType, value);
        }
        private string _ModuleType;

        /// <summary>
        /// Module Name
        /// </summary>
        public string ModuleName
        {
            get => _moduleName;
            set => ChangeAndNotify(ref _moduleName, value, CalcPropertiesStringArray);
        }
        private string _moduleName;

        /// <summary>
        /// A plain auto-property with no change notification. SaveCurrentFile still writes it,
        /// because it collects every public property by reflection.
        /// </summary>
        public string UserNotes { get; set; }

        /// <summary>
        /// Company Name
        /// </summary>
        public string CompanyName
        {
            get
            {
                // Lazy fill: once the field holds a non-null name it is returned as is, so a value
                // set through the setter takes precedence over shared data. With an empty
                // SharedDataCollection the field stays null and the lookup is retried on the next
                // read.
                if (_companyName != null)
                    return _companyName;

                if (SharedDataCollection.Count > 0)
                {
                    string companyName = null;
                    // Each pass overwrites the local, so only the last entry's value is kept. For
                    // example, with two shared entries the second one's CompanyName_SharedData
                    // wins. The cast expects the stored value to be a string or null.
                    foreach (SharedData sharedData in SharedDataCollection)
                        companyName = (string)sharedData.Data["CompanyName_SharedData"];

                    _companyName = companyName;
                }

                return _companyName;
            }
            set => ChangeAndNotify(ref _companyName, value, CalcPropertiesStringArray);
        }
        private string _companyName;

        /// <summary>
        /// Project Name
        /// </summary>
        public string ProjectName
        {
            get
            {
                // Same lazy, last-entry-wins pattern as CompanyName, reading
                // ProjectName_SharedData. Shared data that arrives after the first non-null read
                // does not change the cached name.
                if (_projectName != null)
                    return _projectName;

                if (SharedDataCollection.Count > 0)
                {
                    string projectName = null;
                    foreach (SharedData sharedData in SharedDataCollection)
                        projectName = (string)sharedData.Data["ProjectName_SharedData"];

                    _projectName = projectName;
                }

                return _projectName;
            }

            set => ChangeAndNotify(ref _projectName, value, CalcPropertiesStringArray);
        }
        private string _projectName;

        /// <summary>
        /// Site Name
        /// </summary>
        public string SiteName
        {
            get
            {
                // Same lazy pattern again, reading SiteName_SharedData. It is cached after the
                // first non-null result.
                if (_siteName != null)
                    return _siteName;

                if (SharedDataCollection.Count > 0)
                {
                    string siteName = null;
                    foreach (SharedData sharedData in SharedDataCollection)
                        siteName = (string)sharedData.Data["SiteName_SharedData"];

                    _siteName = siteName;
                }

                return _siteName;
            }

            set => ChangeAndNotify(ref _siteName, value, CalcPropertiesStringArray);
        }
        private string _siteName;

        /// <summary>
        /// Visibility flags for the three recapitalization grids of up to 30 rows each. The
        /// RecapMaterials1, 2 and 3 getters switch them from the raw count of RecapMaterials, and
        /// the constructor starts all three false.
        /// </summary>
        public bool RecapMaterialGrid1
        {
            get => _recapMaterialGrid1;
            set => ChangeAndNotify(ref _recapMaterialGrid1, value, CalcPropertiesStringArray);
        }
        private bool _recapMaterialGrid1;

        public bool RecapMaterialGrid2
        {
            get => _recapMaterialGrid2;
            set => ChangeAndNotify(ref _recapMaterialGrid2, value, CalcPropertiesStringArray);
        }
        private bool _recapMaterialGrid2;

        public bool RecapMaterialGrid3
        {
            get => _recapMaterialGrid3;
            set => ChangeAndNotify(ref _recapMaterialGrid3, value, CalcPropertiesStringArray);
        }
        private bool _recapMaterialGrid3;

        /// <summary>List of all properties as string, used with three below Methods</summary>
        public List<string> PropertiesStringList { get; private set; }

        /// <summary>List of all properties that start with Calc are auto calculated</summary>
        public string[] CalcPropertiesStringArray { get; set; }

        #region Water Quality and Flow

        /// <summary>
        /// Together with FerrousIron, this feeds CalcHydrogenPeroxideDose for the stoichiometric
        /// method. TypicalFlow is also the flow input to the titration branch of
        /// CalcDailyConsumption.
        /// </summary>
        public double TypicalFlow
        {
            get => _typicalFlow;
            set => ChangeAndNotify(ref _typicalFlow, value, CalcPropertiesStringArray);
        }
        private double _typicalFlow;

        public double FerrousIron
        {
            get => _ferrousIron;
            set => ChangeAndNotify(ref _ferrousIron, value, CalcPropertiesStringArray);
        }
        private double _ferrousIron;

        #endregion Water Quality and Flow

        #region Chemical Solution Strength

        /// <summary>
        /// Holds the Name of the chosen ConcentrationOfHPList item. Concentration, density and
        /// unit-cost getters compare it with the exact string "35%" and treat every other value,
        /// including null, as the 50% case. The list names and those comparisons must therefore
        /// stay in step.
        /// </summary>
        public string SelectedConcentrationOfHPName
        {
            get => _selectedConcentrationOfHPName;
            set => ChangeAndNotify(ref _selectedConcentrationOfHPName, value, CalcPropertiesStringArray);
        }
        private string _selectedConcentrationOfHPName;

        /// <summary>
        /// Derived from the name on every read, so a value given to the setter only raises a
        /// notification and is replaced on the next get. For example, "35%" gives 35.0, while "50%"
        /// or null gives 50.0.
        /// </summary>
        public double CalcSelectedConcentrationOfHPValue
        {
            get
            {
                //Set concentration based on name
                if (SelectedConcentrationOfHPName == "35%")
                    _calcSelectedConcentrationOfHPValue = 35.0;
                else //SelectedConcentrationOfHPName == "50%"
                    _calcSelectedConcentrationOfHPValue = 50.0;

                return _calcSelectedConcentrationOfHPValue;
            }

            set => ChangeAndNotify(ref _calcSelectedConcentrationOfHPValue, value);
        }
        private double _calcSelectedConcentrationOfHPValue;
        
        /// <summary>
        /// Used only by the titration branch of CalcDailyConsumption, together with TypicalFlow and
        /// the daily operating hours. Iron, density and concentration do not enter that branch.
        /// </summary>
        public double TitrationAmount
        {
            get => _titrationAmount;
            set => ChangeAndNotify(ref _titrationAmount, value, CalcPropertiesStringArray);
        }
        private double _titrationAmount;

        /// <summary>
        /// Filled in the constructor by InitiatializeDropDowns with the "35%" and "50%" items.
        /// Picking one runs SetConcentrationOfHPConstants, which copies its Name into
        /// SelectedConcentrationOfHPName.
        /// </summary>
        public List<GeneralItem> ConcentrationOfHPList
        {
            get => _concentrationOfHPList;

            set => ChangeAndNotify(ref _concentrationOfHPList, value, CalcPropertiesStringArray);
        }
        private List<GeneralItem> _concentrationOfHPList;

        public double Density
        {
            get => _density;
            set => ChangeAndNotify(ref _density, value, CalcPropertiesStringArray);
        }
        private double _density;

        /// <summary>
        /// Per-strength densities. CalcDensity picks one by SelectedConcentrationOfHPName and
        /// passes it into solution pricing, CalcLbsH2O2 and CalcAnnualConsumptionPerLbs.
        /// </summary>
        public double Density35
        {
            get => _density35;
            set => ChangeAndNotify(ref _density35, value, CalcPropertiesStringArray);
        }
        private double _density35;

        public double Density50
        {
            get => _density50;
            set => ChangeAndNotify(ref _density50, value, CalcPropertiesStringArray);
        }
        private double _density50;

        /// <summary>
        /// Recomputed on each read: "35%" selects Density35 and any other name selects Density50. A
        /// value stored by the setter is overwritten the next time the getter runs.
        /// </summary>
        public double CalcDensity
        {
            get
            {
                if (SelectedConcentrationOfHPName == "35%")
                    _calcDensity = Density35;
                else //SelectedConcentrationOfHPName == "50%"
                    _calcDensity = Density50;

                return _calcDensity;
            }

            set => ChangeAndNotify(ref _calcDensity, value);
        }
        private double _calcDensity;

        /// <summary>
        /// Target of SetConcentrationOfHPCommand. The parameter must be a GeneralItem, otherwise
        /// the cast throws, and a null parameter fails at concentration.Name. Copying the Name goes
        /// through the notifying setter, so every concentration-dependent Calc value follows.
        /// </summary>
        public void SetConcentrationOfHPConstants(object ConcentrationOfHP)
        {
            GeneralItem concentration = (GeneralItem)ConcentrationOfHP;
            SelectedConcentrationOfHPName = concentration.Name.ToString();
        }

        #endregion Chemical Solution Strength

        #region Equipment and System Installation

        /// <summary>
        /// Read by most tank, containment, pad, refill and error getters. The constructor starts it
        /// at Option5600Gallon.
        /// </summary>
        public RadioButtonsHPTankSizeOptionsEnum HPTankSizeOptionsProperty
        {
            get => _hpTankSizeOptionsProperty;
            set => ChangeAndNotify(ref _hpTankSizeOptionsProperty, value, CalcPropertiesStringArray);
        }
        private RadioButtonsHPTankSizeOptionsEnum _hpTankSizeOptionsProperty;

        public RadioButtonsChemicalConsumptionOptionsEnum ChemicalConsumptionOptionsProperty
        {
            get => _chemicalConsumptionOptionsProperty;
            set
            {
                // Both flags are cleared first, so after either named option exactly one of them
                // is true. The flags change before the option itself is stored and notified.
                ShowTitration = false;
                ShowStoichiometric = false;
                if (value == RadioButtonsChemicalConsumptionOptionsEnum.OptionStoichiometric)
                {
                    ShowStoichiometric = true;
                }
                if (value == RadioButtonsChemicalConsumptionOptionsEnum.OptionTritration)
                {
                    ShowTitration = true;
                }
                ChangeAndNotify(ref _chemicalConsumptionOptionsProperty, value, CalcPropertiesStringArray);
            }
        }

        private RadioButtonsChemicalConsumptionOptionsEnum _chemicalConsumptionOptionsProperty;

        public bool ShowTitration
        {
            get => _showTitration;
            set => ChangeAndNotify(ref _showTitration, value);
        }
        private bool _showTitration;

        public bool ShowStoichiometric
        {
            get => _showStoichiometric;
            set => ChangeAndNotify(ref _showStoichiometric, value);
        }
        private bool _showStoichiometric;

        /// <summary>
        /// Counted only through CalcEstimateConcreteSecondaryContainment. That getter passes this
        /// amount on when the 4500 gallon tank is chosen and IsEstimateConcreteSecondary is set,
        /// and zero otherwise.
        /// </summary>
        public decimal EstimateConcreteSecondaryContainment
        {
            get => _estimateConcreteSecondaryContainment;
            set => ChangeAndNotify(ref _estimateConcreteSecondaryContainment, value, CalcPropertiesStringArray);
        }
        private decimal _estimateConcreteSecondaryContainment;

        /// <summary>
        /// Fed into CalcPolySecondaryContainment alongside the concrete volume. For example, with a
        /// 5600 gallon tank it is 0 whatever EstimateConcreteSecondaryContainment holds. The getter
        /// never reads its backing field.
        /// </summary>
        public decimal CalcEstimateConcreteSecondaryContainment
        {
            get
            {
                if (HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.Option4500Gallon && IsEstimateConcreteSecondary)
                {
                    return EstimateConcreteSecondaryContainment;
                }
                else
                {
                    return decimal.Zero;
                }
            }

            set => ChangeAndNotify(ref _calcEstimateConcreteSecondaryContainment, value);
        }
        private decimal _calcEstimateConcreteSecondaryContainment;

        /// <summary>
        /// Set as a side effect of reading CalcPeroxideTankRefillFrequency: true for the two fixed
        /// tank sizes and false for a user-specified tank. ShowReserveCapacity below follows the
        /// same rule.
        /// </summary>
        public bool ShowRefillFrequency
        {
            get => _showRefillFrequency;
            set => ChangeAndNotify(ref _showRefillFrequency, value);
        }
        private bool _showRefillFrequency;

        public bool ShowReserveCapacity
        {
            get => _showReserveCapacity;
            set => ChangeAndNotify(ref _showReserveCapacity, value);
        }
        private bool _showReserveCapacity;

        public bool IsEstimateConcreteSecondary
        {
            get => _isEstimateConcreteSecondary;
            set => ChangeAndNotify(ref _isEstimateConcreteSecondary, value, CalcPropertiesStringArray);
        }
        private bool _isEstimateConcreteSecondary;

        public decimal HPTankSizeUserSpecifiedCost
        {
            get => _hpTankSizeUserSpecifiedCost;
            set => ChangeAndNotify(ref _hpTankSizeUserSpecifiedCost, value, CalcPropertiesStringArray);
        }
        private decimal _hpTankSizeUserSpecifiedCost;

        /// <summary>
        /// Nonzero only for OptionUserSpecified. It reads the backing field of
        /// HPTankSizeUserSpecifiedCost directly, so the result is the same as that property's
        /// value.
        /// </summary>
        public decimal CalcHPTankSizeUserSpecifiedCost
        {
            get
            {
                if (HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.OptionUserSpecified)
                    return _hpTankSizeUserSpecifiedCost;

                return decimal.Zero;
            }

            set => ChangeAndNotify(ref _calcHPTankSizeUserSpecifiedCost, value);
        }
        private decimal _calcHPTankSizeUserSpecifiedCost;

        /// <summary>
        /// Checkbox gate for DosingSkidUnitCost. CalcDosingSkid passes the cost through only while
        /// this is true, and that figure feeds the capital subtotal and the DosingSkid
        /// recapitalization row.
        /// </summary>
        public bool IsDosingSkidUnitCost
        {
            get => _isDosingSkidUnitCost;
            set => ChangeAndNotify(ref _isDosingSkidUnitCost, value, CalcPropertiesStringArray);
        }
        private bool _isDosingSkidUnitCost;

        public decimal DosingSkidUnitCost
        {
            get => _dosingSkidUnitCost;
            set => ChangeAndNotify(ref _dosingSkidUnitCost, value, CalcPropertiesStringArray);
        }
        private decimal _dosingSkidUnitCost;

        /// <summary>
        /// Gate shared by CalcStorageBuildingCost and the building branch of CalcBldgError. When it
        /// is false, both treat the building as absent and contribute nothing.
        /// </summary>
        public bool IsStorageBuilding
        {
            get => _isStorageBuilding;
            set => ChangeAndNotify(ref _isStorageBuilding, value, CalcPropertiesStringArray);
        }
        private bool _isStorageBuilding;

        public double StorageBuildingSize
        {
            get => _storageBuildingSize;
            set => ChangeAndNotify(ref _storageBuildingSize, value, CalcPropertiesStringArray);
        }
        private double _storageBuildingSize;

        /// <summary>
        /// Written only by CalcBldgError. It marks that the storage building area check came out
        /// above 75.0.
        /// </summary>
        public bool IsBldgError
        {
            get => _isBldgError;
            set => ChangeAndNotify(ref _isBldgError, value);
        }
        private bool _isBldgError;
        /// <summary>
        /// Compares the poly tank area with the storage building size and, for a 4500 gallon tank,
        /// with the exterior pad size, each through HydrogenPeroxideCalculations.CalcBldgError, and
        /// sets the error flags and flyout from the results. A check whose options are off stays at
        /// 0 and cannot trigger. The method runs on every read of CalcStorageBuildingCost, so
        /// anything that reads the capital subtotal repeats it.
        /// </summary>
        public void CalcBldgError()
        {

            // Both results start at 0, so a skipped check counts as within the 75.0 limit.
            double bldgError = 0;

            double bldgExteriorError = 0;

            if (HPStorageBuildingSizeOptionsProperty == RadioButtonsHPStorageBuildingSizeOptionsEnum.OptionEstimate && IsStorageBuilding)
            {
                bldgError = HydrogenPeroxideCalculations.CalcBldgError(HydrogenPeroxideCalculations.CalcPolyTankArea(), StorageBuildingSize);

            }

            // The pad check needs all three conditions: the 4500 gallon tank, the estimate pad
            // option and IsExteriorConcretePad. With 5600 gallons or a user-specified tank, no pad
            // is checked.
            if (HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.Option4500Gallon && HPExteriorConcretePadOptions == RadioButtonsHPExteriorConcretePadOptionsEnum.OptionEstimate && IsExteriorConcretePad)
            {
                bldgExteriorError = HydrogenPeroxideCalculations.CalcBldgError(HydrogenPeroxideCalculations.CalcPolyTankArea(), (double)HPExteriorSizeEstimate);
            }

            //Default state -update as needed if errors occur
            //Hide error windows
            IsBldgError = false;
            IsBldgExteriorError = false;

            //storage building and exterior concrete pad are both at error level
            if (bldgError > 75.0 && bldgExteriorError > 75.0)
            {
                // Branches run from both failing to neither. For example, results of 80 and 90 set
                // both flags with the combined message, 80 and 50 set only IsBldgError, and a
                // result of exactly 75.0 is not an error.
                IsBldgError = true;
                IsBldgExteriorError = true;
                ShowError("Storage Building square footage may need increased due to square footage of Tank. \n Concrete Pad square footage may need increased due to square footage of Tank", true);
            }
            else if (bldgError > 75.0)
            {
                IsBldgError = true;
                ShowError("Storage Building square footage may need increased due to square footage of Tank.", true);
            }
            else if (bldgExteriorError > 75.0)
            {
                IsBldgExteriorError = true;
                ShowError("Concrete Pad square footage may need increased due to square footage of Tank.", true);
            }
            else
            {
                // Neither result is above 75.0, so the flags stay false and ShowNoError clears the
                // messages. That call does not itself change IsOpenFlyoutError.
                IsBldgError = false;
                IsBldgExteriorError = false;
                ShowNoError();
            }
        }

        /// <summary>
        /// Pad counterpart of IsBldgError, also written only by CalcBldgError.
        /// </summary>
        public bool IsBldgExteriorError
        {
            get => _isBldgExteriorError;
            set => ChangeAndNotify(ref _isBldgExteriorError, value);
        }
        private bool _isBldgExteriorError;

        public RadioButtonsHPStorageBuildingSizeOptionsEnum HPStorageBuildingSizeOptionsProperty
        {
            get => _hpStorageBuildingSizeOptionsProperty;
            set => ChangeAndNotify(ref _hpStorageBuildingSizeOptionsProperty, value, CalcPropertiesStringArray);
        }
        private RadioButtonsHPStorageBuildingSizeOptionsEnum _hpStorageBuildingSizeOptionsProperty;

        /// <summary>
        /// Used only in the estimate branch of CalcStorageBuildingCost, where it is passed with
        /// StorageBuildingSize to the shared routine. The user-specified branch ignores it.
        /// </summary>
        public decimal StorageBuildingEstimateUnitCost
        {
            get => _storageBuildingEstimateUnitCost;
            set => ChangeAndNotify(ref _storageBuildingEstimateUnitCost, value, CalcPropertiesStringArray);
        }
        private decimal _storageBuildingEstimateUnitCost;

        /// <summary>
        /// Despite the unit-cost name, CalcStorageBuildingCost returns this value as the building
        /// cost itself, without combining it with StorageBuildingSize.
        /// </summary>
        public decimal StorageBuildingUserSpecifiedUnitCost
        {
            get => _storageBuildingUserSpecifiedUnitCost;
            set => ChangeAndNotify(ref _storageBuildingUserSpecifiedUnitCost, value, CalcPropertiesStringArray);
        }
        private decimal _storageBuildingUserSpecifiedUnitCost;


        /// <summary>
        /// Chains CalcTankVolume, CalcSecondaryVolume, CalcBermLength and CalcConcreteVolume. It
        /// then passes the concrete volume as decimal with the optional estimate. The result is a
        /// capital item and also the ConcreteSecCont row's default cost.
        /// </summary>
        public decimal CalcPolySecondaryContainment
        {
            get => HydrogenPeroxideCalculations.CalcPolySecondaryContainment((decimal)CalcConcreteVolume, CalcEstimateConcreteSecondaryContainment);

            set => ChangeAndNotify(ref _calcPolySecondaryContainment, value);
        }
        private decimal _calcPolySecondaryContainment;

        /// <summary>
        /// Second input to the estimated pad cost, next to HPExteriorSizeEstimate. It is used only
        /// when the 4500 gallon tank, a pad and the estimate option are all chosen.
        /// </summary>
        public decimal HPExteriorConcretePadForPeroxideTankEstimate
        {
            get => _hpExteriorConcretePadForPeroxideTankEstimate;
            set => ChangeAndNotify(ref _hpExteriorConcretePadForPeroxideTankEstimate, value, CalcPropertiesStringArray);
        }
        private decimal _hpExteriorConcretePadForPeroxideTankEstimate;

        public RadioButtonsHPExteriorConcretePadOptionsEnum HPExteriorConcretePadOptions
        {
            get => _hpExteriorConcretePadOptions;
            set => ChangeAndNotify(ref _hpExteriorConcretePadOptions, value, CalcPropertiesStringArray);
        }
        private RadioButtonsHPExteriorConcretePadOptionsEnum _hpExteriorConcretePadOptions;

        public bool IsExteriorConcretePad
        {
            get => _isExteriorConcretePad;
            set => ChangeAndNotify(ref _isExteriorConcretePad, value, CalcPropertiesStringArray);
        }
        private bool _isExteriorConcretePad;

        /// <summary>
        /// Pad size used both for the estimated pad cost and for the pad area check in
        /// CalcBldgError. For a fresh module the constructor sets it to 100 after the default data
        /// is loaded.
        /// </summary>
        public decimal HPExteriorSizeEstimate
        {
            get => _hpExteriorSizeEstimate;
            set => ChangeAndNotify(ref _hpExteriorSizeEstimate, value, CalcPropertiesStringArray);
        }
        private decimal _hpExteriorSizeEstimate;

        /// <summary>
        /// Returned as the pad cost when a pad is wanted and the estimate case does not apply. The
        /// constructor also sets it to 100 for a fresh module.
        /// </summary>
        public decimal HPUserSpecifiedExteriorConcretePadCost
        {
            get => _hpUserSpecifiedExteriorConcretePadCost;
            set => ChangeAndNotify(ref _hpUserSpecifiedExteriorConcretePadCost, value, CalcPropertiesStringArray);
        }
        private decimal _hpUserSpecifiedExteriorConcretePadCost;

        /// <summary>
        /// Same pattern as the eye wash station and electric heating items: a checkbox and an
        /// amount, with the Calc getter returning the amount or zero. Each Calc result feeds both
        /// the capital subtotal and its own recapitalization row.
        /// </summary>
        public bool IsCleanWaterTankCost
        {
            get => _isCleanWaterTankCost;
            set => ChangeAndNotify(ref _isCleanWaterTankCost, value, CalcPropertiesStringArray);
        }
        private bool _isCleanWaterTankCost;

        public decimal CleanWaterTankCost
        {
            get => _cleanWaterTankCost;
            set => ChangeAndNotify(ref _cleanWaterTankCost, value, CalcPropertiesStringArray);
        }
        private decimal _cleanWaterTankCost;

        public decimal CalcCleanWaterTankCost
        {
            get
            {
                if (IsCleanWaterTankCost)
                    return CleanWaterTankCost;

                return decimal.Zero;
            }

            set => ChangeAndNotify(ref _calcCleanWaterTankCost, value);
        }
        private decimal _calcCleanWaterTankCost;

        public bool IsEyeWashStationNSafety
        {
            get => _isEyeWashStationNSafety;
            set => ChangeAndNotify(ref _isEyeWashStationNSafety, value, CalcPropertiesStringArray);
        }
        private bool _isEyeWashStationNSafety;

        public decimal EyeWashStationNSafety
        {
            get => _eyeWashStationNSafety;
            set => ChangeAndNotify(ref _eyeWashStationNSafety, value, CalcPropertiesStringArray);
        }
        private decimal _eyeWashStationNSafety;

        public decimal CalcEyeWashStationNSafety
        {
            get
            {
                if (IsEyeWashStationNSafety)
                {
                    return EyeWashStationNSafety;
                }
                else
                {
                    return decimal.Zero;
                }
            }

            set => ChangeAndNotify(ref _calcEyeWashStationNSafety, value);
        }
        private decimal _calcEyeWashStationNSafety;

        public bool IsElectricHeatingSystem
        {
            get => _isElectricHeatingSystem;
            set => ChangeAndNotify(ref _isElectricHeatingSystem, value, CalcPropertiesStringArray);
        }
        private bool _isElectricHeatingSystem;

        public decimal ElectricHeatingSystem
        {
            get => _electricHeatingSystem;
            set => ChangeAndNotify(ref _electricHeatingSystem, value, CalcPropertiesStringArray);
        }
        private decimal _electricHeatingSystem;

        public decimal CalcElectricHeatingSystem
        {
            get
            {
                if (IsElectricHeatingSystem)
                {
                    return ElectricHeatingSystem;
                }
                else
                {
                    return decimal.Zero;
                }
            }

            set => ChangeAndNotify(ref _calcElectricHeatingSystem, value);
        }
        private decimal _calcElectricHeatingSystem;

        /// <summary>
        /// Daily run time used by both consumption branches and by the skid and heater electric
        /// costs, where it is converted to decimal.
        /// </summary>
        public double PeroxideSystemOperationalTimeHrsPerDay
        {
            get => _peroxideSystemOperationalTimeHrsPerDay;
            set => ChangeAndNotify(ref _peroxideSystemOperationalTimeHrsPerDay, value, CalcPropertiesStringArray);
        }
        private double _peroxideSystemOperationalTimeHrsPerDay;

        /// <summary>
        /// Turns daily consumption into CalcAnnualConsumption and also scales the skid electric
        /// cost. The heater cost uses CalcBuildingHeaterOperationalTime in its place.
        /// </summary>
        public double PeroxideSystemOperationalTimeDaysPerYear
        {
            get => _peroxideSystemOperationalTimeDaysPerYear;
            set => ChangeAndNotify(ref _peroxideSystemOperationalTimeDaysPerYear, value, CalcPropertiesStringArray);
        }
        private double _peroxideSystemOperationalTimeDaysPerYear;

        /// <summary>
        /// Heater-only run time. CalcBuildingHeaterOperationalTime and CalcBuildingHeaterWattage
        /// report zero unless IsElectricHeatingSystem is set, so the heater electric routine
        /// receives zeros when heating is off.
        /// </summary>
        public double BuildingHeaterOperationalTime
        {
            get => _buildingHeaterOperationalTime;
            set => ChangeAndNotify(ref _buildingHeaterOperationalTime, value, CalcPropertiesStringArray);
        }
        private double _buildingHeaterOperationalTime;

        public double CalcBuildingHeaterOperationalTime
        {
            get
            {
                if (IsElectricHeatingSystem)
                {
                    return BuildingHeaterOperationalTime;
                }
                else
                {
                    return 0.0;
                }
            }

            set => ChangeAndNotify(ref _calcBuildingHeaterOperationalTime, value);
        }
        private double _calcBuildingHeaterOperationalTime;

        /// <summary>
        /// Goes straight into CalcSkidElectricCost, whether or not IsDosingSkidUnitCost is set.
        /// </summary>
        public decimal DosingSkidPumpWattage
        {
            get => _dosingSkidPumpWattage;
            set => ChangeAndNotify(ref _dosingSkidPumpWattage, value, CalcPropertiesStringArray);
        }
        private decimal _dosingSkidPumpWattage;

        public double BuildingHeaterWattage
        {
            get => _buildingHeaterWattage;
            set => ChangeAndNotify(ref _buildingHeaterWattage, value, CalcPropertiesStringArray);
        }
        private double _buildingHeaterWattage;

        public double CalcBuildingHeaterWattage
        {
            get
            {
                if (IsElectricHeatingSystem)
                {
                    return BuildingHeaterWattage;
                }
                else
                {
                    return 0.0;
                }
            }

            set => ChangeAndNotify(ref _calcBuildingHeaterWattage, value);
        }
        private double _calcBuildingHeaterWattage;

        /// <summary>
        /// Switches CalcUnitCostOfHPDelivered from the per-strength default to the value last
        /// stored through its setter.
        /// </summary>
        public bool EditUnitCostOfHPDelivered
        {
            get => _editUnitCostOfHPDelivered;
            set => ChangeAndNotify(ref _editUnitCostOfHPDelivered, value, CalcPropertiesStringArray);
        }
        private bool _editUnitCostOfHPDelivered;

        public decimal UnitCostOfElectricity
        {
            get => _unitCostOfElectricity;
            set => ChangeAndNotify(ref _unitCostOfElectricity, value, CalcPropertiesStringArray);
        }
        private decimal _unitCostOfElectricity;

        /// <summary>
        /// With editing off, each read copies UnitCostOfHPDelivered35 or UnitCostOfHPDelivered50
        /// into the field, so turning editing on starts from the last automatic figure. For
        /// example, on "50%" with a 50% unit cost of 0.9, the field holds 0.9 until a new value is
        /// typed. Unlike most Calc setters, this one also passes the Calc name list.
        /// </summary>
        public decimal CalcUnitCostOfHPDelivered
        {
            get
            {
                if (EditUnitCostOfHPDelivered)
                {
                    return _calcUnitCostOfHPDelivered;
                }
                //Set concentration based on name
                else if (SelectedConcentrationOfHPName == "35%")
                    _calcUnitCostOfHPDelivered = UnitCostOfHPDelivered35;
                else //SelectedConcentrationOfHPName == "50%"
                    _calcUnitCostOfHPDelivered = UnitCostOfHPDelivered50;


                return _calcUnitCostOfHPDelivered;
            }

            set => ChangeAndNotify(ref _calcUnitCostOfHPDelivered, value, CalcPropertiesStringArray);
        }
        private decimal _calcUnitCostOfHPDelivered;

        public decimal UnitCostOfHPDelivered35
        {
            get => _unitCostOfHPDelivered35;
            set => ChangeAndNotify(ref _unitCostOfHPDelivered35, value, CalcPropertiesStringArray);
        }
        private decimal _unitCostOfHPDelivered35;

        public decimal UnitCostOfHPDelivered50
        {
            get => _unitCostOfHPDelivered50;
            set => ChangeAndNotify(ref _unitCostOfHPDelivered50, value, CalcPropertiesStringArray);
        }
        private decimal _unitCostOfHPDelivered50;

        /// <summary>
        /// FeMass, Ratio and HPMass are passed unchanged into CalcHydrogenPeroxideDose, together
        /// with flow, ferrous iron and CalcLbsH2O2.
        /// </summary>
        public double FeMass
        {
            get => _feMass;
            set => ChangeAndNotify(ref _feMass, value, CalcPropertiesStringArray);
        }
        private double _feMass;

        public double Ratio
        {
            get => _ratio;
            set => ChangeAndNotify(ref _ratio, value, CalcPropertiesStringArray);
        }
        private double _ratio;

        public double HPMass
        {
            get => _hpMass;
            set => ChangeAndNotify(ref _hpMass, value, CalcPropertiesStringArray);
        }
        private double _hpMass;
        

        /*Other Capital Items*/
        public string OtherCapitalItemDescription1
        {
            get => _OtherCapitalItemDescription1;
            set => ChangeAndNotify(ref _OtherCapitalItemDescription1, value, CalcPropertiesStringArray);
        }
        private string _OtherCapitalItemDescription1;

        /// <summary>
        /// One of five description, quantity and unit-cost triples. Each CalcOtherCapitalItemNCost
        /// turns its quantity and unit cost into a cost through
        /// SharedCalculations.CalculateItemCost. Descriptions take no part in any cost.
        /// </summary>
        public double OtherCapitalItemQuantity1
        {
            get => _OtherCapitalItemQuantity1;
            set => ChangeAndNotify(ref _OtherCapitalItemQuantity1, value, CalcPropertiesStringArray);
        }
        private double _OtherCapitalItemQuantity1;

        public decimal OtherCapitalItemUnitCost1
        {
            get => _OtherCapitalItemUnitCost1;
            set => ChangeAndNotify(ref _OtherCapitalItemUnitCost1, value, CalcPropertiesStringArray);
        }
        private decimal _OtherCapitalItemUnitCost1;

        public string OtherCapitalItemDescription2
        {
            get => _OtherCapitalItemDescription2;
            set => ChangeAndNotify(ref _OtherCapitalItemDescription2, value, CalcPropertiesStringArray);
        }
        private string _OtherCapitalItemDescription2;

        public double OtherCapitalItemQuantity2
        {
            get => _OtherCapitalItemQuantity2;
            set => ChangeAndNotify(ref _OtherCapitalItemQuantity2, value, CalcPropertiesStringArray);
        }
        private double _OtherCapitalItemQuantity2;

        public decimal OtherCapitalItemUnitCost2
        {
            get => _OtherCapitalItemUnitCost2;
            set => ChangeAndNotify(ref _OtherCapitalItemUnitCost2, value, CalcPropertiesStringArray);
        }
        private decimal _OtherCapitalItemUnitCost2;

        public string OtherCapitalItemDescription3
        {
            get => _OtherCapitalItemDescription3;
            set => ChangeAndNotify(ref _OtherCapitalItemDescription3, value, CalcPropertiesStringArray);
        }
        private string _OtherCapitalItemDescription3;

        public double OtherCapitalItemQuantity3
        {
            get => _OtherCapitalItemQuantity3;
            set => ChangeAndNotify(ref _OtherCapitalItemQuantity3, value, CalcPropertiesStringArray);
        }
        private double _OtherCapitalItemQuantity3;

        public decimal OtherCapitalItemUnitCost3
        {
            get => _OtherCapitalItemUnitCost3;
            set => ChangeAndNotify(ref _OtherCapitalItemUnitCost3, value, CalcPropertiesStringArray);
        }
        private decimal _OtherCapitalItemUnitCost3;

        public string OtherCapitalItemDescription4
        {
            get => _OtherCapitalItemDescription4;
            set => ChangeAndNotify(ref _OtherCapitalItemDescription4, value, CalcPropertiesStringArray);
        }
        private string _OtherCapitalItemDescription4;

        public double OtherCapitalItemQuantity4
        {
            get => _OtherCapitalItemQuantity4;
            set => ChangeAndNotify(ref _OtherCapitalItemQuantity4, value, CalcPropertiesStringArray);
        }
        private double _OtherCapitalItemQuantity4;

        public decimal OtherCapitalItemUnitCost4
        {
            get => _OtherCapitalItemUnitCost4;
            set => ChangeAndNotify(ref _OtherCapitalItemUnitCost4, value, CalcPropertiesStringArray);
        }
        private decimal _OtherCapitalItemUnitCost4;

        public string OtherCapitalItemDescription5
        {
            get => _OtherCapitalItemDescription5;
            set => ChangeAndNotify(ref _OtherCapitalItemDescription5, value, CalcPropertiesStringArray);
        }
        private string _OtherCapitalItemDescription5;

        public double OtherCapitalItemQuantity5
        {
            get => _OtherCapitalItemQuantity5;
            set => ChangeAndNotify(ref _OtherCapitalItemQuantity5, value, CalcPropertiesStringArray);
        }
        private double _OtherCapitalItemQuantity5;

        public decimal OtherCapitalItemUnitCost5
        {
            get => _OtherCapitalItemUnitCost5;
            set => ChangeAndNotify(ref _OtherCapitalItemUnitCost5, value, CalcPropertiesStringArray);
        }
        private decimal _OtherCapitalItemUnitCost5;

        /// <summary>
        /// Reads all five item getters on every access, so a change to any quantity or unit cost
        /// shows on the next read. The result enters CalcCapitalSubTotal.
        /// </summary>
        public decimal CalcOtherCapitalItemsCost
        {
            get => SharedCalculations.CalcOtherItemsCost(CalcOtherCapitalItem1Cost, CalcOtherCapitalItem2Cost, CalcOtherCapitalItem3Cost, CalcOtherCapitalItem4Cost, CalcOtherCapitalItem5Cost);

            set => ChangeAndNotify(ref _calcOtherCapitalItemsCost, value);
        }
        private decimal _calcOtherCapitalItemsCost;

        public decimal CalcOtherCapitalItem1Cost
        {
            get => SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity1, OtherCapitalItemUnitCost1);

            set => ChangeAndNotify(ref _calcOtherCapitalItem1Cost, value);
        }

        private decimal _calcOtherCapitalItem1Cost;

        public decimal CalcOtherCapitalItem2Cost
        {
            get => SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity2, OtherCapitalItemUnitCost2);

            set => ChangeAndNotify(ref _calcOtherCapitalItem2Cost, value);
        }
        private decimal _calcOtherCapitalItem2Cost;

        public decimal CalcOtherCapitalItem3Cost
        {
            get => SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity3, OtherCapitalItemUnitCost3);

            set => ChangeAndNotify(ref _calcOtherCapitalItem3Cost, value);
        }
        private decimal _calcOtherCapitalItem3Cost;

        public decimal CalcOtherCapitalItem4Cost
        {
            get => SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity4, OtherCapitalItemUnitCost4);

            set => ChangeAndNotify(ref _calcOtherCapitalItem4Cost, value);
        }
        private decimal _calcOtherCapitalItem4Cost;

        public decimal CalcOtherCapitalItem5Cost
        {
            get => SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity5, OtherCapitalItemUnitCost5);

            set => ChangeAndNotify(ref _calcOtherCapitalItem5Cost, value);
        }
        private decimal _calcOtherCapitalItem5Cost;

        /*Other Annual Items*/
        public string OtherAnnualItemDescription1
        {
            get => _OtherAnnualItemDescription1;
            set => ChangeAndNotify(ref _OtherAnnualItemDescription1, value, CalcPropertiesStringArray);
        }
        private string _OtherAnnualItemDescription1;

        /// <summary>
        /// Annual counterparts of the other capital items. CalcOtherAnnualItemsCost combines the
        /// five and feeds the total into CalcAnnualCost rather than the capital subtotal.
        /// </summary>
        public double OtherAnnualItemQuantity1
        {
            get => _OtherAnnualItemQuantity1;
            set => ChangeAndNotify(ref _OtherAnnualItemQuantity1, value, CalcPropertiesStringArray);
        }
        private double _OtherAnnualItemQuantity1;

        public decimal OtherAnnualItemUnitCost1
        {
            get => _OtherAnnualItemUnitCost1;
            set => ChangeAndNotify(ref _OtherAnnualItemUnitCost1, value, CalcPropertiesStringArray);
        }
        private decimal _OtherAnnualItemUnitCost1;

        public string OtherAnnualItemDescription2
        {
            get => _OtherAnnualItemDescription2;
            set => ChangeAndNotify(ref _OtherAnnualItemDescription2, value, CalcPropertiesStringArray);
        }
        private string _OtherAnnualItemDescription2;

        public double OtherAnnualItemQuantity2
        {
            get => _OtherAnnualItemQuantity2;
            set => ChangeAndNotify(ref _OtherAnnualItemQuantity2, value, CalcPropertiesStringArray);
        }
        private double _OtherAnnualItemQuantity2;

        public decimal OtherAnnualItemUnitCost2
        {
            get => _OtherAnnualItemUnitCost2;
            set => ChangeAndNotify(ref _OtherAnnualItemUnitCost2, value, CalcPropertiesStringArray);
        }
        private decimal _OtherAnnualItemUnitCost2;

        public string OtherAnnualItemDescription3
        {
            get => _OtherAnnualItemDescription3;
            set => ChangeAndNotify(ref _OtherAnnualItemDescription3, value, CalcPropertiesStringArray);
        }
        private string _OtherAnnualItemDescription3;

        public double OtherAnnualItemQuantity3
        {
            get => _OtherAnnualItemQuantity3;
            set => ChangeAndNotify(ref _OtherAnnualItemQuantity3, value, CalcPropertiesStringArray);
        }
        private double _OtherAnnualItemQuantity3;

        public decimal OtherAnnualItemUnitCost3
        {
            get => _OtherAnnualItemUnitCost3;
            set => ChangeAndNotify(ref _OtherAnnualItemUnitCost3, value, CalcPropertiesStringArray);
        }
        private decimal _OtherAnnualItemUnitCost3;

        public string OtherAnnualItemDescription4
        {
            get => _OtherAnnualItemDescription4;
            set => ChangeAndNotify(ref _OtherAnnualItemDescription4, value, CalcPropertiesStringArray);
        }
        private string _OtherAnnualItemDescription4;

        public double OtherAnnualItemQuantity4
        {
            get => _OtherAnnualItemQuantity4;
            set => ChangeAndNotify(ref _OtherAnnualItemQuantity4, value, CalcPropertiesStringArray);
        }
        private double _OtherAnnualItemQuantity4;

        public decimal OtherAnnualItemUnitCost4
        {
            get => _OtherAnnualItemUnitCost4;
            set => ChangeAndNotify(ref _OtherAnnualItemUnitCost4, value, CalcPropertiesStringArray);
        }
        private decimal _OtherAnnualItemUnitCost4;

        public string OtherAnnualItemDescription5
        {
            get => _OtherAnnualItemDescription5;
            set => ChangeAndNotify(ref _OtherAnnualItemDescription5, value, CalcPropertiesStringArray);
        }
        private string _OtherAnnualItemDescription5;

        public double OtherAnnualItemQuantity5
        {
            get => _OtherAnnualItemQuantity5;
            set => ChangeAndNotify(ref _OtherAnnualItemQuantity5, value, CalcPropertiesStringArray);
        }
        private double _OtherAnnualItemQuantity5;

        public decimal OtherAnnualItemUnitCost5
        {
            get => _OtherAnnualItemUnitCost5;
            set => ChangeAndNotify(ref _OtherAnnualItemUnitCost5, value, CalcPropertiesStringArray);
        }
        private decimal _OtherAnnualItemUnitCost5;

        #endregion Equipment and System Installation

        #region Sizing Summary

        /// <summary>
        /// Priced from the chosen strength's density, converted to decimal, and the delivered unit
        /// cost. It follows the edit switch on CalcUnitCostOfHPDelivered.
        /// </summary>
        public decimal CalcHydrogenPeroxideSolutionPricing
        {
            get => HydrogenPeroxideCalculations.CalcH2O2SolutionPricing((decimal)CalcDensity, CalcUnitCostOfHPDelivered);

            set => ChangeAndNotify(ref _calcHydrogenPeroxideSolutionPricing, value);
        }
        private decimal _calcHydrogenPeroxideSolutionPricing;

        /// <summary>
        /// Returns 0.0 while no strength is chosen, before CalcSelectedConcentrationOfHPValue could
        /// fall back to 50. Otherwise it passes 35 or 50 to the shared routine. Its result and
        /// CalcDensity produce CalcLbsH2O2.
        /// </summary>
        public double CalcPercentSolution
        {
            get
            {
                if (string.IsNullOrEmpty(SelectedConcentrationOfHPName))
                    return 0.0;

                return HydrogenPeroxideCalculations.CalcPercentSolution(CalcSelectedConcentrationOfHPValue);
            }

            set => ChangeAndNotify(ref _calcPercentSolution, value);
        }
        private double _calcPercentSolution;

        public double CalcLbsH2O2
        {
            get => HydrogenPeroxideCalculations.CalcLbsH2O2(CalcDensity, CalcPercentSolution);

            set => ChangeAndNotify(ref _calcLbsH2O2, value);
        }
        private double _calcLbsH2O2;

        /// <summary>
        /// Start of the stoichiometric chain. The dose feeds CalcDailyConsumption, then annual
        /// gallons, then annual pounds, then the estimated chemical cost.
        /// </summary>
        public double CalcHydrogenPeroxideDose
        {
            get => HydrogenPeroxideCalculations.CalcHydrogenPeroxideDose(TypicalFlow, FerrousIron, FeMass, Ratio, HPMass, CalcLbsH2O2);

            set => ChangeAndNotify(ref _calcHydrogenPeroxideDose, value);
        }
        private double _calcHydrogenPeroxideDose;

        /// <summary>
        /// Branches by consumption method. The titration branch uses TitrationAmount with
        /// TypicalFlow and ignores iron, density and concentration. The final else is reached only
        /// by an enum value outside the two named options.
        /// </summary>
        public double CalcDailyConsumption
        {
            get
            {
                //stoich
                if (ChemicalConsumptionOptionsProperty == RadioButtonsChemicalConsumptionOptionsEnum.OptionStoichiometric)
                {
                    return HydrogenPeroxideCalculations.CalcDailyConsumption(CalcHydrogenPeroxideDose, PeroxideSystemOperationalTimeHrsPerDay);
                }
                //titration
                else if (ChemicalConsumptionOptionsProperty == RadioButtonsChemicalConsumptionOptionsEnum.OptionTritration)
                {
                    return HydrogenPeroxideCalculations.CalcDailyConsumption_T(TitrationAmount, TypicalFlow, PeroxideSystemOperationalTimeHrsPerDay);
                }
                else
                    return 0.0;

            }

            set => ChangeAndNotify(ref _calcDailyConsumption, value);
        }
        private double _calcDailyConsumption;

        /// <summary>
        /// Daily consumption scaled by operating days. CalcAnnualConsumptionPerLbs then combines it
        /// with CalcDensity, and that result prices the estimated chemical cost.
        /// </summary>
        public double CalcAnnualConsumption
        {
            get => HydrogenPeroxideCalculations.CalcAnnualConsumption(CalcDailyConsumption, PeroxideSystemOperationalTimeDaysPerYear);

            set => ChangeAndNotify(ref _calcAnnualConsumption, value);
        }
        private double _calcAnnualConsumption;

        public double CalcAnnualConsumptionPerLbs
        {
            get => HydrogenPeroxideCalculations.CalcAnnualConsumptionPerLbs(CalcAnnualConsumption, CalcDensity);

            set => ChangeAndNotify(ref _calcAnnualConsumptionPerLbs, value);
        }
        private double _calcAnnualConsumptionPerLbs;

        /// <summary>
        /// A user-specified tank yields 0.0. That zero still passes into the secondary containment
        /// chain and the reserve capacity routine.
        /// </summary>
        public double CalcTankVolume
        {
            get
            {
                //Sizing Summary should print 4,500 gal tank in both default and estimate modes
                if (HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.Option4500Gallon)
                {
                    return 4500.0;
                }
                else if (HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.Option5600Gallon)
                {
                    return 5600.0;
                }

                return 0.0;
            }

            set => ChangeAndNotify(ref _calcTankVolume, value);
        }
        private double _calcTankVolume;

        /// <summary>
        /// Reading this getter also sets ShowReserveCapacity and ShowRefillFrequency, so those
        /// flags follow the tank choice only once a binding, save or print reads it. For example,
        /// switching to OptionUserSpecified returns 0.0 and hides both outputs.
        /// </summary>
        public double CalcPeroxideTankRefillFrequency
        {
            get
            {
                if (HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.Option5600Gallon
                    || HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.Option4500Gallon)
                {
                    ShowReserveCapacity = true;
                    ShowRefillFrequency = true;
                    return HydrogenPeroxideCalculations.CalcPeroxideTankRefillFrequency(CalcTankVolume, CalcDailyConsumption);
                }

                ShowReserveCapacity = false;
                ShowRefillFrequency = false;
                return 0.0;
            }

            set => ChangeAndNotify(ref _calcPeroxideTankRefillFrequency, value);
        }
        private double _calcPeroxideTankRefillFrequency;

        /// <summary>
        /// Computed from the same tank volume and daily consumption as the refill frequency, but
        /// with no tank-size check, so a user-specified tank sends a volume of 0.0 into the
        /// routine.
        /// </summary>
        public double CalcPeroxideReserveCapacity
        {
            get => HydrogenPeroxideCalculations.CalcPeroxideReserveCapacity(CalcTankVolume, CalcDailyConsumption);

            set => ChangeAndNotify(ref _calcPeroxideReserveCapacity, value);
        }
        private double _calcPeroxideReserveCapacity;

        /// <summary>
        /// Returns 70000 only for the 5600 gallon tank. CalcSteelTankDefaultCost applies the same
        /// rule: this getter feeds the tank cost, while that one feeds the SteelTank
        /// recapitalization row and its default cost.
        /// </summary>
        public decimal CalcSSTankDefaultCost
        {
            get
            {
                //Sizing Summary should not print steel tank in estimate mode
                if (HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.Option5600Gallon)
                {
                    return new decimal(70000);
                }

                return decimal.Zero;
            }

            set => ChangeAndNotify(ref _calcSSTankDefaultCost, value);
        }
        private decimal _calcSSTankDefaultCost;

        /// <summary>
        /// Returns 18500 only for the 4500 gallon tank. The value feeds both the tank cost and the
        /// POLYTank recapitalization row.
        /// </summary>
        public decimal CalcPolyTankDefaultCost
        {
            get
            {
                //Sizing Summary should print Poly tank
                if (HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.Option4500Gallon)
                {
                    return new decimal(18500);
                }

                return decimal.Zero;
            }

            set => ChangeAndNotify(ref _calcPolyTankDefaultCost, value);
        }
        private decimal _calcPolyTankDefaultCost;

        public decimal CalcSteelTankDefaultCost
        {
            get
            {
                //Sizing Summary should not print steel tank in estimate mode
                if (HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.Option5600Gallon)
                {
                    return new decimal(70000);
                }

                return decimal.Zero;
            }

            set => ChangeAndNotify(ref _calcSteelTankDefaultCost, value);
        }
        private decimal _calcSteelTankDefaultCost;

        public decimal CalcDosingSkid
        {
            get
            {
                if (IsDosingSkidUnitCost)
                {
                    return DosingSkidUnitCost;
                }
                else
                {
                    return decimal.Zero;
                }
            }

            set => ChangeAndNotify(ref _calcDosingSkid, value);
        }
        private decimal _calcDosingSkid;

        //this computes the volume per tank size plus 10% freeboard
        public double CalcSecondaryVolume
        {
            get => HydrogenPeroxideCalculations.CalcSecondaryVolume(CalcTankVolume);

            set => ChangeAndNotify(ref _calcSecondaryVolume, value);
        }
        private double _calcSecondaryVolume;

        /// <summary>
        /// Middle step of the containment chain, which runs from tank volume to secondary volume,
        /// then berm length, then concrete volume. Every step recomputes from CalcTankVolume on
        /// each read.
        /// </summary>
        public double CalcBermLength
        {
            get => HydrogenPeroxideCalculations.CalcBermLength(CalcSecondaryVolume);

            set => ChangeAndNotify(ref _calcBermLength, value);
        }
        private double _calcBermLength;

        public double CalcConcreteVolume
        {
            get => HydrogenPeroxideCalculations.CalcConcreteVolume(CalcBermLength);

            set => ChangeAndNotify(ref _calcConcreteVolume, value);
        }
        private double _calcConcreteVolume;


        /**For Both RadioButtons*/
        public decimal CalcStorageBuildingCost
        {
            // The error check runs before the cost, so the flyout follows the current sizes each
            // time the cost is read. That includes reads during save, print and recapitalization
            // updates.
            get
            {
                //this repeats the px error output on the tile
                CalcBldgError();

                // Estimate mode passes size and estimate unit cost to the shared routine.
                // User-specified mode returns StorageBuildingUserSpecifiedUnitCost unchanged. With
                // IsStorageBuilding false, both branches are skipped and the cost is zero.
                if (HPStorageBuildingSizeOptionsProperty == RadioButtonsHPStorageBuildingSizeOptionsEnum.OptionEstimate && IsStorageBuilding)
                {
                    return HydrogenPeroxideCalculations.CalcStorageBuildingCost((decimal)StorageBuildingSize, StorageBuildingEstimateUnitCost);
                }
                else if (HPStorageBuildingSizeOptionsProperty == RadioButtonsHPStorageBuildingSizeOptionsEnum.OptionUserSpecified && IsStorageBuilding)
                {
                    return StorageBuildingUserSpecifiedUnitCost;
                }

                return decimal.Zero;
            }

            set => ChangeAndNotify(ref _calcStorageBuildingCost, value, CalcPropertiesStringArray);
        }
        private decimal _calcStorageBuildingCost;

        /*Default is OptionEstimate */
        public decimal CalcExteriorConcretePadCost
        {
            get
            {
                //only calculate area if using exterior dimensions for 4500
                if (HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.Option4500Gallon && IsExteriorConcretePad && HPExteriorConcretePadOptions == RadioButtonsHPExteriorConcretePadOptionsEnum.OptionEstimate)
                    return (decimal)HydrogenPeroxideCalculations.CalcExteriorConcretePadCost((double)HPExteriorSizeEstimate, (double)HPExteriorConcretePadForPeroxideTankEstimate);

                // Reached when the estimate case does not apply. For example, 4500 gallons with a
                // pad and the user-specified pad option gives
                // HPUserSpecifiedExteriorConcretePadCost, and so does a user-specified tank with a
                // pad, while any 5600 gallon setup gives zero.
                if ((HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.OptionUserSpecified ||
                     HPTankSizeOptionsProperty == RadioButtonsHPTankSizeOptionsEnum.Option4500Gallon) &&
                    IsExteriorConcretePad)
                    return HPUserSpecifiedExteriorConcretePadCost;

                return decimal.Zero;
            }

            set => ChangeAndNotify(ref _calcExteriorConcretePadCost, value, CalcPropertiesStringArray);
        }
        private decimal _calcExteriorConcretePadCost;

        /// <summary>
        /// The three inputs are nonzero for different tank options only, so at most one
        /// contributes. A 5600 gallon tank brings 70000, a 4500 gallon tank brings 18500, and a
        /// user-specified tank brings HPTankSizeUserSpecifiedCost.
        /// </summary>
        public decimal CalcHydrogenPeroixdeTankCost
        {
            get => HydrogenPeroxideCalculations.CalcHydrogenPeroixdeTankCost(CalcSSTankDefaultCost, CalcPolyTankDefaultCost, CalcHPTankSizeUserSpecifiedCost);

            set => ChangeAndNotify(ref _calcHydrogenPeroixdeTankCost, value);
        }
        private decimal _calcHydrogenPeroixdeTankCost;

        /// <summary>
        /// Reading this runs CalcStorageBuildingCost and therefore CalcBldgError. Installation,
        /// capital total, O&amp;M and annual cost all repeat the area check through it.
        /// </summary>
        public decimal CalcCapitalSubTotal
        {
            get => HydrogenPeroxideCalculations.CalcCapitalSubTotal(CalcOtherCapitalItemsCost, CalcHydrogenPeroixdeTankCost, CalcPolySecondaryContainment,
                                                                    CalcStorageBuildingCost, CalcElectricHeatingSystem, CalcExteriorConcretePadCost,
                                                                    CalcCleanWaterTankCost, CalcEyeWashStationNSafety, CalcDosingSkid);

            set => ChangeAndNotify(ref _calcCapitalSubTotal, value);
        }
        private decimal _calcCapitalSubTotal;

        public RadioButtonsSystemInstallationOptionsEnum SystemInstallCostOptionsProperty
        {
            get => _systemInstallCostOptionsProperty;
            set => ChangeAndNotify(ref _systemInstallCostOptionsProperty, value, CalcPropertiesStringArray);
        }
        private RadioButtonsSystemInstallationOptionsEnum _systemInstallCostOptionsProperty;

        public decimal SystemInstallCostMultiplier
        {
            get => _systemInstallCostMultiplier;

            set => ChangeAndNotify(ref _systemInstallCostMultiplier, value, CalcPropertiesStringArray);
        }
        private decimal _systemInstallCostMultiplier;

        /// <summary>
        /// Applies SystemInstallCostMultiplier to CalcCapitalSubTotal through the shared routine.
        /// It is computed even while the user-specified option is active.
        /// </summary>
        public decimal CalcSystemInstallCostMultiplier
        {
            get => HydrogenPeroxideCalculations.CalcSystemInstallationCost(SystemInstallCostMultiplier, CalcCapitalSubTotal);

            set => ChangeAndNotify(ref _calcSystemInstallCostMultiplier, value);
        }
        private decimal _calcSystemInstallCostMultiplier;

        public decimal SystemInstallCostUserSpecified
        {
            get => _systemInstallCostUserSpecified;
            set => ChangeAndNotify(ref _systemInstallCostUserSpecified, value, CalcPropertiesStringArray);
        }
        private decimal _systemInstallCostUserSpecified;

        public decimal CalcSystemInstallCost
        {
            get
            {
                // The getter writes the chosen value into the backing field without raising a
                // notification. An option outside the two cases leaves the previous field value in
                // place.
                switch (SystemInstallCostOptionsProperty)
                {
                    case RadioButtonsSystemInstallationOptionsEnum.OptionCostMultiplier:
                        _calcSystemInstallCost = CalcSystemInstallCostMultiplier;
                        break;

                    case RadioButtonsSystemInstallationOptionsEnum.OptionUserSpecified:
                        _calcSystemInstallCost = SystemInstallCostUserSpecified;
                        break;
                }

                return _calcSystemInstallCost;
            }
            set => ChangeAndNotify(ref _calcSystemInstallCost, value);
        }
        private decimal _calcSystemInstallCost;

        public decimal CalcCapitalCostTotal
        {
            get
            {
                // Each read also copies the total into CapitalCostData through its notifying
                // setter. Anything bound to CapitalCostData therefore changes only when this total
                // is read.
                _calcCapitalCostTotal = HydrogenPeroxideCalculations.CalcTotalCapitalCost(CalcCapitalSubTotal, CalcSystemInstallCost);

                //set CapitalCostData to _calcCapitalCostTotal; used with bar charts
                CapitalCostData = _calcCapitalCostTotal;

                return _calcCapitalCostTotal;
            }

            set => ChangeAndNotify(ref _calcCapitalCostTotal, value);
        }
        private decimal _calcCapitalCostTotal;

        /// <summary>
        /// Written on every read of CalcCapitalCostTotal. It is not recomputed from inputs on its
        /// own.
        /// </summary>
        public decimal CapitalCostData
        {
            get => _capitalCostData;
            set => ChangeAndNotify(ref _capitalCostData, value);
        }
        private decimal _capitalCostData;

        public RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum AnnualCostOperationAndMaintanenceOptionsProperty
        {
            get => _annualCostOperationAndMaintanenceOptionsProperty;
            set => ChangeAndNotify(ref _annualCostOperationAndMaintanenceOptionsProperty, value, CalcPropertiesStringArray);
        }
        private RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum _annualCostOperationAndMaintanenceOptionsProperty;

        public decimal AnnualCostOperationAndMaintanenceMultiplier
        {
            get => _annualCostOperationAndMaintanenceMultiplier;
            set => ChangeAndNotify(ref _annualCostOperationAndMaintanenceMultiplier, value, CalcPropertiesStringArray);
        }
        private decimal _annualCostOperationAndMaintanenceMultiplier;

        /// <summary>
        /// Based on CalcCapitalCostTotal, so reading it also refreshes CapitalCostData and reruns
        /// the building area check.
        /// </summary>
        public decimal CalcAnnualCostOperationAndMaintanenceMultiplier
        {
            get => HydrogenPeroxideCalculations.CalcOandMCost(AnnualCostOperationAndMaintanenceMultiplier, CalcCapitalCostTotal);

            set => ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanenceMultiplier, value);
        }
        private decimal _calcAnnualCostOperationAndMaintanenceMultiplier;

        public decimal AnnualCostOperationAndMaintanenceUserSpecified
        {
            get => _annualCostOperationAndMaintanenceUserSpecified;
            set => ChangeAndNotify(ref _annualCostOperationAndMaintanenceUserSpecified, value, CalcPropertiesStringArray);
        }
        private decimal _annualCostOperationAndMaintanenceUserSpecified;

        public decimal CalcAnnualCostOperationAndMaintanence
        {
            get
            {
                switch (AnnualCostOperationAndMaintanenceOptionsProperty)
                {
                    case RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum.OptionCostMultiplier:
                        _calcAnnualCostOperationAndMaintanence = CalcAnnualCostOperationAndMaintanenceMultiplier;
                        break;

                    case RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum.OptionUserSpecified:
                        _calcAnnualCostOperationAndMaintanence = AnnualCostOperationAndMaintanenceUserSpecified;
                        break;
                }

                return _calcAnnualCostOperationAndMaintanence;
            }

            set => ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanence, value);
        }
        private decimal _calcAnnualCostOperationAndMaintanence;

        public RadioButtonsAnnualCostChemicalOptionsEnum AnnualCostChemicalOptionsProperty
        {
            get => _annualCostChemicalOptionsProperty;
            set => ChangeAndNotify(ref _annualCostChemicalOptionsProperty, value, CalcPropertiesStringArray);
        }
        private RadioButtonsAnnualCostChemicalOptionsEnum _annualCostChemicalOptionsProperty;

        /// <summary>
        /// Combines the delivered unit cost with annual pounds. For example, on "35%" with editing
        /// off it uses UnitCostOfHPDelivered35, whatever tank is chosen.
        /// </summary>
        public decimal CalcAnnualCostChemicalEstimated
        {
            get => HydrogenPeroxideCalculations.CalcHydrogenPeroxideChemicalCost(CalcUnitCostOfHPDelivered, (decimal)CalcAnnualConsumptionPerLbs);

            set => ChangeAndNotify(ref _calcAnnualCostChemicalEstimated, value);
        }
        private decimal _calcAnnualCostChemicalEstimated;

        public decimal AnnualCostChemicalUserSpecified
        {
            get => _annualCostChemicalUserSpecified;
            set => ChangeAndNotify(ref _annualCostChemicalUserSpecified, value, CalcPropertiesStringArray);
        }
        private decimal _annualCostChemicalUserSpecified;

        public decimal CalcAnnualCostChemical
        {
            get
            {
                switch (AnnualCostChemicalOptionsProperty)
                {
                    case RadioButtonsAnnualCostChemicalOptionsEnum.OptionEstimate:
                        _calcAnnualCostChemical = CalcAnnualCostChemicalEstimated;
                        break;

                    case RadioButtonsAnnualCostChemicalOptionsEnum.OptionUserSpecified:
                        _calcAnnualCostChemical = AnnualCostChemicalUserSpecified;
                        break;
                }

                return _calcAnnualCostChemical;
            }

            set => ChangeAndNotify(ref _calcAnnualCostChemical, value);
        }
        private decimal _calcAnnualCostChemical;

        public RadioButtonsAnnualCostElectricOptionsEnum AnnualCostElectricOptionsProperty
        {
            get => _annualCostElectricOptionsProperty;
            set => ChangeAndNotify(ref _annualCostElectricOptionsProperty, value, CalcPropertiesStringArray);
        }
        private RadioButtonsAnnualCostElectricOptionsEnum _annualCostElectricOptionsProperty;

        /// <summary>
        /// Combines skid and heater electricity through the shared routine. The heater part
        /// receives zeros for wattage and run time when IsElectricHeatingSystem is off.
        /// </summary>
        public decimal CalcAnnualCostElectricEstimated
        {
            get => HydrogenPeroxideCalculations.CalcAnnualElectricCost(CalcSkidElectricCost, CalcHeatElectricCost);

            set => ChangeAndNotify(ref _calcAnnualCostElectricEstimated, value);
        }
        private decimal _calcAnnualCostElectricEstimated;

        public decimal AnnualCostElectricUserSpecified
        {
            get => _annualCostElectricUserSpecified;
            set => ChangeAndNotify(ref _annualCostElectricUserSpecified, value, CalcPropertiesStringArray);
        }
        private decimal _annualCostElectricUserSpecified;

        public decimal CalcAnnualCostElectric
        {
            get
            {
                switch (AnnualCostElectricOptionsProperty)
                {
                    case RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricEstimate:
                        _calcAnnualCostElectric = CalcAnnualCostElectricEstimated;
                        break;

                    case RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricUserSpecified:
                        _calcAnnualCostElectric = AnnualCostElectricUserSpecified;
                        break;
                }

                return _calcAnnualCostElectric;
            }

            set => ChangeAndNotify(ref _calcAnnualCostElectric, value);
        }
        private decimal _calcAnnualCostElectric;

        /// <summary>
        /// The heater's own operating time is the third argument and the system's daily hours the
        /// second, all converted to decimal. A double beyond the decimal range would throw
        /// OverflowException during that conversion.
        /// </summary>
        public decimal CalcHeatElectricCost
        {
            get => HydrogenPeroxideCalculations.CalcHeatElectricCost((decimal)CalcBuildingHeaterWattage,
                                                                     (decimal)PeroxideSystemOperationalTimeHrsPerDay,
                                                                     (decimal)CalcBuildingHeaterOperationalTime,
                                                                     UnitCostOfElectricity);

            set => ChangeAndNotify(ref _calcHeatElectricCost, value);
        }
        private decimal _calcHeatElectricCost;

        //Sizing Summary 
        //Annual Cost
        //Skid
        public decimal CalcSkidElectricCost
        {
            get => HydrogenPeroxideCalculations.CalcSkidElectricCost(DosingSkidPumpWattage, (decimal)PeroxideSystemOperationalTimeHrsPerDay,
                                                                     (decimal)PeroxideSystemOperationalTimeDaysPerYear,
                                                                     UnitCostOfElectricity);

            set => ChangeAndNotify(ref _calcSkidElectricCost, value);
        }
        private decimal _calcSkidElectricCost;

        /*Sizing Summary*/
        /*Other Annual Items Cost*/
        public decimal CalcOtherAnnualItemsCost
        {
            get => SharedCalculations.CalcOtherItemsCost(CalcOtherAnnualItem1Cost, CalcOtherAnnualItem2Cost, CalcOtherAnnualItem3Cost, CalcOtherAnnualItem4Cost, CalcOtherAnnualItem5Cost);

            set => ChangeAndNotify(ref _calcOtherAnnualItemsCost, value);
        }
        private decimal _calcOtherAnnualItemsCost;

        public decimal CalcOtherAnnualItem1Cost
        {
            get => SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity1, OtherAnnualItemUnitCost1);

            set => ChangeAndNotify(ref _calcOtherAnnualItem1Cost, value);
        }
        private decimal _calcOtherAnnualItem1Cost;

        public decimal CalcOtherAnnualItem2Cost
        {
            get => SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity2, OtherAnnualItemUnitCost2);

            set => ChangeAndNotify(ref _calcOtherAnnualItem2Cost, value);
        }
        private decimal _calcOtherAnnualItem2Cost;

        public decimal CalcOtherAnnualItem3Cost
        {
            get => SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity3, OtherAnnualItemUnitCost3);

            set => ChangeAndNotify(ref _calcOtherAnnualItem3Cost, value);
        }
        private decimal _calcOtherAnnualItem3Cost;

        public decimal CalcOtherAnnualItem4Cost
        {
            get => SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity4, OtherAnnualItemUnitCost4);

            set => ChangeAndNotify(ref _calcOtherAnnualItem4Cost, value);
        }
        private decimal _calcOtherAnnualItem4Cost;

        public decimal CalcOtherAnnualItem5Cost
        {
            get => SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity5, OtherAnnualItemUnitCost5);

            set => ChangeAndNotify(ref _calcOtherAnnualItem5Cost, value);
        }
        private decimal _calcOtherAnnualItem5Cost;

        public decimal CalcAnnualCost
        {
              get
            {
                // Other items, electric, chemical and O&M costs are combined here. Each read also
                // pushes the total into AnnualCostData, and the result is the Annual row's default
                // cost.
                _calcAnnualCost = HydrogenPeroxideCalculations.CalcTotalAnnualCost(CalcOtherAnnualItemsCost, CalcAnnualCostElectric, CalcAnnualCostChemical, CalcAnnualCostOperationAndMaintanence);

                AnnualCostData = _calcAnnualCost;

                return _calcAnnualCost;
            }

            set => ChangeAndNotify(ref _calcAnnualCost, value);
        }
        private decimal _calcAnnualCost;

        /// <summary>
        /// Written on every read of CalcAnnualCost, in the same way that CapitalCostData follows
        /// the capital total.
        /// </summary>
        public decimal AnnualCostData
        {
            get => _annualCostData;
            set => ChangeAndNotify(ref _annualCostData, value);
        }
        private decimal _annualCostData;
        #endregion Sizing Summary

        #region Recapitalization Costs

        #region Part1

        /// <summary>
        /// Treats the annual cost as a one-year life at 100 percent replacement and then adds
        /// CalcAnnualCost once more. The "Annual O&amp;M" branch of RecapMaterialPropertyChanged
        /// does the same with the row's material cost.
        /// </summary>
        public decimal CalcRecapitalizationCostAnnual
        {



            get => HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                                                         RecapitalizationCostInflationRate,1.0, CalcAnnualCost, 100) + CalcAnnualCost;

            set => ChangeAndNotify(ref _calcRapitalizationCostAnnual, value);
        }
        private decimal _calcRapitalizationCostAnnual;

        /// <summary>
        /// Unlike the other Calc getters, this returns the stored field. UpdateAll,
        /// OpenCurrentFile, the constructor and both RecapMaterials handlers assign it from
        /// CalcRecapMaterialsTotalCost, and nothing recomputes it on read.
        /// </summary>
        public decimal CalcRecapitalizationCostTotal
        {
            get => _calcRecapitalizationCostTotal;

            set => ChangeAndNotify(ref _calcRecapitalizationCostTotal, value);
        }
        private decimal _calcRecapitalizationCostTotal;

        /// <summary>
        /// Each component getter uses the shared period, net rate of return and inflation inputs
        /// with its own life cycle, capital cost and percent replacement. These values seed and
        /// refresh TotalCost for the built-in rows.
        /// </summary>
        public decimal CalcRecapitalizationCostDosingSkid
        {
            get => HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                                                         RecapitalizationCostInflationRate,RecapitalizationCostLifeCycleDosingSkid, CalcDosingSkid,
                                                                         RecapitalizationCostPercentReplacementDosingSkid);

            set => ChangeAndNotify(ref _calcRapitalizationCostDosingSkid, value);
        }
        private decimal _calcRapitalizationCostDosingSkid;

        public decimal CalcRecapitalizationCostStorageBuilding
        {
            get => HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                                                         RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleStorageBuilding, CalcStorageBuildingCost,
                                                                         RecapitalizationCostPercentReplacementStorageBuilding);

            set => ChangeAndNotify(ref _calcRapitalizationCostStorageBuilding, value);
        }
        private decimal _calcRapitalizationCostStorageBuilding;

        public decimal CalcRecapitalizationCostPOLYTank
        {
            get => HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                                                         RecapitalizationCostInflationRate, RecapitalizationCostLifeCyclePOLYTank, CalcPolyTankDefaultCost,
                                                                         RecapitalizationCostPercentReplacementPOLYTank);

            set => ChangeAndNotify(ref _calcRapitalizationCostPOLYTank, value);
        }
        private decimal _calcRapitalizationCostPOLYTank;

        public decimal CalcRecapitalizationCostSteelTank
        {
            get => HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                               RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleSteelTank, CalcSteelTankDefaultCost,
                               RecapitalizationCostPercentReplacementSteelTank);

            set => ChangeAndNotify(ref _calcRapitalizationCostSteelTank, value);
        }
        private decimal _calcRapitalizationCostSteelTank;

        public decimal CalcRecapitalizationCostConcreteSecCont
        {
            get => HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                                                 RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleConcreteSecCont, CalcPolySecondaryContainment,
                                                                 RecapitalizationCostPercentReplacementConcreteSecCont);

            set => ChangeAndNotify(ref _calcRapitalizationCostConcreteSecCont, value);
        }
        private decimal _calcRapitalizationCostConcreteSecCont;
        #endregion

        #region Part2

        public decimal CalcRecapitalizationCostExtConcPad
        {
            get => HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                                                     RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleExtConcPad, CalcExteriorConcretePadCost,
                                                                     RecapitalizationCostPercentReplacementExtConcPad);

            set => ChangeAndNotify(ref _calcRapitalizationCostExtConcPad, value);
        }
        private decimal _calcRapitalizationCostExtConcPad;

        public decimal CalcRecapitalizationCostCleanWaterTank
        {
            get => HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                                                 RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleCleanWaterTank, CalcCleanWaterTankCost,
                                                                 RecapitalizationCostPercentReplacementCleanWaterTank);

            set => ChangeAndNotify(ref _calcRapitalizationCostCleanWaterTank, value);
        }
        private decimal _calcRapitalizationCostCleanWaterTank;

        public decimal CalcRecapitalizationCostEyeWashStation
        {
            get => HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                                                     RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleEyeWashStation, CalcEyeWashStationNSafety,
                                                                     RecapitalizationCostPercentReplacementEyeWashStation);

            set => ChangeAndNotify(ref _calcRapitalizationCostEyeWashStation, value);
        }
        private decimal _calcRapitalizationCostEyeWashStation;

        public decimal CalcRecapitalizationCostBuildingHeater
        {
            get
            {
                _calcRapitalizationCostBuildingHeater =
                              HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                              RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleBuildingHeater, CalcElectricHeatingSystem,
                              RecapitalizationCostPercentReplacementBuildingHeater);

                return _calcRapitalizationCostBuildingHeater;
            }

            set => ChangeAndNotify(ref _calcRapitalizationCostBuildingHeater, value);
        }
        private decimal _calcRapitalizationCostBuildingHeater;

        #endregion

        public double RecapitalizationCostCalculationPeriod
        {
            get => _recapitalizationCostCalculationPeriod;
            set
            {
                ChangeAndNotify(ref _recapitalizationCostCalculationPeriod, value, CalcPropertiesStringArray);
                // The new period is stored and notified first, then UpdateAll recomputes every
                // built-in row with it. The inflation rate and net rate of return setters follow
                // the same order.
                UpdateAll();
            }
            
        }
        private double _recapitalizationCostCalculationPeriod;

        /// <summary>
        /// Mirrors the input for display. The getter returns RecapitalizationCostCalculationPeriod,
        /// not the field its setter writes.
        /// </summary>
        public double CalcRecapitalizationCostCalculationPeriod
        {
            get => RecapitalizationCostCalculationPeriod;
            set => ChangeAndNotify(ref _calcRecapitalizationCostCalculationPeriod, value);
        }
        private double _calcRecapitalizationCostCalculationPeriod;

        public double RecapitalizationCostInflationRate
        {
            get => _recapitalizationCostInflationRate;
            set {

                ChangeAndNotify(ref _recapitalizationCostInflationRate, value, CalcPropertiesStringArray);
                UpdateAll();
            }
        }
        private double _recapitalizationCostInflationRate;

        public double CalcRecapitalizationCostInflationRate
        {
            get => RecapitalizationCostInflationRate;
            set => ChangeAndNotify(ref _calcRecapitalizationCostInflationRate, value);
        }
        private double _calcRecapitalizationCostInflationRate;

        public double RecapitalizationCostNetRateOfReturn
        {
            get => _recapitalizationCostNetRateOfReturn;
            set {
                ChangeAndNotify(ref _recapitalizationCostNetRateOfReturn, value, CalcPropertiesStringArray);
                UpdateAll();
            }
        }
        private double _recapitalizationCostNetRateOfReturn;

        /// <summary>
        /// UpdateAll values dependent on Net Rate of Return and Year to reset binding
        /// </summary>
        private void UpdateAll()
        {
            // Default costs go first so each row's MaterialCostDefault matches the current Calc
            // values. Then each built-in row's TotalCost is recomputed, and only then are the
            // selected totals summed.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            
        }

        public double CalcRecapitalizationCostNetRateOfReturn
        {
            get => RecapitalizationCostNetRateOfReturn;
            set => ChangeAndNotify(ref _calcRecapitalizationCostNetRateOfReturn, value);
        }
        private double _calcRecapitalizationCostNetRateOfReturn;

        /// <summary>
        /// Adds the TotalCost of selected rows only, and returns 0 for a null collection without
        /// touching RecapCostData. For example, selected rows at 1000 and 2500 and an unselected
        /// row at 400 give 3500, which is also stored in RecapCostData.
        /// </summary>
        public decimal CalcRecapMaterialsTotalCost()
        {
            if (RecapMaterials == null)
                return decimal.Zero;

            List<decimal> sList = new List<decimal>();
            foreach (RecapMaterial x in RecapMaterials)
            {
                if (x.IsSelected)
                {
                    sList.Add(x.TotalCost);
                }
            }

            RecapCostData = sList.Sum();
            return decimal.Zero + sList.Sum();
        }

        /// <summary>
        /// Written only by CalcRecapMaterialsTotalCost, so it changes only when that method runs.
        /// </summary>
        public decimal RecapCostData
        {
            get => _recapCostData;
            set => ChangeAndNotify(ref _recapCostData, value);
        }
        private decimal _recapCostData;

        /// <summary>
        /// Replaced wholesale by InitRecapMaterials, OpenCurrentFile and the XDocument path of the
        /// constructor. Each replacement attaches RecapMaterialsItemCollectionChanged before any
        /// row is added.
        /// </summary>
        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            get => _recapMaterials;
            set => ChangeAndNotify(ref _recapMaterials, value, CalcPropertiesStringArray);
        }
        private ObservableCollection<RecapMaterial> _recapMaterials;

        public List<RecapMaterial> RecapMaterials1
        {
            get
            {
                // Each read resets Grid2 and Grid3 and sets them again from the raw count, which
                // includes unselected and unnamed rows. The returned list holds only named,
                // selected rows, at most the first 30. For example, the 11 default rows leave
                // Grid2 and Grid3 off. With an empty collection the previous list is returned and
                // Grid1 keeps its value.
                RecapMaterialGrid2 = false;
                RecapMaterialGrid3 = false;
                int count1 = 30;

                if (RecapMaterials.Count > 0)
                {
                    RecapMaterialGrid1 = true;

                    _recapMaterials1 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).Where(y => y.IsSelected).ToList().Take(count1).ToList();

                    if (RecapMaterials.Count > 30)
                    {
                        RecapMaterialGrid2 = true;
                    }
                    if (RecapMaterials.Count > 60)
                    {
                        RecapMaterialGrid3 = true;
                    }
                }

                return _recapMaterials1;
            }

        }
        private List<RecapMaterial> _recapMaterials1;

        public List<RecapMaterial> RecapMaterials2
        {
            get
            {
                // Returns named, selected rows 31 to 60 once the raw count passes 30. For example,
                // 35 rows of which 20 are selected turn Grid2 on and yield an empty list. At 30
                // rows or fewer it returns the last list built, which is null until the first
                // build.
                int count1 = 30;
                int count2 = 30;

                if (RecapMaterials.Count > 30)
                {
                    RecapMaterialGrid2 = true;

                    _recapMaterials2 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).Where(y => y.IsSelected).ToList().Skip(count1).Take(count2).ToList();
                }

                return _recapMaterials2;
            }

        }
        private List<RecapMaterial> _recapMaterials2;

        public List<RecapMaterial> RecapMaterials3
        {
            get
            {
                // Same scheme for named, selected rows 61 to 90, switched on once the raw count
                // passes 60.
                int count1 = 60;
                int count2 = 30;

                if (RecapMaterials.Count > 60)
                {
                    RecapMaterialGrid3 = true;

                    _recapMaterials3 = RecapMaterials.Where(x => !string.IsNullOrEmpty(x.Name)).Where(y => y.IsSelected).ToList().Skip(count1).Take(count2).ToList();
                }

                return _recapMaterials3;
            }

        }
        private List<RecapMaterial> _recapMaterials3;

        public ObservableCollection<RecapMaterial> RecapMaterials_Data
        {
            get => _recapMaterials;
            set => ChangeAndNotify(ref _recapMaterials_Data, value);
        }
        private ObservableCollection<RecapMaterial> _recapMaterials_Data;

        /// <summary>
        /// Reading it refreshes every built-in row's MaterialCostDefault as a side effect. The
        /// double it returns is its backing field, which only its setter changes.
        /// </summary>
        public double CalcUpdateRecapMaterialCostDefault
        {
            get
            {
                UpdateRecapMaterialCostDefault();

                return _calcUpdateRecapMaterialCostDefault;
            }
            set => ChangeAndNotify(ref _calcUpdateRecapMaterialCostDefault, value);
        }
        private double _calcUpdateRecapMaterialCostDefault;

        /// <summary>
        /// Rows are matched by NameFixed. Rows whose NameFixed matches none of the ten keys, such
        /// as rows added in the grid or the blank row, keep their current default cost. A null
        /// collection is skipped.
        /// </summary>
        public void UpdateRecapMaterialCostDefault()
        {
            if (RecapMaterials == null)
                return;

            foreach (RecapMaterial x in RecapMaterials)
            {
                switch (x.NameFixed)
                {
                    case "Annual":
                        x.MaterialCostDefault = CalcAnnualCost;
                        break;

                    case "DosingSkid":
                        x.MaterialCostDefault = CalcDosingSkid;
                        break;

                    case "StorageBuilding":
                        x.MaterialCostDefault = CalcStorageBuildingCost;
                        break;

                    case "POLYTank":
                        x.MaterialCostDefault = CalcPolyTankDefaultCost;
                        break;

                    case "SteelTank":
                        x.MaterialCostDefault = CalcSteelTankDefaultCost;
                        break;

                    case "ConcreteSecCont":
                        x.MaterialCostDefault = CalcPolySecondaryContainment;
                        break;

                    case "ExtConcPad":
                        x.MaterialCostDefault = CalcExteriorConcretePadCost;
                        break;

                    case "CleanWaterTank":
                        x.MaterialCostDefault = CalcCleanWaterTankCost;
                        break;

                    case "EyeWashStation":
                        x.MaterialCostDefault = CalcEyeWashStationNSafety;
                        break;

                    case "BuildingHeater":
                        x.MaterialCostDefault = CalcElectricHeatingSystem;
                        break;
                }
            }
        }

        /// <summary>
        /// Same side-effect pattern as CalcUpdateRecapMaterialCostDefault, refreshing TotalCost
        /// instead.
        /// </summary>
        public double CalcUpdateRecapMaterialCostTotal
        {
            get
            {
                UpdateRecapMaterialCostTotal();

                return _calcUpdateRecapMaterialCostTotal;
            }
            set => ChangeAndNotify(ref _calcUpdateRecapMaterialCostTotal, value);
        }
        private double _calcUpdateRecapMaterialCostTotal;

        /// <summary>
        /// Sets each built-in row's TotalCost from the matching CalcRecapitalizationCost getter.
        /// Those getters use this view model's life-cycle and percent fields and Calc costs, not
        /// the row's own LifeCycle, PercentReplacement or custom cost. The sum is not updated here,
        /// so callers follow this with CalcRecapMaterialsTotalCost.
        /// </summary>
        public void UpdateRecapMaterialCostTotal()
        {
            if (RecapMaterials == null)
                return;

            foreach (RecapMaterial x in RecapMaterials)
            {
                switch (x.NameFixed)
                {
                    case "Annual":
                        x.TotalCost = CalcRecapitalizationCostAnnual;
                        break;

                    case "DosingSkid":
                        x.TotalCost = CalcRecapitalizationCostDosingSkid;
                        break;

                    case "StorageBuilding":
                        x.TotalCost = CalcRecapitalizationCostStorageBuilding;
                        break;

                    case "POLYTank":
                        x.TotalCost = CalcRecapitalizationCostPOLYTank;
                        break;

                    case "SteelTank":
                        x.TotalCost = CalcRecapitalizationCostSteelTank;
                        break;

                    case "ConcreteSecCont":
                        x.TotalCost = CalcRecapitalizationCostConcreteSecCont;
                        break;

                    case "ExtConcPad":
                        x.TotalCost = CalcRecapitalizationCostExtConcPad;
                        break;

                    case "CleanWaterTank":
                        x.TotalCost = CalcRecapitalizationCostCleanWaterTank;
                        break;

                    case "EyeWashStation":
                        x.TotalCost = CalcRecapitalizationCostEyeWashStation;
                        break;

                    case "BuildingHeater":
                        x.TotalCost = CalcRecapitalizationCostBuildingHeater;
                        break;
                }
            }
        }

        public void InitRecapMaterials()
        {
            // While a file is loading, this returns at once, so rows that come from the file are
            // not replaced by the defaults.
            if (InOpenFileMode)
                return;

            // The handler is attached before any Add, so every row below gets its PropertyChanged
            // hook and a nonzero life cycle. The life-cycle and percent properties read for each
            // row are the values present when this runs.
            RecapMaterials = new ObservableCollection<RecapMaterial>();
            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

            // The Annual row gets a one-year life and 100 percent replacement.
            // RecapMaterialPropertyChanged forces the 100 percent again whenever that row changes.
            RecapMaterials.Add(new RecapMaterial { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "Annual O&M", NameFixed = "Annual", LifeCycle = 1.0, PercentReplacement = 100.0, MaterialCostDefault = CalcAnnualCost, UseCustomCost = false, MaterialCostCustom = decimal.Zero, TotalCost = CalcRecapitalizationCostAnnual});

            RecapMaterials.Add(new RecapMaterial { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "Dosing Skid", NameFixed = "DosingSkid", LifeCycle = RecapitalizationCostLifeCycleDosingSkid, PercentReplacement = RecapitalizationCostPercentReplacementDosingSkid, MaterialCostDefault = CalcDosingSkid, UseCustomCost = false, MaterialCostCustom = decimal.Zero, TotalCost = CalcRecapitalizationCostDosingSkid});

            RecapMaterials.Add(new RecapMaterial { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "Storage Building", NameFixed = "StorageBuilding", LifeCycle = RecapitalizationCostLifeCycleStorageBuilding, PercentReplacement = RecapitalizationCostPercentReplacementStorageBuilding, MaterialCostDefault = CalcStorageBuildingCost, UseCustomCost = false, MaterialCostCustom = decimal.Zero, TotalCost = CalcRecapitalizationCostStorageBuilding});

            RecapMaterials.Add(new RecapMaterial { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "POLY Tank", NameFixed = "POLYTank", LifeCycle = RecapitalizationCostLifeCyclePOLYTank, PercentReplacement = RecapitalizationCostPercentReplacementPOLYTank, MaterialCostDefault = CalcPolyTankDefaultCost, UseCustomCost = false, MaterialCostCustom = decimal.Zero, TotalCost = CalcRecapitalizationCostPOLYTank});

            RecapMaterials.Add(new RecapMaterial { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "Steel Tank", NameFixed = "SteelTank", LifeCycle = RecapitalizationCostLifeCycleSteelTank, PercentReplacement = RecapitalizationCostPercentReplacementSteelTank, MaterialCostDefault = CalcSteelTankDefaultCost, UseCustomCost = false, MaterialCostCustom = decimal.Zero, TotalCost = CalcRecapitalizationCostSteelTank});

            RecapMaterials.Add(new RecapMaterial { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "Concrete Sec. Cont.", NameFixed = "ConcreteSecCont", LifeCycle = RecapitalizationCostLifeCycleConcreteSecCont, PercentReplacement = RecapitalizationCostPercentReplacementConcreteSecCont, MaterialCostDefault = CalcPolySecondaryContainment, UseCustomCost = false, MaterialCostCustom = decimal.Zero, TotalCost = CalcRecapitalizationCostConcreteSecCont});

            RecapMaterials.Add(new RecapMaterial { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "Ext Conc. Pad", NameFixed = "ExtConcPad", LifeCycle = RecapitalizationCostLifeCycleExtConcPad, PercentReplacement = RecapitalizationCostPercentReplacementExtConcPad, MaterialCostDefault = CalcExteriorConcretePadCost, UseCustomCost = false, MaterialCostCustom = decimal.Zero, TotalCost = CalcRecapitalizationCostExtConcPad});

            RecapMaterials.Add(new RecapMaterial { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "Clean Water Tank", NameFixed = "CleanWaterTank", LifeCycle = RecapitalizationCostLifeCycleCleanWaterTank, PercentReplacement = RecapitalizationCostPercentReplacementCleanWaterTank, MaterialCostDefault = CalcCleanWaterTankCost, UseCustomCost = false, MaterialCostCustom = decimal.Zero, TotalCost = CalcRecapitalizationCostCleanWaterTank});

            RecapMaterials.Add(new RecapMaterial { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "Eye Wash Station", NameFixed = "EyeWashStation", LifeCycle = RecapitalizationCostLifeCycleEyeWashStation, PercentReplacement = RecapitalizationCostPercentReplacementEyeWashStation, MaterialCostDefault = CalcEyeWashStationNSafety, UseCustomCost = false, MaterialCostCustom = decimal.Zero, TotalCost = CalcRecapitalizationCostEyeWashStation});

            RecapMaterials.Add(new RecapMaterial { IsSelected = true, IsNameEnabled = false, IsDeleteEnabled = false, Name = "Building Heater", NameFixed = "BuildingHeater", LifeCycle = RecapitalizationCostLifeCycleBuildingHeater, PercentReplacement = RecapitalizationCostPercentReplacementBuildingHeater, MaterialCostDefault = CalcElectricHeatingSystem, UseCustomCost = false, MaterialCostCustom = decimal.Zero, TotalCost = CalcRecapitalizationCostBuildingHeater});

            // Trailing blank row with no Name, added after the ten built-in rows.
            // RecapMaterialPropertyChanged ignores it until it gets a name. If its LifeCycle is 0,
            // the collection handler lifts it to 1.0 on Add.
            RecapMaterials.Add(new RecapMaterial());
        }
        /// <summary>
        /// Keeps the per-row PropertyChanged hooks in step with the collection: added rows are
        /// hooked and given a nonzero life cycle, and departing rows are unhooked. Adding rows does
        /// not by itself recompute the total. Only the OldItems path re-sums.
        /// </summary>
        private void RecapMaterialsItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RecapMaterial item in e.NewItems)
                {
                    item.PropertyChanged += RecapMaterialPropertyChanged;

                    // A LifeCycle of 0 becomes 1.0. The hook is attached first, so this change can
                    // already run RecapMaterialPropertyChanged for the new row.
                    if (item.LifeCycle == 0.0)
                        item.LifeCycle = 1.0;
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (RecapMaterial item in e.OldItems)
                {
                    RecapMaterials.Remove(item);
                }
            }

            // OldItems is filled for removals and replacements. Unhooking stops later edits on a
            // departed row from changing the total, and the sum is then taken over the rows that
            // remain.
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                    ((RecapMaterial)item).PropertyChanged -= RecapMaterialPropertyChanged;

                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }
        }
        /// <summary>
        /// Recomputes the changed row's TotalCost from its own LifeCycle, PercentReplacement and
        /// either its custom or default cost, then re-sums the collection. Rows with a null or
        /// empty Name are ignored. Because it assigns properties of the sender, a change can fire
        /// this handler again for the same row.
        /// </summary>
        private void RecapMaterialPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(((RecapMaterial)sender).Name))
                return;

            // Forces 100 percent on the Annual row, so its replacement share cannot be edited
            // away.
            if (((RecapMaterial)sender).NameFixed == "Annual")
            {
                ((RecapMaterial)sender).PercentReplacement = 100.0;
            }
            
            if (((RecapMaterial)sender).Name == null)
                ((RecapMaterial)sender).IsDeleteEnabled = false;

            // A named row without NameFixed is not one of the built-in rows, so it becomes
            // deletable. Built-in rows keep the IsDeleteEnabled value they were created with.
            if (((RecapMaterial)sender).Name != null && ((RecapMaterial)sender).NameFixed == null)
                ((RecapMaterial)sender).IsDeleteEnabled = true;

            // Cost basis for the recapitalization call below. For the row named "Annual O&M" it is
            // also added once to the result; for example, a basis of 1000 gives the routine's
            // result plus 1000. That match uses the display Name, not NameFixed.
            decimal materialCost;

            // UseCustomCost picks MaterialCostCustom over the default cost that
            // UpdateRecapMaterialCostDefault supplies.
            if (((RecapMaterial)sender).UseCustomCost)
            {
                materialCost = ((RecapMaterial)sender).MaterialCostCustom;
            }
            else
            {
                materialCost = ((RecapMaterial)sender).MaterialCostDefault;
            }

            //simple calc
            if (((RecapMaterial)sender).Name == "Annual O&M")
            {
                ((RecapMaterial)sender).TotalCost =
                  HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                                                        RecapitalizationCostInflationRate, ((RecapMaterial)sender).LifeCycle,
                                                                        materialCost, ((RecapMaterial)sender).PercentReplacement) + materialCost;
            }
            else
            {
                ((RecapMaterial)sender).TotalCost =
                  HydrogenPeroxideCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                                                                        RecapitalizationCostInflationRate, ((RecapMaterial)sender).LifeCycle,
                                                                        materialCost, ((RecapMaterial)sender).PercentReplacement);
            }
            //add to CalcRecapitalizationCostTotal
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }

        #region Recap Backup Fields

        /// <summary>
        /// Life-cycle and percent-replacement settings for the built-in components.
        /// InitRecapMaterials copies them into the rows, and the CalcRecapitalizationCost getters
        /// use them directly, so edits to a row's own LifeCycle do not flow back into these fields.
        /// </summary>
        public double RecapitalizationCostLifeCycleDosingSkid
        {
            get => _recapitalizationCostLifeCycleDosingSkid;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleDosingSkid, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostLifeCycleDosingSkid;

        public double RecapitalizationCostPercentReplacementDosingSkid
        {
            get => _recapitalizationCostPercentReplacementDosingSkid;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementDosingSkid, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostPercentReplacementDosingSkid;

        public double RecapitalizationCostLifeCycleStorageBuilding
        {
            get => _recapitalizationCostLifeCycleStorageBuilding;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleStorageBuilding, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostLifeCycleStorageBuilding;

        public double RecapitalizationCostPercentReplacementStorageBuilding
        {
            get => _recapitalizationCostPercentReplacementStorageBuilding;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementStorageBuilding, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostPercentReplacementStorageBuilding;

        public double RecapitalizationCostLifeCyclePOLYTank
        {
            get => _recapitalizationCostLifeCyclePOLYTank;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCyclePOLYTank, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostLifeCyclePOLYTank;

        public double RecapitalizationCostPercentReplacementPOLYTank
        {
            get => _recapitalizationCostPercentReplacementPOLYTank;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementPOLYTank, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostPercentReplacementPOLYTank;

        public double RecapitalizationCostLifeCycleSteelTank
        {
            get => _recapitalizationCostLifeCycleSteelTank;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleSteelTank, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostLifeCycleSteelTank;

        public double RecapitalizationCostPercentReplacementSteelTank
        {
            get => _recapitalizationCostPercentReplacementSteelTank;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementSteelTank, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostPercentReplacementSteelTank;

        public double RecapitalizationCostLifeCycleConcreteSecCont
        {
            get => _recapitalizationCostLifeCycleConcreteSecCont;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleConcreteSecCont, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostLifeCycleConcreteSecCont;

        public double RecapitalizationCostPercentReplacementConcreteSecCont
        {
            get => _recapitalizationCostPercentReplacementConcreteSecCont;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementConcreteSecCont, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostPercentReplacementConcreteSecCont;

        public double RecapitalizationCostLifeCycleExtConcPad
        {
            get => _recapitalizationCostLifeCycleExtConcPad;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleExtConcPad, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostLifeCycleExtConcPad;

        public double RecapitalizationCostPercentReplacementExtConcPad
        {
            get => _recapitalizationCostPercentReplacementExtConcPad;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementExtConcPad, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostPercentReplacementExtConcPad;

        public double RecapitalizationCostLifeCycleCleanWaterTank
        {
            get => _recapitalizationCostLifeCycleCleanWaterTank;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleCleanWaterTank, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostLifeCycleCleanWaterTank;

        public double RecapitalizationCostPercentReplacementCleanWaterTank
        {
            get => _recapitalizationCostPercentReplacementCleanWaterTank;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementCleanWaterTank, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostPercentReplacementCleanWaterTank;

        public double RecapitalizationCostLifeCycleEyeWashStation
        {
            get => _recapitalizationCostLifeCycleEyeWashStation;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleEyeWashStation, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostLifeCycleEyeWashStation;

        public double RecapitalizationCostPercentReplacementEyeWashStation
        {
            get => _recapitalizationCostPercentReplacementEyeWashStation;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementEyeWashStation, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostPercentReplacementEyeWashStation;

        public double RecapitalizationCostLifeCycleBuildingHeater
        {
            get => _recapitalizationCostLifeCycleBuildingHeater;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleBuildingHeater, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostLifeCycleBuildingHeater;

        public double RecapitalizationCostPercentReplacementBuildingHeater
        {
            get => _recapitalizationCostPercentReplacementBuildingHeater;
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacementBuildingHeater, value, CalcPropertiesStringArray);
        }
        private double _recapitalizationCostPercentReplacementBuildingHeater;
        #endregion Recap Backup Fields

        #endregion Recapitalization Costs

        #endregion Public Properties

        /// <summary>
        /// Created once in the constructor and bound to OpenCurrentFile, SaveCurrentFile, ShowHelp,
        /// SetConcentrationOfHPConstants and SyncWithMainUi respectively.
        /// </summary>
        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand HelpCommand { get; }
        public ICommand SyncCommand { get; }
        public ICommand SetConcentrationOfHPCommand { get; }

        #region Dialog Commands

        public ICommand ShowMessageDialogCommandAbout
        {
            get
            {
                // Each dialog command is built on first read and cached in its field, so every
                // binding shares one SimpleCommand instance. CanExecute is always true.
                return _showMessageDialogCommandAbout ?? (_showMessageDialogCommandAbout =
                           new SimpleCommand
                           {
                               CanExecuteDelegate = x => true,
                               ExecuteDelegate = x => RunCustomDialog()
                           });
            }
        }
        private ICommand _showMessageDialogCommandAbout;

        /// <summary>
        /// Shows the about dialog through the dialog coordinator. The close callback hides the same
        /// customDialog instance that was shown.
        /// </summary>
        private async void RunCustomDialog()
        {
            var customDialog = new CustomDialog
            {
                Title = "About Hydrogen Peroxide"
            };

            var customDialogViewModel = new CustomDialogViewModel(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            })
            {
                Message = Properties.Resources.infoHydrogenPeroxide,
                Image = new Uri("/Images/vertical-flow-pond.png", UriKind.Relative)
            };

            customDialog.Content = new CustomDialogInfo { DataContext = customDialogViewModel };

            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }

        public ICommand ShowMessageDialogCommandTbd
        {
            get
            {
                return _showMessageDialogCommandTbd ?? (_showMessageDialogCommandTbd = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message = "To Be Determined";

                        // The message box is titled with ModuleType, as in ErrorMessageAsync.
                        await _dialogCoordinator.ShowMessageAsync(
                            this, ModuleType, message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandTbd;

        public ICommand ShowMessageDialogCommandWaterQuality
        {
            get
            {
                return _showMessageDialogCommandWaterQuality ?? (_showMessageDialogCommandWaterQuality = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message = Resources.infoWaterQualityHydrogenPeroxide;

                        await _dialogCoordinator.ShowMessageAsync(
                            this, "Water Quality & Flow Input", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandWaterQuality;

        public ICommand ShowMessageDialogCommandChemicalSolution
        {
            get
            {
                return _showMessageDialogCommandChemicalSolution ?? (_showMessageDialogCommandChemicalSolution = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message = Resources.infoHydrogenPeroxide;

                        await _dialogCoordinator.ShowMessageAsync(
                            this, "Hydrogen Peroxide", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandChemicalSolution;

        public ICommand ShowMessageDialogCommandChemicalConsumption
        {
            get
            {
                return _showMessageDialogCommandChemicalConsumption ?? (_showMessageDialogCommandChemicalConsumption = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        // The help text is built inline here, while the other sections read theirs
                        // from Resources.
                        var message = "This section offers users two methods to estimate the annual chemical consumption, Stoichiometric, and Titration." +
                            " The sizing summary expresses both the gallons of 35% or 50% Hydrogen Peroxide consumed on both a daily and annual basis." +
                            "\r\n\r\n" +
                            "\tStoichiometric – This method estimates the chemical consumption by using the user-specified information under the Water Quality & Flow Input Information heading. The method uses the values for Typical Flow and Ferrous Iron to calculate the quantity of peroxide needed to fully oxidize the reported iron concentration. The stoichiometric relationship used is that 1ml of 35% Peroxide will oxidize 1307.5 mg of ferrous iron and 1ml of 50% peroxide will oxidize 1969.3 mg of ferrous iron." +
                            "\r\n\r\n" +
                            "\tTitration – The titration method allows users to input the results of field or bench titrations that empirically determine the required dose to achieve effluent standards. The program assumes the user is entering the gallons of 35% peroxide required per gallon of treated water to achieve a desired final dissolved iron concentration.";

                        await _dialogCoordinator.ShowMessageAsync(
                            this, "Hydrogen Peroxide Chemical Consumption", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandChemicalConsumption;

        public ICommand ShowMessageDialogCommandEquipment
        {
            get
            {
                return _showMessageDialogCommandEquipment ?? (_showMessageDialogCommandEquipment = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message = Resources.infoEquipmentHydrogenPeroxide;

                        await _dialogCoordinator.ShowMessageAsync(
                            this, "Equipment & System Installation", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandEquipment;

        public ICommand ShowMessageDialogCommandAnnualCostInput
        {
            get
            {
                return _showMessageDialogCommandAnnualCostInput ?? (_showMessageDialogCommandAnnualCostInput = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message = Resources.infoAnnualCostInputHydrogenPeroxide;

                        await _dialogCoordinator.ShowMessageAsync(
                            this, "Annual cost Input", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandAnnualCostInput;

        public ICommand ShowMessageDialogHPDosingSystem
        {
            get
            {
                return _showMessageDialogHPDosingSystem ?? (_showMessageDialogHPDosingSystem =
                    new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            var message = Resources.infoHydrogenPeroxideDosingSystem;

                            await _dialogCoordinator.ShowMessageAsync(
                                this, "Hydrogen Peroxide Dosing System", message, MessageDialogStyle.Affirmative);
                        }
                    });
            }
        }
        private ICommand _showMessageDialogHPDosingSystem;

        public ICommand ShowMessageDialogHPTankStorage
        {
            get
            {
                return _showMessageDialogHPTankStorage ?? (_showMessageDialogHPTankStorage =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message = Resources.infoHPTankStorageBuilding;

                        await _dialogCoordinator.ShowMessageAsync(
                            this, "Hydrogen Peroxide Tank Storage Building, Concrete Pad & Safety Items", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }
        private ICommand _showMessageDialogHPTankStorage;

        public ICommand ShowMessageDialogCommandOtherCapitalItems
        {
            get
            {
                return _showMessageDialogCommandOtherCapitalItems ?? (_showMessageDialogCommandOtherCapitalItems =
                    new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            var message = Resources.infoOtherItemsCapitalLS;

                            await _dialogCoordinator.ShowMessageAsync(
                                this, "Other Capital Cost Items", message, MessageDialogStyle.Affirmative);
                        }
                    });
            }
        }
        private ICommand _showMessageDialogCommandOtherCapitalItems;

        public ICommand ShowMessageDialogCommandOtherAnnualItems
        {
            get
            {
                return _showMessageDialogCommandOtherAnnualItems ?? (_showMessageDialogCommandOtherAnnualItems =
                    new SimpleCommand
                    {
                        CanExecuteDelegate = x => true,
                        ExecuteDelegate = async x =>
                        {
                            var message = Resources.infoOtherItemsAnnualLS;

                            await _dialogCoordinator.ShowMessageAsync(
                                this, "Other Annual Cost Items", message, MessageDialogStyle.Affirmative);
                        }
                    });
            }
        }
        private ICommand _showMessageDialogCommandOtherAnnualItems;

        public ICommand ShowMessageDialogCommandSizingSummary
        {
            get
            {
                return _showMessageDialogCommandSizingSummary ?? (_showMessageDialogCommandSizingSummary = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message = Resources.infoSizingSummaryHydrogenPeroxide;

                        await _dialogCoordinator.ShowMessageAsync(
                            this, "Sizing Summary", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandSizingSummary;

        public ICommand ShowMessageDialogCommandCapitalCost
        {
            get
            {
                return _showMessageDialogCommandCapitalCost ?? (_showMessageDialogCommandCapitalCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message = Resources.infoCapitalCostHydrogenPeroxide;

                        await _dialogCoordinator.ShowMessageAsync(
                            this, "Captial Cost", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandCapitalCost;

        public ICommand ShowMessageDialogCommandAnnualCost
        {
            get
            {
                return _showMessageDialogCommandAnnualCost ?? (_showMessageDialogCommandAnnualCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message = Resources.infoAnnualCostHydrogenPeroxide;

                        await _dialogCoordinator.ShowMessageAsync(
                            this, "Annual Cost", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandAnnualCost;

        public ICommand ShowMessageDialogCommandRecapitalizationCost
        {
            get
            {
                return _showMessageDialogCommandRecapitalizationCost ?? (_showMessageDialogCommandRecapitalizationCost = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message = Resources.infoRecapitalizationCostHP;

                        await _dialogCoordinator.ShowMessageAsync(
                            this, "Net Present Value", message, MessageDialogStyle.Affirmative);
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandRecapitalizationCost;

        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ?? (_showMessageDialogCommandPrintPreview = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        // Clears IsInModulePreview, stamps the print date and opens a new preview
                        // window on this view model, then closes the module flyout. Each run
                        // replaces printWindowPreview with a new window.
                        IsInModulePreview = false;

                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

                        printWindowPreview = new PrintDialogHydrogenPeroxidePreview(this);
                        printWindowPreview.Show();
                        IsOpenFlyoutModule = false;
                    }
                });
            }
        }
        /// <summary>
        /// Hold the last print and preview windows created by the commands. Each execution
        /// overwrites the reference.
        /// </summary>
        public PrintDialogHydrogenPeroxide printWindow;
        public PrintDialogHydrogenPeroxidePreview printWindowPreview;

        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {
                return _showMessageDialogCommandPrint ?? (_showMessageDialogCommandPrint = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        // Same date stamp as the preview. The print window is constructed here and
                        // is not shown by this command.
                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                        printWindow = new PrintDialogHydrogenPeroxide(this, null);
                        IsOpenFlyoutModule = false;
                    }
                });
            }
        }
        private ICommand _showMessageDialogCommandPrintPreview;
        private ICommand _showMessageDialogCommandPrint;


        /// <summary>
        /// Plain auto-property with no change notification. It is assigned before each print window
        /// is constructed, so that window reads the new date.
        /// </summary>
        public string GetCurrentDate { get; set; }

        /// <summary>
        /// Opens the help page path from PathHelper through Process.Start and closes the module
        /// flyout.
        /// </summary>
        public void ShowHelp()
        {
            Process.Start(PathHelper.GetHelpPath("TestHtmlPage.html"));

            IsOpenFlyoutModule = false;
        }

        #endregion Dialog Commands

        #region Error Windows

        /// <summary>
        /// Error state for the error flyout. CalcBldgError drives it through ShowError and
        /// ShowNoError.
        /// </summary>
        public bool IsError
        {
            get => _isError;
            set => ChangeAndNotify(ref _isError, value);
        }
        private bool _isError;

        public bool IsMajorError
        {
            get => _isMajorError;
            set => ChangeAndNotify(ref _isMajorError, value);
        }
        private bool _isMajorError;

        public string ErrorMessage
        {
            get => _errorMessage;
            set => ChangeAndNotify(ref _errorMessage, value);
        }
        private string _errorMessage;

        public string ErrorMessageShort
        {
            get => _errorMessageShort;
            set => ChangeAndNotify(ref _errorMessageShort, value);
        }
        private string _errorMessageShort;

        /// <summary>
        /// Clears the flags and both messages. IsOpenFlyoutError is left unchanged.
        /// </summary>
        private void ShowNoError()
        {
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        private void ShowError()
        {
            IsError = true;
            IsMajorError = false;
            IsOpenFlyoutError = true;

            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Puts the text in ErrorMessageShort, empties ErrorMessage and opens the flyout. isError
        /// decides the value of IsError, and IsMajorError is always cleared.
        /// </summary>
        private void ShowError(string message, bool isError = true)
        {
            IsError = isError;
            IsMajorError = false;
            IsOpenFlyoutError = true;

            ErrorMessage = "";
            ErrorMessageShort = message;
        }

        private void ShowMajorError()
        {
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;

            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Shows a message box titled with ModuleType. As an async void method it returns to the
        /// caller before the box closes and cannot be awaited.
        /// </summary>
        public async void ErrorMessageAsync(string message)
        {
            await _dialogCoordinator.ShowMessageAsync(
                            this, ModuleType, message, MessageDialogStyle.Affirmative);
        }

        public bool IsOpenFlyoutError
        {
            get => _isOpenFlyoutError;
            set => ChangeAndNotify(ref _isOpenFlyoutError, value);
        }
        private bool _isOpenFlyoutError;

        public bool IsOpenFlyoutModule
        {
            get => _isOpenFlyoutModule;
            set => ChangeAndNotify(ref _isOpenFlyoutModule, value);
        }
        private bool _isOpenFlyoutModule;

        #endregion Error Windows

        #region NotifyPropertyChanged Classes

        /// <summary>
        /// Set by Subscribe. Unsubscribe expects Subscribe to have run first; otherwise Dispose is
        /// called on null.
        /// </summary>
        private IDisposable unsubscriber;

        public virtual void Subscribe(IObservable<SharedData> provider)
        {
            unsubscriber = provider.Subscribe(this);
        }
        public virtual void Unsubscribe()
        {
            unsubscriber.Dispose();
        }

        #region Retention Groups

        //Hydrogen Peroxide
        public string RetentionGroupNameHP
        {
            get {
                // Rebuilt from a prefix and CurrentGuid on every read, so two instances with
                // different CurrentGuid values never share a group name. The other
                // RetentionGroupName properties below follow the same rule with their own
                // prefixes.
                _retentionGroupNameHP = "RetentionHP_" + CurrentGuid.ToString();
                return _retentionGroupNameHP;
            }
            set => ChangeAndNotify(ref _retentionGroupNameHP, value, CalcPropertiesStringArray);
        }

        //Storage Building
        public string RetentionGroupNameSBHP
        {
            get {
                _retentionGroupNameSBHP = "RetentionSBHP_" + CurrentGuid.ToString();
                return _retentionGroupNameSBHP;
            }
            set => ChangeAndNotify(ref _retentionGroupNameSBHP, value, CalcPropertiesStringArray);
        }

        //ExtConcretePad
        public string RetentionGroupNameECPHP
        {
            get {
                _retentionGroupNameECPHP = "RetentionECPHP_" + CurrentGuid.ToString();
                return _retentionGroupNameECPHP;
            }
            set => ChangeAndNotify(ref _retentionGroupNameECPHP, value, CalcPropertiesStringArray);
        }

        //Equipment and System Installation
        public string RetentionGroupNameInstallHP
        {
            get {
                _retentionGroupNameInstallHP = "RetentionInstallHP_" + CurrentGuid.ToString();
                return _retentionGroupNameInstallHP;
            }
            set => ChangeAndNotify(ref _retentionGroupNameInstallHP, value, CalcPropertiesStringArray);
        }

        //Annual OandM
        public string RetentionGroupNameOandMHP
        {
            get {
                _retentionGroupNameOandMHP = "RetentionOandMHP_" + CurrentGuid.ToString();
                return _retentionGroupNameOandMHP;
            }
            set => ChangeAndNotify(ref _retentionGroupNameOandMHP, value, CalcPropertiesStringArray);
        }

        //Chemical
        public string RetentionGroupNameChemicalHP
        {
            get {
                _retentionGroupNameChemicalHP = "RetentionChemicalHP_" + CurrentGuid.ToString();
                return _retentionGroupNameChemicalHP;
            }
            set => ChangeAndNotify(ref _retentionGroupNameChemicalHP, value, CalcPropertiesStringArray);
        }

        //Electric
        public string RetentionGroupNameElectricHP
        {
            get {
                _retentionGroupNameElectricHP = "RetentionElectricHP_" + CurrentGuid.ToString();
                return _retentionGroupNameElectricHP;
            }
            set => ChangeAndNotify(ref _retentionGroupNameElectricHP, value, CalcPropertiesStringArray);
        }

        //ChemicalComparison
        public string RetentionGroupNameChemicalComp
        {
            get {
                _retentionGroupNameChemicalComp = "RetentionChemicalComp_" + CurrentGuid.ToString();
                return _retentionGroupNameChemicalComp;
            }
            set => ChangeAndNotify(ref _retentionGroupNameChemicalComp, value, CalcPropertiesStringArray);
        }

        #endregion

        #region IObserver Implementation

        public void OnNext(SharedData data)
        {
            // Replaces the entry with the same ModuleId in place and returns, or appends the data
            // when none matches. Only the append path calls UpdateRecapitalizationValues directly.
            // Names already cached by CompanyName, ProjectName and SiteName are not refreshed by
            // new data.
            if (SharedDataCollection.Count != 0)
            {
                int i = 0;
                foreach (SharedData sd in SharedDataCollection)
                {
                    if (sd.ModuleId == data.ModuleId)
                    {
                        SharedDataCollection[i] = data;
                        return;
                    }

                    i++;
                }
            }

            SharedDataCollection.Add(data);

            UpdateRecapitalizationValues();
        }

        public void OnError(Exception error)
        {
            Console.Write("OnError()!");
        }

        public void OnCompleted()
        {
            Console.Write("OnCompleted()");
        }

        private void SharedDataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateRecapitalizationValues();
        }

        public void UpdateRecapitalizationValues()
        {
            foreach (var sd in SharedDataCollection.ToList())
            {
            }
        }

        #endregion

        public void SyncWithMainUi()
        {
            //test code - change this value to update all apps to have the same data
            Dummy = random.Next(1000);
            UpdateRecapitalizationValues();
        }

        public double Dummy
        {
            get => _dummy;
            set => ChangeAndNotify(ref _dummy, value, CalcPropertiesStringArray);
        }

        #region ContextMenus

        public ICommand DeleteCommand { get; }

        //Selected the right-clicked item and call it
        //inside another method responsible for the action you need to 
        //perform like delete.
        public void SelecteditemMethod(object parameter)
        {
            // Skips null and the grid's new-row placeholder, whose ToString is
            // "{NewItemPlaceholder}". Any other parameter must be a RecapMaterial. Removing it
            // triggers the collection handler, which unhooks the row and re-sums the total.
            if (parameter != null)
            {
                if (parameter.ToString() != "{NewItemPlaceholder}")
                {
                    RecapMaterial testregion = (RecapMaterial)parameter;
                    RecapMaterials.Remove(testregion);
                }
            }
        }
        
        #endregion ContextMenus

        public RecapMaterial SelectedItems
        {
            get { return _SelectedItems; }
            set
            {
                _SelectedItems = value;
                OnPropertyChanged("SelectedItems");//notify
            }
        }
        
        /// <summary>
        /// Save this viewmodel's properties to an xml file
        /// </summary>
        public void SaveCurrentFile()
        {
            // Every public property is read by reflection, including Calc getters and commands, so
            // saving runs their side effects, such as the building area check and the grid flags.
            // Each value becomes a name and value item.
            List<Item> properties = new List<Item>();
            foreach (var prop in GetType().GetProperties())
            {
                properties.Add(new Item(prop.Name, prop.GetValue(this)));
            }

            // The default file name is ModuleType. Cancelling the dialog writes nothing but still
            // closes the module flyout.
            var saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "AMD Treat Hydrogen Peroxide Module file (*.HPModule)|*.HPModule",
                FileName = ModuleType
            };

            if (saveFileDialog.ShowDialog() == true)
            {
                // Writes the items, then each RecapMaterial as attributes. A null Name or
                // NameFixed becomes an empty string, and a null property value gives an empty
                // value element.
                var xml = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("module",
                    new XElement("items",
                    from item in properties
                    select new XElement("item",
                        new XElement("name", item.Name),
                        new XElement("value", item.Value)
                    )),

                new XElement("RecapMaterials",
                    from x in RecapMaterials
                    select new XElement("RecapMaterial",
                        new XAttribute("Name", x.Name ?? ""),
                        new XAttribute("NameFixed", x.NameFixed ?? ""),
                        new XAttribute("YearInstalled", x.YearInstalled),
                        new XAttribute("PercentReplacement", x.PercentReplacement),
                        new XAttribute("LifeCycle", x.LifeCycle),
                        new XAttribute("MaterialCostDefault", x.MaterialCostDefault),
                        new XAttribute("MaterialCostCustom", x.MaterialCostCustom),
                        new XAttribute("IsNameEnabled", x.IsNameEnabled),
                        new XAttribute("IsSelected", x.IsSelected),
                        new XAttribute("Installation", x.Installation),
                        new XAttribute("IsDeleteEnabled", x.IsDeleteEnabled),
                        new XAttribute("IsInModulePreview", x.IsInModulePreview),
                        new XAttribute("UseCustomCost", x.UseCustomCost),
                        new XAttribute("TotalCost", x.TotalCost)
                    ))
                ));

                xml.Save(saveFileDialog.FileName);
            }

            IsOpenFlyoutModule = false;
        }

        public void AddModuleElement(XDocument xmlDoc)
        {
            // Adds this module and its recapitalization rows to the given document through the
            // base helper.
            AddModuleElementWithRecap(xmlDoc, this, RecapMaterials);
        }

        /// <summary>
        /// Set while loading so that InitRecapMaterials leaves the loaded rows alone.
        /// OpenCurrentFile and the constructor set it before each load and clear it afterwards.
        /// </summary>
        public bool InOpenFileMode { get; set; }

        /// <summary>
        /// Load properties from an xml file into this viewmodel and update all the bindings
        /// </summary>
        public void OpenCurrentFile()
        {
            InOpenFileMode = true;

            var openFileDialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "AMD Treat Hydrogen Peroxide Module file (*.HPModule)|*.HPModule"
            };

            if (openFileDialog.ShowDialog() == true)
            {
                var xmlDoc = XDocument.Load(openFileDialog.FileName);

                // A fresh collection is created and hooked before OpenXmlAndAssignXDocumentValues
                // fills it, so loaded rows get PropertyChanged handlers as they are added.
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                OpenXmlAndAssignXDocumentValues(ShortName, xmlDoc, RecapMaterials);
            }

            // Runs whether or not a file was chosen. If the dialog was cancelled, the current rows
            // stay and are refreshed and re-summed.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            InOpenFileMode = false;
        }

        //initialize DropDowns
        private void InitiatializeDropDowns()
        {
            // Item names must be exactly "35%" and "50%", because the concentration, density and
            // unit-cost getters compare SelectedConcentrationOfHPName with "35%".
            ConcentrationOfHPList = new List<GeneralItem>
            {
                new GeneralItem {Name = "35%", Value = 35.0},
                new GeneralItem {Name = "50%", Value = 50.0}
            };
        }

        private List<Unsubscriber> unsubscribers = new List<Unsubscriber>();

        #endregion NotifyPropertyChanged Classes

        /// <summary>
        /// Main Constructor
        /// </summary>
        /// <param name="dialogCoordinator"></param>
        /// <param name="xmlDocument"></param>
        public HydrogenPeroxideViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            // Commands are created before any property assignment. The Calc name array is built
            // next, so every setter below receives it.
            _dialogCoordinator = dialogCoordinator;

            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);
            SetConcentrationOfHPCommand = new RelayCommandWithParameter(SetConcentrationOfHPConstants);
            SyncCommand = new RelayCommand(SyncWithMainUi);

            // Built from this object's property names before any setter that passes
            // CalcPropertiesStringArray runs, so those setters never receive a null array during
            // construction.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            //Set this later
            ModuleType = "Hydrogen Peroxide";
            ModuleTreatmentType = "Active";
            ShortName = "HydrogenPeroxide";

            //Set ModuleId
            ModuleId = random.Next(1000);

            //Init Error Handler
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";

            //set defualt value
            SystemInstallCostOptionsProperty = RadioButtonsSystemInstallationOptionsEnum.OptionCostMultiplier;
            AnnualCostChemicalOptionsProperty = RadioButtonsAnnualCostChemicalOptionsEnum.OptionEstimate;
            AnnualCostOperationAndMaintanenceOptionsProperty = RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum.OptionCostMultiplier;
            AnnualCostElectricOptionsProperty = RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricEstimate;
            // Default tank choice. CalcTankVolume is then 5600 and the steel tank default cost
            // applies.
            HPTankSizeOptionsProperty = RadioButtonsHPTankSizeOptionsEnum.Option5600Gallon;
            // Going through the setter also sets ShowStoichiometric to true and ShowTitration to
            // false.
            ChemicalConsumptionOptionsProperty = RadioButtonsChemicalConsumptionOptionsEnum.OptionStoichiometric;

            //test code
            Dummy = 0.0;

            //Initialize RecapGrid for overflow of total items
            RecapMaterialGrid1 = false;
            RecapMaterialGrid2 = false;
            RecapMaterialGrid3 = false;

            ShowRefillFrequency = true;
            ShowReserveCapacity = true;
            ShowStoichiometric = true;

            //Open Single XMLDocument
            if (xmlDocument != null)
            {
                // With an XDocument, the module is filled from it into a freshly hooked collection
                // and InitRecapMaterials is not called, so the rows come only from the document.
                InOpenFileMode = true;

                RecapMaterials = new ObservableCollection<RecapMaterial>();
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                OpenXmlAndAssignXDocumentValues(ShortName, xmlDocument, RecapMaterials);

                InOpenFileMode = false;
            }
            //Open DataFile
            else
            {
                // Without a document, the default data file is loaded first and InitRecapMaterials
                // then builds the default rows from the values present after that load.
                InOpenFileMode = false;

                //Open Archived File
                OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-hydrogen-peroxide.xml"));

                //init RecapMaterialsList with Default Data
                InitRecapMaterials();
            }

            //close module AdvSettings
            IsOpenFlyoutModule = false;

            //initialize droplistviews
            InitiatializeDropDowns();

            // Runs on both paths, so row defaults, row totals and the overall total reflect the
            // values just loaded.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            //Init Defaults for Calculations
            if (xmlDocument == null)
            {
                // Only for a fresh module: these replace whatever the default data gave for the
                // pad size and the user pad cost. A loaded document keeps its own values.
                HPExteriorSizeEstimate = new decimal(100.0);
                HPUserSpecifiedExteriorConcretePadCost = new decimal(100.0);
            }

            //used with M2T and one or more graphs
            SharedDataCollection.CollectionChanged += SharedDataCollectionChanged;

            //used with contextmenu deletion
            DeleteCommand = new RelayCommandWithParameter(SelecteditemMethod);
        }
        /// <summary>
        /// Always returns 0.00. The setter stores and notifies, but that does not change what the
        /// getter returns.
        /// </summary>
        public double ClearAndGrubAreaData
        {
            get
            {
                return 0.00;
            }
            set => ChangeAndNotify(ref _clearAndGrubAreaData, value);
        }
    }
}
