using System.Collections.Generic;
using System.Linq;
using AMDTreat.Models;
using AMDTreat.ViewModels;
using Xunit;

// The cost modules' and financial-assurance tools' calculations.
public class ModuleCalculationTests
{
    [Fact]
    public void SodaAshBagsPerYearFromAcidityAndFlow()
    {
        double moles = SodaAshCalculations.CalcMolesAcidityPerYear(100, 100);
        double lbs = SodaAshCalculations.CalclbsNa2CO3PerYear(SodaAshCalculations.CalcGramsNa2CO3PerYear(moles));
        double bags = SodaAshCalculations.CalcSodaAsh50LbsBagsPerYear(SodaAshCalculations.CalcAnnualAmountOfSodaAshStoichiometricMethod(lbs, 100, 100));
        Assert.Equal(198939.6, moles, 1);
        Assert.Equal(928.92, bags, 2);
    }

    [Fact]
    public void SodaAshUserSpecifiedQuantityCostLine()
    {
        var vm = new SodaAshViewModel(null);
        vm.ChemicalConsumptionOptionsProperty = SodaAshViewModel.RadioButtonsChemicalConsumptionOptionsEnum.OptionUserSpecifiedQuantity;
        vm.SodaAshUserSpecifiedQuantity = 30000;
        vm.SodaAshUnitCost = 0.35;
        // 30,000 lb × $0.35/lb, the figure the chemical cost total uses.
        Assert.Equal(10500, vm.CalcAnnualUserSpecifiedQuantity, 2);
    }

    [Fact]
    public void HydrogenPeroxideContainmentAndRefill()
    {
        Assert.Equal(110, HydrogenPeroxideCalculations.CalcSecondaryVolume(100), 6);
        Assert.Equal(16, HydrogenPeroxideCalculations.CalcPeroxideTankRefillFrequency(1000, 50), 6);
    }

    [Fact]
    public void HydrogenPeroxideAtARatioOfZeroDosesNothingAndSaves()
    {
        var main = new MainViewModel();
        var hydrogenPeroxide = (HydrogenPeroxideViewModel)main.LoadModule(nameof(HydrogenPeroxideViewModel)).ViewModel;
        hydrogenPeroxide.Ratio = 0;
        Assert.Equal(0, hydrogenPeroxide.CalcHydrogenPeroxideDose);
        Assert.NotNull(main.ProjectDocument());
    }

    [Fact]
    public void PermanganateDosePerMilligramManganese()
    {
        Assert.Equal(1.9177, PermanganateCalculations.CalcKMnO4Dose(1, 0), 4);
    }

    [Fact]
    public void PermanganateCapitalCountsTheContainmentAndElectricityNeedsNoHeater()
    {
        var vm = new PotassiumPermanganateViewModel(null);
        vm.IsSecondaryContainment = false;
        decimal withoutContainment = vm.CalcCapitalSubTotal;
        vm.IsSecondaryContainment = true;
        Assert.True(vm.CalcSecondaryContainment > 0);
        Assert.Equal(withoutContainment + (decimal)vm.CalcSecondaryContainment, vm.CalcCapitalSubTotal);
        // A 100 W pump over 8,760 h at 0.10 per kWh, with no building heater.
        Assert.Equal(87.6, PermanganateCalculations.CalcAnnualElectricCost(100, 8760, 0, 0, 0.1), 6);
    }

    [Fact]
    public void PermanganateAnnualUseRunsOverTheDaysPerYearAndTheBuildingWarnsAboveThreeQuarters()
    {
        var vm = (PotassiumPermanganateViewModel)new MainViewModel().LoadModule(nameof(PotassiumPermanganateViewModel)).ViewModel;
        vm.ChemicalSystemOperationalTimeHrsPerDay = 12;
        vm.ChemicalSystemOperationalTimeDaysPerYear = 250;
        Assert.True(vm.CalcSolidDailyConsumption > 0);
        Assert.Equal(vm.CalcSolidDailyConsumption * 250, vm.CalcSolidAnnualConsumption, 6);
        Assert.Equal(vm.CalcPermanganateSolutionDoseGPD * 250, vm.CalcPermanganateSolutionDoseGPY, 6);
        // The tank's 56.7 sq ft is 70.9 % of 80 sq ft and 81.1 % of 70.
        vm.StorageBuildingSize = 80;
        Assert.False(vm.IsError);
        vm.StorageBuildingSize = 70;
        Assert.True(vm.IsError);
    }

