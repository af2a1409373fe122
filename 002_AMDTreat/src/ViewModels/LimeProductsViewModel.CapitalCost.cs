/*
 * Computes the lime system's capital cost, lime consumption and silo foundation from input
 * properties. Each input setter stores a changed value, then raises a notice for itself and for
 * every property whose name starts with "Calc", so bindings re-read all results. Each Calc getter
 * recomputes on every read and caches its result, returning that cache when an option matches no
 * case; a read of the capital total walks storage, foundation and installation. The constructor
 * wires the commands, builds the Calc name list before any setter runs, sets option defaults, then
 * loads values from a module document or the default data file before costing the recap rows.
 */
using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Utilities;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace AMDTreat.ViewModels
{
    public partial class LimeProductsViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        /// <summary>
        /// Used only under OptionMultiplier. Like every input here, a different value raises this
        /// name and then each Calc name, e.g. 1.2 to 1.3 raises them all, while setting 1.3 again
        /// raises nothing.
        /// </summary>
        public double SystemInstallCostMultiplier
        {
            get { return _systemInstallCostMultiplier; }
            set { ChangeAndNotify(ref _systemInstallCostMultiplier, value, nameof(SystemInstallCostMultiplier), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Picks the case in CalcSystemInstallCost; a value matching neither case leaves that
        /// property returning its last cached cost.
        /// </summary>
        public RadioButtonsSystemInstallOptionsEnum SystemInstallCostOptionsProperty
        {
            get { return _systemInstallCostOptionsProperty; }
            // Switching options re-notifies every Calc name, so CalcSystemInstallCost and
            // CalcCapitalCostTotal are re-read at once.
            set { ChangeAndNotify(ref _systemInstallCostOptionsProperty, value, nameof(SystemInstallCostOptionsProperty), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Kept while the multiplier option is chosen, so switching back to OptionUserSpecifiedCost
        /// brings the earlier figure back.
        /// </summary>
        public decimal SystemInstallCostUserSpecified
        {
            get { return _systemInstallCostUserSpecified; }
            set { ChangeAndNotify(ref _systemInstallCostUserSpecified, value, nameof(SystemInstallCostUserSpecified), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Silo system quantity times its unit cost, both as the silo option picks them.
        /// </summary>
        public decimal CalcStorageAndDispensingSystemCost
        {
            // Recomputed on every read and cached in the field; the getter never uses what the
            // setter stored.
            get
            {
                _calcStorageAndDispensingSystemCost = LimeProductsCalculations.CalcStorageAndDispensingSystemCost(SiloSystemQuantity, SiloSystemUnitCost);
                return _calcStorageAndDispensingSystemCost;
            }
            // Being public and writable, this value is saved to and assigned from module files,
            // but the next read replaces the loaded number.
            set { ChangeAndNotify(ref _calcStorageAndDispensingSystemCost, value); }
        }
        /// <summary>
        /// SystemInstallCostMultiplier percent of the storage and dispensing and foundation cost,
        /// or the installation cost the user gives.
        /// </summary>
        public decimal CalcSystemInstallCost
        {
            get
            {
                // Reads CalcStorageAndDispensingSystemCost and CalcFoundationCost only in the
                // multiplier case, so a user-specified cost skips the foundation chain.
                switch (SystemInstallCostOptionsProperty)
                {
                    case RadioButtonsSystemInstallOptionsEnum.OptionMultiplier:
                        // A changed storage, soil or concrete input is picked up here because both
                        // costs are recomputed on this read.
                        _calcSystemInstallCost = LimeProductsCalculations.CalcSystemInstallCost(CalcStorageAndDispensingSystemCost, CalcFoundationCost, SystemInstallCostMultiplier);
                        break;
                    case RadioButtonsSystemInstallOptionsEnum.OptionUserSpecifiedCost:
                        // The user's figure is returned as entered, with no multiplier applied.
                        _calcSystemInstallCost = SystemInstallCostUserSpecified;
                        break;
                }
                return _calcSystemInstallCost;
            }
            set { ChangeAndNotify(ref _calcSystemInstallCost, value); }
        }
        /// <summary>
        /// Storage and dispensing system, foundation, installation, telemetry equipment and other
        /// capital items. The itemized equipment costs serve the recapitalization rows only.
        /// </summary>
        public decimal CalcCapitalCostTotal
        {
            get
            {
                // The storage, foundation and installation parts each recompute on this read, so
                // the chain from soil multiplier to concrete cost is current whenever the total
                // is.
                _calcCapitalCostTotal = LimeProductsCalculations.CalcCapitalCostTotal(CalcStorageAndDispensingSystemCost,
                    CalcFoundationCost, CalcSystemInstallCost, CalcCellularTelemetryEquipment, CalcOtherCapitalItemsCost);
                return _calcCapitalCostTotal;
            }
            // CalcPropertiesStringArray holds this property's own name too, so a changed total
            // raises its notice twice.
            set { ChangeAndNotify(ref _calcCapitalCostTotal, value, nameof(CalcCapitalCostTotal), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Tons of lime a day by the chosen consumption method; the stoichiometric one uses the
        /// purity and dissolution efficiency of the chosen lime (hydrated lime or quicklime).
        /// </summary>
        public double CalcLimeDailyConsumptionTons
        {
            get
            {
                // A ChemicalConsumptionOptionsProperty or LimeOptionsProperty value that no case
                // matches leaves the cached tons from the last matched read.
                switch (ChemicalConsumptionOptionsProperty)
                {
                    case RadioButtonsChemicalConsumptionOptionsEnum.OptionStoichiometric:
                        // Only the stoichiometric method depends on which lime is chosen; each
                        // lime option passes its own purity and dissolution efficiency.
                        switch (LimeOptionsProperty)
                        {
                            case RadioButtonsLimeOptionsEnum.OptionHydratedLime:
                                _calcLimeDailyConsumptionTons = LimeProductsCalculations.CalcLimeDailyConsumptionTonsStoichiometric_Hydrated(DesignFlow, HotAcidity, HydratedLimePurity, HydratedLimeDissolutionEfficiency, LimeProductSystemOperationTimeHrs);
                                break;
                            case RadioButtonsLimeOptionsEnum.OptionLimeProducts:
                                _calcLimeDailyConsumptionTons = LimeProductsCalculations.CalcLimeDailyConsumptionTonsStoichiometric_LimeProducts(DesignFlow, HotAcidity, LimeProductsPurity, LimeProductsDissolutionEfficiency, LimeProductSystemOperationTimeHrs);
                                break;
                        }
                        break;
                    case RadioButtonsChemicalConsumptionOptionsEnum.OptionTitration:
                        // Titration works from the titration quantity and flow over the operating
                        // hours, without purity or efficiency.
                        _calcLimeDailyConsumptionTons = LimeProductsCalculations.CalcLimeDailyConsumptionTonsTitration(TitrationQuantity, DesignFlow, LimeProductSystemOperationTimeHrs);
                        break;
                    case RadioButtonsChemicalConsumptionOptionsEnum.OptionUserSpecifiedQuantity:
                        // Unlike the other two methods this passes the operation time in years,
                        // not hours, with the user's quantity.
                        _calcLimeDailyConsumptionTons = LimeProductsCalculations.CalcLimeDailyConsumptionTonsUserSpecified(LimeUserSpecifiedQuantity, LimeProductSystemOperationTimeYears);
                        break;
                }
                return _calcLimeDailyConsumptionTons;
            }
            set { ChangeAndNotify(ref _calcLimeDailyConsumptionTons, value); }
        }
        /// <summary>
        /// Tons of lime a year: the daily figure times the operating days a year, or the quantity
        /// the user gives.
        /// </summary>
        public double CalcLimeAnnualConsumptionTons
        {
            get
            {
                // Reads CalcLimeDailyConsumptionTons in the first two cases, so the same
                // consumption option steers both figures.
                switch (ChemicalConsumptionOptionsProperty)
                {
                    case RadioButtonsChemicalConsumptionOptionsEnum.OptionStoichiometric:
                        _calcLimeAnnualConsumptionTons = LimeProductsCalculations.CalcLimeAnnualConsumptionTonsStoichiometric(CalcLimeDailyConsumptionTons, LimeProductSystemOperationTimeYears);
                        break;
                    case RadioButtonsChemicalConsumptionOptionsEnum.OptionTitration:
                        _calcLimeAnnualConsumptionTons = LimeProductsCalculations.CalcLimeAnnualConsumptionTonsTitration(CalcLimeDailyConsumptionTons, LimeProductSystemOperationTimeYears);
                        break;
                    case RadioButtonsChemicalConsumptionOptionsEnum.OptionUserSpecifiedQuantity:
                        // Only the user's quantity is passed; the daily figure is not read in this
                        // case.
                        _calcLimeAnnualConsumptionTons = LimeProductsCalculations.CalcLimeAnnualConsumptionTonsUserSpecified(LimeUserSpecifiedQuantity);
                        break;
                }
                return _calcLimeAnnualConsumptionTons;
            }
            // Setting the annual figure re-notifies every Calc name, itself included, yet the next
            // read recomputes it.
            set { ChangeAndNotify(ref _calcLimeAnnualConsumptionTons, value, nameof(CalcLimeAnnualConsumptionTons), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Days between silo refills: the lime the chosen silos hold over the daily consumption.
        /// </summary>
        public double CalcLimeSiloRefillFrequency
        {
            get
            {
                // Reads the daily consumption each time, so a change of consumption option or lime
                // also moves the refill interval.
                _calcLimeSiloRefillFrequency = LimeProductsCalculations.CalcLimeSiloRefillFrequency(SiloSystemWeight, SiloSystemQuantity, CalcLimeDailyConsumptionTons);
                return _calcLimeSiloRefillFrequency;
            }
            set { ChangeAndNotify(ref _calcLimeSiloRefillFrequency, value, nameof(CalcLimeSiloRefillFrequency), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Used only under OptionUserSpecifiedVolume; the load-bearing option ignores it.
        /// </summary>
        public double FoundationVolumeUserSpecified
        {
            get { return _foundationVolumeUserSpecified; }
            set { ChangeAndNotify(ref _foundationVolumeUserSpecified, value, nameof(FoundationVolumeUserSpecified), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Concrete thickness of the chosen silo times the multiplier of the chosen soil class.
        /// </summary>
        public double CalcSiloFoundationDepth
        {
            get
            {
                // Reads the chosen-class multiplier and the chosen silo's concrete thickness on
                // each read, so a new silo size or soil multiplier changes depth, volume and
                // foundation cost together.
                _calcSiloFoundationDepth = LimeProductsCalculations.CalcSiloFoundationDepth(FoundationSiteSoilLoadBearingMultiplier, SiloSystemConcreteThickness);
                return _calcSiloFoundationDepth;
            }
            // Setting depth raises only its own notice; the value comes back from the soil
            // multiplier and silo thickness on the next read.
            set { ChangeAndNotify(ref _calcSiloFoundationDepth, value); }
        }
        /// <summary>
        /// Foundation volume from the soil's depth and the silo's foundation area, or the volume
        /// the user gives.
        /// </summary>
        public double CalcSiloFoundationVolume
        {
            get
            {
                // An option value matching neither case keeps the last volume.
                switch (FoundationOptionsProperty)
                {
                    case RadioButtonsFoundationOptionsEnum.OptionLoadBearings:
                        // SiloSystemFoundationArea goes through CalcSiloFoundationArea before it
                        // meets the depth.
                        _calcSiloFoundationVolume = LimeProductsCalculations.CalcSiloFoundationVolume(CalcSiloFoundationDepth, LimeProductsCalculations.CalcSiloFoundationArea(SiloSystemFoundationArea));
                        break;
                    case RadioButtonsFoundationOptionsEnum.OptionUserSpecifiedVolume:
                        _calcSiloFoundationVolume = FoundationVolumeUserSpecified;
                        break;
                }
                return _calcSiloFoundationVolume;
            }
            set { ChangeAndNotify(ref _calcSiloFoundationVolume, value); }
        }
        public decimal CalcFoundationCost
        {
            get
            {
                // Reads CalcSiloFoundationVolume, so the foundation option decides the volume
                // used; the concrete material and placement cost is the other input.
                _calcFoundationCost = LimeProductsCalculations.CalcFoundationCost(CalcSiloFoundationVolume, FoundationConcreteMaterialAndPlacementCost);
                return _calcFoundationCost;
            }
            set { ChangeAndNotify(ref _calcFoundationCost, value); }
        }
        /// <summary>
        /// Quantities are doubles and unit costs decimals; CalculateItemCost casts the quantity to
        /// decimal, so 2.5 at 100 gives 250, and a NaN, infinite or out-of-range quantity throws
        /// OverflowException when the item cost is read.
        /// </summary>
        public double OtherCapitalItemQuantity1
        {
            get { return _OtherCapitalItemQuantity1; }
            set { ChangeAndNotify(ref _OtherCapitalItemQuantity1, value, nameof(OtherCapitalItemQuantity1), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// A unit cost of 0 zeroes its item whatever the quantity, so an empty row adds nothing to
        /// the other-items total.
        /// </summary>
        public decimal OtherCapitalItemUnitCost1
        {
            get { return _OtherCapitalItemUnitCost1; }
            set { ChangeAndNotify(ref _OtherCapitalItemUnitCost1, value, nameof(OtherCapitalItemUnitCost1), CalcPropertiesStringArray); }
        }
        public double OtherCapitalItemQuantity2
        {
            get { return _OtherCapitalItemQuantity2; }
            set { ChangeAndNotify(ref _OtherCapitalItemQuantity2, value, nameof(OtherCapitalItemQuantity2), CalcPropertiesStringArray); }
        }
        public decimal OtherCapitalItemUnitCost2
        {
            get { return _OtherCapitalItemUnitCost2; }
            set { ChangeAndNotify(ref _OtherCapitalItemUnitCost2, value, nameof(OtherCapitalItemUnitCost2), CalcPropertiesStringArray); }
        }
        public double OtherCapitalItemQuantity3
        {
            get { return _OtherCapitalItemQuantity3; }
            set { ChangeAndNotify(ref _OtherCapitalItemQuantity3, value, nameof(OtherCapitalItemQuantity3), CalcPropertiesStringArray); }
        }
        public decimal OtherCapitalItemUnitCost3
        {
            get { return _OtherCapitalItemUnitCost3; }
            set { ChangeAndNotify(ref _OtherCapitalItemUnitCost3, value, nameof(OtherCapitalItemUnitCost3), CalcPropertiesStringArray); }
        }
        public double OtherCapitalItemQuantity4
        {
            get { return _OtherCapitalItemQuantity4; }
            set { ChangeAndNotify(ref _OtherCapitalItemQuantity4, value, nameof(OtherCapitalItemQuantity4), CalcPropertiesStringArray); }
        }
        public decimal OtherCapitalItemUnitCost4
        {
            get { return _OtherCapitalItemUnitCost4; }
            set { ChangeAndNotify(ref _OtherCapitalItemUnitCost4, value, nameof(OtherCapitalItemUnitCost4), CalcPropertiesStringArray); }
        }
        public double OtherCapitalItemQuantity5
        {
            get { return _OtherCapitalItemQuantity5; }
            set { ChangeAndNotify(ref _OtherCapitalItemQuantity5, value, nameof(OtherCapitalItemQuantity5), CalcPropertiesStringArray); }
        }
        public decimal OtherCapitalItemUnitCost5
        {
            get { return _OtherCapitalItemUnitCost5; }
            set { ChangeAndNotify(ref _OtherCapitalItemUnitCost5, value, nameof(OtherCapitalItemUnitCost5), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Sums the five item costs through their getters, not their cached fields, e.g. 250 from
        /// row 1 and 0 from four empty rows gives 250.
        /// </summary>
        public decimal CalcOtherCapitalItemsCost
        {
            get { return SharedCalculations.CalcOtherItemsCost(CalcOtherCapitalItem1Cost, CalcOtherCapitalItem2Cost, CalcOtherCapitalItem3Cost, CalcOtherCapitalItem4Cost, CalcOtherCapitalItem5Cost); }
            // Setting this only raises a notice; the sum is rebuilt from the five rows on read.
            set { ChangeAndNotify(ref _calcOtherCapitalItemsCost, value); }
        }
        /// <summary>
        /// Computed from quantity and unit cost on each read; the field the setter writes is never
        /// returned.
        /// </summary>
        public decimal CalcOtherCapitalItem1Cost
        {
            get { return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity1, OtherCapitalItemUnitCost1); }
            set { ChangeAndNotify(ref _calcOtherCapitalItem1Cost, value); }
        }
        public decimal CalcOtherCapitalItem2Cost
        {
            get { return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity2, OtherCapitalItemUnitCost2); }
            set { ChangeAndNotify(ref _calcOtherCapitalItem2Cost, value); }
        }
        public decimal CalcOtherCapitalItem3Cost
        {
            get { return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity3, OtherCapitalItemUnitCost3); }
            set { ChangeAndNotify(ref _calcOtherCapitalItem3Cost, value); }
        }
        public decimal CalcOtherCapitalItem4Cost
        {
            get { return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity4, OtherCapitalItemUnitCost4); }
            set { ChangeAndNotify(ref _calcOtherCapitalItem4Cost, value); }
        }
        public decimal CalcOtherCapitalItem5Cost
        {
            get { return SharedCalculations.CalculateItemCost(OtherCapitalItemQuantity5, OtherCapitalItemUnitCost5); }
            set { ChangeAndNotify(ref _calcOtherCapitalItem5Cost, value); }
        }
        /// <summary>
        /// No property here reads the annual items, yet each change still raises every Calc notice.
        /// </summary>
        public double OtherAnnualItemQuantity1
        {
            get { return _OtherAnnualItemQuantity1; }
            set { ChangeAndNotify(ref _OtherAnnualItemQuantity1, value, nameof(OtherAnnualItemQuantity1), CalcPropertiesStringArray); }
        }
        public decimal OtherAnnualItemUnitCost1
        {
            get { return _OtherAnnualItemUnitCost1; }
            set { ChangeAndNotify(ref _OtherAnnualItemUnitCost1, value, nameof(OtherAnnualItemUnitCost1), CalcPropertiesStringArray); }
        }
        public double OtherAnnualItemQuantity2
        {
            get { return _OtherAnnualItemQuantity2; }
            set { ChangeAndNotify(ref _OtherAnnualItemQuantity2, value, nameof(OtherAnnualItemQuantity2), CalcPropertiesStringArray); }
        }
        public decimal OtherAnnualItemUnitCost2
        {
            get { return _OtherAnnualItemUnitCost2; }
            set { ChangeAndNotify(ref _OtherAnnualItemUnitCost2, value, nameof(OtherAnnualItemUnitCost2), CalcPropertiesStringArray); }
        }
        public double OtherAnnualItemQuantity3
        {
            get { return _OtherAnnualItemQuantity3; }
            set { ChangeAndNotify(ref _OtherAnnualItemQuantity3, value, nameof(OtherAnnualItemQuantity3), CalcPropertiesStringArray); }
        }
        public decimal OtherAnnualItemUnitCost3
        {
            get { return _OtherAnnualItemUnitCost3; }
            set { ChangeAndNotify(ref _OtherAnnualItemUnitCost3, value, nameof(OtherAnnualItemUnitCost3), CalcPropertiesStringArray); }
        }
        public double OtherAnnualItemQuantity4
        {
            get { return _OtherAnnualItemQuantity4; }
            set { ChangeAndNotify(ref _OtherAnnualItemQuantity4, value, nameof(OtherAnnualItemQuantity4), CalcPropertiesStringArray); }
        }
        public decimal OtherAnnualItemUnitCost4
        {
            get { return _OtherAnnualItemUnitCost4; }
            set { ChangeAndNotify(ref _OtherAnnualItemUnitCost4, value, nameof(OtherAnnualItemUnitCost4), CalcPropertiesStringArray); }
        }
        public double OtherAnnualItemQuantity5
        {
            get { return _OtherAnnualItemQuantity5; }
            set { ChangeAndNotify(ref _OtherAnnualItemQuantity5, value, nameof(OtherAnnualItemQuantity5), CalcPropertiesStringArray); }
        }
        public decimal OtherAnnualItemUnitCost5
        {
            get { return _OtherAnnualItemUnitCost5; }
            set { ChangeAndNotify(ref _OtherAnnualItemUnitCost5, value, nameof(OtherAnnualItemUnitCost5), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Changing the name alone moves no calculation here; the soil class reaches the costs only
        /// through the multiplier.
        /// </summary>
        public string FoundationSiteSoilLoadBearingName
        {
            get { return _foundationSiteSoilLoadBearingName; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearingName, value, nameof(FoundationSiteSoilLoadBearingName), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearingQuantity
        {
            get { return _foundationSiteSoilLoadBearingQuantity; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearingQuantity, value, nameof(FoundationSiteSoilLoadBearingQuantity), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// A change here reaches depth, volume, foundation cost, installation cost under the
        /// multiplier option and the capital total on their next reads.
        /// </summary>
        public double FoundationSiteSoilLoadBearingMultiplier
        {
            get { return _foundationSiteSoilLoadBearingMultiplier; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearingMultiplier, value, nameof(FoundationSiteSoilLoadBearingMultiplier), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearingRating
        {
            get { return _foundationSiteSoilLoadBearingRating; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearingRating, value, nameof(FoundationSiteSoilLoadBearingRating), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearing4500Quantity
        {
            get { return _foundationSiteSoilLoadBearing4500Quantity; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing4500Quantity, value, nameof(FoundationSiteSoilLoadBearing4500Quantity), CalcPropertiesStringArray); }
        }
        /// <summary>
        /// The 1500, 3000 and 4500 fields only store and notify; none feeds a getter here, so depth
        /// changes only when FoundationSiteSoilLoadBearingMultiplier itself changes.
        /// </summary>
        public double FoundationSiteSoilLoadBearing1500Multiplier
        {
            get { return _foundationSiteSoilLoadBearing1500Multiplier; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing1500Multiplier, value, nameof(FoundationSiteSoilLoadBearing1500Multiplier), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearing3000Multiplier
        {
            get { return _foundationSiteSoilLoadBearing3000Multiplier; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing3000Multiplier, value, nameof(FoundationSiteSoilLoadBearing3000Multiplier), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearing4500Multiplier
        {
            get { return _foundationSiteSoilLoadBearing4500Multiplier; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing4500Multiplier, value, nameof(FoundationSiteSoilLoadBearing4500Multiplier), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearing1500Rating
        {
            get { return _foundationSiteSoilLoadBearing1500Rating; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing1500Rating, value, nameof(FoundationSiteSoilLoadBearing1500Rating), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearing3000Rating
        {
            get { return _foundationSiteSoilLoadBearing3000Rating; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing3000Rating, value, nameof(FoundationSiteSoilLoadBearing3000Rating), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearing4500Rating
        {
            get { return _foundationSiteSoilLoadBearing4500Rating; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing4500Rating, value, nameof(FoundationSiteSoilLoadBearing4500Rating), CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Main Constructor: with no document the default data file is loaded and the recap rows
        /// are built from it; a document (a module of a project file) supplies both instead.
        /// </summary>
        public LimeProductsViewModel(IDialogCoordinator dialogCoordinator, XDocument xmlDocument = null)
        {
            _dialogCoordinator = dialogCoordinator;

            OpenCommand = new RelayCommand(OpenCurrentFile);
            SaveCommand = new RelayCommand(SaveCurrentFile);
            HelpCommand = new RelayCommand(ShowHelp);
            // The button's CommandParameter reaches the method unchanged, and the button stays
            // enabled whatever the state.
            SetSiloSystemCostCommand = new RelayCommandWithParameter(SetSiloSystemCostEstimated);
            SetSiloSystemCommand = new RelayCommandWithParameter(SetSiloSystemEstimated);
            SetFoundationSiteSoilCommand = new RelayCommandWithParameter(SetFoundationSiteSoil);
            SyncCommand = new RelayCommand(SyncWithMainUi);

            // Filled before any setter below runs, so every input setter re-notifies the Calc
            // properties.
            PropertiesStringList = Helpers.GetNamesOfClassProperties(this);
            // Taken by reflection from the runtime type, so each public property whose name starts
            // with "Calc" is included.
            CalcPropertiesStringArray = Helpers.FilterPropertiesList(PropertiesStringList, "Calc");

            // Set before loading, so a module file item of the same name with a writable property
            // replaces them.
            ModuleType = "Lime Products";
            ModuleTreatmentType = "Active";
            ShortName = "LimeProducts";
            // A random number from 0 to 999, drawn from the instance's own Random.
            ModuleId = random.Next(1000);

            // Option defaults go in before loading, so values in the default file or document
            // replace them through the same setters.
            ChemicalConsumptionOptionsProperty = RadioButtonsChemicalConsumptionOptionsEnum.OptionStoichiometric;
            SiloSystemOptionsProperty = RadioButtonsSiloSystemOptionsEnum.OptionEstimated;
            SystemInstallCostOptionsProperty = RadioButtonsSystemInstallOptionsEnum.OptionMultiplier;
            FoundationOptionsProperty = RadioButtonsFoundationOptionsEnum.OptionLoadBearings;
            AnnualCostChemicalOptionsProperty = RadioButtonsAnnualCostChemicalOptionsEnum.OptionEstimate;
            AnnualCostOperationAndMaintanenceOptionsProperty = RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum.OptionCostMultiplier;
            AnnualCostElectricOptionsProperty = RadioButtonsAnnualCostElectricOptionsEnum.OptionAnnualCostElectricEstimate;

            if (xmlDocument != null)
            {
                // InitRecapMaterials returns at once while InOpenFileMode is set, so the rows come
                // from the document only.
                InOpenFileMode = true;
                RecapMaterials = new ObservableCollection<RecapMaterial>();
                // Subscribed before the load, so each row the document adds goes through
                // RecapMaterialsItemCollectionChanged.
                RecapMaterials.CollectionChanged += RecapMaterialsItemCollectionChanged;
                // Item values are assigned first and rows appended after, so every setter runs
                // before any row exists.
                OpenXmlAndAssignXDocumentValues(ShortName, xmlDocument, RecapMaterials);
                // Cleared right after the load so later InitRecapMaterials calls are no longer
                // skipped.
                InOpenFileMode = false;
            }
            else
            {
                // Set false explicitly so InitRecapMaterials below builds the rows from the loaded
                // defaults.
                InOpenFileMode = false;
                // Each loaded value goes through its setter, raising its own and the Calc notices
                // as it arrives.
                OpenXmlAndAssignValues(PathHelper.GetCurrentDataPath("default-data-dry-lime.xml"));
                InitRecapMaterials();
            }

            // The silo size and soil class choices, named as the loaded data names them; the Set…
            // commands take the chosen entry by its name.
            SiloSystems = new List<SiloSystem>
            {
                new SiloSystem { Name = SiloSystem30TonName },
                new SiloSystem { Name = SiloSystem60TonName },
                new SiloSystem { Name = SiloSystem90TonName },
                new SiloSystem { Name = SiloSystem120TonName }
            };
            FoundationSiteSoils = new List<FoundationSiteSoil>
            {
                new FoundationSiteSoil { Name = FoundationSiteSoilLoadBearing1500Name },
                new FoundationSiteSoil { Name = FoundationSiteSoilLoadBearing3000Name },
                new FoundationSiteSoil { Name = FoundationSiteSoilLoadBearing4500Name }
            };

            IsOpenFlyoutModule = false;

            // Default costs first, then the row totals that use them, then the grand total.
            UpdateRecapMaterialCostDefault();
            UpdateRecapMaterialCostTotal();
            CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();

            // Attached last, so only changes to the shared collection made after construction
            // reach SharedDataCollectionChanged.
            SharedDataCollection.CollectionChanged += SharedDataCollectionChanged;

            // The delete button's parameter goes to SelecteditemMethod; the command is always
            // enabled.
            DeleteCommand = new RelayCommandWithParameter(SelecteditemMethod);
        }
    }
}
