/*
 * Holds the inputs for lime silo systems and their feed equipment: figures for three silo sizes,
 * an estimated and a user-specified silo set, the electric rate, power and run-time figures for
 * each powered device, equipment unit costs, cellular telemetry costs, and foundation concrete and
 * site soil settings. Each property wraps one private field, and its setter passes the field by
 * reference, the new value, the property's own name and CalcPropertiesStringArray to
 * ChangeAndNotify. The two derived telemetry setters are the exceptions and pass only their own
 * name. The combined silo properties read SiloSystemOptionsProperty on every get, copy the
 * estimated or user-specified value into their own field and return it. The two derived telemetry
 * properties likewise compute their values on read from the plain telemetry properties.
 */
using AMDTreat.Models;
using System;
using System.Collections.Generic;

namespace AMDTreat.ViewModels
{
    public partial class LimeProductsViewModel : PropertyChangedBase, IObserver<SharedData>
    {
        #region Private Backing Fields

        // Silo System - $60 Ton System Backing Fields
        #region Silo System - $60 Ton System Backing Fields
        private decimal _siloSystem60TonLimeProductsUnitCost;
        /// <summary>
        /// Cost fields here are decimal, while area, diameter, thickness and volume are double. C#
        /// allows no implicit conversion between decimal and double, so any formula that mixes a
        /// cost with a measure from these fields needs an explicit cast.
        /// </summary>
        private decimal _siloSystem60TonHydratedLimeUnitCost;
        private double _siloSystem60TonFoundationArea;
        private double _siloSystem60TonDiameter;
        private double _siloSystem60TonConcreteThickness;
        private double _siloSystem60TonConcreteVolume;
        #endregion Silo System - $60 Ton System Backing Fields

        // Silo System - $90 Ton System Backing Fields
        #region Silo System - $90 Ton System Backing Fields
        private string _siloSystem90TonName;
        /// <summary>
        /// Quantity and weight are double, so fractional silo counts or weights are stored as
        /// given, with no rounding anywhere in this file.
        /// </summary>
        private double _siloSystem90TonQuantity;
        private double _siloSystem90TonWeight;
        private decimal _siloSystem90TonLimeProductsUnitCost;
        private decimal _siloSystem90TonHydratedLimeUnitCost;
        private double _siloSystem90TonFoundationArea;
        private double _siloSystem90TonDiameter;
        private double _siloSystem90TonConcreteThickness;
        private double _siloSystem90TonConcreteVolume;
        #endregion Silo System - $90 Ton System Backing Fields

        // Silo System - $120 Ton System Backing Fields
        #region Silo System - $120 Ton System Backing Fields
        private string _siloSystem120TonName;
        /// <summary>
        /// The 120 ton group has the same members as the 90 ton group, with the same types, so code
        /// that handles one size can be written the same way for the other.
        /// </summary>
        private double _siloSystem120TonQuantity;
        private double _siloSystem120TonWeight;
        private decimal _siloSystem120TonLimeProductsUnitCost;
        private decimal _siloSystem120TonHydratedLimeUnitCost;
        private double _siloSystem120TonFoundationArea;
        private double _siloSystem120TonDiameter;
        private double _siloSystem120TonConcreteThickness;
        private double _siloSystem120TonConcreteVolume;
        #endregion Silo System - $120 Ton System Backing Fields

        // Silo System Backing Fields
        #region Silo System Backing Fields

        private double _siloSystemQuantityEstimated;
        /// <summary>
        /// Estimated silo values. The combined properties return these only while
        /// SiloSystemOptionsProperty is OptionEstimated; the name in this set is kept in
        /// _siloSystemNameEstimated, which its property reads.
        /// </summary>
        private double _siloSystemWeightEstimated;
        private decimal _siloSystemUnitCostEstimated;
        private double _siloSystemFoundationAreaEstimated;
        private double _siloSystemDiameterEstimated;
        private double _siloSystemConcreteThicknessEstimated;
        private double _siloSystemConcreteVolumeEstimated;
        /// <summary>
        /// User-specified silo values, one for each estimated field. The combined properties return
        /// these only while SiloSystemOptionsProperty is OptionUserSpecified.
        /// </summary>
        private string _siloSystemNameUserSpecified;
        private double _siloSystemQuantityUserSpecified;
        private double _siloSystemWeightUserSpecified;
        private decimal _siloSystemUnitCostUserSpecified;
        private double _siloSystemFoundationAreaUserSpecified;
        private double _siloSystemDiameterUserSpecified;
        private double _siloSystemConcreteThicknessUserSpecified;
        private double _siloSystemConcreteVolumeUserSpecified;
        /// <summary>
        /// Fields behind the combined silo properties. Each getter overwrites its field from the
        /// selected source whenever the option is estimated or user-specified, so a value stored
        /// here by a setter lasts only until the next read under those two options.
        /// </summary>
        private string _siloSystemName;
        private double _siloSystemQuantity;
        private double _siloSystemWeight;
        /// <summary>
        /// Written by the CalcSiloQuantity setter.
        /// </summary>
        private double _calcSiloQuantity;
        private decimal _siloSystemUnitCost;
        private double _siloSystemFoundationArea;
        private double _siloSystemDiameter;
        private double _siloSystemConcreteThickness;
        private double _siloSystemConcreteVolume;
        #endregion Silo System Backing Fields

        // Electric Rate Cost Backing Fields
        #region Electric Rate Cost Backing Fields
        private decimal _electricRateCost;
        #endregion Electric Rate Cost Backing Fields

        // Dust Collector Blower Backing Fields
        #region Dust Collector Blower Backing Fields
        private double _dustCollectorBlowerTime;
        /// <summary>
        /// Blower run time and power are stored as raw numbers; nothing in this file converts
        /// units, so any cost formula that uses them must apply its own.
        /// </summary>
        private double _dustCollectorBlowerPowerRequirement;
        #endregion Dust Collector Blower Backing Fields

        // Bin Activator Backing Fields
        #region Bin Activator Backing Fields
        private double _binActivatorPowerRequirement;
        /// <summary>
        /// Cycle frequency and days per year are kept apart from the power figure; an annual figure
        /// comes only from whatever formula combines the three.
        /// </summary>
        private double _binActivatorCycleFrequency;
        private double _binActivatorDaysPerYear;
        #endregion

