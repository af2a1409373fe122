/*
 * Holds the inputs, selections and working values of a polymer dosing cost module as bindable WPF
 * view-model state, with one backing field per property. Most setters hand the field, the new
 * value, the property name and CalcPropertiesStringArray to ChangeAndNotify. A few setters also
 * keep other state in step. Choosing a polymer type resets the show flags, renames the equipment
 * expander, re-runs the DryPolymerOptionsEnumProperty setter and rebuilds the recap materials.
 * Choosing a bag size re-derives the 55/1650 flags from the current type. Company, project and
 * site names fall back to values read from SharedDataCollection while their own fields are still
 * null.
 */
using AMDTreat.Models;
using AMDTreat.ViewModels;
using AMDTreat.Views;
using ExcelDataReader;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Windows;
using System.Windows.Input;

namespace AMDTreat.ViewModels
{
    public partial class PolymerViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        #region Fields

        private string _ModuleType;
        private string _moduleName;
        /// <summary>
        /// _companyName, _projectName and _siteName also act as caches: null means the getter will
        /// look the value up in SharedDataCollection again on its next read.
        /// </summary>
        private string _companyName;
        private string _projectName;
        private string _siteName;

        /// <summary>
        /// Three independent flags, each bound through its own RecapMaterialGridN property; nothing
        /// shown here ties them to each other.
        /// </summary>
        private bool _recapMaterialGrid1;
        private bool _recapMaterialGrid2;
        private bool _recapMaterialGrid3;

        private double _typicalFlow;
        private double _densityOfWater;
        private double _targetPolymerDose;

        /// <summary>
        /// Backs PolymerOptionsProperty. After each set of that property, at most one of the three
        /// show flags below is true, because the setter clears all of them before raising the one
        /// that matches.
        /// </summary>
        private RadioButtonsPolymerOptionsEnum _polymerptionsProperty;
        private bool _showDryPolymer;
        private bool _showEmulsionPolymer;
        private bool _showPreDilutedPolymer;
        private bool _calcShowDryPolymerOrEmulsionPolymer;

        /// <summary>
        /// Bag-size choice (55 or 1650 option) behind DryPolymerOptionsProperty. It is separate
        /// from _dryPolymerOptionsEnumProperty further down, which is a different enum type.
        /// </summary>
        private RadioButtonsDryPolymerOptionsEnum _dryPolymerOptionsProperty;
        /// <summary>
        /// Both flags are cleared on every set of DryPolymerOptionsProperty or
        /// PolymerOptionsProperty. They end up true only while dry polymer is the chosen type.
        /// </summary>
        private bool _show55DryPolymer;
        private bool _show1650DryPolymer;

        /// <summary>
        /// Dry polymer inputs. The made-down strength also serves as the upper bound reported for
        /// the dilution-water value through the Calc...Maximum and tooltip getters.
        /// </summary>
        private double _densityOfDryPolymer;
        private double _activityOfDryPolymer;
        private double _desiredSolutionStrengthOfMadeDownPolymer;
        private double _desiredSolutionOfMadeDownPolymerInDilutionWater;

        /// <summary>
        /// Emulsion polymer inputs, parallel to the dry polymer ones but with no made-down
        /// strength.
        /// </summary>
        private double _densityOfEmulsionPolymer;
        private double _activityOfEmulsionPolymer;
        private double _desiredSolutionOfEmulsionPolymerInDilutionWater;

        /// <summary>
        /// Pre-diluted polymer inputs; unlike the other two types, this one carries its own
        /// solution strength.
        /// </summary>
        private double _densityOfPreDilutedPolymer;
        private double _activityOfPreDilutedPolymer;
        private double _solutionStrengthOfPreDilutedPolymer;

        private double _calcDesiredSolutionOfMadeDownPolymerInDilutionWaterMaximum;
        private string _calcDesiredSolutionOfMadeDownPolymerInDilutionWaterToolTip;

        private string _expanderEquipmentName;

        /// <summary>
        /// Each equipment item has the same shape: an Is flag for inclusion, a radio enum choosing
        /// between Estimate and Custom flags, user-entered decimal amounts, and matching
        /// _calc-prefixed decimal fields.
        /// </summary>
        private bool _isXLHDPEDayTank;
        private bool _isXLHDPEDayTankEstimate;
        private decimal _xLHDPEDayTankEstimate;
        private decimal _calcXLHDPEDayTankEstimate;
        private bool _isXLHDPEDayTankCustom;
        private decimal _xLHDPEDayTankCustom;
        private decimal _calcXLHDPEDayTankCustom;
        private RadioButtonsXLHDPEOptionsEnum _xLHDPEOptionsEnumProperty;

        private bool _isTwoDiaphragmPumps;
        private RadioButtonsTwoDiaphragmPumpsOptionsEnum _twoDiaphragmPumpsOptionsEnumProperty;
        private bool _isTwoDiaphragmPumpsEstimate;
        private bool _isTwoDiaphragmPumpsCustom;
        private decimal _twoDiaphragmPumpsEstimate;
        private decimal _calcTwoDiaphragmPumpsEstimate;
        private decimal _twoDiaphragmPumpsCustom;
        private decimal _calcTwoDiaphragmPumpsCustom;

