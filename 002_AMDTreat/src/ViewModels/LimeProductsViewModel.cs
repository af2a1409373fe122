/*
 * Holds the inputs and results of a lime-products treatment module for a WPF view model: design
 * flow, acidity, lime type, purity, dissolution efficiency, operating time, unit costs, silo,
 * foundation, other items, and capital, annual and recapitalization costs. Most input setters
 * route through ChangeAndNotify with a property-name literal and CalcPropertiesStringArray.
 * Company, project and site names fall back lazily to entries in SharedDataCollection, the data
 * the class receives as an IObserver<SharedData>. Several Calc getters work their result out from
 * the radio-button enums on every read, and the power-requirement getter also writes other
 * properties, so reading it changes state. Money uses decimal and quantities use double, so any
 * arithmetic that mixes them needs explicit conversions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

using ExcelDataReader;

using MahApps.Metro;
using MahApps.Metro.Controls.Dialogs;

using Microsoft.Win32;
using System.Windows.Forms;
using System.Windows.Input;

using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Views;
using System.Windows.Markup.Localizer;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Markup;

namespace AMDTreat.ViewModels
{
    public partial class LimeProductsViewModel 
        : PropertyChangedBase, IObserver<SharedData>
    {
        #region Basic Module Info

        private string _ModuleType;
        public string ModuleType
        {
            get => _ModuleType;
            set
            {
                // Unlike most setters here, this call passes neither a property-name literal nor
                // CalcPropertiesStringArray.
                ChangeAndNotify(ref _ModuleType, value);
            }
        }

        private string _moduleName;
        public string ModuleName
        {
            get => _moduleName;
            set
            {
                // The property-name literal has to stay in step with the property name if the
                // property is renamed, because it is the only link between the two here.
                ChangeAndNotify(ref _moduleName, value, "ModuleName", CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// This plain auto-property raises no change notification, so assigning it from code does
        /// not refresh a bound view.
        /// </summary>
        public string UserNotes { get; set; }

        private string _companyName;
        public string CompanyName
        {
            // Returns the cached name once it is set. Otherwise, if SharedDataCollection has
            // entries, it reads every entry and caches the value from the last one: with entries A
            // then B, the name comes from B. With an empty collection it returns null and leaves
            // the cache unset, so a later read tries again.
            get
            {
                if (_companyName != null)
                {
                    return _companyName;
                }
                else if (SharedDataCollection.Count > 0)
                {
                    string SharedData_CompanyName = null;

                    // Each pass overwrites the local, so only the final entry's value survives the
                    // loop.
                    foreach (SharedData p in SharedDataCollection)
                    {
                        // The cast throws InvalidCastException if the stored object is not a
                        // string; a null stored value passes through as null.
                        SharedData_CompanyName = (string)p.Data["CompanyName_SharedData"]; //can't figure out how to use a structure here instead of a string... it complains about converting from string to structure
                    }

                    // If the last entry held null, the cache stays null and the next read repeats
                    // the scan.
                    _companyName = SharedData_CompanyName;
                }

                // Once the cache is non-null, later changes in SharedDataCollection no longer
                // reach this getter.
                return _companyName;
            }
            set
            {
                // A value set here takes precedence over shared data on every later read, because
                // the getter returns any non-null cached name first.
                ChangeAndNotify(ref _companyName, value, "CompanyName", CalcPropertiesStringArray);
            }
        }

        private string _projectName;
        public string ProjectName
        {
            get
            {
                // Follows the same lazy fallback as CompanyName but reads the
                // ProjectName_SharedData key, again keeping only the last entry's value.
                if (_projectName != null)
                {
                    return _projectName;
                }
                else if (SharedDataCollection.Count > 0)
                {
                    string SharedData_ProjectName = null;

                    foreach (SharedData p in SharedDataCollection)
                    {
                        SharedData_ProjectName = (string)p.Data["ProjectName_SharedData"]; //can't figure out how to use a structure here instead of a string... it complains about converting from string to structure
                    }

                    _projectName = SharedData_ProjectName;
                }

                return _projectName;
            }
            set
            {
                ChangeAndNotify(ref _projectName, value, "ProjectName", CalcPropertiesStringArray);
            }
        }

        private string _siteName;
        public string SiteName
        {
            get
            {
                // Follows the same lazy fallback as CompanyName but reads the SiteName_SharedData
                // key; an empty collection leaves it null.
                if (_siteName != null)
                {
                    return _siteName;
                }
                else if (SharedDataCollection.Count > 0)
                {
                    string SharedData_SiteName = null;

                    foreach (SharedData p in SharedDataCollection)
                    {
                        SharedData_SiteName = (string)p.Data["SiteName_SharedData"]; //can't figure out how to use a structure here instead of a string... it complains about converting from string to structure
                    }

                    _siteName = SharedData_SiteName;
                }

                return _siteName;
            }
            set
            {
                ChangeAndNotify(ref _siteName, value, "SiteName", CalcPropertiesStringArray);
            }
        }
        #endregion

        /// <summary>
        /// The three recap grid flags are independent booleans; nothing in this class keeps them
        /// mutually exclusive.
        /// </summary>
        private bool _recapMaterialGrid1;
        public bool RecapMaterialGrid1
        {
            get => _recapMaterialGrid1;
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid1, value, "RecapMaterialGrid1", CalcPropertiesStringArray);
            }
        }

        private bool _recapMaterialGrid2;
        public bool RecapMaterialGrid2
        {
            get => _recapMaterialGrid2;
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid2, value, "RecapMaterialGrid2", CalcPropertiesStringArray);
            }
        }

        private bool _recapMaterialGrid3;
        public bool RecapMaterialGrid3
        {
            get => _recapMaterialGrid3;
            set
            {
                ChangeAndNotify(ref _recapMaterialGrid3, value, "RecapMaterialGrid3", CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Starts at 0 until assigned, as do the other double inputs below.
        /// </summary>
        private double _designFlow;
        public double DesignFlow
        {
            get => _designFlow;
            set
            {
                ChangeAndNotify<double>(ref _designFlow, value, "DesignFlow", CalcPropertiesStringArray);
            }
        }

        private double _hotAcidity;
        public double HotAcidity
        {
            get => _hotAcidity;
            set
            {
                ChangeAndNotify<double>(ref _hotAcidity, value, "HotAcidity", CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// A new instance starts on OptionHydratedLime because it is the first member (value 0), so
        /// CalcIsHydratedLime reads true by default.
        /// </summary>
        public enum RadioButtonsLimeOptionsEnum
        {
            OptionHydratedLime,
            OptionLimeProducts
        }

        private RadioButtonsLimeOptionsEnum _limeOptionsProperty;
        public RadioButtonsLimeOptionsEnum LimeOptionsProperty
        {
            get => _limeOptionsProperty;
            set
            {
                ChangeAndNotify<RadioButtonsLimeOptionsEnum>(ref _limeOptionsProperty, value, "LimeOptionsProperty", CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Purity is kept in one field for each lime type, so switching LimeOptionsProperty does
        /// not overwrite the other type's value.
        /// </summary>
        private double _hydratedLimePurity;
        public double HydratedLimePurity
        {
            get => _hydratedLimePurity;
            set
            {
                ChangeAndNotify<double>(ref _hydratedLimePurity, value, "HydratedLimePurity", CalcPropertiesStringArray);
            }
        }

        private double _limeProductsPurity; //this is used as a lime or hydrated lime calculation
        public double LimeProductsPurity
        {
            get => _limeProductsPurity;
            set
            {
                ChangeAndNotify<double>(ref _limeProductsPurity, value, "LimeProductsPurity", CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Dissolution efficiency is likewise split into one field for each lime type.
        /// </summary>
        private double _hydratedLimeDissolutionEfficiency;
        public double HydratedLimeDissolutionEfficiency
        {
            get => _hydratedLimeDissolutionEfficiency;
            set
            {
                ChangeAndNotify<double>(ref _hydratedLimeDissolutionEfficiency, value, "HydratedLimeDissolutionEfficiency", CalcPropertiesStringArray);
            }
        }

        private double _limeProductsDissolutionEfficiency; //this is used as a lime or hydrated lime calculation
        public double LimeProductsDissolutionEfficiency
        {
            get => _limeProductsDissolutionEfficiency;
            set
            {
                ChangeAndNotify<double>(ref _limeProductsDissolutionEfficiency, value, "LimeProductsDissolutionEfficiency", CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Hours and years are separate doubles, and nothing here keeps the two consistent with
        /// each other.
        /// </summary>
        private double _limeProductSystemOperationTimeHrs;
        public double LimeProductSystemOperationTimeHrs
        {
            get => _limeProductSystemOperationTimeHrs;
            set
            {
                ChangeAndNotify<double>(ref _limeProductSystemOperationTimeHrs, value, "LimeProductSystemOperationTimeHrs", CalcPropertiesStringArray);
            }
        }

        private double _limeProductSystemOperationTimeYears;
        public double LimeProductSystemOperationTimeYears
        {
            get => _limeProductSystemOperationTimeYears;
            set
            {
                ChangeAndNotify<double>(ref _limeProductSystemOperationTimeYears, value, "LimeProductSystemOperationTimeYears", CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Decimal unit cost; multiplying it by a double quantity needs a cast, for example
        /// (decimal)2.5 * 40m gives 100m.
        /// </summary>
        private decimal _hydratedLimeUnitCost;
        public decimal HydratedLimeUnitCost
        {
            get => _hydratedLimeUnitCost;
            set
            {
                ChangeAndNotify<decimal>(ref _hydratedLimeUnitCost, value, "HydratedLimeUnitCost", CalcPropertiesStringArray);
            }
        }

        private decimal _limeProductsUnitCost;
        public decimal LimeProductsUnitCost
        {
            get => _limeProductsUnitCost;
            set
            {
                ChangeAndNotify<decimal>(ref _limeProductsUnitCost, value, "LimeProductsUnitCost", CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// A new instance starts on OptionStoichiometric, the first member.
        /// </summary>
        public enum RadioButtonsChemicalConsumptionOptionsEnum
        {
            OptionStoichiometric,
            OptionTitration,
            OptionUserSpecifiedQuantity
        }

        private RadioButtonsChemicalConsumptionOptionsEnum _chemicalConsumptionOptionsProperty;
        public RadioButtonsChemicalConsumptionOptionsEnum ChemicalConsumptionOptionsProperty
        {
            get => _chemicalConsumptionOptionsProperty;
            set
            {
                ChangeAndNotify<RadioButtonsChemicalConsumptionOptionsEnum>(ref _chemicalConsumptionOptionsProperty, value, "ChemicalConsumptionOptionsProperty", CalcPropertiesStringArray);
            }
        }

        private double _titrationQuantity;
        public double TitrationQuantity
        {
            get => _titrationQuantity;
            set
            {
                ChangeAndNotify<double>(ref _titrationQuantity, value, "TitrationQuantity", CalcPropertiesStringArray);
            }
        }

        private double _limeUserSpecifiedQuantity;
        public double LimeUserSpecifiedQuantity
        {
            get => _limeUserSpecifiedQuantity;
            set
            {
                ChangeAndNotify<double>(ref _limeUserSpecifiedQuantity, value, "LimeUserSpecifiedQuantity", CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _isSiloSystem;
        public bool IsSiloSystem
        {
            get => _isSiloSystem;
            set
            {
                ChangeAndNotify<bool>(ref _isSiloSystem, value, "IsSiloSystem", CalcPropertiesStringArray);
            }
        }

        private bool _calcEnablePowerRequirement;
        public bool CalcEnablePowerRequirement
        {
            // Reading this getter has side effects. Outside the user-specified-quantity option, it
            // writes four power requirement values chosen by SiloSystemNameEstimated. Both
            // branches set the flag to true, so the returned value is true whatever option is
            // chosen; the option only decides whether the power values are touched.
            // SiloSystemNameEstimated therefore has to be set before this property is read.
            get
            {
                if (ChemicalConsumptionOptionsProperty == RadioButtonsChemicalConsumptionOptionsEnum.OptionUserSpecifiedQuantity)
                {
                    _calcEnablePowerRequirement = true;
                }
                else
                {
                    _calcEnablePowerRequirement = true;

                    // Matching uses exact, case-sensitive string equality. A name such as "30
                    // ton", or null, matches no branch and leaves the four power values as they
                    // were.
                    if (SiloSystemNameEstimated == "30 Ton")
                    {
                        BinActivatorPowerRequirement = 1.5;
                        ScrewFeederPowerRequirement = 1;
                        SlurryMixerPowerRequirement = 0.5;
                        SlurryPumpPowerRequirement = 3;
                    }
                    else if (SiloSystemNameEstimated == "60 Ton")
                    {
                        BinActivatorPowerRequirement = 1.5;
                        ScrewFeederPowerRequirement = 1;
                        SlurryMixerPowerRequirement = 0.75;
                        SlurryPumpPowerRequirement = 3;
                    }
                    else if (SiloSystemNameEstimated == "90 Ton" || SiloSystemNameEstimated == "120 Ton")
                    {
                        BinActivatorPowerRequirement = 3;
                        ScrewFeederPowerRequirement = 1.5;
                        SlurryMixerPowerRequirement = 1;
                        SlurryPumpPowerRequirement = 5;
                    }
                }

                return _calcEnablePowerRequirement;
            }
            set
            {
                // A value stored here lasts only until the next read, because the getter always
                // reassigns the field.
                ChangeAndNotify<bool>(ref _calcEnablePowerRequirement, value);
            }
        }

        private bool _calcIsLime;
        public bool CalcIsLime
        {
            get
            {
                // The result is worked out again from LimeOptionsProperty on every read, so a
                // value assigned through the setter is replaced by the next get.
                if (LimeOptionsProperty == RadioButtonsLimeOptionsEnum.OptionLimeProducts)
                {
                    _calcIsLime = true;
                }
                else
                {
                    _calcIsLime = false;
                }

                return _calcIsLime;
            }
            set
            {
                ChangeAndNotify<bool>(ref _calcIsLime, value);
            }
        }

        private bool _calcIsHydratedLime;
        public bool CalcIsHydratedLime
        {
            get
            {
                // This is the mirror of CalcIsLime. With the enum's two defined members, exactly
                // one of the two flags is true.
                if (LimeOptionsProperty == RadioButtonsLimeOptionsEnum.OptionHydratedLime)
                {
                    _calcIsHydratedLime = true;
                }
                else
                {
                    _calcIsHydratedLime = false;
                }

                return _calcIsHydratedLime;
            }
            set
            {
                ChangeAndNotify<bool>(ref _calcIsHydratedLime, value);
            }
        }

        /// <summary>
        /// The first member, OptionUserSpecified, is the default value of the field.
        /// </summary>
        public enum RadioButtonsSiloSystemOptionsEnum
        {
            OptionUserSpecified,
            OptionEstimated
        }

        private RadioButtonsSiloSystemOptionsEnum _siloSystemOptionsProperty;
        public RadioButtonsSiloSystemOptionsEnum SiloSystemOptionsProperty
        {
            get => _siloSystemOptionsProperty;
            set
            {
                ChangeAndNotify<RadioButtonsSiloSystemOptionsEnum>(ref _siloSystemOptionsProperty, value, "SiloSystemOptionsProperty", CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The setter fires only when a new list object is assigned; Add or Remove on the existing
        /// List&lt;T&gt; raises no notification.
        /// </summary>
        private List<SiloSystem> _siloSystems;
        public List<SiloSystem> SiloSystems
        {
            get => _siloSystems;
            set
            {
                ChangeAndNotify<List<SiloSystem>>(ref _siloSystems, value, "SiloSystems", CalcPropertiesStringArray);
            }
        }

        #region silo 30
        /// <summary>
        /// The 30 Ton silo fields are name, quantity, weight, two unit costs, foundation area,
        /// diameter, concrete thickness and concrete volume.
        /// </summary>
        private string _siloSystem30TonName;
        public string SiloSystem30TonName
        {
            get { return _siloSystem30TonName; }
            set
            {
                ChangeAndNotify<string>(ref _siloSystem30TonName, value, "SiloSystem30TonName", CalcPropertiesStringArray);
            }
        }

        private double _siloSystem30TonQuantity;
        public double SiloSystem30TonQuantity
        {
            get { return _siloSystem30TonQuantity; }
            set
            {
                ChangeAndNotify<double>(ref _siloSystem30TonQuantity, value, "SiloSystem30TonQuantity", CalcPropertiesStringArray);
            }
        }

        private double _siloSystem30TonWeight;
        public double SiloSystem30TonWeight
        {
            get { return _siloSystem30TonWeight; }
            set
            {
                ChangeAndNotify<double>(ref _siloSystem30TonWeight, value, "SiloSystem30TonWeight", CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Each silo size carries a lime products unit cost and a hydrated lime unit cost, matching
        /// the pair LimeProductsUnitCost and HydratedLimeUnitCost.
        /// </summary>
        private decimal _siloSystem30TonLimeProductsUnitCost;
        public decimal SiloSystem30TonLimeProductsUnitCost
        {
            get { return _siloSystem30TonLimeProductsUnitCost; }
            set
            {
                ChangeAndNotify<decimal>(ref _siloSystem30TonLimeProductsUnitCost, value, "SiloSystem30TonLimeProductsUnitCost", CalcPropertiesStringArray);
            }
        }

        private decimal _siloSystem30TonHydratedLimeUnitCost;
        public decimal SiloSystem30TonHydratedLimeUnitCost
        {
            get { return _siloSystem30TonHydratedLimeUnitCost; }
            set
            {
                ChangeAndNotify<decimal>(ref _siloSystem30TonHydratedLimeUnitCost, value, "SiloSystem30TonHydratedLimeUnitCost", CalcPropertiesStringArray);
            }
        }

        private double _siloSystem30TonFoundationArea;
        public double SiloSystem30TonFoundationArea
        {
            get { return _siloSystem30TonFoundationArea; }
            set
            {
                ChangeAndNotify<double>(ref _siloSystem30TonFoundationArea, value, "SiloSystem30TonFoundationArea", CalcPropertiesStringArray);
            }
        }

        private double _siloSystem30TonDiameter;
        public double SiloSystem30TonDiameter
        {
            get { return _siloSystem30TonDiameter; }
            set
            {
                ChangeAndNotify<double>(ref _siloSystem30TonDiameter, value, "SiloSystem30TonDiameter", CalcPropertiesStringArray);
            }
        }

        private double _siloSystem30TonConcreteThickness;
        public double SiloSystem30TonConcreteThickness
        {
            get { return _siloSystem30TonConcreteThickness; }
            set
            {
                ChangeAndNotify<double>(ref _siloSystem30TonConcreteThickness, value, "SiloSystem30TonConcreteThickness", CalcPropertiesStringArray);
            }
        }

        private double _siloSystem30TonConcreteVolume;
        public double SiloSystem30TonConcreteVolume
        {
            get { return _siloSystem30TonConcreteVolume; }
            set
            {
                ChangeAndNotify<double>(ref _siloSystem30TonConcreteVolume, value, "SiloSystem30TonConcreteVolume", CalcPropertiesStringArray);
            }
        }
        #endregion

        #region silo 60
        /// <summary>
        /// The 60 Ton silo fields follow the same naming pattern as the 30 Ton group.
        /// </summary>
        private string _siloSystem60TonName;
        public string SiloSystem60TonName
        {
            get { return _siloSystem60TonName; }
            set
            {
                ChangeAndNotify<string>(ref _siloSystem60TonName, value, "SiloSystem60TonName", CalcPropertiesStringArray);
            }
        }

        private double _siloSystem60TonQuantity;
        public double SiloSystem60TonQuantity
        {
            get { return _siloSystem60TonQuantity; }
            set
            {
                ChangeAndNotify<double>(ref _siloSystem60TonQuantity, value, "SiloSystem60TonQuantity", CalcPropertiesStringArray);
            }
        }

        private double _siloSystem60TonWeight;
        public double SiloSystem60TonWeight
        {
            get { return _siloSystem60TonWeight; }
            set
            {
                ChangeAndNotify<double>(ref _siloSystem60TonWeight, value, "SiloSystem60TonWeight", CalcPropertiesStringArray);
            }
        }






        #endregion

        #region silo 90








        #endregion

        #region silo 120








        #endregion

        #region silo Estimated
        /// <summary>
        /// Starts null. The power-requirement getter compares SiloSystemNameEstimated against the
        /// exact texts "30 Ton", "60 Ton", "90 Ton" and "120 Ton".
        /// </summary>
        private string _siloSystemNameEstimated;
        






        #endregion

        #region silo User-Specified







        #endregion

        #region silo Actual








        #endregion





































        /// <summary>
        /// A new instance starts on OptionUserSpecifiedVolume, the first member.
        /// </summary>
        public enum RadioButtonsFoundationOptionsEnum
        {
            OptionUserSpecifiedVolume,
            OptionLoadBearings
        }



        #region FoundationSiteSoilLoadBearing





        private double _foundationSiteSoilLoadBearing4500Quantity;

        /// <summary>
        /// Multipliers and ratings come in one field per load-bearing level, labelled 1500, 3000
        /// and 4500; each rating is a string and each multiplier a double.
        /// </summary>
        private double _foundationSiteSoilLoadBearing1500Multiplier;

        private double _foundationSiteSoilLoadBearing3000Multiplier;

        private double _foundationSiteSoilLoadBearing4500Multiplier;

        private string _foundationSiteSoilLoadBearing1500Rating;

        private string _foundationSiteSoilLoadBearing3000Rating;

        private string _foundationSiteSoilLoadBearing4500Rating;

        /// <summary>
        /// These four fields hold one selected name, quantity, multiplier and rating, separate from
        /// the per-level fields above.
        /// </summary>
        private string _foundationSiteSoilLoadBearingName;

        private double _foundationSiteSoilLoadBearingQuantity;

        private double _foundationSiteSoilLoadBearingMultiplier;

        private string _foundationSiteSoilLoadBearingRating;
        #endregion

        #region Foundation/Silo Concrete Volume
        /// <summary>
        /// User-entered foundation volume, kept apart from the calculated silo foundation volume
        /// further down.
        /// </summary>
        private double _foundationVolumeUserSpecified;
        #endregion

        //------------------------
        //Other Capital Items
        //------------------------
        #region OtherCapitalItems

        private string _OtherCapitalItemDescription1;

        /// <summary>
        /// There are five numbered other-capital-item slots, each with a string description, a
        /// double quantity and a decimal unit cost.
        /// </summary>
        private double _OtherCapitalItemQuantity1;

        /// <summary>
        /// Because quantity is double and unit cost is decimal, a slot's cost needs the quantity
        /// converted first, for example (decimal)3.0 * 250m gives 750m.
        /// </summary>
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
        #endregion
        //------------------------

        //------------------------
        //Other Annual Items
        //------------------------
        #region OtherAnnualItems

        private string _OtherAnnualItemDescription1;

        /// <summary>
        /// Other annual items use the same five-slot layout as the capital items: description,
        /// double quantity and decimal unit cost.
        /// </summary>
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
        #endregion
        //------------------------

        #region CalcOutputs temp
        private double _calcLimeDailyConsumptionTonsStoichiometric;

        /// <summary>
        /// There is one daily, monthly and annual consumption triple for each member of
        /// RadioButtonsChemicalConsumptionOptionsEnum: stoichiometric, titration and user
        /// specified.
        /// </summary>
        private double _calcLimeMonthlyConsumptionTonsStoichiometric;

        private double _calcLimeAnnualConsumptionTonsStoichiometric;

        private double _calcLimeDailyConsumptionTonsTitration;

        private double _calcLimeMonthlyConsumptionTonsTitration;

        private double _calcLimeAnnualConsumptionTonsTitration;

        private double _calcLimeDailyConsumptionTonsUserSpecified;

        private double _calcLimeMonthlyConsumptionTonsUserSpecified;

        private double _calcLimeAnnualConsumptionTonsUserSpecified;
        #endregion

        #region CalcOutputs actual
        /// <summary>
        /// These are the daily, monthly and annual consumption fields without an option suffix,
        /// kept separate from the three option-specific triples above.
        /// </summary>
        private double _calcLimeDailyConsumptionTons;

        private double _calcLimeMonthlyConsumptionTons;

        private double _calcLimeAnnualConsumptionTons;

        private double _calcLimeSiloRefillFrequency;

        private double _calcSiloFoundationArea;

        /// <summary>
        /// Several results come in pairs of a calc field and a Data field, as with the foundation
        /// area here and the foundation area times depth below.
        /// </summary>
        private double _foundationAreaData;

        private double _calcSiloFoundationDepth;

        private double _calcFoundationAreaTimesDepth;

        private double _foundationAreaTimesDepthData;

        private double _calcSiloFoundationVolume;
        #endregion

        #region CalcOutput --> CAPITAL COST
        /// <summary>
        /// A new instance starts on OptionUserSpecifiedCost, the first member.
        /// </summary>
        public enum RadioButtonsSystemInstallOptionsEnum
        {
            OptionUserSpecifiedCost,
            OptionMultiplier
        }

        private RadioButtonsSystemInstallOptionsEnum _systemInstallCostOptionsProperty;

        /// <summary>
        /// The multiplier is a double while its calculated counterpart is decimal, so moving
        /// between them needs an explicit conversion.
        /// </summary>
        private double _systemInstallCostMultiplier;

        private decimal _calcSystemInstallCostMultiplier;

        private decimal _systemInstallCostUserSpecified;

        private decimal _calcSystemInstallCost;

        private decimal _calcStorageAndDispensingSystemCost;

        private decimal _calcFoundationCost;

        private decimal _calcOtherCapitalItemsCost;

        /// <summary>
        /// There are per-slot costs for the five other capital items next to the aggregate
        /// _calcOtherCapitalItemsCost.
        /// </summary>
        private decimal _calcOtherCapitalItem1Cost;

        private decimal _calcOtherCapitalItem2Cost;

        private decimal _calcOtherCapitalItem3Cost;

        private decimal _calcOtherCapitalItem4Cost;

        private decimal _calcOtherCapitalItem5Cost;
        
        private decimal _calcCapitalCostTotal;

        /// <summary>
        /// This is the Data companion of _calcCapitalCostTotal, following the same pairing as the
        /// foundation area fields.
        /// </summary>
        private decimal _capitalCostData;

        /// <summary>
        /// There are nine per-component capital costs: silo, bin activator, screw feeder, slurry
        /// mixer, slurry pump, silo space heater, slurry tank, hardware/software and slaker. The
        /// same nine components recur in the life-cycle and percent-replacement fields.
        /// </summary>
        private decimal _calcSiloCost;

        private decimal _calcBinActivatorCost;

        private decimal _calcScrewFeederCost;

        private decimal _calcSlurryMixerCost;

        private decimal _calcSlurryPumpCost;

        private decimal _calcSiloSpaceHeaterCost;

        private decimal _calcSlurryTankCost;

        private decimal _calcHardwareSoftwareCost;

        private decimal _calcSlakerCost;
        #endregion
        #region CalcOutput --> ANNUAL COST
        /// <summary>
        /// The default value is the first member, OptionEstimate.
        /// </summary>
        public enum RadioButtonsAnnualCostChemicalOptionsEnum
        {
            OptionEstimate,
            OptionUserSpecified
        }

        /// <summary>
        /// Defaults to OptionEstimate, the enum's first member.
        /// </summary>
        private RadioButtonsAnnualCostChemicalOptionsEnum _annualCostChemicalOptionsProperty;

        /// <summary>
        /// The chemical cost is held three ways: an estimated figure, a user-entered figure and
        /// _calcAnnualCostChemical.
        /// </summary>
        private decimal _calcAnnualCostChemicalEstimated;

        private decimal _annualCostChemicalUserSpecified;

        private decimal _calcAnnualCostChemical;

        /// <summary>
        /// The default value is the first member, OptionUserSpecified.
        /// </summary>
        public enum RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum
        {
            OptionUserSpecified,
            OptionCostMultiplier
        }

        private RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum _annualCostOperationAndMaintanenceOptionsProperty;

        /// <summary>
        /// The double multiplier and its decimal calc counterpart again need an explicit conversion
        /// between them.
        /// </summary>
        private double _annualCostOperationAndMaintanenceMultiplier;

        private decimal _calcAnnualCostOperationAndMaintanenceMultiplier;

        private decimal _annualCostOperationAndMaintanenceUserSpecified;

        private decimal _calcAnnualCostOperationAndMaintanence;

        /// <summary>
        /// The default value is the first member, OptionAnnualCostElectricEstimate.
        /// </summary>
        public enum RadioButtonsAnnualCostElectricOptionsEnum
        {
            OptionAnnualCostElectricEstimate,
            OptionAnnualCostElectricUserSpecified
        }

        private RadioButtonsAnnualCostElectricOptionsEnum _annualCostElectricOptionsProperty;

        /// <summary>
        /// There is one electric amount for each powered item; the slurry mixer and slurry pump
        /// share a single field here, although capital cost keeps them separate.
        /// </summary>
        private decimal _calcDustCollectorBlowerElectricAmount;

        private decimal _calcScrewFeederElectricAmount;

        private decimal _calcBinActivatorElectricAmount;

        private decimal _calcSlurryMixerAndPumpElectricAmount;

        private decimal _calcSiloExhaustFanElectricAmount;

        private decimal _calcSiloSpaceHeaterElectricAmount;

        private decimal _calcAnnualCostElectricEstimated;

        private decimal _annualCostElectricUserSpecified;

        private decimal _calcAnnualCostElectric;

        private decimal _calcOtherAnnualItemsCost;

        private decimal _calcOtherAnnualItem1Cost;

        private decimal _calcOtherAnnualItem2Cost;

        private decimal _calcOtherAnnualItem3Cost;

        private decimal _calcOtherAnnualItem4Cost;

        private decimal _calcOtherAnnualItem5Cost;

        /// <summary>
        /// This is the annual total paired with its Data companion, following the same pattern as
        /// the capital cost fields.
        /// </summary>
        private decimal _calcAnnualCost;

        private decimal _annualCostData;
        #endregion
        #region CalcOutput --> RECAPITALIZATION COST

        /// <summary>
        /// Each recapitalization rate input has a calc-prefixed double companion of the same name.
        /// </summary>
        private double _recapitalizationCostCalculationPeriod;

        private double _calcRecapitalizationCostCalculationPeriod;

        private double _recapitalizationCostInflationRate;

        private double _calcRecapitalizationCostInflationRate;

        private double _recapitalizationCostNetRateOfReturn;

        private double _calcRecapitalizationCostNetRateOfReturn;

        /// <summary>
        /// There is one life-cycle value for each of the nine components listed with the capital
        /// costs.
        /// </summary>
        private double _recapitalizationCostLifeCycleSilo;

        private double _recapitalizationCostLifeCycleBinActivator;

        private double _recapitalizationCostLifeCycleScrewFeeder;

        private double _recapitalizationCostLifeCycleSlurryMixer;

        private double _recapitalizationCostLifeCycleSlurryPump;

        private double _recapitalizationCostLifeCycleSiloSpaceHeater;

        private double _recapitalizationCostLifeCycleSlurryTank;

        private double _recapitalizationCostLifeCycleHardwareSoftware;

        private double _recapitalizationCostLifeCycleSlaker;

        /// <summary>
        /// There is one percent-replacement value for each of the same nine components.
        /// </summary>
        private double _recapitalizationCostPercentReplacementSilo;

        private double _recapitalizationCostPercentReplacementBinActivator;

        private double _recapitalizationCostPercentReplacementScrewFeeder;

        private double _recapitalizationCostPercentReplacementSlurryMixer;

        private double _recapitalizationCostPercentReplacementSlurryPump;

        private double _recapitalizationCostPercentReplacementSiloSpaceHeater;

        private double _recapitalizationCostPercentReplacementSlurryTank;

        private double _recapitalizationCostPercentReplacementHardwareSoftware;

        private double _recapitalizationCostPercentReplacementSlaker;

        /// <summary>
        /// The recapitalization costs are decimal, so building them from the double life-cycle and
        /// percent fields needs explicit conversion.
        /// </summary>
        private decimal _calcRapitalizationCostSilo;

        private decimal _calcRapitalizationCostBinActivator;

        private decimal _calcRapitalizationCostScrewFeeder;

        private decimal _calcRapitalizationCostSlurryMixer;

        private decimal _calcRapitalizationCostSlurryPump;

        private decimal _calcRapitalizationCostSiloSpaceHeater;

        private decimal _calcRapitalizationCostSlurryTank;




        #endregion

        #region RecapMaterial
        




        


        /// <summary>
        /// This is the MahApps.Metro coordinator that lets a view model show dialogs without
        /// holding a reference to the window.
        /// </summary>
        private IDialogCoordinator _dialogCoordinator;
        #endregion
        
        #region Dialog




        




        /// <summary>
        /// Each dialog section (sizing summary, capital, annual and recapitalization cost) has its
        /// own WPF command field.
        /// </summary>
        private ICommand _showMessageDialogCommandSizingSummary;

        private ICommand _showMessageDialogCommandCapitalCost;

        private ICommand _showMessageDialogCommandAnnualCost;

        private ICommand _showMessageDialogCommandRecapitalizationCost;

        /// <summary>
        /// These are public fields rather than notifying properties and start null, so anything
        /// that uses them has to check for null first.
        /// </summary>
        public PrintDialogLimeProducts printWindow = null;
        public PrintDialogLimeProductsPreview printWindowPreview = null;

        private ICommand _showMessageDialogCommandPrintPreview;

        private ICommand _showMessageDialogCommandPrint;
        #endregion
        
        #region Error
        /// <summary>
        /// There are two error levels, general and major, each with a full and a short message.
        /// </summary>
        private bool _isError;

        private bool _isMajorError;

        private string _errorMessage;

        private string _errorMessageShort;

        /// <summary>
        /// These flags hold the open state of the error and module flyouts.
        /// </summary>
        private bool _isOpenFlyoutError;

        private bool _isOpenFlyoutModule;

        /// <summary>
        /// In the IObserver pattern this class implements, disposing the token a provider returns
        /// from Subscribe stops further notifications; this field has that IDisposable type.
        /// </summary>
        private IDisposable unsubscriber;








        #endregion

        #region Extra
        #endregion

        #region UserSpecifiedClearAndGrub

        /// <summary>
        /// Clear-and-grub area follows the same pattern as the other results, with a user-specified
        /// value, a calc value and a Data field.
        /// </summary>
        private double _userSpecifiedClearAndGrubArea;

        private double _calcClearAndGrubArea;

        private double _clearAndGrubAreaData;
        #endregion
    }
}