        // Screw Feeder Backing Fields
        #region Screw Feeder Backing Fields
        private double _screwFeederPowerRequirement;
        /// <summary>
        /// Screw feeder run time is split into hours per day and days per year; a yearly run time
        /// is their product, e.g. 8 hours × 250 days = 2000 hours.
        /// </summary>
        private double _screwFeederHoursPerDay;
        private double _screwFeederDaysPerYear;
        #endregion

        // Slurry Mixer Backing Fields
        #region Slurry Mixer Backing Fields
        private double _slurryMixerPowerRequirement;
        #endregion

        // Slurry Pump Backing Fields
        #region Slurry Pump Backing Fields
        private double _slurryPumpPowerRequirement;
        /// <summary>
        /// The slurry mixer group has only a power field, so this one hours-per-day and
        /// days-per-year pair serves both the mixer and the pump; editing it changes the run time
        /// used for both machines.
        /// </summary>
        private double _slurryMixerAndPumpHoursPerDay;
        private double _slurryMixerAndPumpDaysPerYear;
        #endregion

        // Silo Exhaust Fan Backing Fields
        #region Silo Exhaust Fan Backing Fields
        private bool _isSiloExhaustFan;
        /// <summary>
        /// The exhaust fan flag is stored separately from the fan's power and hours. Clearing it
        /// does not reset those figures here, so they keep their values for when the flag is set
        /// again.
        /// </summary>
        private double _siloExhaustFanPowerRequirement;
        private double _siloExhaustFanHoursPerDay;
        private double _siloExhaustFanDaysPerYear;
        #endregion

        // Silo Space Heater Backing Fields
        #region Silo Space Heater Backing Fields
        private bool _isSiloSpaceHeater;
        /// <summary>
        /// Same layout as the exhaust fan: an on/off flag plus power, hours per day and days per
        /// year, none of which changes when the flag changes.
        /// </summary>
        private double _siloSpaceHeaterPowerRequirement;
        private double _siloSpaceHeaterHoursPerDay;
        private double _siloSpaceHeaterDaysPerYear;
        #endregion

        // Unit Cost Backing Fields
        #region Unit Cost Backing Fields
        private decimal _siloUnitCost;
        /// <summary>
        /// Equipment unit costs, all decimal so that money sums keep base-ten precision.
        /// </summary>
        private decimal _binActivatorUnitCost;
        private decimal _screwFeederUnitCost;
        private decimal _slurryMixerUnitCost;
        private decimal _slurryPumpUnitCost;
        private decimal _siloSpaceHeaterUnitCost;
        private decimal _slurryTankUnitCost;
        private decimal _hardwareSoftwareUnitCost;
        private decimal _slakerUnitCost;
        #endregion Unit Cost Backing Fields

        // Cellular Telemetry Backing Fields
        #region Cellular Telemetry Backing Fields
        private decimal _cellularTelemetryService;
        /// <summary>
        /// Written only by the CalcCellularTelemetryService setter; that property's getter reads
        /// CellularTelemetryService.
        /// </summary>
        private decimal _calcCellularTelemetryService;
        /// <summary>
        /// The equipment flag decides whether CalcCellularTelemetryEquipment reports the equipment
        /// cost or zero.
        /// </summary>
        private bool _isCellularTelemetryEquipment;
        private decimal _cellularTelemetryEquipment;
        /// <summary>
        /// Written only by the CalcCellularTelemetryEquipment setter; that property's getter
        /// computes its value from the flag and CellularTelemetryEquipment.
        /// </summary>
        private decimal _calcCellularTelemetryEquipment;
        #endregion Cellular Telemetry Backing Fields

        // Silo System Foundation - Concrete Backing Fields
        #region Silo System Foundation - Concrete Backing Fields
        private decimal _foundationConcreteMaterialAndPlacementCost;
        #endregion

        // Silo System Foundation Options Backing Fields
        #region Silo System Foundation Options Backing Fields
        private RadioButtonsFoundationOptionsEnum _foundationOptionsProperty;
        #endregion

        // Silo System Foundation - Site Soil Propreties Backing Fields
        #region Silo System Foundation - Site Soil Propreties Backing Fields

        private List<FoundationSiteSoil> _foundationSiteSoils;
        /// <summary>
        /// Display names for the three load-bearing soil classes, with quantity fields beside them;
        /// the list above holds FoundationSiteSoil entries. The list reference starts null unless
        /// other code assigns it.
        /// </summary>
        private string _foundationSiteSoilLoadBearing1500Name;
        private string _foundationSiteSoilLoadBearing3000Name;
        private string _foundationSiteSoilLoadBearing4500Name;
        private double _foundationSiteSoilLoadBearing1500Quantity;
        private double _foundationSiteSoilLoadBearing3000Quantity;
        #endregion Silo System Foundation - Site Soil Propreties Backing Fields

        #endregion

        #region Properties

        // Silo System - $60 Ton System Properties
        #region Silo System - $60 Ton System Properties
        public decimal SiloSystem60TonLimeProductsUnitCost
        {
            // Plain stored value with no derivation; the property returns exactly what was last
            // set.
            get { return _siloSystem60TonLimeProductsUnitCost; }
            // ChangeAndNotify gets the field by ref so it can store the value in place, along with
            // the property's own name and CalcPropertiesStringArray. Every setter in this group
            // passes the same array.
            set { ChangeAndNotify(ref _siloSystem60TonLimeProductsUnitCost, value, nameof(SiloSystem60TonLimeProductsUnitCost), CalcPropertiesStringArray); }
        }
        public decimal SiloSystem60TonHydratedLimeUnitCost
        {
            get { return _siloSystem60TonHydratedLimeUnitCost; }
            set { ChangeAndNotify(ref _siloSystem60TonHydratedLimeUnitCost, value, nameof(SiloSystem60TonHydratedLimeUnitCost), CalcPropertiesStringArray); }
        }
        public double SiloSystem60TonFoundationArea
        {
            get { return _siloSystem60TonFoundationArea; }
            set { ChangeAndNotify(ref _siloSystem60TonFoundationArea, value, nameof(SiloSystem60TonFoundationArea), CalcPropertiesStringArray); }
        }
        public double SiloSystem60TonDiameter
        {
            get { return _siloSystem60TonDiameter; }
            // Diameter, area, thickness and volume are independent inputs here; setting the
            // diameter does not recompute the area or the volume.
            set { ChangeAndNotify(ref _siloSystem60TonDiameter, value, nameof(SiloSystem60TonDiameter), CalcPropertiesStringArray); }
        }