        /// <summary>
        /// Backs DryPolymerOptionsEnumProperty, which is re-run by the PolymerOptionsProperty
        /// setter. Its enum type differs from the one in _dryPolymerOptionsProperty.
        /// </summary>
        private RadioButtonsDryPolymerOptionsEnumProperty _dryPolymerOptionsEnumProperty;
        private bool _isManualDryPolymer;

        private bool _isAutomaticDryPolymer;
        private bool _isAutomaticDryPolymerMakeDown;
        private bool _isAutomaticDryPolymerMakeDownEstimate;
        private bool _isAutomaticDryPolymerMakeDownCustom;
        private RadioButtonAutomaticDryPolymerMakeDownOptionsEnumProperty _automaticDryPolymerMakeDownOptionsEnumProperty;

        private decimal _automaticDryPolymerMakeDownEstimate;
        private decimal _calcAutomaticDryPolymerMakeDownEstimate;
        private decimal _automaticDryPolymerMakeDownCustom;
        private decimal _calcAutomaticDryPolymerMakeDownCustom;


        /// <summary>
        /// The bulk bag feeder has a single amount plus its _calc twin, with no Estimate/Custom
        /// pair.
        /// </summary>
        private bool _isAutomaticBulkBagSackFeeder;
        private decimal _automaticBulkBagSackFeeder;
        private decimal _calcAutomaticBulkBagSackFeeder;

        private bool _isAutomaticPolymerDosingAndDiaphragmPumpSkid;
        private decimal _polymerDosingAndDiaphragmPumpSkidEstimate;
        private decimal _calcPolymerDosingAndDiaphragmPumpSkidEstimate;
        private decimal _polymerDosingAndDiaphragmPumpSkidCustom;
        private decimal _calcPolymerDosingAndDiaphragmPumpSkidCustom;
        private bool _isAutomaticPolymerDosingAndDiaphragmPumpSkidEstimate;
        private bool _isAutomaticPolymerDosingAndDiaphragmPumpSkidCustom;

        private RadioButtonAutomaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty _automaticPolymerDosingAndDiaphragmPumpSkidOptionsEnumProperty;

        /// <summary>
        /// Follows the same shape, except that only one _calc field exists for both the estimate
        /// and the custom amount.
        /// </summary>
        private bool _isEmulsionPolymerBlendingSkid;
        private bool _isEmulsionPolymerBlendingSkidEstimate;
        private bool _isEmulsionPolymerBlendingSkidCustom;

        private decimal _emulsionPolymerBlendingSkidEstimate;
        private decimal _emulsionPolymerBlendingSkidCustom;
        private EmulsionPolymerBlendingSkidEnum _emulsionPolymerBlendingOptionsEnumProperty;
        private decimal _calcEmulsionPolymerBlendingSkid;

        private bool _isPreDilutedPolymerEstimate;
        private bool _isPreDilutedPolymerCustom;

        /// <summary>
        /// In this group, quantities and unit prices are double while the computed costs are
        /// decimal, so a conversion sits between them.
        /// </summary>
        private bool _isDiaphragmDosingPump;
        private bool _isInlineSSStaticMixers;

        private double _diaphragmDosingPumpQuantity;
        private double _diaphragmDosingPump;
        private decimal _calcDiaphragmDosingPumpCost;

        private double _inlineSSStaticMixersQuantity;
        private double _inlineSSStaticMixers;
        private decimal _calcInlineSSStaticMixersCost;

        private decimal _preDilutedPolymerCustom;

        private PreDilutedPolymerTypesEnum _preDilutedPolymerTypesEnumProperty;

        /// <summary>
        /// Operating-time and price inputs. Water and electrical unit costs are double, while
        /// polymer unit prices are decimal.
        /// </summary>
        private double _polymerSystemOperationalTimeHrsPerDay;
        private double _polymerSystemOperationalTimeDaysPerYear;
        private double _unitCostOfWater;
        private double _polymerPumpPower;
        private double _electricalUnitCost;
        private decimal _unitPriceOfDryPolymer55lbs;

        /// <summary>
        /// Backs flags that pair the dry polymer type with a specific bag size.
        /// </summary>
        private bool _calcIsDryPolymerAnd55lbs;
        private bool _calcIsDryPolymerAnd1650lbs;

        private decimal _unitPriceOfDryPolymer1650lbs;
        private decimal _unitPriceOfEmulsionPolymerToteDelivered;
        private decimal _unitPriceOfPreDilutedPolymerToteDelivered;
        private double _userSpecifiedClearAndGrubArea;

        /// <summary>
        /// Five fixed slots for extra capital items. Each has a description, a double quantity and
        /// a decimal unit cost, with one _calc field per slot plus _calcOtherCapitalItemsCost.
        /// </summary>
        private string _OtherCapitalItemDescription1;
        private double _OtherCapitalItemQuantity1;
        private decimal _OtherCapitalItemUnitCost1;
        private string _OtherCapitalItemDescription2;
        private double _OtherCapitalItemQuantity2;
        private decimal _OtherCapitalItemUnitCost2;
        private string _OtherCapitalItemDescription3;
        private double _OtherCapitalItemQuantity3;
        private decimal _OtherCapitalItemUnitCost3;
        private string _OtherCapitalItemDescription4;
        private double _OtherCapitalItemQuantity4;
        private decimal _OtherCapitalItemUnitCost4;
        private string _OtherCapitalItemDescription5;
        private double _OtherCapitalItemQuantity5;
        private decimal _OtherCapitalItemUnitCost5;
        private decimal _calcOtherCapitalItemsCost;