    [Fact]
    public void PolymerMakeDownWater()
    {
        Assert.Equal(238.81, PolymerCalculations.CalcMakeDownWaterQuantity(10, 0.5, 8.34, 10), 2);
    }

    [Fact]
    public void PolymerPumpCostComesBackWhenReticked()
    {
        var vm = new PolymerViewModel(null);
        vm.IsTwoDiaphragmPumps = false;
        vm.PolymerOptionsProperty = PolymerViewModel.RadioButtonsPolymerOptionsEnum.OptionEmulsionPolymer;
        vm.PolymerOptionsProperty = PolymerViewModel.RadioButtonsPolymerOptionsEnum.OptionDryPolymer;
        vm.IsTwoDiaphragmPumps = true;
        // Default data: the pumps' 4,000 estimate, with 25 % installation, is 5,000 of the 10,250 capital.
        Assert.Equal(4000m, vm.CalcTwoDiaphragmPumpsEstimate);
        Assert.Equal(10250m, vm.CalcCapitalCostTotal);
    }

    [Fact]
    public void PolymerHourlyRequirementIsOfTheProductAtItsActivity()
    {
        var vm = new PolymerViewModel(null);
        vm.PolymerOptionsProperty = PolymerViewModel.RadioButtonsPolymerOptionsEnum.OptionEmulsionPolymer;
        vm.TargetPolymerDose = 2;
        // 2 ppm of active polymer is 5 ppm of an emulsion at the default 40 % activity.
        Assert.Equal(5, vm.CalcDoseCorrectedForPercentageActivity, 6);
        Assert.Equal(PolymerCalculations.CalcPolymerHourlyRequirement(vm.TypicalFlow, 5, vm.DensityOfWater), vm.CalcPolymerHourlyRequirement, 6);
    }

    [Fact]
    public void PolymerAnnualChemicalCostFromDoseAndFlow()
    {
        // 500 gpm at 1 ppm: 500 × 1e-6 × 60 × 8.34 = 0.2502 lb/h; over 24 × 365 = 8760 h,
        // 2191.752 lb/yr; at 2.50 per lb, 5479.38 per year.
        double hourly = PolymerCalculations.CalcPolymerHourlyRequirement(500, 1, 8.34);
        double annual = PolymerCalculations.CalcPolymerAnnualRequirement(hourly, PolymerCalculations.CalcSystemOperationalTimeAnnualHours(24, 365));
        Assert.Equal(2191.752, annual, 6);
        Assert.Equal(5479.38m, PolymerCalculations.CalcPolymerAnnualCost((decimal)annual, 2.50m));
    }

    [Fact]
    public void LimeProductsAnnualChemicalCost()
    {
        Assert.Equal(15000m, LimeProductsCalculations.CalcAnnualCostChemical(100, 150m));
    }

    [Fact]
    public void LimeProductsStoichiometricTonsAndSiloRefill()
    {
        // 500 gpm × 150 mg/L × 3.785 L/gal = 283.875 g/min acidity as CaCO3 = 2.83591 mol/min,
        // × 74.1 g/mol Ca(OH)2 = 210.141 g/min; × 1440 min/day / 453.592 g/lb / 2000 lb/ton
        // = 0.333563 t/day, / 0.95 purity / 0.90 dissolution efficiency = 0.390133 t/day;
        // × 365 days = 142.398 t/year; a 30-ton silo lasts 30 / 0.390133 = 76.897 days.
        double daily = LimeProductsCalculations.CalcLimeDailyConsumptionTonsStoichiometric_Hydrated(500, 150, 95, 90, 24);
        Assert.Equal(0.390133, daily, 6);
        Assert.Equal(142.398, LimeProductsCalculations.CalcLimeAnnualConsumptionTonsStoichiometric(daily, 365), 3);
        Assert.Equal(76.897, LimeProductsCalculations.CalcLimeSiloRefillFrequency(30, 1, daily), 3);
    }