        public double SiloSystem60TonConcreteThickness
        {
            get { return _siloSystem60TonConcreteThickness; }
            set { ChangeAndNotify(ref _siloSystem60TonConcreteThickness, value, nameof(SiloSystem60TonConcreteThickness), CalcPropertiesStringArray); }
        }
        public double SiloSystem60TonConcreteVolume
        {
            get { return _siloSystem60TonConcreteVolume; }
            // The concrete volume is stored as given, not derived from the foundation area and
            // thickness of this size.
            set { ChangeAndNotify(ref _siloSystem60TonConcreteVolume, value, nameof(SiloSystem60TonConcreteVolume), CalcPropertiesStringArray); }
        }


        #endregion Silo System - $60 Ton System Properties

        // Silo System - $90 Ton System Properties
        #region Silo System - $90 Ton System Properties
        public string SiloSystem90TonName
        {
            get { return _siloSystem90TonName; }
            // The 90 ton name is a plain string and may stay null until set; nothing here supplies
            // a default.
            set { ChangeAndNotify(ref _siloSystem90TonName, value, nameof(SiloSystem90TonName), CalcPropertiesStringArray); }
        }
        public double SiloSystem90TonQuantity
        {
            get { return _siloSystem90TonQuantity; }
            // Quantity for the 90 ton size; as with every setter in this file, the value goes
            // through ChangeAndNotify together with CalcPropertiesStringArray.
            set { ChangeAndNotify(ref _siloSystem90TonQuantity, value, nameof(SiloSystem90TonQuantity), CalcPropertiesStringArray); }
        }
        public double SiloSystem90TonWeight
        {
            get { return _siloSystem90TonWeight; }
            set { ChangeAndNotify(ref _siloSystem90TonWeight, value, nameof(SiloSystem90TonWeight), CalcPropertiesStringArray); }
        }
        public decimal SiloSystem90TonLimeProductsUnitCost
        {
            get { return _siloSystem90TonLimeProductsUnitCost; }
            // The lime products and hydrated lime unit costs are kept as two separate decimals;
            // choosing between them is left to the code that uses them.
            set { ChangeAndNotify(ref _siloSystem90TonLimeProductsUnitCost, value, nameof(SiloSystem90TonLimeProductsUnitCost), CalcPropertiesStringArray); }
        }
        public decimal SiloSystem90TonHydratedLimeUnitCost
        {
            get { return _siloSystem90TonHydratedLimeUnitCost; }
            set { ChangeAndNotify(ref _siloSystem90TonHydratedLimeUnitCost, value, nameof(SiloSystem90TonHydratedLimeUnitCost), CalcPropertiesStringArray); }
        }
        public double SiloSystem90TonFoundationArea
        {
            get { return _siloSystem90TonFoundationArea; }
            set { ChangeAndNotify(ref _siloSystem90TonFoundationArea, value, nameof(SiloSystem90TonFoundationArea), CalcPropertiesStringArray); }
        }
        public double SiloSystem90TonDiameter
        {
            get { return _siloSystem90TonDiameter; }
            // As with the 60 ton size, the diameter and area are stored independently of each
            // other.
            set { ChangeAndNotify(ref _siloSystem90TonDiameter, value, nameof(SiloSystem90TonDiameter), CalcPropertiesStringArray); }
        }
        public double SiloSystem90TonConcreteThickness
        {
            get { return _siloSystem90TonConcreteThickness; }
            set { ChangeAndNotify(ref _siloSystem90TonConcreteThickness, value, nameof(SiloSystem90TonConcreteThickness), CalcPropertiesStringArray); }
        }
        public double SiloSystem90TonConcreteVolume
        {
            get { return _siloSystem90TonConcreteVolume; }
            set { ChangeAndNotify(ref _siloSystem90TonConcreteVolume, value, nameof(SiloSystem90TonConcreteVolume), CalcPropertiesStringArray); }
        }
        #endregion Silo System - $90 Ton System Properties

        // Silo System - $120 Ton System Properties
        #region Silo System - $120 Ton System Properties
        public string SiloSystem120TonName
        {
            get { return _siloSystem120TonName; }
            // Mirrors the 90 ton name property for the 120 ton size.
            set { ChangeAndNotify(ref _siloSystem120TonName, value, nameof(SiloSystem120TonName), CalcPropertiesStringArray); }
        }
        public double SiloSystem120TonQuantity
        {
            get { return _siloSystem120TonQuantity; }
            // Quantity for the 120 ton size, stored as a double.
            set { ChangeAndNotify(ref _siloSystem120TonQuantity, value, nameof(SiloSystem120TonQuantity), CalcPropertiesStringArray); }
        }
        public double SiloSystem120TonWeight
        {
            get { return _siloSystem120TonWeight; }
            set { ChangeAndNotify(ref _siloSystem120TonWeight, value, nameof(SiloSystem120TonWeight), CalcPropertiesStringArray); }
        }
        public decimal SiloSystem120TonLimeProductsUnitCost
        {
            get { return _siloSystem120TonLimeProductsUnitCost; }
            set { ChangeAndNotify(ref _siloSystem120TonLimeProductsUnitCost, value, nameof(SiloSystem120TonLimeProductsUnitCost), CalcPropertiesStringArray); }
        }
        public decimal SiloSystem120TonHydratedLimeUnitCost
        {
            get { return _siloSystem120TonHydratedLimeUnitCost; }
            set { ChangeAndNotify(ref _siloSystem120TonHydratedLimeUnitCost, value, nameof(SiloSystem120TonHydratedLimeUnitCost), CalcPropertiesStringArray); }
        }
        public double SiloSystem120TonFoundationArea
        {
            get { return _siloSystem120TonFoundationArea; }
            set { ChangeAndNotify(ref _siloSystem120TonFoundationArea, value, nameof(SiloSystem120TonFoundationArea), CalcPropertiesStringArray); }
        }
        public double SiloSystem120TonDiameter
        {
            get { return _siloSystem120TonDiameter; }
            // The diameter is stored as given for the 120 ton size, with no link to its foundation
            // area.
            set { ChangeAndNotify(ref _siloSystem120TonDiameter, value, nameof(SiloSystem120TonDiameter), CalcPropertiesStringArray); }
        }
        public double SiloSystem120TonConcreteThickness
        {
            get { return _siloSystem120TonConcreteThickness; }
            set { ChangeAndNotify(ref _siloSystem120TonConcreteThickness, value, nameof(SiloSystem120TonConcreteThickness), CalcPropertiesStringArray); }
        }
        public double SiloSystem120TonConcreteVolume
        {
            get { return _siloSystem120TonConcreteVolume; }
            // The 120 ton concrete volume is stored as given, like those of the other sizes.
            set { ChangeAndNotify(ref _siloSystem120TonConcreteVolume, value, nameof(SiloSystem120TonConcreteVolume), CalcPropertiesStringArray); }
        }
        #endregion Silo System - $120 Ton System Properties

