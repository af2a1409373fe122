/*
 * Computes the lime system's cost figures as bound properties: a capital cost per component,
 * annual chemical, operation-and-maintenance and electric costs, other annual items, the annual
 * total, and per-component recapitalization costs. Each calculated getter rebuilds its value from
 * the current inputs through LimeProductsCalculations or SharedCalculations on every read, so a
 * value written to a calculated setter usually lasts only until the next read. The chemical, O&M
 * and electric costs each come from an enum option that picks between a computed estimate and a
 * user-entered figure. Input setters pass CalcPropertiesStringArray to ChangeAndNotify. The
 * period, inflation and net-rate setters also run UpdateAll after storing the new value. Reading
 * CalcAnnualCost also writes AnnualCostData.
 */
namespace AMDTreat.ViewModels;

using AMDTreat.Models;
using System;
using System.Windows;
using System.Windows.Controls;

public partial class LimeProductsViewModel : PropertyChangedBase, IObserver<SharedData>
{
    /// <summary>
    /// Silo capital cost, computed on each read from SiloUnitCost and SystemInstallCostMultiplier
    /// and cached in _calcSiloCost. CalcRecapitalizationCostSilo reads this property, so a change
    /// to either input shows up in both figures.
    /// </summary>
    public decimal CalcSiloCost 
    { 
        get 
        {
            // The getter ignores whatever the setter stored and overwrites the field with a fresh
            // result, so the stored value always matches the last read.
            _calcSiloCost = LimeProductsCalculations.CalcSiloCost(SiloUnitCost, SystemInstallCostMultiplier);
            return _calcSiloCost;
        }
        set 
        {
            // Besides the field, the value and its own name, the setter passes
            // CalcPropertiesStringArray, the same array the input setters in this file pass.
            ChangeAndNotify(ref _calcSiloCost, value, nameof(CalcSiloCost), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Same pattern as CalcSiloCost: BinActivatorUnitCost with SystemInstallCostMultiplier, cached
    /// in _calcBinActivatorCost and read again by CalcRecapitalizationCostBinActivator.
    /// </summary>
    public decimal CalcBinActivatorCost 
    {
        get 
        {
            _calcBinActivatorCost = LimeProductsCalculations.CalcBinActivatorCost(BinActivatorUnitCost, SystemInstallCostMultiplier);
            return _calcBinActivatorCost; 
        }
        set
        {
            ChangeAndNotify(ref _calcBinActivatorCost, value, nameof(CalcBinActivatorCost), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Screw feeder capital cost from ScrewFeederUnitCost and the shared install multiplier.
    /// CalcRecapitalizationCostScrewFeeder reads it.
    /// </summary>
    public decimal CalcScrewFeederCost 
    {
        get
        {
            _calcScrewFeederCost = LimeProductsCalculations.CalcScrewFeederCost(ScrewFeederUnitCost, SystemInstallCostMultiplier);
            return _calcScrewFeederCost;
        }
        set
        {
            ChangeAndNotify(ref _calcScrewFeederCost, value, nameof(CalcScrewFeederCost), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Slurry mixer capital cost. It is kept separate from the pump so each has its own
    /// recapitalization life cycle and replacement percentage.
    /// </summary>
    public decimal CalcSlurryMixerCost 
    {
        get
        {
            _calcSlurryMixerCost = LimeProductsCalculations.CalcSlurryMixerCost(SlurryMixerUnitCost, SystemInstallCostMultiplier);
            return _calcSlurryMixerCost;
        }
        set
        {
            ChangeAndNotify(ref _calcSlurryMixerCost, value, nameof(CalcSlurryMixerCost), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Slurry pump capital cost, the counterpart of CalcSlurryMixerCost, used by
    /// CalcRecapitalizationCostSlurryPump.
    /// </summary>
    public decimal CalcSlurryPumpCost 
    {
        get
        {
            _calcSlurryPumpCost = LimeProductsCalculations.CalcSlurryPumpCost(SlurryPumpUnitCost, SystemInstallCostMultiplier);
            return _calcSlurryPumpCost;
        }
        set
        {
            ChangeAndNotify(ref _calcSlurryPumpCost, value, nameof(CalcSlurryPumpCost), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Silo space heater capital cost from its unit cost and the install multiplier.
    /// CalcRecapitalizationCostSiloSpaceHeater reads it.
    /// </summary>
    public decimal CalcSiloSpaceHeaterCost 
    {
        get 
        { 
            _calcSiloSpaceHeaterCost = LimeProductsCalculations.CalcSiloSpaceHeaterCost(SiloSpaceHeaterUnitCost, SystemInstallCostMultiplier);
            return _calcSiloSpaceHeaterCost;
        }
        set
        {
            ChangeAndNotify(ref _calcSiloSpaceHeaterCost, value, nameof(CalcSiloSpaceHeaterCost), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Unlike the component costs above, this getter returns the computed value without storing it.
    /// _calcSlurryTankCost therefore holds only what the setter last wrote, not the figure the
    /// getter reports.
    /// </summary>
    public decimal CalcSlurryTankCost 
    {
        get
        {
            return LimeProductsCalculations.CalcSlurryTankCost(SlurryTankUnitCost, SystemInstallCostMultiplier);
        }
        set
        {
            ChangeAndNotify(ref _calcSlurryTankCost, value, nameof(CalcSlurryTankCost), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Hardware and software capital cost. Like the slurry tank, the result is returned directly
    /// and not cached in _calcHardwareSoftwareCost.
    /// </summary>
    public decimal CalcHardwareSoftwareCost 
    {
        get
        {
            return LimeProductsCalculations.CalcHardwareSoftwareCost(HardwareSoftwareUnitCost, SystemInstallCostMultiplier);
        }
        set
        {
            ChangeAndNotify(ref _calcHardwareSoftwareCost, value, nameof(CalcHardwareSoftwareCost), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Slaker capital cost depends on the lime option. Hydrated lime gives 0 whatever
    /// SlakerUnitCost holds, and lime products computes it like the other components. Example: with
    /// OptionHydratedLime and a SlakerUnitCost of 50000, the getter stores and returns 0.
    /// </summary>
    public decimal CalcSlakerCost
    {
        get
        {
            // A LimeOptionsProperty value that matches neither case leaves _calcSlakerCost
            // untouched, so the getter returns whatever was last computed or set.
            switch (LimeOptionsProperty)
            {
                case RadioButtonsLimeOptionsEnum.OptionHydratedLime:
                    _calcSlakerCost = 0;
                    break;
                case RadioButtonsLimeOptionsEnum.OptionLimeProducts:
                    _calcSlakerCost = LimeProductsCalculations.CalcSlakerCost(SlakerUnitCost, SystemInstallCostMultiplier);
                    break;
            }
            return _calcSlakerCost;
        }
        set
        {
            ChangeAndNotify(ref _calcSlakerCost, value, nameof(CalcSlakerCost), CalcPropertiesStringArray);
        }
    }

    /// <summary>
    /// Chooses whether CalcAnnualCostChemical reports the estimate or the user-entered figure. Its
    /// setter uses the full ChangeAndNotify form, like the other inputs.
    /// </summary>
    public RadioButtonsAnnualCostChemicalOptionsEnum AnnualCostChemicalOptionsProperty
    {
        get { return _annualCostChemicalOptionsProperty; }
        set
        {
            ChangeAndNotify(ref _annualCostChemicalOptionsProperty, value, nameof(AnnualCostChemicalOptionsProperty), CalcPropertiesStringArray);
        }
    }

    /// <summary>
    /// The estimate pairs CalcLimeAnnualConsumptionTons with the unit price for the current lime
    /// option: HydratedLimeUnitCost for hydrated lime and LimeProductsUnitCost for lime products.
    /// The consumption figure is the same in both cases; only the price changes.
    /// </summary>
    public decimal CalcAnnualCostChemicalEstimated
    {
        get
        {
            // As with the slaker, an option matching neither case keeps the previously stored
            // estimate instead of recomputing it.
            switch (LimeOptionsProperty)
            {
                case RadioButtonsLimeOptionsEnum.OptionHydratedLime:
                    _calcAnnualCostChemicalEstimated 
                        = LimeProductsCalculations.CalcAnnualCostChemical(CalcLimeAnnualConsumptionTons, HydratedLimeUnitCost);
                    break;
                case RadioButtonsLimeOptionsEnum.OptionLimeProducts:
                    _calcAnnualCostChemicalEstimated
                        = LimeProductsCalculations.CalcAnnualCostChemical(CalcLimeAnnualConsumptionTons, LimeProductsUnitCost);
                    break;
            }
            return _calcAnnualCostChemicalEstimated;
        }
        set
        {
            // This setter uses the short ChangeAndNotify overload, without the property name or
            // CalcPropertiesStringArray that the input setters pass.
            ChangeAndNotify(ref _calcAnnualCostChemicalEstimated, value);
        }
    }

    /// <summary>
    /// The user-entered chemical cost is stored whatever option is active. It affects totals only
    /// while OptionUserSpecified is selected, and it survives switching back and forth between
    /// options.
    /// </summary>
    public decimal AnnualCostChemicalUserSpecified
    {
        get { return _annualCostChemicalUserSpecified; }
        set
        {
            ChangeAndNotify(ref _annualCostChemicalUserSpecified, value, nameof(AnnualCostChemicalUserSpecified), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Resolves the chemical cost that feeds CalcAnnualCost. Example: with OptionUserSpecified and
    /// AnnualCostChemicalUserSpecified at 12000, the getter returns 12000 whatever the estimate is.
    /// Switching to OptionEstimate instead reads CalcAnnualCostChemicalEstimated, which reruns that
    /// getter.
    /// </summary>
    public decimal CalcAnnualCostChemical
    {
        get
        {
            // An unmatched option value leaves _calcAnnualCostChemical as it was, so the previous
            // choice's result is returned.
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
        set
        {
            ChangeAndNotify(ref _calcAnnualCostChemical, value);
        }
    }

    /// <summary>
    /// Chooses between the multiplier-based O&amp;M figure and the user-entered one for
    /// CalcAnnualCostOperationAndMaintanence.
    /// </summary>
    public RadioButtonsAnnualCostOperationAndMaintanenceOptionsEnum AnnualCostOperationAndMaintanenceOptionsProperty
    {
        get { return _annualCostOperationAndMaintanenceOptionsProperty; }
        set
        {
            ChangeAndNotify(ref _annualCostOperationAndMaintanenceOptionsProperty, value, nameof(AnnualCostOperationAndMaintanenceOptionsProperty), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// A double, while the cost it produces is decimal. It is passed unchanged, with the capital
    /// total, to LimeProductsCalculations.
    /// </summary>
    public double AnnualCostOperationAndMaintanenceMultiplier
    {
        get { return _annualCostOperationAndMaintanenceMultiplier; }
        set
        {
            ChangeAndNotify(ref _annualCostOperationAndMaintanenceMultiplier, value, nameof(AnnualCostOperationAndMaintanenceMultiplier), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Multiplier-based O&amp;M cost from AnnualCostOperationAndMaintanenceMultiplier and
    /// CalcCapitalCostTotal. It is recomputed on every read, so it moves whenever any input behind
    /// the capital total changes, not only when the multiplier does.
    /// </summary>
    public decimal CalcAnnualCostOperationAndMaintanenceMultiplier
    {
        get
        {
            return LimeProductsCalculations.CalcAnnualCostOperationAndMaintanence(AnnualCostOperationAndMaintanenceMultiplier, CalcCapitalCostTotal);
        }
        set
        {
            ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanenceMultiplier, value);
        }
    }
    /// <summary>
    /// User-entered O&amp;M cost, kept independently of the multiplier path and used only under
    /// OptionUserSpecified.
    /// </summary>
    public decimal AnnualCostOperationAndMaintanenceUserSpecified
    {
        get { return _annualCostOperationAndMaintanenceUserSpecified; }
        set
        {
            ChangeAndNotify(ref _annualCostOperationAndMaintanenceUserSpecified, value, nameof(AnnualCostOperationAndMaintanenceUserSpecified), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Resolves annual O&amp;M cost. Example: under OptionCostMultiplier the getter returns the
    /// multiplier result, and a stored user value of 8000 is ignored until OptionUserSpecified is
    /// picked.
    /// </summary>
    public decimal CalcAnnualCostOperationAndMaintanence
    {
        get
        {
            // An unmatched option value returns the last stored
            // _calcAnnualCostOperationAndMaintanence unchanged.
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
        set
        {
            ChangeAndNotify(ref _calcAnnualCostOperationAndMaintanence, value);
        }
    }

    /// <summary>
    /// Chooses whether CalcAnnualCostElectric uses the summed equipment estimate or the
    /// user-entered annual figure.
    /// </summary>
    public RadioButtonsAnnualCostElectricOptionsEnum AnnualCostElectricOptionsProperty
    {
        get { return _annualCostElectricOptionsProperty; }
        set
        {
            ChangeAndNotify(ref _annualCostElectricOptionsProperty, value, nameof(AnnualCostElectricOptionsProperty), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Dust collector blower energy uses its power requirement, CalcLimeSiloRefillFrequency and
    /// DustCollectorBlowerTime. The other electric amounts use hours per day and days per year
    /// instead of a refill frequency.
    /// </summary>
    public decimal CalcDustCollectorBlowerElectricAmount
    {
        get
        {
            _calcDustCollectorBlowerElectricAmount = LimeProductsCalculations.CalcDustCollectorBlowerElectricAmount(DustCollectorBlowerPowerRequirement, CalcLimeSiloRefillFrequency, DustCollectorBlowerTime);
            return _calcDustCollectorBlowerElectricAmount;
        }
        set
        {
            ChangeAndNotify(ref _calcDustCollectorBlowerElectricAmount, value);
        }
    }
    /// <summary>
    /// Screw feeder energy from power requirement, hours per day and days per year, recomputed on
    /// each read and cached in _calcScrewFeederElectricAmount.
    /// </summary>
    public decimal CalcScrewFeederElectricAmount
    {
        get
        {
            _calcScrewFeederElectricAmount = LimeProductsCalculations.CalcScrewFeederElectricAmount(ScrewFeederPowerRequirement, ScrewFeederHoursPerDay, ScrewFeederDaysPerYear);
            return _calcScrewFeederElectricAmount;
        }
        set
        {
            ChangeAndNotify(ref _calcScrewFeederElectricAmount, value);
        }
    }
    /// <summary>
    /// Bin activator energy uses BinActivatorCycleFrequency, not hours per day, together with its
    /// power requirement and days per year.
    /// </summary>
    public decimal CalcBinActivatorElectricAmount
    {
        get
        {
            _calcBinActivatorElectricAmount = LimeProductsCalculations.CalcBinActivatorElectricAmount(BinActivatorPowerRequirement, BinActivatorCycleFrequency, BinActivatorDaysPerYear);
            return _calcBinActivatorElectricAmount;
        }
        set
        {
            ChangeAndNotify(ref _calcBinActivatorElectricAmount, value);
        }
    }
    /// <summary>
    /// Mixer and pump energy come from one call. The two power requirements share one hours-per-day
    /// and days-per-year schedule, so the two machines cannot run on different schedules here.
    /// </summary>
    public decimal CalcSlurryMixerAndPumpElectricAmount
    {
        get
        {
            _calcSlurryMixerAndPumpElectricAmount = LimeProductsCalculations.CalcSlurryMixerAndPumpElectricAmount(SlurryMixerPowerRequirement, SlurryPumpPowerRequirement, SlurryMixerAndPumpHoursPerDay, SlurryMixerAndPumpDaysPerYear);
            return _calcSlurryMixerAndPumpElectricAmount;
        }
        set
        {
            ChangeAndNotify(ref _calcSlurryMixerAndPumpElectricAmount, value);
        }
    }
    /// <summary>
    /// Silo exhaust fan energy from power requirement, hours per day and days per year, following
    /// the screw feeder pattern.
    /// </summary>
    public decimal CalcSiloExhaustFanElectricAmount
    {
        get
        {
            _calcSiloExhaustFanElectricAmount = LimeProductsCalculations.CalcSiloExhaustFanElectricAmount(SiloExhaustFanPowerRequirement, SiloExhaustFanHoursPerDay, SiloExhaustFanDaysPerYear);
            return _calcSiloExhaustFanElectricAmount;
        }
        set
        {
            ChangeAndNotify(ref _calcSiloExhaustFanElectricAmount, value);
        }
    }
    /// <summary>
    /// Silo space heater energy, which has its own hours-per-day and days-per-year inputs,
    /// independent of the exhaust fan schedule.
    /// </summary>
    public decimal CalcSiloSpaceHeaterElectricAmount 
    { 
        get
        {
            _calcSiloSpaceHeaterElectricAmount = LimeProductsCalculations.CalcSiloSpaceHeaterElectricAmount(SiloSpaceHeaterPowerRequirement, SiloSpaceHeaterHoursPerDay, SiloSpaceHeaterDaysPerYear);
            return _calcSiloSpaceHeaterElectricAmount;
        }
        set
        {
            ChangeAndNotify(ref _calcSiloSpaceHeaterElectricAmount, value);
        }
    }

    /// <summary>
    /// The electric estimate combines the six equipment amounts with ElectricRateCost in one call.
    /// Each amount getter reruns during this read, so the estimate reflects the current power and
    /// schedule inputs. _calcAnnualCostElectricEstimated holds only what the setter writes.
    /// </summary>
    public decimal CalcAnnualCostElectricEstimated
    {
        get
        {
            return LimeProductsCalculations.CalcAnnualCostElectric(CalcDustCollectorBlowerElectricAmount, CalcScrewFeederElectricAmount, CalcBinActivatorElectricAmount, CalcSlurryMixerAndPumpElectricAmount, CalcSiloExhaustFanElectricAmount, CalcSiloSpaceHeaterElectricAmount, ElectricRateCost);
        }
        set
        {
            ChangeAndNotify(ref _calcAnnualCostElectricEstimated, value);
        }
    }

    /// <summary>
    /// User-entered electric cost, stored regardless of the option and used only under
    /// OptionAnnualCostElectricUserSpecified.
    /// </summary>
    public decimal AnnualCostElectricUserSpecified
    {
        get { return _annualCostElectricUserSpecified; }
        set
        {
            ChangeAndNotify(ref _annualCostElectricUserSpecified, value, nameof(AnnualCostElectricUserSpecified), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Resolves annual electric cost for CalcAnnualCost. Example: with
    /// OptionAnnualCostElectricEstimate the user figure is ignored and the getter returns the
    /// freshly computed estimate.
    /// </summary>
    public decimal CalcAnnualCostElectric
    {
        get
        {
            // As with the other option switches, an unmatched value keeps _calcAnnualCostElectric
            // at its previous value.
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
        set
        {
            ChangeAndNotify(ref _calcAnnualCostElectric, value);
        }
    }
    /// <summary>
    /// Total of the five other annual items, passed to SharedCalculations.CalcOtherItemsCost. Each
    /// item getter recomputes from its quantity and unit cost during this read.
    /// </summary>
    public decimal CalcOtherAnnualItemsCost 
    { 
        get 
        {
            return SharedCalculations.CalcOtherItemsCost(CalcOtherAnnualItem1Cost, CalcOtherAnnualItem2Cost, CalcOtherAnnualItem3Cost, CalcOtherAnnualItem4Cost, CalcOtherAnnualItem5Cost); 
        }
        set 
        {
            ChangeAndNotify(ref _calcOtherAnnualItemsCost, value); 
        }
    }
    /// <summary>
    /// Item 1 cost from its quantity and unit cost. Items 2 to 5 follow the same pattern with their
    /// own numbered pair, and every item is always included in CalcOtherAnnualItemsCost.
    /// </summary>
    public decimal CalcOtherAnnualItem1Cost
    {
        get 
        { 
            return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity1, OtherAnnualItemUnitCost1); 
        }
        set 
        {
            ChangeAndNotify(ref _calcOtherAnnualItem1Cost, value); 
        }
    }
    /// <summary>
    /// Item 2, the same quantity-times-unit-cost pattern through
    /// SharedCalculations.CalculateItemCost.
    /// </summary>
    public decimal CalcOtherAnnualItem2Cost
    {
        get 
        {
            return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity2, OtherAnnualItemUnitCost2); 
        }
        set 
        {
            ChangeAndNotify(ref _calcOtherAnnualItem2Cost, value); 
        }
    }
    /// <summary>
    /// Item 3, built from OtherAnnualItemQuantity3 and OtherAnnualItemUnitCost3.
    /// </summary>
    public decimal CalcOtherAnnualItem3Cost
    {
        get 
        { 
            return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity3, OtherAnnualItemUnitCost3); 
        }
        set 
        {
            ChangeAndNotify(ref _calcOtherAnnualItem3Cost, value); 
        }
    }
    /// <summary>
    /// Item 4, built from OtherAnnualItemQuantity4 and OtherAnnualItemUnitCost4.
    /// </summary>
    public decimal CalcOtherAnnualItem4Cost
    {
        get 
        { 
            return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity4, OtherAnnualItemUnitCost4); 
        }
        set 
        {
            ChangeAndNotify(ref _calcOtherAnnualItem4Cost, value); 
        }
    }
    /// <summary>
    /// Item 5, the last pair included in CalcOtherAnnualItemsCost.
    /// </summary>
    public decimal CalcOtherAnnualItem5Cost
    {
        get 
        { 
            return SharedCalculations.CalculateItemCost(OtherAnnualItemQuantity5, OtherAnnualItemUnitCost5); 
        }
        set 
        {
            ChangeAndNotify(ref _calcOtherAnnualItem5Cost, value); 
        }
    }

    /// <summary>
    /// The annual total combines chemical, O&amp;M, electric, CalcCellularTelemetryService and
    /// other-items costs. Each of the first three resolves its own option switch during this read,
    /// so the total follows whichever estimate or user choice is currently active.
    /// </summary>
    public decimal CalcAnnualCost
    {
        get
        {
            _calcAnnualCost = LimeProductsCalculations.CalcAnnualCostTotal(CalcAnnualCostChemical, CalcAnnualCostOperationAndMaintanence, CalcAnnualCostElectric, CalcCellularTelemetryService, CalcOtherAnnualItemsCost);

            // Every read copies the total into AnnualCostData through its setter. AnnualCostData
            // therefore changes only when something reads CalcAnnualCost, and until then it holds
            // the total from the previous read.
            AnnualCostData = _calcAnnualCost;
            return _calcAnnualCost;
        }
        set
        {
            ChangeAndNotify(ref _calcAnnualCost, value);
        }
    }

    /// <summary>
    /// Holds the last annual total written by CalcAnnualCost's getter. It is a plain stored value
    /// and is never recomputed on its own.
    /// </summary>
    public decimal AnnualCostData
    { 
        get { return _annualCostData; }
        set 
        {
            ChangeAndNotify(ref _annualCostData, value);
        }
    }

    /// <summary>
    /// The period passed first to every CalcRecapitalizationCost call, so changing it affects every
    /// component's recapitalization cost.
    /// </summary>
    public double RecapitalizationCostCalculationPeriod
    {
        get { return _recapitalizationCostCalculationPeriod; }
        set 
        {
            ChangeAndNotify(ref _recapitalizationCostCalculationPeriod, value, nameof(RecapitalizationCostCalculationPeriod), CalcPropertiesStringArray);
            // UpdateAll runs after ChangeAndNotify so it reads the new period. Calling it first
            // would rebuild the recapitalization totals from the old value.
            UpdateAll();
        }
    }

    /// <summary>
    /// Mirrors RecapitalizationCostCalculationPeriod. The getter always returns the input, and the
    /// setter writes a separate field that the getter never reads.
    /// </summary>
    public double CalcRecapitalizationCostCalculationPeriod
    {
        get
        {
            return RecapitalizationCostCalculationPeriod;
        }
        set
        {
            ChangeAndNotify(ref _calcRecapitalizationCostCalculationPeriod, value);
        }
    }

    /// <summary>
    /// Inflation rate, passed third to CalcRecapitalizationCost, after the net rate of return.
    /// </summary>
    public double RecapitalizationCostInflationRate
    {
        get { return _recapitalizationCostInflationRate; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostInflationRate, value, nameof(RecapitalizationCostInflationRate), CalcPropertiesStringArray);
            // Like the period setter, the field is stored before UpdateAll so the recomputation
            // uses the new rate.
            UpdateAll();
        }
    }

    /// <summary>
    /// Read-only mirror of the inflation input. What the setter writes to
    /// _calcRecapitalizationCostInflationRate is not returned.
    /// </summary>
    public double CalcRecapitalizationCostInflationRate
    {
        get
        {
            return RecapitalizationCostInflationRate;
        }
        set
        {
            ChangeAndNotify(ref _calcRecapitalizationCostInflationRate, value);
        }
    }

    /// <summary>
    /// Net rate of return, passed second to CalcRecapitalizationCost, before inflation. Both rates
    /// are doubles, so swapping their positions in a call would not be caught by the compiler.
    /// </summary>
    public double RecapitalizationCostNetRateOfReturn
    {
        get { return _recapitalizationCostNetRateOfReturn; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostNetRateOfReturn, value, nameof(RecapitalizationCostNetRateOfReturn), CalcPropertiesStringArray);
            UpdateAll();
        }
    }

    /// <summary>
    /// Reruns the recapitalization material updates in a fixed order: defaults first, then the
    /// material total, and finally CalcRecapitalizationCostTotal assigned from
    /// CalcRecapMaterialsTotalCost. Only the period, inflation and net-rate setters call it.
    /// </summary>
    private void UpdateAll()
    {
        UpdateRecapMaterialCostDefault();
        UpdateRecapMaterialCostTotal();
        CalcRecapitalizationCostTotal = CalcRecapMaterialsTotalCost();
    }

    /// <summary>
    /// Read-only mirror of the net rate of return, following the same pattern as the other two
    /// mirrored rates.
    /// </summary>
    public double CalcRecapitalizationCostNetRateOfReturn
    {
        get
        {
            return RecapitalizationCostNetRateOfReturn;
        }
        set
        {
            ChangeAndNotify(ref _calcRecapitalizationCostNetRateOfReturn, value);
        }
    }
    /// <summary>
    /// Silo life cycle, passed to CalcRecapitalizationCostSilo. Unlike the period and rate setters,
    /// none of the life-cycle setters call UpdateAll.
    /// </summary>
    public double RecapitalizationCostLifeCycleSilo
    {
        get { return _recapitalizationCostLifeCycleSilo; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostLifeCycleSilo, value, nameof(RecapitalizationCostLifeCycleSilo), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Bin activator life cycle, read by CalcRecapitalizationCostBinActivator.
    /// </summary>
    public double RecapitalizationCostLifeCycleBinActivator
    {
        get { return _recapitalizationCostLifeCycleBinActivator; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostLifeCycleBinActivator, value, nameof(RecapitalizationCostLifeCycleBinActivator), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Screw feeder life cycle, read by CalcRecapitalizationCostScrewFeeder.
    /// </summary>
    public double RecapitalizationCostLifeCycleScrewFeeder
    {
        get { return _recapitalizationCostLifeCycleScrewFeeder; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostLifeCycleScrewFeeder, value, nameof(RecapitalizationCostLifeCycleScrewFeeder), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Slurry mixer life cycle. It is kept apart from the pump's, even though their electric use
    /// shares one schedule.
    /// </summary>
    public double RecapitalizationCostLifeCycleSlurryMixer
    {
        get { return _recapitalizationCostLifeCycleSlurryMixer; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostLifeCycleSlurryMixer, value, nameof(RecapitalizationCostLifeCycleSlurryMixer), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Slurry pump life cycle, read by CalcRecapitalizationCostSlurryPump.
    /// </summary>
    public double RecapitalizationCostLifeCycleSlurryPump
    {
        get { return _recapitalizationCostLifeCycleSlurryPump; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostLifeCycleSlurryPump, value, nameof(RecapitalizationCostLifeCycleSlurryPump), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Silo space heater life cycle, read by CalcRecapitalizationCostSiloSpaceHeater.
    /// </summary>
    public double RecapitalizationCostLifeCycleSiloSpaceHeater
    {
        get { return _recapitalizationCostLifeCycleSiloSpaceHeater; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostLifeCycleSiloSpaceHeater, value, nameof(RecapitalizationCostLifeCycleSiloSpaceHeater), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Slurry tank life cycle, read by CalcRecapitalizationCostSlurryTank.
    /// </summary>
    public double RecapitalizationCostLifeCycleSlurryTank
    {
        get { return _recapitalizationCostLifeCycleSlurryTank; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostLifeCycleSlurryTank, value, nameof(RecapitalizationCostLifeCycleSlurryTank), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Hardware and software life cycle, stored with the full ChangeAndNotify form like the other
    /// inputs.
    /// </summary>
    public double RecapitalizationCostLifeCycleHardwareSoftware
    {
        get { return _recapitalizationCostLifeCycleHardwareSoftware; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostLifeCycleHardwareSoftware, value, nameof(RecapitalizationCostLifeCycleHardwareSoftware), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Slaker life cycle, stored whatever the lime option. Under hydrated lime the slaker's capital
    /// cost is 0.
    /// </summary>
    public double RecapitalizationCostLifeCycleSlaker
    {
        get { return _recapitalizationCostLifeCycleSlaker; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostLifeCycleSlaker, value, nameof(RecapitalizationCostLifeCycleSlaker), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// The silo's replacement share is the last argument to CalcRecapitalizationCost. Like the life
    /// cycles, the replacement setters do not call UpdateAll.
    /// </summary>
    public double RecapitalizationCostPercentReplacementSilo
    {
        get { return _recapitalizationCostPercentReplacementSilo; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostPercentReplacementSilo, value, nameof(RecapitalizationCostPercentReplacementSilo), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Bin activator replacement percentage for CalcRecapitalizationCostBinActivator.
    /// </summary>
    public double RecapitalizationCostPercentReplacementBinActivator
    {
        get { return _recapitalizationCostPercentReplacementBinActivator; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostPercentReplacementBinActivator, value, nameof(RecapitalizationCostPercentReplacementBinActivator), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Screw feeder replacement percentage for CalcRecapitalizationCostScrewFeeder.
    /// </summary>
    public double RecapitalizationCostPercentReplacementScrewFeeder
    {
        get { return _recapitalizationCostPercentReplacementScrewFeeder; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostPercentReplacementScrewFeeder, value, nameof(RecapitalizationCostPercentReplacementScrewFeeder), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Slurry mixer replacement percentage for CalcRecapitalizationCostSlurryMixer.
    /// </summary>
    public double RecapitalizationCostPercentReplacementSlurryMixer
    {
        get { return _recapitalizationCostPercentReplacementSlurryMixer; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostPercentReplacementSlurryMixer, value, nameof(RecapitalizationCostPercentReplacementSlurryMixer), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Slurry pump replacement percentage for CalcRecapitalizationCostSlurryPump.
    /// </summary>
    public double RecapitalizationCostPercentReplacementSlurryPump
    {
        get { return _recapitalizationCostPercentReplacementSlurryPump; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostPercentReplacementSlurryPump, value, nameof(RecapitalizationCostPercentReplacementSlurryPump), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Silo space heater replacement percentage for CalcRecapitalizationCostSiloSpaceHeater.
    /// </summary>
    public double RecapitalizationCostPercentReplacementSiloSpaceHeater
    {
        get { return _recapitalizationCostPercentReplacementSiloSpaceHeater; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostPercentReplacementSiloSpaceHeater, value, nameof(RecapitalizationCostPercentReplacementSiloSpaceHeater), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Slurry tank replacement percentage for CalcRecapitalizationCostSlurryTank.
    /// </summary>
    public double RecapitalizationCostPercentReplacementSlurryTank
    {
        get { return _recapitalizationCostPercentReplacementSlurryTank; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostPercentReplacementSlurryTank, value, nameof(RecapitalizationCostPercentReplacementSlurryTank), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Hardware and software replacement percentage, stored like the other replacement inputs.
    /// </summary>
    public double RecapitalizationCostPercentReplacementHardwareSoftware
    {
        get { return _recapitalizationCostPercentReplacementHardwareSoftware; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostPercentReplacementHardwareSoftware, value, nameof(RecapitalizationCostPercentReplacementHardwareSoftware), CalcPropertiesStringArray);
        }
    }
    /// <summary>
    /// Slaker replacement percentage, stored whatever the lime option.
    /// </summary>
    public double RecapitalizationCostPercentReplacementSlaker
    {
        get { return _recapitalizationCostPercentReplacementSlaker; }
        set
        {
            ChangeAndNotify(ref _recapitalizationCostPercentReplacementSlaker, value, nameof(RecapitalizationCostPercentReplacementSlaker), CalcPropertiesStringArray);
        }
    }

    /// <summary>
    /// Silo recapitalization cost. The arguments run in this order: period, net rate, inflation,
    /// life cycle, component capital cost and replacement percentage. CalcSiloCost is recomputed
    /// during this read, so unit cost and install multiplier changes carry through.
    /// </summary>
    public decimal CalcRecapitalizationCostSilo
    {
        get
        {
            return LimeProductsCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleSilo, CalcSiloCost, RecapitalizationCostPercentReplacementSilo);
        }
        set
        {
            // The setter writes _calcRapitalizationCostSilo, which the getter never reads.
            ChangeAndNotify(ref _calcRapitalizationCostSilo, value);
        }
    }
    /// <summary>
    /// Bin activator recapitalization, with the same argument order as the silo and
    /// CalcBinActivatorCost as the capital cost.
    /// </summary>
    public decimal CalcRecapitalizationCostBinActivator
    {
        get
        {
            return LimeProductsCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleBinActivator, CalcBinActivatorCost, RecapitalizationCostPercentReplacementBinActivator);
        }
        set
        {
            ChangeAndNotify(ref _calcRapitalizationCostBinActivator, value);
        }
    }
    /// <summary>
    /// Screw feeder recapitalization, built from its own life cycle, replacement percentage and
    /// CalcScrewFeederCost.
    /// </summary>
    public decimal CalcRecapitalizationCostScrewFeeder
    {
        get
        {
            return LimeProductsCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleScrewFeeder, CalcScrewFeederCost, RecapitalizationCostPercentReplacementScrewFeeder);
        }
        set
        {
            ChangeAndNotify(ref _calcRapitalizationCostScrewFeeder, value);
        }
    }
    /// <summary>
    /// Slurry mixer recapitalization from CalcSlurryMixerCost and the mixer's own life-cycle
    /// inputs.
    /// </summary>
    public decimal CalcRecapitalizationCostSlurryMixer
    {
        get
        {
            return LimeProductsCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleSlurryMixer, CalcSlurryMixerCost, RecapitalizationCostPercentReplacementSlurryMixer);
        }
        set
        {
            ChangeAndNotify(ref _calcRapitalizationCostSlurryMixer, value);
        }
    }
    /// <summary>
    /// Slurry pump recapitalization from CalcSlurryPumpCost and the pump's life cycle and
    /// replacement percentage.
    /// </summary>
    public decimal CalcRecapitalizationCostSlurryPump
    {
        get
        {
            return LimeProductsCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleSlurryPump, CalcSlurryPumpCost, RecapitalizationCostPercentReplacementSlurryPump);
        }
        set
        {
            ChangeAndNotify(ref _calcRapitalizationCostSlurryPump, value);
        }
    }
    /// <summary>
    /// Silo space heater recapitalization from CalcSiloSpaceHeaterCost and its own life-cycle
    /// inputs.
    /// </summary>
    public decimal CalcRecapitalizationCostSiloSpaceHeater
    {
        get
        {
            return LimeProductsCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleSiloSpaceHeater, CalcSiloSpaceHeaterCost, RecapitalizationCostPercentReplacementSiloSpaceHeater);
        }
        set
        {
            ChangeAndNotify(ref _calcRapitalizationCostSiloSpaceHeater, value);
        }
    }
    /// <summary>
    /// Slurry tank recapitalization. CalcSlurryTankCost is computed fresh on this read, even though
    /// that getter never caches its result.
    /// </summary>
    public decimal CalcRecapitalizationCostSlurryTank
    {
        get
        {
            return LimeProductsCalculations.CalcRecapitalizationCost(RecapitalizationCostCalculationPeriod, RecapitalizationCostNetRateOfReturn, RecapitalizationCostInflationRate, RecapitalizationCostLifeCycleSlurryTank, CalcSlurryTankCost, RecapitalizationCostPercentReplacementSlurryTank);
        }
        set
        {
            ChangeAndNotify(ref _calcRapitalizationCostSlurryTank, value);
        }
    }
}