    [Fact]
    public void LimeProductsCapitalCountsTheSiloSystemAndItsInstallation()
    {
        // User-specified silos at $500,000: a third adds its cost and the default 20 % installation
        // on it, 500,000 × 1.2 = 600,000.
        var vm = new LimeProductsViewModel(null);
        vm.SiloSystemOptionsProperty = LimeProductsViewModel.RadioButtonsSiloSystemOptionsEnum.OptionUserSpecified;
        vm.SiloSystemUnitCostUserSpecified = 500000m;
        vm.SiloSystemQuantityUserSpecified = 2;
        decimal withTwoSilos = vm.CalcCapitalCostTotal;
        vm.SiloSystemQuantityUserSpecified = 3;
        Assert.Equal(600000m, vm.CalcCapitalCostTotal - withTwoSilos);
        // A user-specified installation cost is not scaled: a fourth silo adds 500,000 only.
        vm.SystemInstallCostOptionsProperty = LimeProductsViewModel.RadioButtonsSystemInstallOptionsEnum.OptionUserSpecifiedCost;
        decimal withThreeSilos = vm.CalcCapitalCostTotal;
        vm.SiloSystemQuantityUserSpecified = 4;
        Assert.Equal(500000m, vm.CalcCapitalCostTotal - withThreeSilos);
    }

    [Fact]
    public void DecarbonationEquilibriumConstantsAndRemoval()
    {
        Assert.Equal(-6.352, DecarbonationCalculations.CalcLogK1(25), 3);
        Assert.Equal(-10.329, DecarbonationCalculations.CalcLogK2(25), 3);
        Assert.Equal(75, DecarbonationCalculations.CalcPercentCO2Removed(1, 0.25), 6);
    }

    [Fact]
    public void DecarbonationCstrFollowsTheSteadyStateMassBalance()
    {
        // C = (C0 + kLa·t·Csat) / (1 + kLa·t), kLa per second, t in minutes: kLa·t = 6.
        Assert.Equal(1.09e-3 / 7, DecarbonationCalculations.CalcFinalH2CO3ConcentrationCSTR(1e-3, 0.01, 1.5e-5, 10), 9);
        // Water already at saturation loses nothing.
        Assert.Equal(1e-3, DecarbonationCalculations.CalcFinalH2CO3ConcentrationCSTR(1e-3, 0.01, 1e-3, 10), 12);
    }

    [Fact]
    public void DecarbonationLimeSavingsPerYearRunOverTheOperatingDays()
    {
        var vm = (DecarbonationViewModel)new MainViewModel().LoadModule(nameof(DecarbonationViewModel)).ViewModel;
        vm.IsHydratedLimeCostSavingAssessment = true;
        vm.AeratorSystemOperationalTimeDaysPerYear = 250;
        Assert.True(vm.CalcCaOH2SavingsTonsPerYear > 0);
        Assert.Equal(vm.CalcCaOH2SavingsTonsPerYear * vm.CaOH2UnitCost, vm.CalcCaOH2SavingsCostPerYear, 6);
    }

    [Fact]
    public void DecarbonationMaelstromRecapRowsFollowTheDesignFlow()
    {
        var vm = (DecarbonationViewModel)new MainViewModel().LoadModule(nameof(DecarbonationViewModel)).ViewModel;
        vm.FlowReactorOptionsProperty = DecarbonationViewModel.FlowReactorOptionsEnum.OptionMaelstromAerator;
        vm.DesignFlow = 1500;
        // As the window re-reads them after a change.
        _ = vm.CalcUpdateRecapMaterialCostDefault;
        _ = vm.CalcUpdateRecapMaterialCostTotal;
        var tank = vm.RecapMaterials.Single(r => r.NameFixed == "MaelstromTankInternal");
        var blowers = vm.RecapMaterials.Single(r => r.NameFixed == "MaelstromBlowers");
        Assert.Equal((decimal)vm.CalcDecarbonationTankCost, tank.MaterialCostDefault);
        Assert.Equal(vm.CalcRecapitalizationCostTankAndInternals, tank.TotalCost);
        Assert.Equal(vm.CalcTotalMaelstormBlowerlCost, blowers.MaterialCostDefault);
        Assert.Equal(vm.CalcRepitalizationCostBlower, blowers.TotalCost);
    }