        // Silo System Properties
        #region Silo System Properties
        public string SiloSystemNameEstimated
        {
            // Backed by _siloSystemNameEstimated; the combined SiloSystemName getter returns this
            // value when the option is OptionEstimated.
            get { return _siloSystemNameEstimated; }
            set { ChangeAndNotify(ref _siloSystemNameEstimated, value, nameof(SiloSystemNameEstimated), CalcPropertiesStringArray); }
        }
        public double SiloSystemQuantityEstimated
        {
            get { return _siloSystemQuantityEstimated; }
            // Source for the combined SiloSystemQuantity while the option is OptionEstimated.
            set { ChangeAndNotify(ref _siloSystemQuantityEstimated, value, nameof(SiloSystemQuantityEstimated), CalcPropertiesStringArray); }
        }
        public double SiloSystemWeightEstimated
        {
            get { return _siloSystemWeightEstimated; }
            set { ChangeAndNotify(ref _siloSystemWeightEstimated, value, nameof(SiloSystemWeightEstimated), CalcPropertiesStringArray); }
        }
        public decimal SiloSystemUnitCostEstimated
        {
            get { return _siloSystemUnitCostEstimated; }
            // The estimated unit cost is decimal, which keeps it in line with the combined
            // SiloSystemUnitCost it feeds.
            set { ChangeAndNotify(ref _siloSystemUnitCostEstimated, value, nameof(SiloSystemUnitCostEstimated), CalcPropertiesStringArray); }
        }
        public double SiloSystemFoundationAreaEstimated
        {
            get { return _siloSystemFoundationAreaEstimated; }
            set { ChangeAndNotify(ref _siloSystemFoundationAreaEstimated, value, nameof(SiloSystemFoundationAreaEstimated), CalcPropertiesStringArray); }
        }
        public double SiloSystemDiameterEstimated
        {
            get { return _siloSystemDiameterEstimated; }
            set { ChangeAndNotify(ref _siloSystemDiameterEstimated, value, nameof(SiloSystemDiameterEstimated), CalcPropertiesStringArray); }
        }
        public double SiloSystemConcreteThicknessEstimated
        {
            get { return _siloSystemConcreteThicknessEstimated; }
            set { ChangeAndNotify(ref _siloSystemConcreteThicknessEstimated, value, nameof(SiloSystemConcreteThicknessEstimated), CalcPropertiesStringArray); }
        }
        public double SiloSystemConcreteVolumeEstimated
        {
            get { return _siloSystemConcreteVolumeEstimated; }
            // The estimated concrete volume feeds SiloSystemConcreteVolume under OptionEstimated.
            set { ChangeAndNotify(ref _siloSystemConcreteVolumeEstimated, value, nameof(SiloSystemConcreteVolumeEstimated), CalcPropertiesStringArray); }
        }
        public string SiloSystemNameUserSpecified
        {
            get { return _siloSystemNameUserSpecified; }
            // User-specified counterpart of SiloSystemNameEstimated, returned by SiloSystemName
            // under OptionUserSpecified.
            set { ChangeAndNotify(ref _siloSystemNameUserSpecified, value, nameof(SiloSystemNameUserSpecified), CalcPropertiesStringArray); }
        }
        public double SiloSystemQuantityUserSpecified
        {
            get { return _siloSystemQuantityUserSpecified; }
            // The user-specified quantity feeds SiloSystemQuantity under OptionUserSpecified; it
            // is not checked here against negative or zero values.
            set { ChangeAndNotify(ref _siloSystemQuantityUserSpecified, value, nameof(SiloSystemQuantityUserSpecified), CalcPropertiesStringArray); }
        }
        public double SiloSystemWeightUserSpecified
        {
            get { return _siloSystemWeightUserSpecified; }
            set { ChangeAndNotify(ref _siloSystemWeightUserSpecified, value, nameof(SiloSystemWeightUserSpecified), CalcPropertiesStringArray); }
        }
        public decimal SiloSystemUnitCostUserSpecified
        {
            get { return _siloSystemUnitCostUserSpecified; }
            // User-entered unit cost, returned by SiloSystemUnitCost while the option is
            // OptionUserSpecified.
            set { ChangeAndNotify(ref _siloSystemUnitCostUserSpecified, value, nameof(SiloSystemUnitCostUserSpecified), CalcPropertiesStringArray); }
        }
        public double SiloSystemFoundationAreaUserSpecified
        {
            get { return _siloSystemFoundationAreaUserSpecified; }
            set { ChangeAndNotify(ref _siloSystemFoundationAreaUserSpecified, value, nameof(SiloSystemFoundationAreaUserSpecified), CalcPropertiesStringArray); }
        }
        public double SiloSystemDiameterUserSpecified
        {
            get { return _siloSystemDiameterUserSpecified; }
            set { ChangeAndNotify(ref _siloSystemDiameterUserSpecified, value, nameof(SiloSystemDiameterUserSpecified), CalcPropertiesStringArray); }
        }
        public double SiloSystemConcreteThicknessUserSpecified
        {
            get { return _siloSystemConcreteThicknessUserSpecified; }
            set { ChangeAndNotify(ref _siloSystemConcreteThicknessUserSpecified, value, nameof(SiloSystemConcreteThicknessUserSpecified), CalcPropertiesStringArray); }
        }
        public double SiloSystemConcreteVolumeUserSpecified
        {
            get { return _siloSystemConcreteVolumeUserSpecified; }
            // The last user-specified source; the combined properties below select between each
            // such pair.
            set { ChangeAndNotify(ref _siloSystemConcreteVolumeUserSpecified, value, nameof(SiloSystemConcreteVolumeUserSpecified), CalcPropertiesStringArray); }
        }