        private decimal _calcOtherCapitalItem1Cost;
        private decimal _calcOtherCapitalItem2Cost;
        private decimal _calcOtherCapitalItem3Cost;
        private decimal _calcOtherCapitalItem4Cost;
        private decimal _calcOtherCapitalItem5Cost;


        /// <summary>
        /// Five fixed slots for extra annual items, laid out the same way as the capital slots.
        /// Their _calc fields are declared further down.
        /// </summary>
        private string _OtherAnnualItemDescription1;
        private double _OtherAnnualItemQuantity1;
        private decimal _OtherAnnualItemUnitCost1;
        private string _OtherAnnualItemDescription2;
        private double _OtherAnnualItemQuantity2;
        private decimal _OtherAnnualItemUnitCost2;
        private string _OtherAnnualItemDescription3;
        private double _OtherAnnualItemQuantity3;
        private decimal _OtherAnnualItemUnitCost3;
        private string _OtherAnnualItemDescription4;
        private double _OtherAnnualItemQuantity4;
        private decimal _OtherAnnualItemUnitCost4;
        private string _OtherAnnualItemDescription5;
        private double _OtherAnnualItemQuantity5;
        private decimal _OtherAnnualItemUnitCost5;

        /// <summary>
        /// Derived sizing values. _calcDaysPerLbsBag and _calcAnnualBagQuantity each have a string
        /// twin next to their double.
        /// </summary>
        private double _calcDoseCorrectedForPercentageActivity;
        private double _calcSystemOperationalTimeAnnualHours;
        private double _calcPolymerHourlyRequirement;
        private double _calcPolymerDailyRequirement;
        private double _calcPolymerAnnualRequirement;
        private double _calcDaysPerLbsBag;
        private string _calcDaysPerLbsBagString;
        private double _calcAnnualBagQuantity;
        private string _calcAnnualBagQuantityString;
        private double _calcMakeDownWaterQuantity;
        private double _calcMadeDownPolymerSolutionDensity;
        private double _calcDryPolymerHourlyPumpRate;
        private double _calcDryPolymerDailyPumpRate;
        private double _calcDryPolymerAnnualPumpRate;
        private double _calcDryPolymerGPMPumpRate;
        private double _calcDryPolymerGPHPumpRate;
        private double _calcDryPolymerGPDPumpRate;
        private double _calcDryPolymerPushWaterGPH;
        private double _calcDryPolymerPushWaterGPM;
        private double _calcDryPolymerPushWaterGPD;
        private decimal _calcDryPolymerDayTankSize;

        /// <summary>
        /// Title text for the sizing summary section.
        /// </summary>
        private string _calcSizingSummaryTitle;

        /// <summary>
        /// Emulsion volumes are kept per minute, hour, day and year, as separate fields rather than
        /// one value converted on read.
        /// </summary>
        private double _calcGPMVolumeEmulsionPolymerRequirement;
        private double _calcGPHVolumeEmulsionPolymerRequirement;
        private double _calcGPDVolumeEmulsionPolymerRequirement;
        private double _calcGPYVolumeEmulsionPolymerRequirement;

        private double _calcDaysPerEmulsionPolymerTote;
        private double _calcAnnualEmulsionPolymerTotesQuantity;

        private double _calcEmulsionPolymerPushWaterGPM;
        private double _calcEmulsionPolymerPushWaterGPH;
        private double _calcEmulsionPolymerPushWaterGPD;

        private double _calcGPHVolumePreDilutedEmulsionRequirement;
        private double _calcGPMVolumePreDilutedEmulsionRequirement;
        private double _calcGPDVolumePreDilutedEmulsionRequirement;
        private double _calcGPYVolumePreDilutedEmulsionRequirement;

        private double _calcAnnualPreDilutedEmulsionRequirement;
        private double _calcDaysPerPreDilutedEmulsionTote;
        private double _calcAnnualPreDilutedEmulsionTotesQuantity;

        private decimal _calcDryPolymerMakeDownSystemCost;
        private decimal _calcMakeDownPolymerDosingAndMixingEquipCost;
        private decimal _calcEmulsionBlendingAndPumpSkidCost;
        private decimal _calcPreDilutedPolymerEquipmentCost;


        /// <summary>
        /// Installation cost is chosen by a radio enum from a multiplier or a user-specified
        /// amount. Each has its own input and _calc field.
        /// </summary>
        private RadioButtonsSystemInstallationOptionsEnum _systemInstallCostOptionsProperty;
        private decimal _systemInstallCostMultiplier;

        private decimal _calcSystemInstallCostMultiplier;

        private decimal _systemInstallCostUserSpecified;

        private decimal _calcSystemInstallCost;

        private decimal _calcCapitalSubTotal;
        private decimal _calcCapitalCostTotal;

        private decimal _capitalCostData;

        private decimal _calcPolymerAnnualCost;

        /// <summary>
        /// Each annual cost line (chemical, O&amp;M, water) pairs a radio enum with a
        /// user-specified amount and a _calc result; O&amp;M also has a multiplier.
        /// </summary>
        private RadioButtonsAnnualCostChemicalOptionsEnum _annualCostChemicalOptionsProperty;
        private decimal _annualCostChemicalUserSpecified;
        private decimal _calcAnnualCostChemical;

