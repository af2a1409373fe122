/*
 * Backs the soda ash treatment cost screen. User inputs such as flow, net acidity, dispenser cost,
 * purity, mixing efficiency, unit cost, five other capital items, five other annual items and
 * several option choices feed computed properties. Those properties work out consumption, capital
 * cost, annual cost and recapitalization cost on every read, mostly through SodaAshCalculations.
 * Input setters pass ChangeAndNotify the list of Calc property names, and the constructor builds
 * that list before its first property assignment. The recapitalization rows live in
 * RecapMaterials, where collection and item change handlers keep each row's TotalCost and the
 * summed CalcRecapitalizationCostTotal current. The module is loaded from a given XML document, a
 * chosen file or a default data file, is saved by reflecting over its public properties, and takes
 * in project data pushed to it as an IObserver of SharedData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Utilities;
using AMDTreat.Views;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;
using static AMDTreat.Models.SharedCalculations;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// Implements IObserver of SharedData, so a provider can push project data into
    /// SharedDataCollection through OnNext. Subscribe and Unsubscribe manage that link. Most public
    /// properties come in pairs: an input with a backing field, or a Calc property whose getter
    /// recomputes its value from the inputs each time it is read.
    /// </summary>
    public class SodaAshViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        #region Private Properties

        private string _ModuleType;
        private string _moduleName;
        private string _companyName;
        private string _projectName;
        private string _siteName;

        // Start Concat ObservableCollection
        private bool _recapMaterialGrid1;
        /// <summary>
        /// Flags for the second and third 30-row slices of recapitalization rows. The
        /// RecapMaterials1, RecapMaterials2 and RecapMaterials3 getters switch them on and off as
        /// they build the slices; the constructor clears all three.
        /// </summary>
        private bool _recapMaterialGrid2;
        private bool _recapMaterialGrid3;
        // End   Concat ObservableCollection

        private double _flow;
        private double _netAcidity;
        /// <summary>
        /// Money inputs are decimal, while chemical quantities, rates and percentages are double.
        /// The two types meet where a double estimate is cast to decimal, as in
        /// CalcAnnualCostChemical, or where decimal costs are passed alongside double rates into
        /// SodaAshCalculations.
        /// </summary>
        private decimal _sodaAshDispenserCost;
        private double _sodaAshPurity;
        private double _sodaAshMixingEfficiency;
        private double _sodaAshUnitCost;

        /// <summary>
        /// Option choices that drive switches and branches in the Calc getters. Each is set through
        /// a property whose change also passes along the Calc property name list.
        /// </summary>
        private RadioButtonsChemicalConsumptionOptionsEnum _chemicalConsumptionOptionsProperty;
        private double _titrationQuantity;
        private double _sodaAshUserSpecifiedQuantity;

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
        /// Backing fields for computed properties. Their getters recompute from inputs on each
        /// read. Some getters also store the result here as a cache of the last value, and the
        /// setters write here as well.
        /// </summary>
        private double _calcMolesAcidityPerYear;
        private double _calcGramsNa2CO3PerYear;
        private double _calclbsNa2CO3PerYear;
        private double _calcAnnualAmountOfSodaAshTitrationMethod;

        private RadioButtonsSystemInstallationOptionsEnum _systemInstallCostOptionsProperty;
        private decimal _systemInstallCostMultiplier;
        private decimal _systemInstallCostUserSpecified;
        private decimal _calcCapitalSubTotal;
        private decimal _calcSystemInstallationCostMultiplier;
        private decimal _calcTotalCapitalCost;
        private decimal _calcSystemInstallationCost;
        private decimal _calcCapitalCostTotal;

        /// <summary>
        /// Written as a side effect of reading either CalcTotalCapitalCost or CalcCapitalCostTotal,
        /// so it holds whichever capital total was read most recently.
        /// </summary>
        private decimal _capitalCostData;

        private RadioButtonsAnnualCostChemicalOptionsEnum _annualCostChemicalOptionsProperty;
        private double _calcSodaAshConsumption;
        private double _calcSodaAsh50lbsPerYear;
        private double _calcAnnualTitrationCost;
        private double _calcSodaAshUserSpecifiedQuantity;
        private double _calcAnnualAmountOfSodaAshStoichiometricMethod;
        private double _calcAnnualStoichiometricCost;
        private double _calcAnnualUserSpecifiedQuantity;
        private double _calcAnnualCostChemicalEstimated;
        private decimal _annualCostChemicalUserSpecified;
        private decimal _calcAnnualCostChemical;

        private RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum _annualCostOperationAndMaintanenceOptionsProperty;
        private double _annualCostOperationAndMaintanenceMultiplier;
        private decimal _calcAnnualCostOperationAndMaintanenceMultiplier;
        private decimal _annualCostOperationAndMaintanenceUserSpecified;
        private decimal _calcAnnualCostOperationAndMaintanence;

        private RadioButtonsAnnualCostElectricOptionsEnum _annualCostElectricOptionsProperty;
        private decimal _calcAnnualCost;
        /// <summary>
        /// Written as a side effect of reading CalcAnnualCost; it holds the last annual total that
        /// was computed.
        /// </summary>
        private decimal _annualCostData;

        private double _recapitalizationCostCalculationPeriod;
        private double _calcRecapitalizationCostCalculationPeriod;
        private double _recapitalizationCostInflationRate;
        private double _calcRecapitalizationCostInflationRate;
        private double _recapitalizationCostNetRateOfReturn;
        private double _calcRecapitalizationCostNetRateOfReturn;
        private double _recapitalizationCostLifeCycle;
        private double _recapitalizationCostLifeCyclePIDpHController;
        private double _recapitalizationCostLifeCycleChemicalMeteringPump;
        private double _recapitalizationCostPercentReplacement;
        private decimal _calcRapitalizationCost;
        private decimal _calcRapitalizationCostAnnual;
        private decimal _calcRecapitalizationCostTotal;
        /// <summary>
        /// Written by CalcRecapMaterialsTotalCost each time it sums the selected rows, as long as
        /// RecapMaterials is not null.
        /// </summary>
        private decimal _recapCostData;
        /// <summary>
        /// Recapitalization table rows. InitRecapMaterials creates two fixed rows keyed by
        /// NameFixed values "SodaAshDispenser" and "Annual", and the cost update methods match on
        /// those keys. Rows the user adds have no NameFixed.
        /// </summary>
        private ObservableCollection<RecapMaterial> _recapMaterials;
        /// <summary>
        /// Last slices built by the RecapMaterials1, RecapMaterials2 and RecapMaterials3 getters. A
        /// getter whose count test fails returns whatever its field already holds.
        /// </summary>
        private List<RecapMaterial> _recapMaterials1;
        private List<RecapMaterial> _recapMaterials2;
        private List<RecapMaterial> _recapMaterials3;
        private ObservableCollection<RecapMaterial> _recapMaterials_Data;

        private double _calcUpdateRecapMaterialCostDefault;
        private double _calcUpdateRecapMaterialCostTotal;

        /// <summary>
        /// MahApps dialog coordinator passed to the constructor. Each message command and
        /// RunCustomDialog show their dialogs through it, with this view model as the dialog
        /// context.
        /// </summary>
        private IDialogCoordinator _dialogCoordinator;

        private ICommand _showMessageDialogCommandAbout;
        private ICommand _showMessageDialogCommandTbd;
        private ICommand _showMessageDialogCommandWaterQuality;
        private ICommand _showMessageDialogCommandChemicalSolution;
        private ICommand _showMessageDialogCommandSodaAshInformation;
        private ICommand _showMessageDialogCommandChemicalConsumption;
        private ICommand _showMessageDialogCommandEquipment;
        private ICommand _showMessageDialogCommandEquipmentSodaAsh;
        private ICommand _showMessageDialogAnnualCostInput;
        private ICommand _showMessageDialogCommandOtherCapitalItems;
        private ICommand _showMessageDialogCommandOtherAnnualItems;
        private ICommand _showMessageDialogCommandSizingSummary;
        private ICommand _showMessageDialogCommandCapitalCost;
        private ICommand _showMessageDialogCommandAnnualCost;
        private ICommand _showMessageDialogCommandRecapitalizationCost;

        /// <summary>
        /// Windows opened by the print commands. Each run of a print command replaces the reference
        /// with a new window built around this view model.
        /// </summary>
        public PrintDialogSodaAsh printWindow;
        public PrintDialogSodaAshPreview printWindowPreview;
        private ICommand _showMessageDialogCommandPrintPreview;
        private ICommand _showMessageDialogCommandPrint;

        private decimal _calcOtherCapitalItemsCost;
        private decimal _calcOtherCapitalItem1Cost;
        private decimal _calcOtherCapitalItem2Cost;
        private decimal _calcOtherCapitalItem3Cost;
        private decimal _calcOtherCapitalItem4Cost;
        private decimal _calcOtherCapitalItem5Cost;

        private decimal _calcOtherAnnualItemsCost;
        private decimal _calcOtherAnnualItem1Cost;
        private decimal _calcOtherAnnualItem2Cost;
        private decimal _calcOtherAnnualItem3Cost;
        private decimal _calcOtherAnnualItem4Cost;
        private decimal _calcOtherAnnualItem5Cost;

        private bool _isError;
        private bool _isMajorError;
        private string _errorMessage;
        private string _errorMessageShort;

        private bool _isOpenFlyoutError;
        private bool _isOpenFlyoutModule;

        /// <summary>
        /// Handle returned by provider.Subscribe. Unsubscribe disposes it, so Subscribe has to run
        /// before Unsubscribe.
        /// </summary>
        private IDisposable unsubscriber;

        /// <summary>
        /// Group names for option controls. Each getter rebuilds its name from a fixed prefix plus
        /// CurrentGuid on every read.
        /// </summary>
        private string _retentionGroupNameSA;
        private string _retentionGroupNameInstallSA;
        private string _retentionGroupNameChemicalSA;
        private string _retentionGroupNameOandMSA;

        /// <summary>
        /// Value behind Dummy, which SyncWithMainUi sets to a random number so that a property
        /// change passes through ChangeAndNotify with the Calc name list.
        /// </summary>
        private double _dummy;

        /// <summary>
        /// Picks how CalcSodaAshConsumption gets the yearly soda ash amount: from acidity and flow
        /// (stoichiometric), from a titration quantity, or from a quantity the user types in.
        /// </summary>
        public enum RadioButtonsChemicalConsumptionOptionsEnum
        {
            OptionStoichiometric,
            OptionTitration,
            OptionUserSpecifiedQuantity
        }

        /// <summary>
        /// Picks whether CalcSystemInstallationCost derives installation cost from the multiplier
        /// and the capital subtotal, or takes the user's own figure.
        /// </summary>
        public enum RadioButtonsSystemInstallationOptionsEnum
        {
            OptionCostMultiplier,
            OptionUserSpecified
        }

        /// <summary>
        /// Picks whether CalcAnnualCostChemical uses the computed estimate or the user's figure;
        /// AnnualCostChemicalUserSpecified reports 0 unless OptionUserSpecified is chosen.
        /// </summary>
        public enum RadioButtonsAnnualCostChemicalOptionsEnum
        {
            OptionEstimate,
            OptionUserSpecified
        }

        /// <summary>
        /// Picks whether annual operation and maintenance cost comes from the multiplier applied to
        /// total capital cost or from the user's figure.
        /// </summary>
        public enum RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum
        {
            OptionCostMultiplier,
            OptionUserSpecified
        }

        public enum RadioButtonsAnnualCostElectricOptionsEnum
        {
            OptionAnnualCostElectricEstimate,
            OptionAnnualCostElectricUserSpecified
        }

        #endregion

        #region Public Properties

        //ID Panel
        public string ModuleType
        {
            // Set to "Soda Ash" in the constructor. It also serves as the title of the TBD and
            // error message dialogs and as the default file name offered by SaveCurrentFile.
            get => _ModuleType;
            set => ChangeAndNotify(ref _ModuleType, value);
        }

        public string ModuleName
        {
            get => _moduleName;
            // Unlike ModuleType, the name's setter passes the Calc property name list to
            // ChangeAndNotify.
            set => ChangeAndNotify(ref _moduleName, value, CalcPropertiesStringArray);
        }

        /// <summary>
        /// Auto-property with no change notification. SaveCurrentFile still writes it, since it
        /// saves every public property.
        /// </summary>
        public string UserNotes { get; set; }

        public string CompanyName
        {
            get
            {
                // The value is looked up lazily. A non-null stored value wins. Otherwise every
                // entry in SharedDataCollection is visited and the last entry's
                // CompanyName_SharedData value is kept and cached. If the collection is empty, or
                // that value is null, the getter returns null and looks again on the next read.
                if (_companyName != null)
                {
                    return _companyName;
                }

                if (SharedDataCollection.Count > 0)
                {
                    string data = null;
                    foreach (var item in SharedDataCollection)
                    {
                        data = (string)item.Data["CompanyName_SharedData"];
                    }
                    _companyName = data;
                }

                return _companyName;
            }
            set => ChangeAndNotify(ref _companyName, value, CalcPropertiesStringArray);
        }
        /// <summary>
        /// Same lazy lookup as CompanyName, using the ProjectName_SharedData key; the last shared
        /// entry wins.
        /// </summary>
        public string ProjectName
        {
            get
            {
                if (_projectName != null)
                {
                    return _projectName;
                }

                if (SharedDataCollection.Count > 0)
                {
                    string data = null;
                    foreach (var item in SharedDataCollection)
                    {
                        data = (string)item.Data["ProjectName_SharedData"];
                    }
                    _projectName = data;
                }

                return _projectName;
            }
            set => ChangeAndNotify(ref _projectName, value, CalcPropertiesStringArray);
        }
        /// <summary>
        /// Same lazy lookup as CompanyName, using the SiteName_SharedData key; the last shared
        /// entry wins.
        /// </summary>
        public string SiteName
        {
            get
            {
                if (_siteName != null)
                {
                    return _siteName;
                }
                if (SharedDataCollection.Count > 0)
                {
                    string data = null;
                    foreach (var item in SharedDataCollection)
                    {
                        data = (string)item.Data["SiteName_SharedData"];
                    }
                    _siteName = data;
                }

                return _siteName;
            }
            set => ChangeAndNotify(ref _siteName, value, CalcPropertiesStringArray);
        }

        // Start Concat ObservableCollection
        public bool RecapMaterialGrid1
        {
            // Besides the constructor, the slice getters are the main writers of these flags, so
            // reading the slices changes which grids the flags report.
            get => _recapMaterialGrid1;
            set => ChangeAndNotify(ref _recapMaterialGrid1, value, CalcPropertiesStringArray);
        }
        public bool RecapMaterialGrid2
        {
            get => _recapMaterialGrid2;
            set => ChangeAndNotify(ref _recapMaterialGrid2, value, CalcPropertiesStringArray);
        }
        public bool RecapMaterialGrid3
        {
            get => _recapMaterialGrid3;
            set => ChangeAndNotify(ref _recapMaterialGrid3, value, CalcPropertiesStringArray);
        }
        // End   Concat ObservableCollection

        public double Flow
        {
            // Flow feeds both the stoichiometric chain, through CalcMolesAcidityPerYear, and the
            // titration method. NetAcidity feeds only the stoichiometric chain.
            get => _flow;
            set => ChangeAndNotify(ref _flow, value, CalcPropertiesStringArray);
        }

        public double NetAcidity
        {
            get => _netAcidity;
            set => ChangeAndNotify(ref _netAcidity, value, CalcPropertiesStringArray);
        }

        /// <summary>
        /// Dispenser cost enters the capital subtotal and also serves as the cost basis of the
        /// fixed dispenser recapitalization row, through CalcRecapitalizationCost and
        /// UpdateRecapMaterialCostDefault.
        /// </summary>
        public decimal SodaAshDispenserCost
        {
            get => _sodaAshDispenserCost;
            set => ChangeAndNotify(ref _sodaAshDispenserCost, value, CalcPropertiesStringArray);
        }

        /// <summary>
        /// Purity is read only on the stoichiometric path. Mixing efficiency is read by both the
        /// stoichiometric and the titration paths.
        /// </summary>
        public double SodaAshPurity
        {
            get => _sodaAshPurity;
            set => ChangeAndNotify(ref _sodaAshPurity, value, CalcPropertiesStringArray);
        }

        public double SodaAshMixingEfficiency
        {
            get => _sodaAshMixingEfficiency;
            set => ChangeAndNotify(ref _sodaAshMixingEfficiency, value, CalcPropertiesStringArray);
        }

        /// <summary>
        /// Unit cost prices whichever consumption figure is active, in
        /// CalcAnnualCostChemicalEstimated and in the three method-specific cost getters.
        /// </summary>
        public double SodaAshUnitCost
        {
            get => _sodaAshUnitCost;
            set => ChangeAndNotify(ref _sodaAshUnitCost, value, CalcPropertiesStringArray);
        }

        //Chemical Consumption
        public RadioButtonsChemicalConsumptionOptionsEnum ChemicalConsumptionOptionsProperty
        {
            // Each method-specific Calc getter below compares against this choice and returns 0
            // when its method is not selected, so only the active method shows non-zero amounts
            // and costs.
            get => _chemicalConsumptionOptionsProperty;
            set => ChangeAndNotify(ref _chemicalConsumptionOptionsProperty, value, CalcPropertiesStringArray);
        }

        /// <summary>
        /// Read only when the titration option is selected, together with Flow and
        /// SodaAshMixingEfficiency.
        /// </summary>
        public double TitrationQuantity
        {
            get => _titrationQuantity;
            set => ChangeAndNotify(ref _titrationQuantity, value, CalcPropertiesStringArray);
        }

        /// <summary>
        /// Used as the consumption itself when the user-specified quantity option is selected; it
        /// is then priced with SodaAshUnitCost.
        /// </summary>
        public double SodaAshUserSpecifiedQuantity
        {
            get => _sodaAshUserSpecifiedQuantity;
            set => ChangeAndNotify(ref _sodaAshUserSpecifiedQuantity, value, CalcPropertiesStringArray);
        }

        //Capital Cost Other Items
        public string OtherCapitalItemDescription1
        {
            // Each of the five other capital items is a description, a quantity and a unit cost.
            // CalcOtherCapitalItemNCost passes the quantity and unit cost to CalculateItemCost,
            // and the five results are summed into the capital subtotal. Descriptions are used in
            // no calculation.
            get => _OtherCapitalItemDescription1;
            set => ChangeAndNotify(ref _OtherCapitalItemDescription1, value,
                CalcPropertiesStringArray);
        }

        public double OtherCapitalItemQuantity1
        {
            get => _OtherCapitalItemQuantity1;
            set => ChangeAndNotify(ref _OtherCapitalItemQuantity1, value, CalcPropertiesStringArray);
        }

        public decimal OtherCapitalItemUnitCost1
        {
            get => _OtherCapitalItemUnitCost1;
            set => ChangeAndNotify(ref _OtherCapitalItemUnitCost1, value, CalcPropertiesStringArray);
        }

        public string OtherCapitalItemDescription2
        {
            get => _OtherCapitalItemDescription2;
            set => ChangeAndNotify(ref _OtherCapitalItemDescription2, value,
                CalcPropertiesStringArray);
        }

        public double OtherCapitalItemQuantity2
        {
            get => _OtherCapitalItemQuantity2;
            set => ChangeAndNotify(ref _OtherCapitalItemQuantity2, value, CalcPropertiesStringArray);
        }

        public decimal OtherCapitalItemUnitCost2
        {
            get => _OtherCapitalItemUnitCost2;
            set => ChangeAndNotify(ref _OtherCapitalItemUnitCost2, value, CalcPropertiesStringArray);
        }

        public string OtherCapitalItemDescription3
        {
            get => _OtherCapitalItemDescription3;
            set => ChangeAndNotify(ref _OtherCapitalItemDescription3, value,
                CalcPropertiesStringArray);
        }

        public double OtherCapitalItemQuantity3
        {
            get => _OtherCapitalItemQuantity3;
            set => ChangeAndNotify(ref _OtherCapitalItemQuantity3, value, CalcPropertiesStringArray);
        }

        public decimal OtherCapitalItemUnitCost3
        {
            get => _OtherCapitalItemUnitCost3;
            set => ChangeAndNotify(ref _OtherCapitalItemUnitCost3, value, CalcPropertiesStringArray);
        }

        public string OtherCapitalItemDescription4
        {
            get => _OtherCapitalItemDescription4;
            set => ChangeAndNotify(ref _OtherCapitalItemDescription4, value,
                CalcPropertiesStringArray);
        }

        public double OtherCapitalItemQuantity4
        {
            get => _OtherCapitalItemQuantity4;
            set => ChangeAndNotify(ref _OtherCapitalItemQuantity4, value, CalcPropertiesStringArray);
        }

        public decimal OtherCapitalItemUnitCost4
        {
            get => _OtherCapitalItemUnitCost4;
            set => ChangeAndNotify(ref _OtherCapitalItemUnitCost4, value, CalcPropertiesStringArray);
        }

        public string OtherCapitalItemDescription5
        {
            get => _OtherCapitalItemDescription5;
            set => ChangeAndNotify(ref _OtherCapitalItemDescription5, value,
                CalcPropertiesStringArray);
        }

        public double OtherCapitalItemQuantity5
        {
            get => _OtherCapitalItemQuantity5;
            set => ChangeAndNotify(ref _OtherCapitalItemQuantity5, value, CalcPropertiesStringArray);
        }

        public decimal OtherCapitalItemUnitCost5
        {
            get => _OtherCapitalItemUnitCost5;
            set => ChangeAndNotify(ref _OtherCapitalItemUnitCost5, value, CalcPropertiesStringArray);
        }

        //Annual Cost Other Items
        public string OtherAnnualItemDescription1
        {
            // The five other annual items follow the same pattern as the capital items. Their sum,
            // CalcOtherAnnualItemsCost, is one of the three parts of CalcAnnualCost.
            get => _OtherAnnualItemDescription1;
            set => ChangeAndNotify(ref _OtherAnnualItemDescription1, value, CalcPropertiesStringArray);
        }

        public double OtherAnnualItemQuantity1
        {
            get => _OtherAnnualItemQuantity1;
            set => ChangeAndNotify(ref _OtherAnnualItemQuantity1, value, CalcPropertiesStringArray);
        }

        public decimal OtherAnnualItemUnitCost1
        {
            get => _OtherAnnualItemUnitCost1;
            set => ChangeAndNotify(ref _OtherAnnualItemUnitCost1, value, CalcPropertiesStringArray);
        }

        public string OtherAnnualItemDescription2
        {
            get => _OtherAnnualItemDescription2;
            set => ChangeAndNotify(ref _OtherAnnualItemDescription2, value, CalcPropertiesStringArray);
        }

        public double OtherAnnualItemQuantity2
        {
            get => _OtherAnnualItemQuantity2;
            set => ChangeAndNotify(ref _OtherAnnualItemQuantity2, value, CalcPropertiesStringArray);
        }

        public decimal OtherAnnualItemUnitCost2
        {
            get => _OtherAnnualItemUnitCost2;
            set => ChangeAndNotify(ref _OtherAnnualItemUnitCost2, value, CalcPropertiesStringArray);
        }

        public string OtherAnnualItemDescription3
        {
            get => _OtherAnnualItemDescription3;
            set => ChangeAndNotify(ref _OtherAnnualItemDescription3, value, CalcPropertiesStringArray);
        }

        public double OtherAnnualItemQuantity3
        {
            get => _OtherAnnualItemQuantity3;
            set => ChangeAndNotify(ref _OtherAnnualItemQuantity3, value, CalcPropertiesStringArray);
        }

        public decimal OtherAnnualItemUnitCost3
        {
            get => _OtherAnnualItemUnitCost3;
            set => ChangeAndNotify(ref _OtherAnnualItemUnitCost3, value, CalcPropertiesStringArray);
        }

        public string OtherAnnualItemDescription4
        {
            get => _OtherAnnualItemDescription4;
            set => ChangeAndNotify(ref _OtherAnnualItemDescription4, value, CalcPropertiesStringArray);
        }

        public double OtherAnnualItemQuantity4
        {
            get => _OtherAnnualItemQuantity4;
            set => ChangeAndNotify(ref _OtherAnnualItemQuantity4, value, CalcPropertiesStringArray);
        }

        public decimal OtherAnnualItemUnitCost4
        {
            get => _OtherAnnualItemUnitCost4;
            set => ChangeAndNotify(ref _OtherAnnualItemUnitCost4, value, CalcPropertiesStringArray);
        }

        public string OtherAnnualItemDescription5
        {
            get => _OtherAnnualItemDescription5;
            set => ChangeAndNotify(ref _OtherAnnualItemDescription5, value, CalcPropertiesStringArray);
        }

        public double OtherAnnualItemQuantity5
        {
            get => _OtherAnnualItemQuantity5;
            set => ChangeAndNotify(ref _OtherAnnualItemQuantity5, value, CalcPropertiesStringArray);
        }

        public decimal OtherAnnualItemUnitCost5
        {
            get => _OtherAnnualItemUnitCost5;
            set => ChangeAndNotify(ref _OtherAnnualItemUnitCost5, value, CalcPropertiesStringArray);
        }

        public double CalcMolesAcidityPerYear
        {
            // First step of the stoichiometric chain: moles of acidity per year from NetAcidity
            // and Flow. CalcGramsNa2CO3PerYear and then CalclbsNa2CO3PerYear build on it, and
            // every read reruns the whole chain from the inputs.
            get =>
                SodaAshCalculations.CalcMolesAcidityPerYear(NetAcidity,
                    Flow);
            set => ChangeAndNotify(ref _calcMolesAcidityPerYear, value);
        }
        public double CalcGramsNa2CO3PerYear
        {
            get =>
                SodaAshCalculations.CalcGramsNa2CO3PerYear(CalcMolesAcidityPerYear);
            set => ChangeAndNotify(ref _calcGramsNa2CO3PerYear, value);
        }
        public double CalclbsNa2CO3PerYear
        {
            get =>
                SodaAshCalculations.CalclbsNa2CO3PerYear(CalcGramsNa2CO3PerYear);
            set => ChangeAndNotify(ref _calclbsNa2CO3PerYear, value);
        }

        public double CalcAnnualAmountOfSodaAshTitrationMethod
        {
            get
            {
                // Returns 0 unless titration is selected, so CalcAnnualTitrationCost, which prices
                // this amount, also comes out as 0 under the other options.
                if (ChemicalConsumptionOptionsProperty ==
                    RadioButtonsChemicalConsumptionOptionsEnum.OptionTitration)
                {
                    return SodaAshCalculations.CalcAnnualAmountOfSodaAshTitrationMethod(TitrationQuantity,
                        Flow, SodaAshMixingEfficiency);
                }

                return 0;
            }
            set => ChangeAndNotify(ref _calcAnnualAmountOfSodaAshTitrationMethod, value);
        }


        //System Installation
        public RadioButtonsSystemInstallationOptionsEnum SystemInstallCostOptionsProperty
        {
            // Switching this option changes which branch of CalcSystemInstallationCost is used;
            // both candidate figures stay stored.
            get => _systemInstallCostOptionsProperty;
            set => ChangeAndNotify(ref _systemInstallCostOptionsProperty, value, CalcPropertiesStringArray);
        }

        public decimal SystemInstallCostMultiplier
        {
            get => _systemInstallCostMultiplier;
            set => ChangeAndNotify(ref _systemInstallCostMultiplier, value, CalcPropertiesStringArray);
        }

        public decimal SystemInstallCostUserSpecified
        {
            get => _systemInstallCostUserSpecified;
            set => ChangeAndNotify(ref _systemInstallCostUserSpecified, value, CalcPropertiesStringArray);
        }

        //Capital Cost Section of the Individual Submodule
        public decimal CalcCapitalSubTotal
        {
            get
            {
                // Other capital items plus the dispenser cost. The result is stored in the field
                // on each read. It feeds the multiplier installation cost and both total capital
                // properties.
                _calcCapitalSubTotal = SodaAshCalculations.CalcCapitalSubTotal(CalcOtherCapitalItemsCost,
                    SodaAshDispenserCost);
                return _calcCapitalSubTotal;
            }
            set => ChangeAndNotify(ref _calcCapitalSubTotal, value);
        }

        public decimal CalcSystemInstallationCostMultiplier
        {
            get
            {
                // Always computed from the multiplier and the subtotal, whichever installation
                // option is selected; CalcSystemInstallationCost decides whether this figure is
                // used.
                _calcSystemInstallationCostMultiplier =
                    SodaAshCalculations.CalcSystemInstallationCost(SystemInstallCostMultiplier,
                        CalcCapitalSubTotal);
                return _calcSystemInstallationCostMultiplier;
            }
            set => ChangeAndNotify(ref _calcSystemInstallationCostMultiplier, value);
        }

        public decimal CalcTotalCapitalCost
        {
            get
            {
                // Subtotal plus the selected installation cost. Reading it also overwrites
                // CapitalCostData, so any read, whether from a binding, from the O&M multiplier
                // cost or from SaveCurrentFile's reflection, refreshes that stored capital figure.
                _calcTotalCapitalCost = SodaAshCalculations.CalcTotalCapitalCost(CalcCapitalSubTotal,
                    CalcSystemInstallationCost);
                CapitalCostData = _calcTotalCapitalCost;

                return _calcTotalCapitalCost;
            }
            set => ChangeAndNotify(ref _calcTotalCapitalCost, value);
        }

        public decimal CalcSystemInstallationCost
        {
            get
            {
                // The switch covers both enum values. The chosen figure is stored in the field and
                // returned, and both total capital properties read it.
                switch (SystemInstallCostOptionsProperty)
                {
                    case RadioButtonsSystemInstallationOptionsEnum.OptionCostMultiplier:
                        _calcSystemInstallationCost = CalcSystemInstallationCostMultiplier;
                        break;
                    case RadioButtonsSystemInstallationOptionsEnum.OptionUserSpecified:
                        _calcSystemInstallationCost = SystemInstallCostUserSpecified;
                        break;
                }
                return _calcSystemInstallationCost;
            }
            set => ChangeAndNotify(ref _calcSystemInstallationCost, value);
        }

        public decimal CalcCapitalCostTotal
        {
            get
            {
                // Same computation and the same CapitalCostData write as CalcTotalCapitalCost, so
                // either property gives the same total for the same inputs.
                _calcCapitalCostTotal = SodaAshCalculations.CalcTotalCapitalCost(CalcCapitalSubTotal,
                    CalcSystemInstallationCost);
                CapitalCostData = _calcCapitalCostTotal;
                return _calcCapitalCostTotal;
            }
            set => ChangeAndNotify(ref _calcCapitalCostTotal, value);
        }

        public decimal CapitalCostData
        {
            // Holds the capital total last computed by a read of either capital total property; it
            // is not recomputed on its own.
            get => _capitalCostData;
            set => ChangeAndNotify(ref _capitalCostData, value);
        }

        //Annual Cost Section of the Individual Submodule
        public RadioButtonsAnnualCostChemicalOptionsEnum AnnualCostChemicalOptionsProperty
        {
            get => _annualCostChemicalOptionsProperty;
            set
            {
                // AnnualCostChemicalUserSpecified is raised here because its getter depends on
                // this option: it returns the stored figure only under OptionUserSpecified and 0
                // otherwise.
                ChangeAndNotify(ref _annualCostChemicalOptionsProperty, value, CalcPropertiesStringArray);
                OnPropertyChanged(nameof(AnnualCostChemicalUserSpecified));
            }
        }

        public double CalcSodaAshConsumption
        {
            get
            {
                // Consumption for the selected method. Stoichiometric adjusts the pounds from the
                // acidity chain by mixing efficiency and purity, titration uses the titration
                // quantity with flow and efficiency, and user-specified takes the typed quantity
                // as is. Each branch stores its result in the field before returning it.
                if (ChemicalConsumptionOptionsProperty ==
                    RadioButtonsChemicalConsumptionOptionsEnum.OptionStoichiometric)
                {
                    _calcSodaAshConsumption =
                        SodaAshCalculations.CalcAnnualAmountOfSodaAshStoichiometricMethod(CalclbsNa2CO3PerYear,
                            SodaAshMixingEfficiency, SodaAshPurity);
                }
                else if (ChemicalConsumptionOptionsProperty ==
                         RadioButtonsChemicalConsumptionOptionsEnum.OptionTitration)
                {
                    _calcSodaAshConsumption =
                        SodaAshCalculations.CalcAnnualAmountOfSodaAshTitrationMethod(TitrationQuantity, Flow,
                            SodaAshMixingEfficiency);
                }
                else if (ChemicalConsumptionOptionsProperty ==
                         RadioButtonsChemicalConsumptionOptionsEnum.OptionUserSpecifiedQuantity)
                {
                    _calcSodaAshConsumption = SodaAshUserSpecifiedQuantity;
                }

                return _calcSodaAshConsumption;
            }
            set => ChangeAndNotify(ref _calcSodaAshConsumption, value);
        }

        public double CalcSodaAsh50lbsPerYear
        {
            // The number of bags per year is derived from whichever consumption figure is active,
            // so it changes with the selected method.
            get => SodaAshCalculations.CalcSodaAsh50LbsBagsPerYear(CalcSodaAshConsumption);
            set => ChangeAndNotify(ref _calcSodaAsh50lbsPerYear, value);
        }


        public double CalcAnnualTitrationCost
        {
            get
            {
                // Titration cost prices the titration amount with the unit cost; both are 0 under
                // other options.
                if (ChemicalConsumptionOptionsProperty ==
                    RadioButtonsChemicalConsumptionOptionsEnum.OptionTitration)
                {
                    return SodaAshCalculations.CalcAnnualTitrationCost(CalcAnnualAmountOfSodaAshTitrationMethod,
                        SodaAshUnitCost);
                }

                return 0;
            }
            set => ChangeAndNotify(ref _calcAnnualTitrationCost, value);
        }

        public double CalcSodaAshUserSpecifiedQuantity
        {
            get
            {
                if (ChemicalConsumptionOptionsProperty ==
                    RadioButtonsChemicalConsumptionOptionsEnum.OptionUserSpecifiedQuantity)
                {
                    // Echoes the typed quantity only under the user-specified option, so it reads
                    // 0 when a computed method is active.
                    return SodaAshUserSpecifiedQuantity;
                }

                return 0;
            }
            set => ChangeAndNotify(ref _calcSodaAshUserSpecifiedQuantity, value);
        }

        public double CalcAnnualAmountOfSodaAshStoichiometricMethod
        {
            get
            {
                if (ChemicalConsumptionOptionsProperty ==
                    RadioButtonsChemicalConsumptionOptionsEnum.OptionStoichiometric)
                {
                    // Same call as the stoichiometric branch of CalcSodaAshConsumption, guarded so
                    // that it reads 0 under the other options.
                    return SodaAshCalculations.CalcAnnualAmountOfSodaAshStoichiometricMethod(CalclbsNa2CO3PerYear,
                        SodaAshMixingEfficiency, SodaAshPurity);
                }

                return 0;
            }
            set => ChangeAndNotify(ref _calcAnnualAmountOfSodaAshStoichiometricMethod, value);
        }

        public double CalcAnnualStoichiometricCost
        {
            get
            {
                if (ChemicalConsumptionOptionsProperty ==
                    RadioButtonsChemicalConsumptionOptionsEnum.OptionStoichiometric)
                {
                    // Prices the stoichiometric amount; reads 0 when the stoichiometric method is
                    // not selected.
                    return SodaAshCalculations.CalcAnnualStoichiometricCost(CalcAnnualAmountOfSodaAshStoichiometricMethod,
                        SodaAshUnitCost);
                }

                return 0;
            }
            set => ChangeAndNotify(ref _calcAnnualStoichiometricCost, value);
        }

        public double CalcAnnualUserSpecifiedQuantity
        {
            get
            {
                if (ChemicalConsumptionOptionsProperty ==
                    RadioButtonsChemicalConsumptionOptionsEnum.OptionUserSpecifiedQuantity)
                {
                    // User-specified quantity priced with the unit cost; reads 0 unless that
                    // option is selected.
                    return SodaAshCalculations.CalcAnnualUserSpecifiedQuantity(SodaAshUserSpecifiedQuantity,
                        SodaAshUnitCost);
                }

                return 0;
            }
            set => ChangeAndNotify(ref _calcAnnualUserSpecifiedQuantity, value);
        }

        public double CalcAnnualCostChemicalEstimated
        {
            // Prices the active consumption figure through the stoichiometric cost function, so
            // the estimate follows whichever consumption method is selected, not only the
            // stoichiometric one.
            get => SodaAshCalculations.CalcAnnualStoichiometricCost(CalcSodaAshConsumption, SodaAshUnitCost);
            set => ChangeAndNotify(ref _calcAnnualCostChemicalEstimated, value);
        }

        public decimal AnnualCostChemicalUserSpecified
        {
            get
            {
                // The typed value stays in the field while the estimate option is selected, so
                // switching back to user-specified restores it. In the meantime the getter reports
                // 0.
                if (AnnualCostChemicalOptionsProperty ==
                    RadioButtonsAnnualCostChemicalOptionsEnum.OptionUserSpecified)
                {
                    return _annualCostChemicalUserSpecified;
                }

                return 0;
            }
            set => ChangeAndNotify(ref _annualCostChemicalUserSpecified, value,
                CalcPropertiesStringArray);
        }

        public decimal CalcAnnualCostChemical
        {
            get
            {
                // Under OptionEstimate the double estimate is cast to decimal. An explicit
                // double-to-decimal conversion throws OverflowException for NaN, for infinity or
                // for values outside decimal's range. The result is stored in the field and feeds
                // CalcAnnualCost.
                switch (AnnualCostChemicalOptionsProperty)
                {
                    case RadioButtonsAnnualCostChemicalOptionsEnum.OptionEstimate:
                        _calcAnnualCostChemical = (decimal)CalcAnnualCostChemicalEstimated;
                        break;
                    case RadioButtonsAnnualCostChemicalOptionsEnum.OptionUserSpecified:
                        _calcAnnualCostChemical = AnnualCostChemicalUserSpecified;
                        break;
                }

                return _calcAnnualCostChemical;
            }
            set => ChangeAndNotify(ref _calcAnnualCostChemical, value);
        }

        public RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum
            AnnualCostOperationAndMaintanenceOptionsProperty
        {
            // Both O&M figures stay stored; this choice only selects which one
            // CalcAnnualCostOperationAndMaintanence returns.
            get => _annualCostOperationAndMaintanenceOptionsProperty;
            set => ChangeAndNotify(ref _annualCostOperationAndMaintanenceOptionsProperty, value,
                CalcPropertiesStringArray);
        }

        public double AnnualCostOperationAndMaintanenceMultiplier
        {
            get => _annualCostOperationAndMaintanenceMultiplier;
            set => ChangeAndNotify(ref _annualCostOperationAndMaintanenceMultiplier, value,
                CalcPropertiesStringArray);
        }

        /// <summary>
        /// Reading this also reads CalcTotalCapitalCost, so every evaluation of the O&amp;M
        /// multiplier cost refreshes CapitalCostData as well.
        /// </summary>
        public decimal CalcAnnualCostOperationAndMaintanenceMultiplier
        {
            // The O&M multiplier is a percent of the total capital cost. Example: a multiplier of
            // 5 on 20,000 in capital gives 1,000 per year.
            get => LimeProductsCalculations.CalcAnnualCostOperationAndMaintanence(AnnualCostOperationAndMaintanenceMultiplier,
                CalcTotalCapitalCost);
            set => ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanenceMultiplier, value);
        }

        public decimal AnnualCostOperationAndMaintanenceUserSpecified
        {
            get => _annualCostOperationAndMaintanenceUserSpecified;
            set => ChangeAndNotify(ref _annualCostOperationAndMaintanenceUserSpecified, value,
                CalcPropertiesStringArray);
        }

        public decimal CalcAnnualCostOperationAndMaintanence
        {
            get
            {
                // The switch covers both enum values. The chosen figure is stored in the field and
                // becomes the O&M part of CalcAnnualCost.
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

        public RadioButtonsAnnualCostElectricOptionsEnum AnnualCostElectricOptionsProperty
        {
            get => _annualCostElectricOptionsProperty;
            set => ChangeAndNotify(ref _annualCostElectricOptionsProperty, value, CalcPropertiesStringArray);
        }

        public decimal CalcAnnualCost
        {
            get
            {
                // Chemical cost plus O&M cost plus other annual items. Reading it also writes
                // AnnualCostData, and through the O&M multiplier it refreshes CapitalCostData. The
                // Annual recapitalization row takes this figure as its default cost when
                // UpdateRecapMaterialCostDefault runs.
                _calcAnnualCost = SodaAshCalculations.CalcAnnualCost(CalcAnnualCostChemical,
                    CalcAnnualCostOperationAndMaintanence, CalcOtherAnnualItemsCost);
                AnnualCostData = _calcAnnualCost;
                return _calcAnnualCost;
            }
            set => ChangeAndNotify(ref _calcAnnualCost, value);
        }

        public decimal AnnualCostData
        {
            get => _annualCostData;
            set => ChangeAndNotify(ref _annualCostData, value);
        }

        //Recapitalization Cost Section of the Individual Submodule
        public double RecapitalizationCostCalculationPeriod
        {
            // Unlike most inputs, the setters for period, inflation rate and rate of return also
            // call UpdateAll. Every recapitalization row's TotalCost depends on these three
            // values, and the rows store TotalCost rather than working it out on read.
            get => _recapitalizationCostCalculationPeriod;
            set
            {
                ChangeAndNotify(ref _recapitalizationCostCalculationPeriod, value,
                    CalcPropertiesStringArray);
                UpdateAll();
            }
        }

        public double CalcRecapitalizationCostCalculationPeriod
        {
            // Returns the input value directly; the setter writes a separate field.
            get => RecapitalizationCostCalculationPeriod;
            set => ChangeAndNotify(ref _calcRecapitalizationCostCalculationPeriod, value);
        }

        public double RecapitalizationCostInflationRate
        {
            get => _recapitalizationCostInflationRate;
            set
            {
                ChangeAndNotify(ref _recapitalizationCostInflationRate, value, CalcPropertiesStringArray);
                UpdateAll();
            }
        }

        public double CalcRecapitalizationCostInflationRate
        {
            get => RecapitalizationCostInflationRate;
            set => ChangeAndNotify(ref _calcRecapitalizationCostInflationRate, value);
        }

        public double RecapitalizationCostNetRateOfReturn
        {
            get => _recapitalizationCostNetRateOfReturn;
            set
            {
                ChangeAndNotify(ref _recapitalizationCostNetRateOfReturn, value,
                    CalcPropertiesStringArray);
                UpdateAll();
            }
        }

        private void UpdateAll()
        {
            // The order matters. Default costs are pushed into the fixed rows first, then the
            // fixed rows' TotalCost values are recomputed, and only then are the selected rows
            // summed, so the total reflects the new row costs.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
        }

        public double CalcRecapitalizationCostNetRateOfReturn
        {
            get => RecapitalizationCostNetRateOfReturn;
            set => ChangeAndNotify(ref _calcRecapitalizationCostNetRateOfReturn, value);
        }

        public double RecapitalizationCostLifeCycle
        {
            // Changing the life cycle does not call UpdateAll. The dispenser row's TotalCost picks
            // up a new value at the next UpdateAll, file open or construction.
            get => _recapitalizationCostLifeCycle;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycle, value,
                CalcPropertiesStringArray);
        }

        public double RecapitalizationCostLifeCyclePIDpHController
        {
            get => _recapitalizationCostLifeCyclePIDpHController;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCyclePIDpHController, value,
                CalcPropertiesStringArray);
        }

        public double RecapitalizationCostLifeCycleChemicalMeteringPump
        {
            get => _recapitalizationCostLifeCycleChemicalMeteringPump;
            set => ChangeAndNotify(ref _recapitalizationCostLifeCycleChemicalMeteringPump, value,
                CalcPropertiesStringArray);
        }

        public double RecapitalizationCostPercentReplacement
        {
            get => _recapitalizationCostPercentReplacement;
            // Like the life cycle, a change here reaches the dispenser row's TotalCost only
            // through a later UpdateRecapMaterialCostTotal call.
            set => ChangeAndNotify(ref _recapitalizationCostPercentReplacement, value,
                CalcPropertiesStringArray);
        }

        public decimal CalcRecapitalizationCost
        {
            get
            {
                // Argument order is period, net rate of return, inflation rate, life cycle, cost
                // and percent replacement. This uses the module-level life cycle and percent with
                // SodaAshDispenserCost, not the dispenser row's own fields, and
                // UpdateRecapMaterialCostTotal copies the result into that row.
                return SodaAshCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    RecapitalizationCostLifeCycle,
                    SodaAshDispenserCost,
                    RecapitalizationCostPercentReplacement);


            }
            set => ChangeAndNotify(ref _calcRapitalizationCost, value);
        }

        public decimal CalcRecapitalizationCostAnnual
        {
            get
            {
                // Treats the annual cost as an item replaced every year at 100 percent, then adds
                // one more CalcAnnualCost on top. The Annual O&M branch of
                // RecapMaterialPropertyChanged adds the cost the same way, so both routes give the
                // row matching totals for matching inputs.
                return SodaAshCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod,
                    RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate,
                    1.0,
                    CalcAnnualCost,
                    100.0) + CalcAnnualCost;
                
                
            }
            set => ChangeAndNotify(ref _calcRapitalizationCostAnnual, value);
        }

        public decimal CalcRecapitalizationCostTotal
        {
            get => _calcRecapitalizationCostTotal;
            set => ChangeAndNotify(ref _calcRecapitalizationCostTotal, value);
        }

        public decimal CalcRecapMaterialsTotalCost()
        {
            // With no collection the method returns 0 and leaves RecapCostData unchanged.
            if (RecapMaterials == null)
            {
                return 0;
            }
            var costList = new List<decimal>();
            foreach (var item in RecapMaterials)
            {
                // Only selected rows count; unselected rows keep their TotalCost but are left out.
                // For example, rows at 5,000 (selected), 1,200 (selected) and 800 (unselected) sum
                // to 6,200, which is stored in RecapCostData and returned.
                if (item.IsSelected)
                {
                    costList.Add(item.TotalCost);
                }

            }

            RecapCostData = costList.Sum();
            return costList.Sum();
        }

        public decimal RecapCostData
        {
            get => _recapCostData;
            set => ChangeAndNotify(ref _recapCostData, value);
        }

        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            // Replacing the collection does not hook the new one. Callers attach
            // RecapMaterialsItemCollectionChanged themselves before adding rows, as
            // InitRecapMaterials, OpenCurrentFile and the constructor do.
            get => _recapMaterials;
            set => ChangeAndNotify(ref _recapMaterials, value,
                CalcPropertiesStringArray);
        }

        // Start Concat ObservableCollection
        public List<RecapMaterial> RecapMaterials1
        {
            get
            {
                // Clears the later-slice flags first, so a shorter table no longer reports the
                // second and third grids.
                RecapMaterialGrid2 = false;
                RecapMaterialGrid3 = false;

                if (RecapMaterials.Count > 0)
                {
                    RecapMaterialGrid1 = true;
                    var count = 30;

                    // First slice: named, selected rows in collection order, capped at 30. For
                    // example, 45 rows of which 40 are named and selected give 30 rows here, 10 in
                    // RecapMaterials2 and, as 45 is not above 60, no refresh of RecapMaterials3.
                    _recapMaterials1 = RecapMaterials
                        .Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected == true)
                        .ToList()
                        .Take(count).ToList();

                    // The grid flags test the total row count, including unnamed and unselected
                    // rows, while the slices count only named, selected rows. So 35 rows with 28
                    // eligible turn on grid 2 while the second slice comes out empty.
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

        public List<RecapMaterial> RecapMaterials2
        {
            get
            {
                var count = 30;
                var position = count;

                // Second slice: skips the first 30 eligible rows and takes up to the next 30;
                // position holds the page size here. With 30 rows or fewer nothing is rebuilt and
                // the stored list, or null, is returned.
                if (RecapMaterials.Count > 30)
                {
                    RecapMaterialGrid2 = true;

                    _recapMaterials2 = RecapMaterials
                        .Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected == true)
                        .ToList()
                        .Skip(count).Take(position).ToList();

                }

                return _recapMaterials2;
            }
        }

        public List<RecapMaterial> RecapMaterials3
        {
            get
            {
                // Here count is the number of rows skipped and position the page size, giving
                // eligible rows 61 through 90. With 60 rows or fewer nothing is rebuilt and the
                // stored list, or null, is returned.
                var count = 60;
                var position = 30;

                if (RecapMaterials.Count > 60)
                {
                    RecapMaterialGrid3 = true;

                    _recapMaterials3 = RecapMaterials
                        .Where(x => !string.IsNullOrEmpty(x.Name))
                        .Where(y => y.IsSelected == true)
                        .ToList()
                        .Skip(count).Take(position).ToList();

                }

                return _recapMaterials3;
            }
        }
        // End   Concat ObservableCollection

        public ObservableCollection<RecapMaterial> RecapMaterials_Data
        {
            // Returns the same collection instance as RecapMaterials.
            get => _recapMaterials;
            set => ChangeAndNotify(ref _recapMaterials_Data, value);
        }

        public double CalcUpdateRecapMaterialCostDefault
        {
            get
            {
                // Reading this runs UpdateRecapMaterialCostDefault for its effect on the rows; the
                // number returned is whatever a setter last stored.
                UpdateRecapMaterialCostDefault();
                return _calcUpdateRecapMaterialCostDefault;
            }
            set => ChangeAndNotify(ref _calcUpdateRecapMaterialCostDefault, value);
        }

        public void UpdateRecapMaterialCostDefault()
        {
            if (RecapMaterials == null)
            {
                return;
            }
            else
            {
                foreach (RecapMaterial item in RecapMaterials)
                {
                    // Matches on NameFixed, so user-added rows, whose NameFixed is null, keep
                    // their own default cost. The dispenser row takes the current dispenser cost
                    // and the Annual row takes the current annual total.
                    switch (item.NameFixed)
                    {
                        case "SodaAshDispenser":
                            item.MaterialCostDefault = this.SodaAshDispenserCost;
                            break;
                        case "Annual":
                            item.MaterialCostDefault = (decimal)this.CalcAnnualCost;
                            break;
                    }
                }
            }

        }

        public double CalcUpdateRecapMaterialCostTotal
        {
            get
            {
                // Reading this runs UpdateRecapMaterialCostTotal for its effect on the rows; the
                // number returned is whatever a setter last stored.
                UpdateRecapMaterialCostTotal();
                return _calcUpdateRecapMaterialCostTotal;
            }
            set => ChangeAndNotify(ref _calcUpdateRecapMaterialCostTotal, value);
        }

        public void UpdateRecapMaterialCostTotal()
        {
            if (RecapMaterials == null)
            {
                return;
            }

            else
            {
                foreach (RecapMaterial item in RecapMaterials)
                {
                    // Only the two fixed rows are recomputed here. User rows keep the TotalCost
                    // last set by RecapMaterialPropertyChanged, which uses each row's own life
                    // cycle, percent and cost.
                    switch (item.NameFixed)
                    {
                        case "SodaAshDispenser":
                            item.TotalCost = CalcRecapitalizationCost;
                            break;
                        case "Annual":
                            item.TotalCost = CalcRecapitalizationCostAnnual;
                            break;
                    }
                }
            }
        }

        // opensave
        public void InitRecapMaterials()
        {
            // While a file is loading, the collection is filled from the file, so the default rows
            // are not created.
            if (this.InOpenFileMode)
            {
                return;
            }
            RecapMaterials = new ObservableCollection<RecapMaterial>();
            // The handler is attached before the first Add, so every row added below is hooked for
            // property changes and gets a LifeCycle of 1.0 if it arrives with 0.
            RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
            // Fixed dispenser row: name editing and deletion are disabled, and its life cycle,
            // percent and default cost start from the module-level inputs.
            RecapMaterials.Add(new RecapMaterial()
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Soda Ash Dispenser",
                NameFixed = "SodaAshDispenser",
                LifeCycle = this.RecapitalizationCostLifeCycle,
                PercentReplacement = this.RecapitalizationCostPercentReplacement,
                MaterialCostDefault = SodaAshDispenserCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCost
            });
            // Fixed Annual O&M row: replaced every year at 100 percent. Its default cost is the
            // annual total, and its TotalCost follows CalcRecapitalizationCostAnnual.
            RecapMaterials.Add(new RecapMaterial()
            {
                IsSelected = true,
                IsNameEnabled = false,
                IsDeleteEnabled = false,
                Name = "Annual O&M",
                NameFixed = "Annual",
                LifeCycle = 1.0,
                PercentReplacement = 100.0,
                MaterialCostDefault = (decimal)this.CalcAnnualCost,
                UseCustomCost = false,
                MaterialCostCustom = 0,
                TotalCost = CalcRecapitalizationCostAnnual
            });
            // Blank row with no Name. RecapMaterialPropertyChanged ignores its changes until a
            // name is entered; after that, having no NameFixed, the row becomes deletable.
            RecapMaterials.Add(new RecapMaterial());
        }

        private void RecapMaterialsItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Hooks every added row for property changes. A LifeCycle of 0 is replaced by 1.0
            // before any cost is computed from it.
            if (e.NewItems != null)
            {
                foreach (RecapMaterial item in e.NewItems)
                {
                    item.PropertyChanged += RecapMaterialPropertyChanged;
                    if (item.LifeCycle == 0)
                    {
                        item.LifeCycle = 1.0;
                    }
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (RecapMaterial item in e.OldItems)
                {
                    RecapMaterials.Remove(item);
                }
            }

            // Removed rows are unhooked and the total is recomputed. Adding rows does not
            // recompute it here; the total changes once a property change on the new row reaches
            // RecapMaterialPropertyChanged.
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    ((RecapMaterial)item).PropertyChanged -= RecapMaterialPropertyChanged;
                }
                CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            }
        }

        // opensave
        private void RecapMaterialPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Rows without a name, such as the blank row added by InitRecapMaterials, are skipped
            // entirely: no cost and no total update.
            if (string.IsNullOrEmpty(((RecapMaterial)sender).Name))
            {
                return;
            }

            // The Annual row's percent replacement is pinned to 100 on any change, so edits to it
            // do not last.
            if (((RecapMaterial)sender).NameFixed == "Annual")
            {
                ((RecapMaterial)sender).PercentReplacement = 100.0;
            }

            if (((RecapMaterial)sender).Name == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = false;
            }
            // A named row with no NameFixed was added by the user and may be deleted; the fixed
            // rows keep deletion disabled.
            if (((RecapMaterial)sender).Name != null && ((RecapMaterial)sender).NameFixed == null)
            {
                ((RecapMaterial)sender).IsDeleteEnabled = true;
            }
            decimal cost;
            // The custom cost is used when UseCustomCost is set and the default cost otherwise;
            // the unused one stays stored.
            if (((RecapMaterial)sender).UseCustomCost)
            {
                cost = ((RecapMaterial)sender).MaterialCostCustom;
            }
            else
            {
                cost = ((RecapMaterial)sender).MaterialCostDefault;
            }

            // This branch keys on the display name "Annual O&M", not on NameFixed, and adds one
            // year's cost on top, matching CalcRecapitalizationCostAnnual. Every other named row
            // gets the plain recapitalization cost from its own life cycle and percent.
            if (((RecapMaterial)sender).Name == "Annual O&M")
            {
                ((RecapMaterial)sender).TotalCost = SodaAshCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate, ((RecapMaterial)sender).LifeCycle, cost,
                    ((RecapMaterial)sender).PercentReplacement) + cost;
            }
            else
            {
                ((RecapMaterial)sender).TotalCost = SodaAshCalculations.CalcRecapitalizationCost(
                    RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn,
                    RecapitalizationCostInflationRate, ((RecapMaterial)sender).LifeCycle, cost,
                    ((RecapMaterial)sender).PercentReplacement);
            }
            // Every handled row change ends by re-summing the selected rows into
            // CalcRecapitalizationCostTotal.
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

        }




        /// <summary>
        /// Names of this class's properties, gathered once by the constructor through
        /// Helpers.GetNamesOfClassProperties.
        /// </summary>
        public List<string> PropertiesStringList { get; }
        /// <summary>
        /// Subset of PropertiesStringList filtered on "Calc" by Helpers.FilterPropertiesList. Input
        /// setters hand it to ChangeAndNotify.
        /// </summary>
        public string[] CalcPropertiesStringArray { get; set; }

        /// <summary>
        /// Built in the constructor as RelayCommand wrappers around OpenCurrentFile,
        /// SaveCurrentFile and ShowHelp.
        /// </summary>
        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand HelpCommand { get; }


        // Start wpf-chemical-solution-dialog: Add Command for Caustic Soda Chemical Solution Window
        public ICommand SetCausticSodaSolutionCommand { get; }
        public ICommand SyncCommand { get; }

        #region Dialog Commands

        /// <summary>
        /// Each dialog command is created on its first read and cached in its field through ??, so
        /// later reads return the same instance. Each can always execute.
        /// </summary>
        public ICommand ShowMessageDialogCommandAbout =>
            _showMessageDialogCommandAbout ?? (_showMessageDialogCommandAbout = new SimpleCommand
            {
                CanExecuteDelegate = x => true,
                ExecuteDelegate = x => RunCustomDialog()
            });

        /// <summary>
        /// async void, so callers cannot await it. The view model's close callback hides this same
        /// dialog through the coordinator.
        /// </summary>
        private async void RunCustomDialog()
        {
            var customDialog = new CustomDialog
            {
                Title = "Water Quality & Flow Input"
            };

            var dialogViewModel = new CustomDialogViewModel(instance =>
            {
                _dialogCoordinator.HideMetroDialogAsync(this, customDialog);
            })
            {
                Message =
                    AMDTreat.Properties.Resources.infoWaterQualitySodaAsh
            };
            customDialog.Content = new CustomDialogInfo { DataContext = dialogViewModel };

            // The await finishes once the dialog is shown; hiding happens later, through the
            // callback set up above.
            await _dialogCoordinator.ShowMetroDialogAsync(this, customDialog);
        }

        /// <summary>
        /// Uses ModuleType as the dialog title.
        /// </summary>
        public ICommand ShowMessageDialogCommandTbd =>
            _showMessageDialogCommandTbd ?? (_showMessageDialogCommandTbd = new SimpleCommand
            {
                CanExecuteDelegate = x => true,
                ExecuteDelegate = async x =>
                {
                    var message = "To Be Determined";
                    await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
                }
            });

        public ICommand ShowMessageDialogCommandWaterQuality =>
            _showMessageDialogCommandWaterQuality ?? (_showMessageDialogCommandWaterQuality = new SimpleCommand
            {
                CanExecuteDelegate = x => true,
                ExecuteDelegate = async x =>
                {
                    var message =
                        AMDTreat.Properties.Resources.infoWaterQualitySodaAsh;
                    await _dialogCoordinator.ShowMessageAsync(this, "Water Quality & Flow Input", message);
                }
            });


        public ICommand ShowMessageDialogCommandChemicalSolution =>
            _showMessageDialogCommandChemicalSolution ?? (_showMessageDialogCommandChemicalSolution =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message =
                            AMDTreat.Properties.Resources.infoChemicalSolutionSodaAsh;
                        await _dialogCoordinator.ShowMessageAsync(this, "Chemical Solution", message);
                    }
                });

        public ICommand ShowMessageDialogCommandSodaAshInformation =>
            _showMessageDialogCommandSodaAshInformation ?? (_showMessageDialogCommandSodaAshInformation =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message =
                            AMDTreat.Properties.Resources.infoSodaAshInformation;
                        await _dialogCoordinator.ShowMessageAsync(this, "Soda Ash Information", message);
                    }
                });

        public ICommand ShowMessageDialogCommandChemicalConsumption =>
            _showMessageDialogCommandChemicalConsumption ?? (_showMessageDialogCommandChemicalConsumption =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message =
                            AMDTreat.Properties.Resources.infoChemicalConsumptionSA;
                        await _dialogCoordinator.ShowMessageAsync(this, "Chemical Consumption", message);
                    }
                });

        public ICommand ShowMessageDialogCommandEquipment =>
            _showMessageDialogCommandEquipment ?? (_showMessageDialogCommandEquipment = new SimpleCommand
            {
                CanExecuteDelegate = x => true,
                ExecuteDelegate = async x =>
                {
                    var message =
                        AMDTreat.Properties.Resources.infoEquipmentCaustic;
                    await _dialogCoordinator.ShowMessageAsync(this, "Equipment", message);
                }
            });
        public ICommand ShowMessageDialogCommandEquipmentSodaAsh =>
            _showMessageDialogCommandEquipmentSodaAsh ?? (_showMessageDialogCommandEquipmentSodaAsh = new SimpleCommand
            {
                CanExecuteDelegate = x => true,
                ExecuteDelegate = async x =>
                {
                    var message =
                        AMDTreat.Properties.Resources.infoEquipmentSodaAsh;
                    await _dialogCoordinator.ShowMessageAsync(this, "Equipment", message);
                }
            });

        /// <summary>
        /// The message text is written inline here rather than read from the resources like the
        /// other dialogs.
        /// </summary>
        public ICommand ShowMessageDialogAnnualCostInput =>
            _showMessageDialogAnnualCostInput ?? (_showMessageDialogAnnualCostInput = new SimpleCommand
            {
                CanExecuteDelegate = x => true,
                ExecuteDelegate = async x =>
                {
                    var message =
                        "Soda Ash Unit Cost: Unit cost of Soda Ash ($/lb)";
                    await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost Input", message);
                }
            });

        public ICommand ShowMessageDialogCommandOtherCapitalItems =>
            _showMessageDialogCommandOtherCapitalItems ?? (_showMessageDialogCommandOtherCapitalItems =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message =
                            AMDTreat.Properties.Resources.infoOtherItemsCapitalCaustic;
                        await _dialogCoordinator.ShowMessageAsync(this, "Other Capital Cost Items", message);
                    }
                });

        public ICommand ShowMessageDialogCommandOtherAnnualItems =>
            _showMessageDialogCommandOtherAnnualItems ?? (_showMessageDialogCommandOtherAnnualItems =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message =
                            AMDTreat.Properties.Resources.infoOtherItemsAnnualCaustic;
                        await _dialogCoordinator.ShowMessageAsync(this, "Other Annual Cost Items", message);
                    }
                });

        public ICommand ShowMessageDialogCommandSizingSummary =>
            _showMessageDialogCommandSizingSummary ?? (_showMessageDialogCommandSizingSummary = new SimpleCommand
            {
                CanExecuteDelegate = x => true,
                ExecuteDelegate = async x =>
                {
                    var message =
                        AMDTreat.Properties.Resources.infoSizingSummaryCaustic;
                    await _dialogCoordinator.ShowMessageAsync(this, "Sizing Summary", message);
                }
            });

        public ICommand ShowMessageDialogCommandCapitalCost =>
            _showMessageDialogCommandCapitalCost ?? (_showMessageDialogCommandCapitalCost = new SimpleCommand
            {
                CanExecuteDelegate = x => true,
                ExecuteDelegate = async x =>
                {
                    var message =
                        AMDTreat.Properties.Resources.infoCapitalCostCaustic;
                    await _dialogCoordinator.ShowMessageAsync(this, "Captial Cost", message);
                }
            });

        public ICommand ShowMessageDialogCommandAnnualCost =>
            _showMessageDialogCommandAnnualCost ?? (_showMessageDialogCommandAnnualCost = new SimpleCommand
            {
                CanExecuteDelegate = x => true,
                ExecuteDelegate = async x =>
                {
                    var message =
                        AMDTreat.Properties.Resources.infoAnnualCostSodaAsh;
                    await _dialogCoordinator.ShowMessageAsync(this, "Annual Cost", message);
                }
            });

        public ICommand ShowMessageDialogCommandRecapitalizationCost =>
            _showMessageDialogCommandRecapitalizationCost ?? (_showMessageDialogCommandRecapitalizationCost =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = async x =>
                    {
                        var message =
                            AMDTreat.Properties.Resources.infoRecapitalizationCostCaustic;
                        await _dialogCoordinator.ShowMessageAsync(this, "Recapitalization Cost", message);
                    }
                });

        #endregion

        /// <summary>
        /// Opens a preview window built around this view model without blocking, and closes the
        /// module flyout.
        /// </summary>
        public ICommand ShowMessageDialogCommandPrintPreview
        {
            get
            {
                return _showMessageDialogCommandPrintPreview ??
                       (_showMessageDialogCommandPrintPreview = new SimpleCommand
                       {
                           CanExecuteDelegate = x => true,
                           ExecuteDelegate = x =>
                           {
                               // Cleared before the window is created, so the preview builds with
                               // this flag already off.
                               IsInModulePreview = false;
                               // In .NET custom formats the "/" is replaced by the current
                               // culture's date separator, so the printed date follows the user's
                               // culture.
                               GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                               printWindowPreview = new PrintDialogSodaAshPreview(this);
                               printWindowPreview.Show();
                               IsOpenFlyoutModule = false;
                           }
                       });
            }
        }


        public ICommand ShowMessageDialogCommandPrint
        {
            get
            {
                return _showMessageDialogCommandPrint ?? (_showMessageDialogCommandPrint = new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x =>
                    {
                        GetCurrentDate = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");
                        // Builds the print window around this view model with the two extra
                        // arguments left null, and closes the module flyout.
                        printWindow = new PrintDialogSodaAsh(this, null, null); // Open as Single Print Page (for Print only)
                        IsOpenFlyoutModule = false;
                    }
                });
            }

        }



        public string GetCurrentDate { get; set; }

        /// <summary>
        /// Starts a process on the help page path, then closes the module flyout.
        /// </summary>
        public void ShowHelp()
        {
            string helpPath = PathHelper.GetHelpPath("TestHtmlPage.html");
            Process.Start(helpPath);
            IsOpenFlyoutModule = false;
        }

        public decimal CalcOtherCapitalItemsCost
        {
            // Sum of the five capital item costs through SharedCalculations.CalcOtherItemsCost; it
            // is recomputed on each read and feeds CalcCapitalSubTotal.
            get => SharedCalculations.CalcOtherItemsCost(CalcOtherCapitalItem1Cost,
                    CalcOtherCapitalItem2Cost, CalcOtherCapitalItem3Cost,
                    CalcOtherCapitalItem4Cost,
                    CalcOtherCapitalItem5Cost);
            set => ChangeAndNotify(ref _calcOtherCapitalItemsCost, value);
        }

        public decimal CalcOtherCapitalItem1Cost
        {
            // Each item cost is recomputed from its quantity and unit cost on each read; the
            // setter's field is not consulted.
            get => CalculateItemCost(OtherCapitalItemQuantity1, OtherCapitalItemUnitCost1);
            set => ChangeAndNotify(ref _calcOtherCapitalItem1Cost, value);
        }

        public decimal CalcOtherCapitalItem2Cost
        {
            get => CalculateItemCost(OtherCapitalItemQuantity2, OtherCapitalItemUnitCost2);
            set => ChangeAndNotify(ref _calcOtherCapitalItem2Cost, value);
        }
        public decimal CalcOtherCapitalItem3Cost
        {
            get => CalculateItemCost(OtherCapitalItemQuantity3, OtherCapitalItemUnitCost3);
            set => ChangeAndNotify(ref _calcOtherCapitalItem3Cost, value);
        }
        public decimal CalcOtherCapitalItem4Cost
        {
            get => CalculateItemCost(OtherCapitalItemQuantity4, OtherCapitalItemUnitCost4);
            set => ChangeAndNotify(ref _calcOtherCapitalItem4Cost, value);
        }
        public decimal CalcOtherCapitalItem5Cost
        {
            get => CalculateItemCost(OtherCapitalItemQuantity5, OtherCapitalItemUnitCost5);
            set => ChangeAndNotify(ref _calcOtherCapitalItem5Cost, value);
        }

        public decimal CalcOtherAnnualItemsCost
        {
            // Sum of the five annual item costs; it is recomputed on each read and forms the third
            // part of CalcAnnualCost.
            get => SharedCalculations.CalcOtherItemsCost(CalcOtherAnnualItem1Cost,
                    CalcOtherAnnualItem2Cost, CalcOtherAnnualItem3Cost, CalcOtherAnnualItem4Cost,
                    CalcOtherAnnualItem5Cost);
            set => ChangeAndNotify(ref _calcOtherAnnualItemsCost, value);

        }

        public decimal CalcOtherAnnualItem1Cost
        {
            // Each item cost is recomputed from its quantity and unit cost on each read; the
            // setter's field is not consulted.
            get => CalculateItemCost(OtherAnnualItemQuantity1, OtherAnnualItemUnitCost1);
            set => ChangeAndNotify(ref _calcOtherAnnualItem1Cost, value);
        }

        public decimal CalcOtherAnnualItem2Cost
        {
            get => CalculateItemCost(OtherAnnualItemQuantity2, OtherAnnualItemUnitCost2);
            set => ChangeAndNotify(ref _calcOtherAnnualItem2Cost, value);
        }

        public decimal CalcOtherAnnualItem3Cost
        {
            get => CalculateItemCost(OtherAnnualItemQuantity3, OtherAnnualItemUnitCost3);
            set => ChangeAndNotify(ref _calcOtherAnnualItem3Cost, value);
        }

        public decimal CalcOtherAnnualItem4Cost
        {
            get => CalculateItemCost(OtherAnnualItemQuantity4, OtherAnnualItemUnitCost4);
            set => ChangeAndNotify(ref _calcOtherAnnualItem4Cost, value);
        }

        public decimal CalcOtherAnnualItem5Cost
        {
            get => CalculateItemCost(OtherAnnualItemQuantity5, OtherAnnualItemUnitCost5);
            set => ChangeAndNotify(ref _calcOtherAnnualItem5Cost, value);
        }

        public bool IsError
        {
            get => _isError;
            set => ChangeAndNotify(ref _isError, value);
        }

        public bool IsMajorError
        {
            get => _isMajorError;
            set => ChangeAndNotify(ref _isMajorError, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => ChangeAndNotify(ref _errorMessage, value);
        }

        public string ErrorMessageShort
        {
            get => _errorMessageShort;
            set => ChangeAndNotify(ref _errorMessageShort, value);
        }

        /// <summary>
        /// Clears both error flags and both messages but leaves IsOpenFlyoutError as it was.
        /// </summary>
        private void ShowNoError()
        {
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Marks a normal error and opens the error flyout; both messages are set to empty strings.
        /// </summary>
        private void ShowError()
        {
            IsError = true;
            IsMajorError = false;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// Like ShowError, but also sets IsMajorError.
        /// </summary>
        private void ShowMajorError()
        {
            IsError = true;
            IsMajorError = true;
            IsOpenFlyoutError = true;
            ErrorMessage = "";
            ErrorMessageShort = "";
        }

        /// <summary>
        /// async void: it returns to the caller before the dialog closes, with ModuleType as the
        /// title.
        /// </summary>
        public async void ErrorMessageAsync(string message)
        {
            await _dialogCoordinator.ShowMessageAsync(this, ModuleType, message);
        }


        public bool IsOpenFlyoutError
        {
            get => _isOpenFlyoutError;
            set => ChangeAndNotify(ref _isOpenFlyoutError, value);
        }

        public bool IsOpenFlyoutModule
        {
            get => _isOpenFlyoutModule;
            set => ChangeAndNotify(ref _isOpenFlyoutModule, value);
        }

        //IObserver
        public virtual void Subscribe(IObservable<SharedData> provider)
        {
            // Keeps the provider's disposable handle so Unsubscribe can end the link later.
            unsubscriber = provider.Subscribe(this);
        }
        //IObserver
        public virtual void Unsubscribe()
        {
            // Requires an earlier Subscribe; without it unsubscriber is null.
            unsubscriber.Dispose();
        }

        public string RetentionGroupNameSA
        {
            get
            {
                // The prefix plus CurrentGuid is recomputed on every read, so a value written
                // through the setter is replaced the next time the name is read.
                _retentionGroupNameSA = "RetentionSA_" + CurrentGuid.ToString();
                return _retentionGroupNameSA;
            }
            set => ChangeAndNotify(ref _retentionGroupNameSA, value, CalcPropertiesStringArray);
        }
        public string RetentionGroupNameInstallSA
        {
            get
            {
                _retentionGroupNameInstallSA = "RetentionInstallSA_" + CurrentGuid.ToString();
                return _retentionGroupNameInstallSA;
            }
            set => ChangeAndNotify(ref _retentionGroupNameInstallSA, value, CalcPropertiesStringArray);
        }
        public string RetentionGroupNameChemicalSA
        {
            get
            {
                _retentionGroupNameChemicalSA = "RetentionChemicalSA_" + CurrentGuid.ToString();
                return _retentionGroupNameChemicalSA;
            }
            set => ChangeAndNotify(ref _retentionGroupNameChemicalSA, value, CalcPropertiesStringArray);
        }
        public string RetentionGroupNameOandMSA
        {
            get
            {
                _retentionGroupNameOandMSA = "RetentionOandMSA_" + CurrentGuid.ToString();
                return _retentionGroupNameOandMSA;
            }
            set => ChangeAndNotify(ref _retentionGroupNameOandMSA, value, CalcPropertiesStringArray);
        }

        //IObserver
        public void OnNext(SharedData data)
        {
            // Replaces the entry whose ModuleId matches the incoming data in place and returns at
            // once. Only data with a new ModuleId is appended, followed by
            // UpdateRecapitalizationValues.
            if (SharedDataCollection.Count > 0)
            {
                int index = 0;
                foreach (var item in SharedDataCollection)
                {
                    // The index tracks the position of the foreach item, so the replacement lands
                    // at the same spot and the order of the other entries is kept.
                    if (item.ModuleId == data.ModuleId)
                    {
                        SharedDataCollection[index] = data;
                        return;
                    }

                    index++;
                }
            }

            SharedDataCollection.Add(data);
            UpdateRecapitalizationValues();
        }

        //IObserver
        public void OnError(Exception error)
        {
            // Only writes a marker to the console; the exception is not stored or rethrown.
            Console.Write("OnError()!");
        }

        //IObserver
        public void OnCompleted()
        {
            Console.Write("OnCompleted()");
        }

        // opensave
        private List<Unsubscriber> unsubscribers = new List<Unsubscriber>();

        // opensave
        private void SharedDataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Hooked in the constructor after loading, so any later change to SharedDataCollection
            // runs UpdateRecapitalizationValues.
            UpdateRecapitalizationValues();
        }

        // opensave
        public void UpdateRecapitalizationValues()
        {
        }

        public void SyncWithMainUi()
        {
            // Next(1000) gives 0 through 999. The value itself is read nowhere else in this class;
            // setting Dummy is what routes a change through ChangeAndNotify with the Calc name
            // list.
            Dummy = random.Next(1000);
            UpdateRecapitalizationValues();
        }

        public double Dummy
        {
            get => _dummy;
            // Its setter passes the Calc property name list, which is how SyncWithMainUi uses it.
            set => ChangeAndNotify(ref _dummy, value, CalcPropertiesStringArray);
        }

        #region RecapMaterials Delete Button

        /// <summary>
        /// Built in the constructor around SelecteditemMethod, which receives the row as its
        /// command parameter.
        /// </summary>
        public ICommand DeleteCommand { get; }

        public void SelecteditemMethod(object parameter)
        {
            // Ignores null and WPF's new-row placeholder object, whose string form is
            // "{NewItemPlaceholder}", so only real rows are removed.
            if (parameter != null && parameter.ToString() != "{NewItemPlaceholder}")
            {
                var selectedItems = (RecapMaterial)parameter;

                // Removing the row fires RecapMaterialsItemCollectionChanged, which unhooks the
                // row and recomputes CalcRecapitalizationCostTotal.
                this.RecapMaterials.Remove(selectedItems);
            }
        }

        /// <summary>
        /// Raises its change by the literal name "SelectedItems", so renaming the property means
        /// updating that string as well.
        /// </summary>
        public RecapMaterial SelectedItems
        {
            get
            {
                return _SelectedItems;
            }

            set
            {
                _SelectedItems = value;
                OnPropertyChanged("SelectedItems");
            }
        }

        private RecapMaterial _SelectedItems;
        #endregion

        private double _userSpecifiedClearAndGrubArea;
        private double _calcClearAndGrubArea;
        private double _clearAndGrubAreaData;

        public double UserSpecifiedClearAndGrubArea
        {
            // The clear-and-grub area feeds CalcClearAndGrubArea through SodaAshCalculations;
            // ClearAndGrubAreaData returns the same computed value.
            get => _userSpecifiedClearAndGrubArea;
            set => ChangeAndNotify(ref _userSpecifiedClearAndGrubArea, value, CalcPropertiesStringArray);
        }

        public double CalcClearAndGrubArea
        {
            get => SodaAshCalculations.CalcClearAndGrubArea(UserSpecifiedClearAndGrubArea);
            set => ChangeAndNotify(ref _calcClearAndGrubArea, value);
        }

        public double ClearAndGrubAreaData
        {
            // Returns the computed area rather than its own field, so it always matches
            // CalcClearAndGrubArea.
            get => CalcClearAndGrubArea;
            set => ChangeAndNotify(ref _clearAndGrubAreaData, value);
        }


        #region Save, Open, SaveDialog, OpenDialog
        public void SaveCurrentFile()
        {
            // Captures every public property's name and current value before the dialog opens.
            // Values are written to XML by their string form inside the value element.
            var moduleProperties = new List<Item>();
            foreach (var property in this.GetType().GetProperties())
            {
                // GetValue runs each getter, so properties with side effects run here too: the
                // capital and annual totals rewrite CapitalCostData and AnnualCostData, and the
                // RecapMaterials1, RecapMaterials2 and RecapMaterials3 getters reset and set the
                // grid flags.
                moduleProperties.Add(new Item(property.Name, property.GetValue(this)));
            }
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "AMD Treat Soda Ash Module file (*.SodaAshModule)|*.SodaAshModule";
            // The suggested file name is the module type, "Soda Ash" unless it has been changed.
            dialog.FileName = this.ModuleType;
            if (dialog.ShowDialog() == true)
            {
                XDocument module = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
                // The saved layout is a module root holding an items element of name/value pairs
                // and a RecapMaterials element with one RecapMaterial per row. Each row's fields
                // are stored as attributes, and a null Name or NameFixed is written as an empty
                // string.
                module.Add(
                    new XElement("module",
                        new XElement("items",
                            from item in moduleProperties
                            select new XElement("item",
                                       new XElement("name", item.Name),
                                       new XElement("value", item.Value))),
                        new XElement("RecapMaterials",
                        from x in RecapMaterials
                        select new XElement("RecapMaterial",
                    new XAttribute("Name", x.Name == null ? "" : x.Name),
                    new XAttribute("NameFixed", x.NameFixed == null ? "" : x.NameFixed),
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
               )
               );



                // The file is written only if the user confirmed the dialog; cancelling writes
                // nothing.
                module.Save(dialog.FileName);
            }
            // The module flyout closes whether or not the file was saved.
            this.IsOpenFlyoutModule = false;
        }

        #region Add Module Element

        public void AddModuleElement(XDocument xmlDoc)
        {
            // Appends this module's data and its recapitalization rows to a larger document
            // through AddModuleElementWithRecap.
            this.AddModuleElementWithRecap(xmlDoc, this, this.RecapMaterials);
        }

        #endregion


        /// <summary>
        /// True while the file or document loader fills the module; InitRecapMaterials checks it so
        /// that it does not add default rows over loaded ones.
        /// </summary>
        public bool InOpenFileMode { get; set; }
        public void OpenCurrentFile()
        {
            // Set before the dialog, so nothing started while the file loads creates default rows.
            this.InOpenFileMode = true;
            var dialog = new OpenFileDialog();
            dialog.Filter = "AMD Treat Soda Ash Module file (*.SodaAshModule)|*.SodaAshModule";
            if (dialog.ShowDialog() == true)
            {
                XDocument loadedData = XDocument.Load(dialog.FileName);
                // A new collection with the handler attached before loading, so rows added by the
                // loader are hooked and get the LifeCycle default.
                this.RecapMaterials = new ObservableCollection<RecapMaterial>();
                this.RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;

                OpenXmlAndAssignXDocumentValues(this.ShortName, loadedData, this.RecapMaterials);

            }
            // Runs whether or not the dialog was confirmed; after a cancel it recomputes the
            // existing rows from the current inputs.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            // Reset only after the recompute, so the module stays in open-file mode until the rows
            // and total are refreshed.
            this.InOpenFileMode = false;
            this.IsOpenFlyoutModule = false;
        }

        #endregion

        #endregion

        #region Constructor

        public SodaAshViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            // The coordinator is stored first because the dialog commands and error messages
            // depend on it.
            _dialogCoordinator = dialogCoordinator;

            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);
            SyncCommand = new RelayCommand(SyncWithMainUi);
            // The property name lists are built before any property is assigned, because the input
            // setters below pass CalcPropertiesStringArray to ChangeAndNotify.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            ModuleType = "Soda Ash";
            this.ModuleTreatmentType = "Active";
            this.ShortName = "SodaAsh";
            // ModuleId comes from Next(1000), a value from 0 through 999.
            this.ModuleId = this.random.Next(1000);
            IsError = false;
            IsMajorError = false;
            ErrorMessage = "";
            ErrorMessageShort = "";

            // Starting choices are the chemical cost estimate and the stoichiometric method. Both
            // are set before loading, so loaded or default data can override them.
            AnnualCostChemicalOptionsProperty = RadioButtonsAnnualCostChemicalOptionsEnum.OptionEstimate;
            ChemicalConsumptionOptionsProperty = RadioButtonsChemicalConsumptionOptionsEnum.OptionStoichiometric;

            Dummy = 0;

            RecapMaterialGrid1 = false;
            RecapMaterialGrid2 = false;
            RecapMaterialGrid3 = false;

            // With a document supplied, the rows come from that document under open-file mode;
            // otherwise the default data file is read and InitRecapMaterials creates the two fixed
            // rows and the blank row.
            if (xmlDocument != null)
            {
                this.InOpenFileMode = true;
                this.RecapMaterials = new ObservableCollection<RecapMaterial>();
                this.RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
                OpenXmlAndAssignXDocumentValues(this.ShortName, xmlDocument, this.RecapMaterials);
                this.InOpenFileMode = false;
            }
            else
            {
                // Cleared before InitRecapMaterials, which returns early while open-file mode is
                // on.
                this.InOpenFileMode = false;
                OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-soda-ash.xml"));
                InitRecapMaterials();

            }
            IsOpenFlyoutModule = false;

            // Same refresh sequence as UpdateAll, run on both branches so that the fixed rows and
            // the total match the loaded or default inputs.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
            // Hooked only after loading, so the initial fill does not trigger
            // UpdateRecapitalizationValues through this handler.
            SharedDataCollection.CollectionChanged += SharedDataCollectionChanged;

            // The delete command is created last, so it exists only once the module is fully set
            // up.
            DeleteCommand = new RelayCommandWithParameter(this.SelecteditemMethod);
        }

        #endregion
    }
}