        public string SiloSystemName
        {
            get
            {
                // Each read recomputes the result from the current option, so switching the option
                // changes what this property returns without any setter call.
                switch (SiloSystemOptionsProperty)
                {
                    case RadioButtonsSiloSystemOptionsEnum.OptionEstimated:
                        // Copying into the backing field does not go through ChangeAndNotify, so
                        // reading the property raises no change notification of its own.
                        _siloSystemName = SiloSystemNameEstimated;
                        break;
                    case RadioButtonsSiloSystemOptionsEnum.OptionUserSpecified:
                        _siloSystemName = SiloSystemNameUserSpecified;
                        break;
                    // For any other option value the field is left as it was, so the property
                    // returns whatever was last set or last copied in.
                    default:
                        break;
                }
                // Returns the field, not the source directly, which is what lets the default case
                // fall back to the previously stored name.
                return _siloSystemName;
            }
            // A value set here is kept only while the option is neither estimated nor
            // user-specified; under either of those the next read overwrites it from the matching
            // source.
            set { ChangeAndNotify(ref _siloSystemName, value, nameof(SiloSystemName), CalcPropertiesStringArray); }
        }
        public double SiloSystemQuantity
        {
            get
            {
                // Example: with SiloSystemQuantityEstimated = 2, SiloSystemQuantityUserSpecified =
                // 3 and the option OptionUserSpecified, the field becomes 3 and 3 is returned;
                // switching to OptionEstimated makes the next read return 2.
                switch (SiloSystemOptionsProperty)
                {
                    case RadioButtonsSiloSystemOptionsEnum.OptionEstimated:
                        _siloSystemQuantity = SiloSystemQuantityEstimated;
                        break;
                    case RadioButtonsSiloSystemOptionsEnum.OptionUserSpecified:
                        _siloSystemQuantity = SiloSystemQuantityUserSpecified;
                        break;
                    default:
                        break;
                }
                return _siloSystemQuantity;
            }
            set { ChangeAndNotify(ref _siloSystemQuantity, value, nameof(SiloSystemQuantity), CalcPropertiesStringArray); }
        }
        public double SiloSystemWeight
        {
            get
            {
                // The same selection as SiloSystemQuantity, applied to the two weight sources.
                switch (SiloSystemOptionsProperty)
                {
                    case RadioButtonsSiloSystemOptionsEnum.OptionEstimated:
                        _siloSystemWeight = SiloSystemWeightEstimated;
                        break;
                    case RadioButtonsSiloSystemOptionsEnum.OptionUserSpecified:
                        _siloSystemWeight = SiloSystemWeightUserSpecified;
                        break;
                    default:
                        break;
                }
                return _siloSystemWeight;
            }
            set { ChangeAndNotify(ref _siloSystemWeight, value, nameof(SiloSystemWeight), CalcPropertiesStringArray); }
        }
        public double CalcSiloQuantity
        {
            get
            {
                // Read: returns SiloSystemQuantityEstimated under OptionEstimated and
                // SiloSystemQuantityUserSpecified under OptionUserSpecified, e.g. 2 or 3 in the
                // quantity example above.
                switch (SiloSystemOptionsProperty)
                {
                    case RadioButtonsSiloSystemOptionsEnum.OptionEstimated:
                        _siloSystemWeight = SiloSystemQuantityEstimated;
                        break;
                    case RadioButtonsSiloSystemOptionsEnum.OptionUserSpecified:
                        _siloSystemWeight = SiloSystemQuantityUserSpecified;
                        break;
                    default:
                        break;
                }
                return _siloSystemWeight;
            }
            set { ChangeAndNotify(ref _calcSiloQuantity, value, nameof(CalcSiloQuantity), CalcPropertiesStringArray); }
        }
        public decimal SiloSystemUnitCost
        {
            get
            {
                // Picks the decimal unit cost from the estimated or user-specified source; under
                // any other option the last stored cost is returned.
                switch (SiloSystemOptionsProperty)
                {
                    case RadioButtonsSiloSystemOptionsEnum.OptionEstimated:
                        _siloSystemUnitCost = SiloSystemUnitCostEstimated;
                        break;
                    case RadioButtonsSiloSystemOptionsEnum.OptionUserSpecified:
                        _siloSystemUnitCost = SiloSystemUnitCostUserSpecified;
                        break;
                    default:
                        break;
                }
                return _siloSystemUnitCost;
            }
            set { ChangeAndNotify(ref _siloSystemUnitCost, value, nameof(SiloSystemUnitCost), CalcPropertiesStringArray); }
        }
        public double SiloSystemFoundationArea
        {
            get
            {
                // The foundation area comes from the selected source, not from the selected
                // diameter.
                switch (SiloSystemOptionsProperty)
                {
                    case RadioButtonsSiloSystemOptionsEnum.OptionEstimated:
                        _siloSystemFoundationArea = SiloSystemFoundationAreaEstimated;
                        break;
                    case RadioButtonsSiloSystemOptionsEnum.OptionUserSpecified:
                        _siloSystemFoundationArea = SiloSystemFoundationAreaUserSpecified;
                        break;
                    default:
                        break;
                }
                return _siloSystemFoundationArea;
            }
            set { ChangeAndNotify(ref _siloSystemFoundationArea, value, nameof(SiloSystemFoundationArea), CalcPropertiesStringArray); }
        }
        public double SiloSystemDiameter
        {
            get
            {
                // The diameter follows the option like the other combined properties; the per-size
                // diameters above are not consulted here.
                switch (SiloSystemOptionsProperty)
                {
                    case RadioButtonsSiloSystemOptionsEnum.OptionEstimated:
                        _siloSystemDiameter = SiloSystemDiameterEstimated;
                        break;
                    case RadioButtonsSiloSystemOptionsEnum.OptionUserSpecified:
                        _siloSystemDiameter = SiloSystemDiameterUserSpecified;
                        break;
                    default:
                        break;
                }
                return _siloSystemDiameter;
            }
            set { ChangeAndNotify(ref _siloSystemDiameter, value, nameof(SiloSystemDiameter), CalcPropertiesStringArray); }
        }
        public double SiloSystemConcreteThickness
        {
            get
            {
                // Concrete thickness selection; the thickness and the volume are picked
                // independently, each from the same option.
                switch (SiloSystemOptionsProperty)
                {
                    case RadioButtonsSiloSystemOptionsEnum.OptionEstimated:
                        _siloSystemConcreteThickness = SiloSystemConcreteThicknessEstimated;
                        break;
                    case RadioButtonsSiloSystemOptionsEnum.OptionUserSpecified:
                        _siloSystemConcreteThickness = SiloSystemConcreteThicknessUserSpecified;
                        break;
                    default:
                        break;
                }
                return _siloSystemConcreteThickness;
            }
            set { ChangeAndNotify(ref _siloSystemConcreteThickness, value, nameof(SiloSystemConcreteThickness), CalcPropertiesStringArray); }
        }
        public double SiloSystemConcreteVolume
        {
            get
            {
                // The volume is taken from the estimated or user-specified source as stored, not
                // computed from the area and thickness.
                switch (SiloSystemOptionsProperty)
                {
                    case RadioButtonsSiloSystemOptionsEnum.OptionEstimated:
                        _siloSystemConcreteVolume = SiloSystemConcreteVolumeEstimated;
                        break;
                    case RadioButtonsSiloSystemOptionsEnum.OptionUserSpecified:
                        _siloSystemConcreteVolume = SiloSystemConcreteVolumeUserSpecified;
                        break;
                    default:
                        break;
                }
                return _siloSystemConcreteVolume;
            }
            set { ChangeAndNotify(ref _siloSystemConcreteVolume, value, nameof(SiloSystemConcreteVolume), CalcPropertiesStringArray); }
        }
        #endregion Silo System Properties