    [Fact]
    public void LaborAnnualCost()
    {
        // (2 + 1) h per visit × $25 × 2 visits a week × 52 weeks.
        Assert.Equal(7800m, LaborCalculations.CalcAnnualCost(2, 1, 25m, 2));
    }

    [Fact]
    public void LimestoneBedLayerVolume()
    {
        Assert.Equal(663.56, LimestoneBedCalculations.CalcLayerVolume(100, 50, 3, 2), 2);
    }

    [Fact]
    public void RecapitalizationCostOverTheCalculationPeriod()
    {
        Assert.Equal(2283.68, (double)SodaAshCalculations.CalcRecapitalizationCost(75, 5, 3, 15, 1000m, 100), 2);
    }

    [Fact]
    public void BondRecapitalizationAgesAnItemOnlyFromItsInstallYear()
    {
        // Life 10 over 30 years at 3 % inflation and 5 % return: Σ 1000·(1.03/1.05)^t.
        // Installed 2020, analysed 2025: t = 5, 15, 25. No install year: t = 10, 20, 30, as with no analysis year.
        Assert.Equal(2276.03, (double)PABondCalculations.CalcRecapitalizationCost(30, 5, 3, 10, 1000m, 100, 2025, 2020), 2);
        Assert.Equal(2067.37, (double)PABondCalculations.CalcRecapitalizationCost(30, 5, 3, 10, 1000m, 100, 2025, 0), 2);
        // Installed 2010: the replacement due in 2020 is past, so t = 5, 15.
        Assert.Equal(1657.73, (double)PABondCalculations.CalcRecapitalizationCost(30, 5, 3, 10, 1000m, 100, 2025, 2010), 2);
    }

    [Fact]
    public void BondCalculatorPricesAnInstalledItemWhileTheAnalysisYearIsUnset()
    {
        // An install year typed before any analysis year ages nothing: life 10 over the default 75
        // years at 3 % inflation and 6 % return, Σ 1000·(1.03/1.06)^t for t = 10, 20 … 70.
        var bond = new PABondViewModel(null) { CreateSite = true };
        var pump = bond.RecapMaterials[0];
        pump.Name = "Pump";
        pump.MaterialCostDefault = 1000m;
        pump.LifeCycle = 10;
        pump.PercentReplacement = 100;
        pump.IsSelected = true;
        pump.YearInstalled = 2020;
        Assert.Equal(2603.97, (double)pump.TotalCost, 2);
    }

    [Fact]
    public void BondTrustFundBondTotalSumsTheRowsBondCosts()
    {
        // Item 1 at 1,000 every 10 years, discounted at the bond's 6 % over 75 years at 3 %
        // inflation: Σ 1000·(1.03/1.06)^t for t = 10 … 70; the Annual and Item 2 rows cost 0.
        var fund = new PABondTrustFundViewModel(null);
        var item = fund.RecapMaterials[1];
        item.LifeCycle = 10;
        item.MaterialCostCustom = 1000m;
        Assert.Equal(2603.97, (double)fund.CalcGrandTotalBond, 2);
        // A sync, with no pull ever turned on, keeps the rows as entered.
        fund.SyncWithMainUi();
        Assert.Equal(2603.97, (double)fund.CalcGrandTotalBond, 2);
    }

    [Fact]
    public void TrustCalculatorRepricesTheNamedSitesItemsForANewAnalysisYear()
    {
        // Life 10 over 30 years, installed 2015: analysed in 2020 the replacements fall 5, 15 and
        // 25 years on, in 2024 at 1, 11 and 21, at the tool's inflation and effective return.
        var trust = new PATrustViewModel(null) { RecapitalizationCostCalculationPeriod = 30, ShowSite1 = true, AnalysisYear = 2020 };
        trust.Site1RecapMaterials.Add(new RecapMaterial { Name = "Pump", MaterialCostDefault = 1000m, LifeCycle = 10, PercentReplacement = 100, Installation = 1m, IsSelected = true, YearInstalled = 2015 });
        trust.AnalysisYear = 2024;
        decimal pump = PATrustFundCalculations.CalcRecapitalizationCostWithAge(trust.RecapitalizationCostCalculationPeriod, trust.RecapitalizationCostNetRateOfReturn, trust.RecapitalizationCostInflationRate, 10, 1000m, 100, 2024, 2015, 1m);
        Assert.Equal(pump, trust.Site1TotalCost);
        Assert.Equal(pump + trust.CalcRecapitalizationCostTotal, trust.PVRecapitalization);
    }