        private RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum _annualCostOperationAndMaintanenceOptionsProperty;
        private decimal _annualCostOperationAndMaintanenceMultiplier;
        private decimal _calcAnnualCostOperationAndMaintanenceMultiplier;
        private decimal _annualCostOperationAndMaintanenceUserSpecified;
        private decimal _calcAnnualCostOperationAndMaintanence;

        private RadioButtonsAnnualCostWaterOptionsEnum _annualCostWaterOptionsProperty;
        private decimal _calcAnnualCostWaterEstimated;
        private decimal _annualCostWaterUserSpecified;
        private decimal _calcAnnualCostWater;
        private decimal _calcMakeDownWater;
        private decimal _calcPushWater;
        private decimal _calcPolymerSystemTotalWaterCost;

        /// <summary>
        /// Recapitalization data comes in triples per equipment item: a life cycle (double), a
        /// percent replacement (double) and a decimal _calcRapitalizationCost field, spelled as it
        /// stands.
        /// </summary>
        private double _recapitalizationCostLifeCycleManualDryPolymerMakeDownSystem;
        /// <summary>
        /// Unlike the other life-cycle inputs, this one is a decimal default cost.
        /// </summary>
        private decimal _recapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuildDefaultCost;
        private double _recapitalizationCostPercentReplacementManualDryPolymerMakeDownSystem;
        private decimal _calcRapitalizationCostManualDryPolymerMakeDownSystem;

        private double _recapitalizationCostLifeCyclePolymerLowRPMMixerMotorRebuild;
        private double _recapitalizationCostPercentReplacementPolymerLowRPMMixerMotorRebuild;
        private decimal _calcRapitalizationCostPolymerLowRPMMixerMotorRebuild;

        private double _recapitalizationCostLifeCycleDiaphragmPumps;
        private double _recapitalizationCostPercentReplacementDiaphragmPumps;
        private decimal _calcRapitalizationCostDiaphragmPumps;

        private double _recapitalizationCostLifeCycleAutomaticDryPolymerMakeDownSystem;
        private double _recapitalizationCostPercentReplacementAutomaticDryPolymerMakeDownSystem;
        private decimal _calcRapitalizationCostAutomaticDryPolymerMakeDownSystem;

        private double _recapitalizationCostLifeCycleBulkBagSuperSackFeeder;
        private double _recapitalizationCostPercentReplacementBulkBagSuperSackFeeder;
        private decimal _calcRapitalizationCostBulkBagSuperSackFeeder;

        private double _recapitalizationCostLifeCyclePolymerDosingandPumpSkid;
        private double _recapitalizationCostPercentReplacementPolymerDosingandPumpSkid;
        private decimal _calcRapitalizationCostPolymerDosingandPumpSkid;

        private double _recapitalizationCostLifeCycleEmulsionPolymerBlendingUnit;
        private double _recapitalizationCostPercentReplacementEmulsionPolymerBlendingUnit;
        private decimal _calcRapitalizationCostEmulsionPolymerBlendingUnit;

        private double _recapitalizationCostLifeCycleDiaphragmDosingPump;
        private double _recapitalizationCostPercentReplacementDiaphragmDosingPump;
        private decimal _calcRapitalizationCostDiaphragmDosingPump;

        private double _recapitalizationCostLifeCycleInlineSSStaticmixersRemovableFins;
        private double _recapitalizationCostPercentReplacementInlineSSStaticmixersRemovableFins;
        private decimal _calcRapitalizationCostInlineSSStaticmixersRemovableFins;

        /// <summary>
        /// Other items share a single life-cycle and percent-replacement pair rather than one pair
        /// per slot.
        /// </summary>
        private decimal _calcRapitalizationCostOtherItems;
        private double _recapitalizationCostLifeCycleOtherItem;
        private double _recapitalizationCostPercentReplacementOtherItem;






        private decimal _calcAnnualCostElectricEstimated;
        private decimal _calcAnnualCostElectric;

        private decimal _calcOtherAnnualItemsCost;
        private decimal _calcOtherAnnualItem1Cost;
        private decimal _calcOtherAnnualItem2Cost;
        private decimal _calcOtherAnnualItem3Cost;
        private decimal _calcOtherAnnualItem4Cost;
        private decimal _calcOtherAnnualItem5Cost;

        private decimal _calcAnnualCost;

        private decimal _annualCostData;

        private decimal _calcRecapitalizationCostAnnual;

        private decimal _calcDosingSkid;


        /// <summary>
        /// The calculation period, inflation rate and net rate of return each have a user field and
        /// a _calc twin, all double.
        /// </summary>
        private double _calcRecapitalizationCostCalculationPeriod;
        private decimal _dosingSkidUnitCost;
        private bool _isDosingSkidUnitCost;

        private double _recapitalizationCostCalculationPeriod;


        private double _recapitalizationCostInflationRate;
        private double _calcRecapitalizationCostInflationRate;

        private double _recapitalizationCostNetRateOfReturn;
        private double _calcRecapitalizationCostNetRateOfReturn;