        // Electric Rate Cost Properties
        #region Electric Rate Cost Properties
        public decimal ElectricRateCost
        {
            // Decimal rate, so that multiplying it by a power-time product stored as a double
            // requires an explicit conversion.
            get { return _electricRateCost; }
            set { ChangeAndNotify(ref _electricRateCost, value, nameof(ElectricRateCost), CalcPropertiesStringArray); }
        }
        #endregion Electric Rate Cost Properties

        // Dust Collector Blower Properties
        #region Dust Collector Blower Properties
        public double DustCollectorBlowerTime
        {
            get { return _dustCollectorBlowerTime; }
            // Blower run time is stored as one figure, unlike the other machines, which split run
            // time into hours per day and days per year.
            set { ChangeAndNotify(ref _dustCollectorBlowerTime, value, nameof(DustCollectorBlowerTime), CalcPropertiesStringArray); }
        }
        public double DustCollectorBlowerPowerRequirement
        {
            get { return _dustCollectorBlowerPowerRequirement; }
            set { ChangeAndNotify(ref _dustCollectorBlowerPowerRequirement, value, nameof(DustCollectorBlowerPowerRequirement), CalcPropertiesStringArray); }
        }
        #endregion Dust Collector Blower Properties

        // Bin Activator Properties
        #region Bin Activator Properties
        public double BinActivatorPowerRequirement
        {
            get { return _binActivatorPowerRequirement; }
            // Bin activator power; its run time is given as a cycle frequency and days per year
            // rather than hours per day.
            set { ChangeAndNotify(ref _binActivatorPowerRequirement, value, nameof(BinActivatorPowerRequirement), CalcPropertiesStringArray); }
        }
        public double BinActivatorCycleFrequency
        {
            get { return _binActivatorCycleFrequency; }
            set { ChangeAndNotify(ref _binActivatorCycleFrequency, value, nameof(BinActivatorCycleFrequency), CalcPropertiesStringArray); }
        }
        public double BinActivatorDaysPerYear
        {
            get { return _binActivatorDaysPerYear; }
            set { ChangeAndNotify(ref _binActivatorDaysPerYear, value, nameof(BinActivatorDaysPerYear), CalcPropertiesStringArray); }
        }
        #endregion "Bin Activator" Properties

        // Screw Feeder Properties
        #region Screw Feeder Properties
        public double ScrewFeederPowerRequirement
        {
            get { return _screwFeederPowerRequirement; }
            // Screw feeder power; combined with the two run-time properties below, it gives the
            // feeder's energy use.
            set { ChangeAndNotify(ref _screwFeederPowerRequirement, value, nameof(ScrewFeederPowerRequirement), CalcPropertiesStringArray); }
        }
        public double ScrewFeederHoursPerDay
        {
            get { return _screwFeederHoursPerDay; }
            set { ChangeAndNotify(ref _screwFeederHoursPerDay, value, nameof(ScrewFeederHoursPerDay), CalcPropertiesStringArray); }
        }
        public double ScrewFeederDaysPerYear
        {
            get { return _screwFeederDaysPerYear; }
            set { ChangeAndNotify(ref _screwFeederDaysPerYear, value, nameof(ScrewFeederDaysPerYear), CalcPropertiesStringArray); }
        }
        #endregion Screw Feeder Properties

        // Slurry Mixer Properties
        #region Slurry Mixer Properties
        public double SlurryMixerPowerRequirement
        {
            get { return _slurryMixerPowerRequirement; }
            // Only the power figure belongs to the mixer; its run time is read from
            // SlurryMixerAndPumpHoursPerDay and SlurryMixerAndPumpDaysPerYear.
            set { ChangeAndNotify(ref _slurryMixerPowerRequirement, value, nameof(SlurryMixerPowerRequirement), CalcPropertiesStringArray); }
        }
        #endregion Slurry Mixer Properties