    [Fact]
    public void BondCalculatorKeepsTheAnnualCostAndPricesTheAnnualRowAfterAnotherRowsEdit()
    {
        var main = MainWithSodaAshAndLabor(out var annualRowsCost);
        var bond = (PABondViewModel)main.LoadModule(nameof(PABondViewModel)).ViewModel;
        bond.CreateSite = true;
        bond.SyncWithMainUi();
        bond.RecapMaterials.Single(r => r.Name == "SodaAsh-Soda Ash Dispenser").PercentReplacement = 50;
        Assert.Equal(annualRowsCost, bond.CalcAnnualCost);
        Assert.Equal(bond.CalcRecapitalizationCostAnnual, bond.RecapMaterials.Single(r => r.Name == "Annual").TotalCost);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void BondTrustFundPricesThePulledAnnualRowOnTheModulesSummedCost(bool sodaAshEntersItsCostAsACustomCost)
    {
        // The bond prices the one Annual row at 3 % inflation and a 6 % return over 75 years.
        var main = MainWithSodaAshAndLabor(out var annualRowsCost);
        if (sodaAshEntersItsCostAsACustomCost)
        {
            var annual = ((SodaAshViewModel)main.Modules[0].ViewModel).RecapMaterials.Single(r => r.NameFixed == "Annual");
            annual.MaterialCostCustom = annual.MaterialCostDefault;
            annual.UseCustomCost = true;
        }
        var fund = (PABondTrustFundViewModel)main.LoadModule(nameof(PABondTrustFundViewModel)).ViewModel;
        fund.PullAmdTreatData = true;
        Assert.Equal(annualRowsCost, fund.CalcAnnualCost);
        Assert.Equal((double)PABondCalculations.CalcRecapitalizationCost(75, 6, 3, 1, fund.CalcAnnualCost, 100),
            (double)fund.RecapMaterials.Single(r => r.Name == "Annual").TotalBondCost, 2);
    }

    // Soda Ash at 200 gpm and Labor, each handing on an Annual row, as the financial-assurance
    // tools pull them.
    private static MainViewModel MainWithSodaAshAndLabor(out decimal annualRowsCost)
    {
        var main = new MainViewModel();
        var sodaAsh = (SodaAshViewModel)main.LoadModule(nameof(SodaAshViewModel)).ViewModel;
        sodaAsh.Flow = 200;
        var labor = (LaborViewModel)main.LoadModule(nameof(LaborViewModel)).ViewModel;
        annualRowsCost = sodaAsh.RecapMaterials.Concat(labor.RecapMaterials).Where(r => r.NameFixed == "Annual").Sum(r => r.MaterialCostDefault);
        return main;
    }

    [Fact]
    public void PayoutScheduleStartsOnTheDefaultRates()
    {
        // default-data-pa-bond-trust.xml: 3 % inflation and a 6 % net rate of return.
        var payout = new PATrustFundViewModel(null);
        Assert.Equal(3, payout.RecapitalizationCostInflationRate);
        Assert.Equal(6, payout.RecapitalizationCostNetRateOfReturn);
    }

    [Fact]
    public void PayoutScheduleAddsTheInflatedReplacementInItsYear()
    {
        var pump = new RecapMaterial { Name = "Pump", LifeCycle = 6, MaterialCostDefault = 10000m, PercentReplacement = 100, Installation = 1m, IsSelected = true };
        var schedule = PATrustFundCalculations.BuildPayoutSchedule(20, 3, 8, 1000000m, 50000m, new List<RecapMaterial> { pump });
        Assert.Equal(21, schedule.Count);
        // 60,000 × 1.03^6: the base payout and the pump both inflated six years.
        Assert.Equal(71643.14, (double)schedule[6].TrustPayoutSchedule, 2);
    }

    [Fact]
    public void BondRatioAndVolatilityIndex()
    {
        Assert.Equal(40, PABondTrustFundCalculations.CalcBondRatio(60), 6);
        Assert.Equal(1.12, PABondTrustFundCalculations.CalcInvestmentVolatilityIndex(60, 40), 6);
    }
}