        /// <summary>
        /// Holds the MahApps dialog coordinator along with one ICommand per help or message dialog.
        /// The print commands follow below.
        /// </summary>
        private IDialogCoordinator _dialogCoordinator;
        private ICommand _showMessageDialogCommandAbout;
        private ICommand _showMessageDialogCommandTbd;
        private ICommand _showMessageDialogCommandWaterQuality;
        private ICommand _showMessageDialogCommandPolymerFlocculantInformation;
        private ICommand _showMessageDialogCommandChemicalConsumption;
        private ICommand _showMessageDialogCommandEquipment;
        private ICommand _showMessageDialogCommandAnnualCostInput;
        private ICommand _showMessageDialogHPDosingSystem;
        private ICommand _showMessageDialogHPTankStorage;
        private ICommand _showMessageDialogCommandOtherCapitalItems;
        private ICommand _showMessageDialogCommandOtherAnnualItems;
        private ICommand _showMessageDialogCommandSizingSummary;
        private ICommand _showMessageDialogCommandCapitalCost;
        private ICommand _showMessageDialogCommandAnnualCost;

        private ICommand _showMessageDialogCommandRecapitalizationCost;

        /// <summary>
        /// Public fields rather than properties, so assigning them raises no change notification.
        /// </summary>
        public PrintDialogPolymer printWindow;
        public PrintDialogPolymerPreview printWindowPreview;
        private ICommand _showMessageDialogCommandPrintPreview;
        private ICommand _showMessageDialogCommandPrint;


        /// <summary>
        /// Error state shown through the error flyout: a full message, a short message and the
        /// flyout's open flag.
        /// </summary>
        private bool _isError;
        private bool _isMajorError;
        private string _errorMessage;

        private string _errorMessageShort;
        private bool _isOpenFlyoutError;

        private bool _isOpenFlyoutModule;

        private IDisposable unsubscriber;

        string _retentionGroupNamePO;
        string _retentionGroupNameDPPO;
        string _retentionGroupNameDPEPO;
        string _retentionGroupNameDayTankPO;
        string _retentionGroupNameTDPPO;
        string _retentionGroupNameADPPO;
        string _retentionGroupNamePDDPPO;
        string _retentionGroupNameInstallPO;
        string _retentionGroupNameChemicalPO;
        string _retentionGroupNameOandMPO;
        string _retentionGroupNameElectricPO;
        string _retentionGroupNameWaterPO;
        string _retentionGroupNameSkidPO;
        string _retentionGroupNamePDPTPO;

        /// <summary>
        /// Holds the currently selected RecapMaterial entry.
        /// </summary>
        private double _dummy;
        private RecapMaterial _SelectedItems;

        private double _calcClearAndGrubArea;
        private double _clearAndGrubAreaData;
        #endregion

        #region Properties

        public string ModuleType
        {
            get
            {
                // Returns the field as stored; there is no fallback as in the name properties
                // below.
                return _ModuleType;
            }

            set
            {
                // Unlike most setters here, this one passes no CalcPropertiesStringArray to
                // ChangeAndNotify.
                ChangeAndNotify(ref _ModuleType, value, nameof(ModuleType));
            }

        }
        public string ModuleName
        {
            // Plain bound name; changes go through ChangeAndNotify with CalcPropertiesStringArray,
            // as for most inputs.
            get { return _moduleName; }
            set
            {
                ChangeAndNotify(ref _moduleName, value, nameof(ModuleName), CalcPropertiesStringArray);

            }
        }

        /// <summary>
        /// Auto-property: setting it raises no change notification and lists nothing in
        /// CalcPropertiesStringArray.
        /// </summary>
        public string UserNotes { get; set; }

        public string CompanyName
        {
            // Lazily filled from shared data. A non-null field is returned at once. Otherwise
            // every item in SharedDataCollection is read, and the last one's
            // "CompanyName_SharedData" entry wins. For example, items holding "A" then "B" give
            // "B".
            get
            {
                // A value set through the setter, or cached by an earlier read, takes priority
                // over shared data.
                if (_companyName != null)
                {
                    return _companyName;
                }
                else
                {
                    // With an empty collection the field stays null, so null is returned and the
                    // lookup repeats on the next read.
                    if (SharedDataCollection.Count > 0)
                    {
                        string tempCompanyName = null;

                        foreach (SharedData sharedData in SharedDataCollection)
                        {
                            // Each pass overwrites the previous value, so only the last item
                            // counts. The cast expects the stored entry to be a string or null.
                            tempCompanyName = (string)sharedData.Data["CompanyName_SharedData"];

                        }

                        // The value is cached straight into the field, not through the setter, so
                        // this fill-in raises no change notification.
                        _companyName = tempCompanyName;
                    }
                }

                // This may still be null when the last item's entry is null; the next read then
                // looks it up again.
                return _companyName;

            }

            set
            {
                ChangeAndNotify(ref _companyName, value, nameof(CompanyName), CalcPropertiesStringArray);
            }

        }

        public string ProjectName
        {
            // Same lazy fallback as CompanyName, reading the "ProjectName_SharedData" entry of the
            // last item in SharedDataCollection.
            get
            {
                if (_projectName != null)
                {
                    return _projectName;
                }
                else
                {
                    if (SharedDataCollection.Count > 0)
                    {
                        string tempProjectName = null;

                        foreach (SharedData sharedData in SharedDataCollection)
                        {
                            // The last item overwrites earlier ones, as in CompanyName.
                            tempProjectName = (string)sharedData.Data["ProjectName_SharedData"];

                        }

                        // Cached without notification; a null result leaves the next read to look
                        // it up again.
                        _projectName = tempProjectName;
                    }
                }

                return _projectName;
            }

            set
            {

                ChangeAndNotify(ref _projectName, value, nameof(ProjectName), CalcPropertiesStringArray);

            }

        }