        // Slurry Pump Properties
        #region Slurry Pump Properties
        public double SlurryPumpPowerRequirement
        {
            get { return _slurryPumpPowerRequirement; }
            set { ChangeAndNotify(ref _slurryPumpPowerRequirement, value, nameof(SlurryPumpPowerRequirement), CalcPropertiesStringArray); }
        }
        public double SlurryMixerAndPumpHoursPerDay
        {
            get { return _slurryMixerAndPumpHoursPerDay; }
            // Shared run-time inputs: one change applies to both the mixer and the pump.
            set { ChangeAndNotify(ref _slurryMixerAndPumpHoursPerDay, value, nameof(SlurryMixerAndPumpHoursPerDay), CalcPropertiesStringArray); }
        }
        public double SlurryMixerAndPumpDaysPerYear
        {
            get { return _slurryMixerAndPumpDaysPerYear; }
            set { ChangeAndNotify(ref _slurryMixerAndPumpDaysPerYear, value, nameof(SlurryMixerAndPumpDaysPerYear), CalcPropertiesStringArray); }
        }
        #endregion Slurry Pump Properties

        // Silo Exhaust Fan Properties
        #region Silo Exhaust Fan Properties
        public bool IsSiloExhaustFan
        {
            get { return _isSiloExhaustFan; }
            // Setting the flag does not alter the fan's power or hours; those stay stored whether
            // or not the fan is selected.
            set { ChangeAndNotify(ref _isSiloExhaustFan, value, nameof(IsSiloExhaustFan), CalcPropertiesStringArray); }
        }

        public double SiloExhaustFanPowerRequirement
        {
            get { return _siloExhaustFanPowerRequirement; }
            // Fan power, with hours and days below, is kept even when IsSiloExhaustFan is false.
            set { ChangeAndNotify(ref _siloExhaustFanPowerRequirement, value, nameof(SiloExhaustFanPowerRequirement), CalcPropertiesStringArray); }
        }
        public double SiloExhaustFanHoursPerDay
        {
            get { return _siloExhaustFanHoursPerDay; }
            set { ChangeAndNotify(ref _siloExhaustFanHoursPerDay, value, nameof(SiloExhaustFanHoursPerDay), CalcPropertiesStringArray); }
        }
        public double SiloExhaustFanDaysPerYear
        {
            get { return _siloExhaustFanDaysPerYear; }
            set { ChangeAndNotify(ref _siloExhaustFanDaysPerYear, value, nameof(SiloExhaustFanDaysPerYear), CalcPropertiesStringArray); }
        }
        #endregion Silo Exhaust Fan Properties

        // Silo Space Heater Properties
        #region Silo Space Heater Properties
        public bool IsSiloSpaceHeater
        {
            get { return _isSiloSpaceHeater; }
            // Heater flag, stored independently of the heater's power, hours and days.
            set { ChangeAndNotify(ref _isSiloSpaceHeater, value, nameof(IsSiloSpaceHeater), CalcPropertiesStringArray); }
        }
        public double SiloSpaceHeaterPowerRequirement
        {
            get { return _siloSpaceHeaterPowerRequirement; }
            // Heater power; as with the fan, its figures remain stored whatever the flag holds.
            set { ChangeAndNotify(ref _siloSpaceHeaterPowerRequirement, value, nameof(SiloSpaceHeaterPowerRequirement), CalcPropertiesStringArray); }
        }
        public double SiloSpaceHeaterHoursPerDay
        {
            get { return _siloSpaceHeaterHoursPerDay; }
            set { ChangeAndNotify(ref _siloSpaceHeaterHoursPerDay, value, nameof(SiloSpaceHeaterHoursPerDay), CalcPropertiesStringArray); }
        }
        public double SiloSpaceHeaterDaysPerYear
        {
            get { return _siloSpaceHeaterDaysPerYear; }
            set { ChangeAndNotify(ref _siloSpaceHeaterDaysPerYear, value, nameof(SiloSpaceHeaterDaysPerYear), CalcPropertiesStringArray); }
        }
        #endregion Silo Space Heater Properties

        // Unit Cost(s) Properties
        #region Unit Cost Properties
        public decimal SiloUnitCost
        {
            get { return _siloUnitCost; }
            // Unit cost of the silo itself, separate from the per-size lime unit costs and from
            // SiloSystemUnitCost.
            set { ChangeAndNotify(ref _siloUnitCost, value, nameof(SiloUnitCost), CalcPropertiesStringArray); }
        }
        public decimal BinActivatorUnitCost
        {
            get { return _binActivatorUnitCost; }
            set { ChangeAndNotify(ref _binActivatorUnitCost, value, nameof(BinActivatorUnitCost), CalcPropertiesStringArray); }
        }
        public decimal ScrewFeederUnitCost
        {
            get { return _screwFeederUnitCost; }
            set { ChangeAndNotify(ref _screwFeederUnitCost, value, nameof(ScrewFeederUnitCost), CalcPropertiesStringArray); }
        }
        public decimal SlurryMixerUnitCost
        {
            get { return _slurryMixerUnitCost; }
            set { ChangeAndNotify(ref _slurryMixerUnitCost, value, nameof(SlurryMixerUnitCost), CalcPropertiesStringArray); }
        }
        public decimal SlurryPumpUnitCost
        {
            get { return _slurryPumpUnitCost; }
            set { ChangeAndNotify(ref _slurryPumpUnitCost, value, nameof(SlurryPumpUnitCost), CalcPropertiesStringArray); }
        }
        public decimal SiloSpaceHeaterUnitCost
        {
            get { return _siloSpaceHeaterUnitCost; }
            set { ChangeAndNotify(ref _siloSpaceHeaterUnitCost, value, nameof(SiloSpaceHeaterUnitCost), CalcPropertiesStringArray); }
        }
        public decimal SlurryTankUnitCost
        {
            get { return _slurryTankUnitCost; }
            // Slurry tank cost has no power or run-time fields in this file, so it enters only as
            // a unit cost.
            set { ChangeAndNotify(ref _slurryTankUnitCost, value, nameof(SlurryTankUnitCost), CalcPropertiesStringArray); }
        }
        public decimal HardwareSoftwareUnitCost
        {
            get { return _hardwareSoftwareUnitCost; }
            set { ChangeAndNotify(ref _hardwareSoftwareUnitCost, value, nameof(HardwareSoftwareUnitCost), CalcPropertiesStringArray); }
        }
        public decimal SlakerUnitCost
        {
            get { return _slakerUnitCost; }
            // Last of the unit costs; each is a plain decimal input with no derivation.
            set { ChangeAndNotify(ref _slakerUnitCost, value, nameof(SlakerUnitCost), CalcPropertiesStringArray); }
        }
        #endregion Unit Cost(s) Properties

        // Cellular Telemetry Properties
        #region Cellular Telemetry Properties
        public decimal CellularTelemetryService
        {
            get { return _cellularTelemetryService; }
            // Plain telemetry service cost; CalcCellularTelemetryService reads it.
            set { ChangeAndNotify(ref _cellularTelemetryService, value, nameof(CellularTelemetryService), CalcPropertiesStringArray); }
        }
        public decimal CalcCellularTelemetryService
        {
            // Returns CellularTelemetryService on every read, so it always reflects the current
            // service cost.
            get { return CellularTelemetryService; }
            // This setter passes only its own name to ChangeAndNotify, with no
            // CalcPropertiesStringArray, unlike the plain properties.
            set { ChangeAndNotify(ref _calcCellularTelemetryService, value, nameof(CalcCellularTelemetryService)); }
        }
        public bool IsCellularTelemetryEquipment
        {
            get { return _isCellularTelemetryEquipment; }
            // Toggling this flag changes what CalcCellularTelemetryEquipment returns on its next
            // read.
            set { ChangeAndNotify(ref _isCellularTelemetryEquipment, value, nameof(IsCellularTelemetryEquipment), CalcPropertiesStringArray); }
        }
        public decimal CellularTelemetryEquipment
        {
            get { return _cellularTelemetryEquipment; }
            set { ChangeAndNotify(ref _cellularTelemetryEquipment, value, nameof(CellularTelemetryEquipment), CalcPropertiesStringArray); }
        }
        public decimal CalcCellularTelemetryEquipment
        {
            get
            {
                // Example: with CellularTelemetryEquipment = 1500, a true flag yields 1500 and a
                // false flag yields 0, so turning off the equipment removes its cost while keeping
                // the entered amount.
                if (IsCellularTelemetryEquipment)
                {
                    return CellularTelemetryEquipment;
                }
                else
                {
                    // Zero rather than the stored cost, so a cleared flag contributes nothing.
                    return 0;
                }
            }
            // Like the service setter, this one passes only its own name to ChangeAndNotify.
            set { ChangeAndNotify(ref _calcCellularTelemetryEquipment, value, nameof(CalcCellularTelemetryEquipment)); }
        }
        #endregion Cellular Telemetry Properties

        // Silo System Foundation - Concrete Properties
        #region Silo System Foundation - Concrete Properties
        public decimal FoundationConcreteMaterialAndPlacementCost
        {
            get { return _foundationConcreteMaterialAndPlacementCost; }
            // A single decimal cost for concrete material and placement, with no link to any
            // concrete volume in this file.
            set { ChangeAndNotify(ref _foundationConcreteMaterialAndPlacementCost, value, nameof(FoundationConcreteMaterialAndPlacementCost), CalcPropertiesStringArray); }
        }

        #endregion Silo System Foundation - Concrete Properties

        // Silo System Foundation Options Properties
        #region Silo System Foundation Options Properties
        public RadioButtonsFoundationOptionsEnum FoundationOptionsProperty
        {
            get { return _foundationOptionsProperty; }
            // The foundation option is an enum chosen elsewhere; this file only stores it and
            // routes it through ChangeAndNotify.
            set { ChangeAndNotify(ref _foundationOptionsProperty, value, nameof(FoundationOptionsProperty), CalcPropertiesStringArray); }
        }

        #endregion Silo System Foundation Options Properties

        // Silo System Foundation - Site Soil Properties Properties
        #region Silo System Foundation - Site Soil Properties Properties
        public List<FoundationSiteSoil> FoundationSiteSoils
        {
            get { return _foundationSiteSoils; }
            // Only replacing the whole list runs this setter; adding or removing items on the
            // existing list never calls ChangeAndNotify.
            set { ChangeAndNotify(ref _foundationSiteSoils, value, nameof(FoundationSiteSoils), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearing1500Name
        {
            get { return _foundationSiteSoilLoadBearing1500Name; }
            // Names and quantities for the soil classes are plain stored values; nothing here
            // checks them against the entries in FoundationSiteSoils.
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing1500Name, value, nameof(FoundationSiteSoilLoadBearing1500Name), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearing3000Name
        {
            get { return _foundationSiteSoilLoadBearing3000Name; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing3000Name, value, nameof(FoundationSiteSoilLoadBearing3000Name), CalcPropertiesStringArray); }
        }
        public string FoundationSiteSoilLoadBearing4500Name
        {
            get { return _foundationSiteSoilLoadBearing4500Name; }
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing4500Name, value, nameof(FoundationSiteSoilLoadBearing4500Name), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearing1500Quantity
        {
            get { return _foundationSiteSoilLoadBearing1500Quantity; }
            // Quantity for the 1500 soil class, stored as a double like the other measures.
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing1500Quantity, value, nameof(FoundationSiteSoilLoadBearing1500Quantity), CalcPropertiesStringArray); }
        }
        public double FoundationSiteSoilLoadBearing3000Quantity
        {
            get { return _foundationSiteSoilLoadBearing3000Quantity; }
            // Quantity for the 3000 soil class, set and read like the other plain properties.
            set { ChangeAndNotify(ref _foundationSiteSoilLoadBearing3000Quantity, value, nameof(FoundationSiteSoilLoadBearing3000Quantity), CalcPropertiesStringArray); }
        }
        #endregion Silo System Foundation - Site Soil Properties Properties
        #endregion Properties
    }
}