        public string SiteName
        {
            // Same lazy fallback as CompanyName, reading the "SiteName_SharedData" entry of the
            // last item in SharedDataCollection.
            get
            {

                if (_siteName != null)
                {
                    return _siteName;
                }
                else
                {
                    if (SharedDataCollection.Count > 0)

                    {
                        string tempSiteName = null;

                        foreach (SharedData sharedData in SharedDataCollection)
                        {
                            // The last item overwrites earlier ones, as in CompanyName.
                            tempSiteName = (string)sharedData.Data["SiteName_SharedData"];

                        }

                        // Cached without notification; a null result leaves the next read to look
                        // it up again.
                        _siteName = tempSiteName;
                    }
                }

                return _siteName;
            }

            set
            {
                ChangeAndNotify(ref _siteName, value, nameof(SiteName), CalcPropertiesStringArray);
            }

        }

        public bool RecapMaterialGrid1
        {
            // Plain bound flag with no side effects beyond ChangeAndNotify.
            get { return _recapMaterialGrid1; }
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid1, value, nameof(RecapMaterialGrid1), CalcPropertiesStringArray);

            }
        }

        public bool RecapMaterialGrid2
        {
            get { return _recapMaterialGrid2; }
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid2, value, nameof(RecapMaterialGrid2), CalcPropertiesStringArray);

            }
        }

        public bool RecapMaterialGrid3
        {
            get { return _recapMaterialGrid3; }
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid3, value, nameof(RecapMaterialGrid3), CalcPropertiesStringArray);

            }
        }

        /// <summary>
        /// Only this class can replace the list, while CalcPropertiesStringArray can be replaced
        /// from outside.
        /// </summary>
        public List<string> PropertiesStringList { get; private set; }

        /// <summary>
        /// Most setters pass this array to ChangeAndNotify, so replacing it changes what every
        /// later property change passes along.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }


        /// <summary>
        /// TypicalFlow
        /// </summary>
        public double TypicalFlow
        {
            // Plain double input. No range check is made here, so zero or negative values pass
            // through.
            get { return _typicalFlow; }
            set
            {
                ChangeAndNotify(ref _typicalFlow, value, nameof(TypicalFlow), CalcPropertiesStringArray);

            }
        }

        public double DensityOfWater
        {
            get { return _densityOfWater; }
            set
            {
                ChangeAndNotify(ref _densityOfWater, value, nameof(DensityOfWater), CalcPropertiesStringArray);

            }
        }


        /// <summary>
        /// TargetPolymerDose
        /// </summary>
        public double TargetPolymerDose
        {
            get { return _targetPolymerDose; }
            set
            {
                ChangeAndNotify(ref _targetPolymerDose, value, nameof(TargetPolymerDose), CalcPropertiesStringArray);

            }
        }

        public RadioButtonsPolymerOptionsEnum PolymerOptionsProperty
        {
            // Setting this drives the visibility state. All five show flags are cleared, then the
            // matching ones are raised and the expander title is set before the option itself is
            // stored.
            get { return _polymerptionsProperty; }
            set
            {

                // Clearing first means switching, say, from dry to emulsion leaves no dry flag
                // behind. Show55/Show1650 are cleared as well, so they stay false for non-dry
                // types.
                ShowDryPolymer = false;
                ShowEmulsionPolymer = false;
                ShowPreDilutedPolymer = false;
                Show1650DryPolymer = false;
                Show55DryPolymer = false;

                // Dry polymer also turns Show55DryPolymer on here, whatever
                // DryPolymerOptionsProperty currently holds.
                if (value == RadioButtonsPolymerOptionsEnum.OptionDryPolymer)
                {
                    ShowDryPolymer = true;
                    Show55DryPolymer = true;
                    this.ExpanderEquipmentName = "Dry Polymer Equipment";
                }

                // Emulsion raises only its own flag, so both bag-size flags stay false.
                if (value == RadioButtonsPolymerOptionsEnum.OptionEmulsionPolymer)
                {
                    ShowEmulsionPolymer = true;
                    this.ExpanderEquipmentName = "Emulsion Polymer Equipment";
                }

                // An enum value outside these three cases leaves every show flag false and
                // ExpanderEquipmentName unchanged.
                if (value == RadioButtonsPolymerOptionsEnum.OptionPreDilutedPolymer)
                {
                    ShowPreDilutedPolymer = true;
                    this.ExpanderEquipmentName = "Pre-Diluted Polymer Dosing Equipment";
                }

                // The option is stored only after the flags and title have changed, so anything
                // reacting to this change already finds them updated.
                ChangeAndNotify(ref _polymerptionsProperty, value, nameof(PolymerOptionsProperty), CalcPropertiesStringArray);

                // Works out the manual/automatic flags, and through them the equipment flags, for
                // the new type.
                DryPolymerOptionsEnumProperty = DryPolymerOptionsEnumProperty;

                // Runs last, after the option and the dry-polymer flags are in place, so the recap
                // materials are built for the new type.
                this.InitRecapMaterials();
            }
        }

        public bool ShowDryPolymer
        {
            // Set by the PolymerOptionsProperty setter, and checked by DryPolymerOptionsProperty
            // before it raises a bag-size flag.
            get { return _showDryPolymer; }
            set
            {
                ChangeAndNotify(ref _showDryPolymer, value, nameof(ShowDryPolymer), CalcPropertiesStringArray);

            }
        }

        public bool ShowEmulsionPolymer
        {
            get { return _showEmulsionPolymer; }
            set
            {
                ChangeAndNotify(ref _showEmulsionPolymer, value, nameof(ShowEmulsionPolymer), CalcPropertiesStringArray);

            }
        }

        public bool ShowPreDilutedPolymer
        {
            get { return _showPreDilutedPolymer; }
            set
            {
                ChangeAndNotify(ref _showPreDilutedPolymer, value, nameof(ShowPreDilutedPolymer), CalcPropertiesStringArray);
            }
        }

        public bool CalcShowDryPolymerOrEmulsionPolymer
        {
            // Derived on every read from ShowDryPolymer and ShowEmulsionPolymer rather than from a
            // stored field. For example, choosing pre-diluted polymer makes it false, and choosing
            // dry or emulsion makes it true.
            get 
            {
                if (this.ShowDryPolymer || this.ShowEmulsionPolymer)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            { ChangeAndNotify(ref _calcShowDryPolymerOrEmulsionPolymer, value, nameof(CalcShowDryPolymerOrEmulsionPolymer), CalcPropertiesStringArray); }
        }

        public RadioButtonsDryPolymerOptionsEnum DryPolymerOptionsProperty
        {
            // Picks the 55 or 1650 bag size. The two show flags are cleared first and raised only
            // while dry polymer is both shown and selected.
            get { return _dryPolymerOptionsProperty; }
            set
            {
                // Clearing both first leaves at most one true afterwards.
                this.Show1650DryPolymer = false;
                this.Show55DryPolymer = false;

                // For any other polymer type the chosen size is still stored, but both flags stay
                // false. For example, picking 1650 while emulsion is selected stores 1650 and
                // shows neither size.
                if (this.ShowDryPolymer)
                {
                    // This checks PolymerOptionsProperty as well as ShowDryPolymer. ShowDryPolymer
                    // has a public setter and could disagree with the selected type.
                    if (this.PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer55)
                    {
                        this.Show55DryPolymer = true;
                    }

                    if (this.PolymerOptionsProperty == RadioButtonsPolymerOptionsEnum.OptionDryPolymer && value == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer1650)
                    {
                        this.Show1650DryPolymer = true;
                    }
                }


                // As with the polymer type, the value is stored only after the flags are settled.
                ChangeAndNotify(ref _dryPolymerOptionsProperty, value, nameof(DryPolymerOptionsProperty), CalcPropertiesStringArray);

                // The recap materials depend on the bag size too, so they are rebuilt after every
                // set.
                this.InitRecapMaterials();
            }
        }

        public bool Show55DryPolymer
        {
            // Raised by DryPolymerOptionsProperty, and also by PolymerOptionsProperty when dry
            // polymer is chosen.
            get { return _show55DryPolymer; }
            set
            {
                ChangeAndNotify(ref _show55DryPolymer, value, nameof(Show55DryPolymer), CalcPropertiesStringArray);
            }
        }

        public bool Show1650DryPolymer
        {
            // Raised only by DryPolymerOptionsProperty when the 1650 option is picked under dry
            // polymer.
            get { return _show1650DryPolymer; }
            set
            {
                ChangeAndNotify(ref _show1650DryPolymer, value, nameof(Show1650DryPolymer), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Density Of Dry Polymer
        /// </summary>
        public double DensityOfDryPolymer
        {
            // Plain double input with no range check in the setter.
            get { return _densityOfDryPolymer; }
            set
            {
                ChangeAndNotify(ref _densityOfDryPolymer, value, nameof(DensityOfDryPolymer), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Activity Of Dry Polymer
        /// </summary>
        public double ActivityOfDryPolymer
        {
            // Plain double input with no range check in the setter.
            get { return _activityOfDryPolymer; }
            set
            {

                ChangeAndNotify(ref _activityOfDryPolymer, value, nameof(ActivityOfDryPolymer), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Desired Solution Strength Of Made Down Polymer
        /// </summary>
        public double DesiredSolutionStrengthOfMadeDownPolymer
        {
            // Also read by the Calc...Maximum and tooltip getters, which report it as the upper
            // bound for the dilution-water value.
            get { return _desiredSolutionStrengthOfMadeDownPolymer; }
            set
            {

                ChangeAndNotify(ref _desiredSolutionStrengthOfMadeDownPolymer, value, nameof(DesiredSolutionStrengthOfMadeDownPolymer), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Desired Solution For Polymer In Dilution Water
        /// </summary>
        public double DesiredSolutionOfMadeDownPolymerInDilutionWater
        {
            // The shown code enforces no bound when this is set. The min and max are only reported
            // through the tooltip text.
            get { return _desiredSolutionOfMadeDownPolymerInDilutionWater; }
            set
            {

                ChangeAndNotify(ref _desiredSolutionOfMadeDownPolymerInDilutionWater, value, nameof(DesiredSolutionOfMadeDownPolymerInDilutionWater), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// DensityOf Emulsion Polymer
        /// </summary>
        public double DensityOfEmulsionPolymer
        {
            // Plain double input with no range check in the setter.
            get { return _densityOfEmulsionPolymer; }
            set
            {

                ChangeAndNotify(ref _densityOfEmulsionPolymer, value, nameof(DensityOfEmulsionPolymer), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Activity Of EmulsionPolymer
        /// </summary>
        public double ActivityOfEmulsionPolymer
        {
            // Plain double input with no range check in the setter.
            get { return _activityOfEmulsionPolymer; }
            set
            {

                ChangeAndNotify(ref _activityOfEmulsionPolymer, value, nameof(ActivityOfEmulsionPolymer), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Desired Solution For Emulsion Polymer In Dilution Water
        /// </summary>
        public double DesiredSolutionOfEmulsionPolymerInDilutionWater
        {
            // Plain double input with no range check in the setter.
            get { return _desiredSolutionOfEmulsionPolymerInDilutionWater; }
            set
            {

                ChangeAndNotify(ref _desiredSolutionOfEmulsionPolymerInDilutionWater, value, nameof(DesiredSolutionOfEmulsionPolymerInDilutionWater), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// DensityOf PreDiluted Polymer
        /// </summary>
        public double DensityOfPreDilutedPolymer
        {
            // Plain double input with no range check in the setter.
            get { return _densityOfPreDilutedPolymer; }
            set
            {

                ChangeAndNotify(ref _densityOfPreDilutedPolymer, value, nameof(DensityOfPreDilutedPolymer), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Activity Of Pre Diluted EmulsionPolymer
        /// </summary>
        public double ActivityOfPreDilutedPolymer
        {
            // Plain double input with no range check in the setter.
            get { return _activityOfPreDilutedPolymer; }
            set
            {

                ChangeAndNotify(ref _activityOfPreDilutedPolymer, value, nameof(ActivityOfPreDilutedPolymer), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Solution Strength Of Pre Diluted Polymer
        /// </summary>
        public double SolutionStrengthOfPreDilutedPolymer
        {
            // Only pre-diluted polymer has this input; it has no range check in the setter.
            get { return _solutionStrengthOfPreDilutedPolymer; }
            set
            {

                ChangeAndNotify(ref _solutionStrengthOfPreDilutedPolymer, value, nameof(SolutionStrengthOfPreDilutedPolymer), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Calc Desired Solution Of Made Down PolymerIn Dilution Water
        /// </summary>
        public double CalcDesiredSolutionOfMadeDownPolymerInDilutionWaterMaximum
        {
            // Mirrors DesiredSolutionStrengthOfMadeDownPolymer, so the maximum follows that input.
            // For example, a strength of 0.5 gives a maximum of 0.5.
            get { return DesiredSolutionStrengthOfMadeDownPolymer; }
            set
            {
                ChangeAndNotify(ref _calcDesiredSolutionOfMadeDownPolymerInDilutionWaterMaximum, value, nameof(CalcDesiredSolutionOfMadeDownPolymerInDilutionWaterMaximum));
            }
        }

        /// <summary>
        /// Calc Desired Solution Of Made Down PolymerIn Dilution Water ToolTip
        /// </summary>
        public string CalcDesiredSolutionOfMadeDownPolymerInDilutionWateroolTip
        {
            // Built fresh on each read, with a fixed minimum of 0.005 and the current made-down
            // strength as maximum. For example, a strength of 0.5 yields "min = 0.005, max = 0.5".
            get { return $"min = 0.005, max = {DesiredSolutionStrengthOfMadeDownPolymer}"; }
            set
            {
                ChangeAndNotify(ref _calcDesiredSolutionOfMadeDownPolymerInDilutionWaterToolTip, value, nameof(CalcDesiredSolutionOfMadeDownPolymerInDilutionWateroolTip));
            }
        }

        /// <summary>
        /// Expander Equipment Name
        /// </summary>
        public string ExpanderEquipmentName
        {
            // Written by the PolymerOptionsProperty setter with one title per polymer type.
            get { return _expanderEquipmentName; }
            set
            {
                ChangeAndNotify(ref _expanderEquipmentName, value, nameof(ExpanderEquipmentName), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// is XL HDPE 
        /// </summary>
        public bool IsXLHDPEDayTank
        {
            // Inclusion flag for the day tank; its Estimate/Custom choice lives in
            // XLHDPEOptionsEnumProperty.
            get { return _isXLHDPEDayTank; }
            set
            {
                ChangeAndNotify(ref _isXLHDPEDayTank, value, nameof(IsXLHDPEDayTank), CalcPropertiesStringArray);
                // Re-runs the XLHDPEOptionsEnumProperty setter with its current value after the
                // new flag is stored, so that setter acts on the updated inclusion state.
                XLHDPEOptionsEnumProperty = XLHDPEOptionsEnumProperty;
            }
        }

        /// <summary>
        /// is XL HDPE Day Tank Estimate
        /// </summary>
        public bool IsXLHDPEDayTankEstimate
        {
            // Plain flag. It is not cleared here when IsXLHDPEDayTank is turned off.
            get { return _isXLHDPEDayTankEstimate; }
            set
            {
                ChangeAndNotify(ref _isXLHDPEDayTankEstimate, value, nameof(IsXLHDPEDayTankEstimate), CalcPropertiesStringArray);
            }
        }

        #endregion
    }
}
