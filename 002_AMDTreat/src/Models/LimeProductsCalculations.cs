/*
 * Pure arithmetic for a lime-dosing treatment cost model. It covers chemical consumption at daily,
 * monthly and annual scale, silo refill and foundation sizing, capital cost, annual operating cost
 * and the present value of equipment replacement. No state is shared: callers chain results by
 * hand. Daily consumption feeds the monthly and annual figures and silo refill frequency, and
 * refill frequency feeds the dust collector electric amount. Foundation depth leads to volume and
 * then foundation cost, which joins storage cost in the install cost and the capital total that
 * O&M cost is based on. Most methods return 0 as soon as a key input is zero; quantities are
 * double and money is decimal.
 */
using System;
using System.Linq;

namespace AMDTreat.Models
{
    /// <summary>
    /// Every member is static and reads only its parameters, so call order matters only because
    /// later methods take earlier results as inputs.
    /// </summary>
    public static class LimeProductsCalculations
    {

        /// CalcLimeDailyConsumptionTonsStoichiometric_Hydrated
        /// A = Hot Acidity
        /// designFlow = Design Flow
        /// B = Lime Purity
        /// E = Lime Dissolution Efficiency
        /// O = Lime Product System Operation Time
        /// [A x designFlow x 3.785 x 10-3/100.1 x 74.1 x 103 x 2.205 x 10-3/2000 x 60 x O]/(B/100)/(E/100)
        public static double CalcLimeDailyConsumptionTonsStoichiometric_Hydrated(double designFlow,
                                                                                 double hotAcidity,
                                                                                 double limePurity,
                                                                                 double limeDissolutionEfficiency,
                                                                                 double limeProductSystemOperationTimeHrs)
        {
            // Operation time is not checked here, but a zero time still yields 0 because it is a
            // factor in the product.
            if (hotAcidity == 0 || designFlow == 0 || limePurity == 0 || limeDissolutionEfficiency == 0)
            { return 0; }


            // The constant chain evaluates left to right in double; 1000/453592 is about
            // 2.205×10⁻³. Purity and efficiency are percentages, so dividing by them scales demand
            // up. Example: acidity 100, flow 100, 24 h, purity and efficiency 100 gives about
            // 0.0445; with purity 90 and efficiency 80 it becomes 0.0445/0.72 ≈ 0.0618.
            double limeDailyConsumptionTonsStoichiometric =
                    (hotAcidity * designFlow * 3.785 / 1000 / 100.1 * 74.1 * 1000 / 453592 / 2000 * 60 * limeProductSystemOperationTimeHrs) / (limePurity / 100) / (limeDissolutionEfficiency / 100);

            return limeDailyConsumptionTonsStoichiometric;

        }


        /// CalcLimeDailyConsumptionTonsStoichiometric_LimeProducts
        /// A = Hot Acidity
        /// designFlow = Design Flow
        /// B = Lime Purity
        /// E = Lime Dissolution Efficiency
        /// O = Lime Product System Operation Time
        /// [A x designFlow x 3.785 x 10-3/100.1 x 56.1 x 103 x 2.205 x 10-3/2000 x 60 x O]/(B/100)/(E/100)
        public static double CalcLimeDailyConsumptionTonsStoichiometric_LimeProducts(double designFlow,
                                                                                  double hotAcidity,
                                                                                  double limePurity,
                                                                                  double limeDissolutionEfficiency,
                                                                                  double limeProductSystemOperationTimeHrs)
        {
            // Unlike the hydrated variant, a zero operation time is rejected explicitly, though
            // the product would be 0 anyway.
            if (hotAcidity == 0 || designFlow == 0 || limePurity == 0 || limeDissolutionEfficiency == 0 || limeProductSystemOperationTimeHrs == 0)
            { return 0; }


            // Identical to the hydrated formula except for the 56.1 factor in place of 74.1, so
            // the same inputs give 56.1/74.1 of that result. Example: the inputs giving 0.0445
            // there give about 0.0337 here.
            double limeDailyConsumptionTonsStoichiometric =
                    (hotAcidity * designFlow * 3.785 / 1000 / 100.1 * 56.1 * 1000 / 453592 / 2000 * 60 * limeProductSystemOperationTimeHrs) / (limePurity / 100) / (limeDissolutionEfficiency / 100);

            return limeDailyConsumptionTonsStoichiometric;
        }



        public static double CalcLimeMonthlyConsumptionTonsStoichiometric(double limeDailyConsumptionTonsStoichiometric)
        {
            if (limeDailyConsumptionTonsStoichiometric == 0) { return 0; }

            // A fixed 30-day month, so a daily figure of 0.5 gives 15.
            double limeMonthlyConsumptionTonsStoichiometric = limeDailyConsumptionTonsStoichiometric * 30;

            return limeMonthlyConsumptionTonsStoichiometric;
        }



        public static double CalcLimeAnnualConsumptionTonsStoichiometric(double limeDailyConsumptionTonsStoichiometric,
                                                                         double limeProductSystemOperationTimeYears)
        {
            if (limeDailyConsumptionTonsStoichiometric == 0) { return 0; }


            // No day count is applied here; the result is simply daily times the second argument.
            // With 365 passed, 0.5 per day gives 182.5.
            double limeAnnualConsumptionTonsStoichiometric = limeDailyConsumptionTonsStoichiometric * limeProductSystemOperationTimeYears;

            return limeAnnualConsumptionTonsStoichiometric;

        }


        public static double CalcLimeDailyConsumptionTonsTitration(double titrationQuantity,
                                                                   double designFlow,
                                                                   double limeProductSystemOperationTimeHrs)
        {
            // Operation time is not checked, but a zero time still yields 0 through the product.
            if (titrationQuantity == 0 || designFlow == 0)
            {
                return 0;
            }

            // Example: titration quantity 0.5, flow 100, 24 h gives 0.5×100×60×24/2000 = 36.
            double limeDailyConsumptionTonsTitration = titrationQuantity * designFlow * 60 * limeProductSystemOperationTimeHrs / 2000;
            return limeDailyConsumptionTonsTitration;
        }


        public static double CalcLimeMonthlyConsumptionTonsTitration(double limeDailyConsumptionTonsTitration)
        {

            if (limeDailyConsumptionTonsTitration == 0) { return 0; }

            // Same 30-day month as the stoichiometric path.
            double limeMonthlyConsumptionTonsTitration = limeDailyConsumptionTonsTitration * 30;

            return limeMonthlyConsumptionTonsTitration;

        }



        public static double CalcLimeAnnualConsumptionTonsTitration(double limeDailyConsumptionTonsTitration,
                                                                    double limeProductSystemOperationTimeYears)
        {

            if (limeDailyConsumptionTonsTitration == 0) { return 0; }


            // Same scaling as CalcLimeAnnualConsumptionTonsStoichiometric: daily times the
            // supplied operation-time value.
            double limeAnnualConsumptionTonsTitration = limeDailyConsumptionTonsTitration * limeProductSystemOperationTimeYears;

            return limeAnnualConsumptionTonsTitration;

        }



        public static double CalcLimeDailyConsumptionTonsUserSpecified(double limeAnnualConsumptionTonsUserSpecified, 
                                                                        double limeProductSystemOperationTimeYears)
        {

            if (limeAnnualConsumptionTonsUserSpecified == 0) { return 0; }


            // The inverse of the annual methods: the annual figure is divided by the
            // operation-time value, which must be non-zero for a finite result.
            double limeDailyConsumptionTonsUserSpecified = limeAnnualConsumptionTonsUserSpecified / limeProductSystemOperationTimeYears;

            return limeDailyConsumptionTonsUserSpecified;
        }

        public static double CalcLimeMonthlyConsumptionTonsUserSpecified(double limeAnnualConsumptionTonsUserSpecified)
        {
            if (limeAnnualConsumptionTonsUserSpecified == 0) { return 0; }

            // Monthly here is one twelfth of the annual figure, not 30 times a daily figure. An
            // annual 365 gives about 30.42.
            double limeMonthlyConsumptionTonsUserSpecified = limeAnnualConsumptionTonsUserSpecified / 12;

            return limeMonthlyConsumptionTonsUserSpecified;

        }

        public static double CalcLimeAnnualConsumptionTonsUserSpecified(double limeAnnualConsumptionTonsUserSpecified)
        {
            // Returns the input unchanged, so the user-specified path fits the same daily, monthly
            // and annual call pattern as the other two.
            return limeAnnualConsumptionTonsUserSpecified;
        }



        public static double CalcLimeSiloRefillFrequency(double siloSystemWeight,
                                                        double quantity,
                                                        double limeDailyConsumptionTonsStoichiometric)
        {
            if (siloSystemWeight == 0 || quantity == 0 || limeDailyConsumptionTonsStoichiometric == 0)
            {
                return 0;
            }
             //[SUMMARY - B14*B16]/F30
            double limeSiloRefillFrequency = siloSystemWeight * quantity / limeDailyConsumptionTonsStoichiometric;

            return limeSiloRefillFrequency;

        }

        public static double CalcSiloFoundationArea(double siloSytemFoundationArea)
        {
            // Pass-through, so the foundation area enters CalcSiloFoundationVolume through the
            // same call chain as the depth.
            return siloSytemFoundationArea;
        }

        public static double CalcSiloFoundationDepth(double foundationMultiplier, double siloSytemEstimatedConcreteThickness)
        {

            if (siloSytemEstimatedConcreteThickness == 0 || foundationMultiplier == 0)
            {
                return 0;
            }

            // Example: thickness 1.5 with multiplier 2 gives a depth of 3, which goes to
            // CalcSiloFoundationVolume.
            double siloFoundationDepth = siloSytemEstimatedConcreteThickness * foundationMultiplier;
            return siloFoundationDepth;

        }


        public static double CalcSiloFoundationVolume(double siloFoundationDepth, double siloFoundationArea)
        {
            if (siloFoundationDepth == 0 || siloFoundationArea == 0)
            {
                return 0;
            }
             //[SUMMARY - B15*B16/27]
            double siloFoundationVolume = siloFoundationDepth * siloFoundationArea /27;

            return siloFoundationVolume;

        }



        public static decimal CalcStorageAndDispensingSystemCost(double siloSystemQuantity,
                                                                decimal siloSystemUnitCost)
        {

            if(siloSystemQuantity == 0 || siloSystemUnitCost == 0)
            {
                return 0;
            }

            // The double quantity is converted to decimal before multiplying, so the money
            // arithmetic stays in decimal.
            return (decimal)siloSystemQuantity * siloSystemUnitCost;
        }


        public static decimal CalcFoundationCost(double siloFoundationVolume,
                                                decimal foundationConcreteMaterialAndPlacementCost)
        {
            if (siloFoundationVolume == 0 || foundationConcreteMaterialAndPlacementCost == 0)
            {
                return 0;
            }


            // Volume is converted to decimal; a non-finite or out-of-range double would make that
            // conversion throw.
            return (decimal)siloFoundationVolume * foundationConcreteMaterialAndPlacementCost;  
        }



        public static decimal CalcSystemInstallCost(decimal storageAndDispensingSystemCost, decimal foundationCost, double systemInstallCostMultiplier)
        {
            // A zero multiplier gives no install cost at all. The per-item equipment methods below
            // instead return the bare unit cost in that case.
            if (systemInstallCostMultiplier == 0)
            {
                return 0;
            }
            // The multiplier is a percentage of storage plus foundation cost. Example: (10000 +
            // 2000) × 15 / 100 = 1800.
            return (storageAndDispensingSystemCost + foundationCost) * (decimal)systemInstallCostMultiplier/ 100m;
        }

        public static decimal CalcCapitalCostTotal(decimal storageAndDispensingSystemCost,
                                                    decimal foundationCost,
                                                    decimal systemInstallCost,
                                                    decimal cellularTelemetryEquipmentCost,
                                                    decimal otherCapitalItemsCost)
        {
            // No zero guard: a plain sum of the five capital items, whose result feeds
            // CalcAnnualCostOperationAndMaintanence.
            return storageAndDispensingSystemCost + foundationCost + systemInstallCost + cellularTelemetryEquipmentCost + otherCapitalItemsCost;

        }

        public static decimal CalcSiloCost(decimal siloUnitCost, double systemInstallCostMultiplier)
        {
            if (siloUnitCost == 0)
            {
                return 0;
            }

            // The unit cost is marked up by the install percentage, computed in double and then
            // converted. Example: 5000 with 15 gives 5000 × 1.15 = 5750; a multiplier of 0 leaves
            // 5000.
            return (decimal) (siloUnitCost * (decimal)(1 + systemInstallCostMultiplier/ 100));

        }

        public static decimal CalcBinActivatorCost(decimal binActivatorUnitCost, double systemInstallCostMultiplier)
        {
            if (binActivatorUnitCost == 0)
            {
                return 0;
            }

            // Same markup rule as CalcSiloCost: unit cost × (1 + multiplier/100).
            return (decimal)(binActivatorUnitCost * (decimal)(1 + systemInstallCostMultiplier / 100));

        }

        public static decimal CalcScrewFeederCost(decimal screwFeederUnitCost, double systemInstallCostMultiplier)
        {
            if (screwFeederUnitCost == 0)
            {
                return 0;
            }

            // Same markup rule as CalcSiloCost.
            return (decimal)(screwFeederUnitCost * (decimal)(1 + systemInstallCostMultiplier / 100));
        }


        public static decimal CalcSlurryMixerCost(decimal slurryMixerUnitCost, double systemInstallCostMultiplier)
        {
            if (slurryMixerUnitCost == 0)
            {
                return 0;
            }

            // Same markup rule as CalcSiloCost.
            return  (decimal)(slurryMixerUnitCost * (decimal)(1 + systemInstallCostMultiplier / 100));

        }

        public static decimal CalcSlurryPumpCost(decimal slurryPumpUnitCost, double systemInstallCostMultiplier)
        {
            if (slurryPumpUnitCost == 0)
            {
                return 0;
            }

            // Same markup rule as CalcSiloCost.
            return (decimal)(slurryPumpUnitCost * (decimal)(1 + systemInstallCostMultiplier / 100));

        }

        public static decimal CalcSiloSpaceHeaterCost(decimal siloSpaceHeaterUnitCost, double systemInstallCostMultiplier)
        {
            if (siloSpaceHeaterUnitCost == 0)
            {
                return 0;
            }

            // Same markup rule as CalcSiloCost.
            return (decimal)(siloSpaceHeaterUnitCost * (decimal)(1 + systemInstallCostMultiplier / 100));
        }

        public static decimal CalcSlurryTankCost(decimal slurryTankUnitCost, double systemInstallCostMultiplier)
        {
            if (slurryTankUnitCost == 0)
            {
                return 0;
            }

            // Same markup rule as CalcSiloCost.
            return (decimal)(slurryTankUnitCost * (decimal)(1 + systemInstallCostMultiplier / 100));
        }

        public static decimal CalcHardwareSoftwareCost(decimal hardwareSoftwareUnitCost, double systemInstallCostMultiplier)
        {
            if (hardwareSoftwareUnitCost == 0)
            {
                return 0;
            }

            // Same markup rule as CalcSiloCost.
            return (decimal)(hardwareSoftwareUnitCost * (decimal)(1 + systemInstallCostMultiplier / 100));
        }

        public static decimal CalcSlakerCost(decimal slakerUnitCost, double systemInstallCostMultiplier)
        {
            if (slakerUnitCost == 0)
            {
                return 0;
            }

            // Same markup rule as CalcSiloCost.
            return (decimal)(slakerUnitCost * (decimal)(1 + systemInstallCostMultiplier / 100));
        }

        public static double CalcClearAndGrubArea(double tankFoundationArea, double clearAndGrubMultiplier)
        {
            if (tankFoundationArea == 0 || clearAndGrubMultiplier == 0)
            {
                return 0;
            }

            // Example: area 2000 with multiplier 2 gives 4000/43560 ≈ 0.0918. The single-argument
            // overload at the end uses the same divisor on a user-given area.
            double clearAndGrubArea = tankFoundationArea * clearAndGrubMultiplier / 43560;

            return clearAndGrubArea;
        }

        public static decimal CalcAnnualCostChemical(double tonsChemicalPerYear, decimal limeProductUnitCost)
        {
            if (tonsChemicalPerYear == 0 || limeProductUnitCost == 0)
            {
                return 0;
            }

            // Tons are converted to decimal, then multiplied by the per-ton unit cost.
            return (decimal)(tonsChemicalPerYear) * limeProductUnitCost;
        }


        public static decimal CalcAnnualCostOperationAndMaintanence(double annualCostMultiplier, decimal capitalCostTotal)
        {

            if(annualCostMultiplier == 0 || capitalCostTotal == 0)
            {
                return 0;
            }
           
            // The multiplier is a percentage of the capital total. Example: 5 on 100000 gives
            // 5000. The division by 100 happens in double before conversion.
            return (decimal)(annualCostMultiplier / 100) * capitalCostTotal; 
        }


        public static decimal CalcDustCollectorBlowerElectricAmount(double dustCollectorBlowerPowerRequirement,
                                                                    double limeSiloRefillFrequency,
                                                                    double dustCollectorBlowerTimeToFillSilo)
        {

            if (dustCollectorBlowerPowerRequirement == 0 || limeSiloRefillFrequency == 0 || dustCollectorBlowerTimeToFillSilo == 0)
            {
                return 0;
            }

            // Running time scales inversely with refill frequency, so a larger frequency value
            // means less blower energy per year. Example: power 10, frequency 30, fill time 60
            // gives 10×0.7457×365/30×60/60 ≈ 90.7.
            double dustCollectorBlowerElectricAmount = dustCollectorBlowerPowerRequirement * 0.7457 * 365 / limeSiloRefillFrequency * dustCollectorBlowerTimeToFillSilo / 60;

            return (decimal)dustCollectorBlowerElectricAmount;

        }



        public static decimal CalcScrewFeederElectricAmount(double screwFeederPowerRequirement,
                                                            double screwFeederHoursPerDay,
                                                            double screwFeederDaysPerYear)
        {

            if (screwFeederPowerRequirement == 0 || screwFeederHoursPerDay == 0 || screwFeederDaysPerYear == 0)
            {
                return 0;
            }

            // Power × 0.7457 × hours per day × days per year. Example: 1, 24, 365 gives about
            // 6532.3.
            double screwFeederElectricAmount = screwFeederPowerRequirement * 0.7457 * screwFeederHoursPerDay * screwFeederDaysPerYear;

            return (decimal)screwFeederElectricAmount;


        }


        public static decimal CalcBinActivatorElectricAmount(double binActivatorPowerRequirement,
                                                                double binActivatorCycleFrequency,
                                                                double binActivatorDaysPerYear)
        {

            if (binActivatorPowerRequirement == 0 || binActivatorCycleFrequency == 0 || binActivatorDaysPerYear == 0)
            {
                return 0;
            }

            // The cycle term converts the cycle frequency into a fraction of each day. Example:
            // frequency 1 gives 1441/5/60/24 ≈ 0.2001; with power 1 and 365 days the total is
            // about 54.5.
            double binActivatorElectricAmount = binActivatorPowerRequirement * 0.7457 * (binActivatorCycleFrequency * 1441 / 5 / 60 / 24) * binActivatorDaysPerYear;

            return (decimal)binActivatorElectricAmount;


        }

        public static decimal CalcSlurryMixerAndPumpElectricAmount(double slurryMixerPowerRequirement,
                                                                    double slurryPumpPowerRequirement,
                                                                    double slurryMixerAndPumpHoursPerDay,
                                                                    double slurryMixerAndPumpDaysPerYear)
        {

            // Only the time inputs are guarded: either power may be zero, and if both are, the
            // product is 0 anyway.
            if (slurryMixerAndPumpHoursPerDay == 0 || slurryMixerAndPumpDaysPerYear == 0)
            {
                return 0;
            }

            // The mixer and pump powers are summed first, so both share one run schedule.
            double slurryMixerAndPumpElectricAmount = (slurryMixerPowerRequirement + slurryPumpPowerRequirement) * 0.7457 * slurryMixerAndPumpHoursPerDay * slurryMixerAndPumpDaysPerYear;

            return (decimal)slurryMixerAndPumpElectricAmount;

        }

        public static decimal CalcSiloExhaustFanElectricAmount(double siloExhaustFanPowerRequirement,
                                                                    double siloExhaustFanHoursPerDay,
                                                                    double siloExhaustFanDaysPerYear)
        {

            if (siloExhaustFanPowerRequirement == 0 || siloExhaustFanHoursPerDay == 0 || siloExhaustFanDaysPerYear == 0)
            {
                return 0;
            }

            // Same power × 0.7457 × hours × days pattern as the screw feeder.
            double siloExhaustFanElectricAmount = siloExhaustFanPowerRequirement * 0.7457 * siloExhaustFanHoursPerDay * siloExhaustFanDaysPerYear;

            return (decimal)siloExhaustFanElectricAmount;

        }


        public static decimal CalcSiloSpaceHeaterElectricAmount(double siloSpaceHeaterPowerRequirement,
                                                                double siloSpaceHeaterHoursPerDay,
                                                                double siloSpaceHeaterDaysPerYear)
        {

            if (siloSpaceHeaterPowerRequirement == 0 || siloSpaceHeaterHoursPerDay == 0 || siloSpaceHeaterDaysPerYear == 0)
            {
                return 0;
            }

            // Unlike the other electric amounts, there is no 0.7457 factor: the heater power
            // enters the product as given.
            double siloSpaceHeaterElectricAmount = siloSpaceHeaterPowerRequirement * siloSpaceHeaterHoursPerDay * siloSpaceHeaterDaysPerYear;

            return (decimal)siloSpaceHeaterElectricAmount;

        }

        public static decimal CalcAnnualCostElectric(decimal dustCollectorBlowerElectricAmount,
                                                    decimal screwFeederElectricAmount,
                                                    decimal binActivatorElectricAmount,
                                                    decimal slurryMixerAndPumpElectricAmount,
                                                    decimal siloExhaustFanElectricAmount,
                                                    decimal siloSpaceHeaterElectricAmount,
                                                    decimal electricRateCost
                                                    )
        {

            // A zero rate returns early; the six amounts are otherwise summed without checks.
            if (electricRateCost == 0) { return 0; }

            // Each amount comes from one of the Calc…ElectricAmount methods above; their sum is
            // multiplied by the single rate.
            decimal electricCost = 
                (dustCollectorBlowerElectricAmount 
                + screwFeederElectricAmount 
                + binActivatorElectricAmount 
                + slurryMixerAndPumpElectricAmount 
                + siloExhaustFanElectricAmount 
                + siloSpaceHeaterElectricAmount)
                * electricRateCost;

            return electricCost;

        }

        public static decimal CalcAnnualCostTotal(decimal annualChemicalCost, 
                                                   decimal annualOperationAndMaintanenceCost, 
                                                   decimal annualElectricCost, 
                                                   decimal cellularTelemetryServiceCost, 
                                                   decimal otherAnnualItemsCost)
        {
            // No zero guard: a plain sum, with the chemical, O&M and electric parts coming from
            // the methods above.
            return (annualChemicalCost + annualOperationAndMaintanenceCost + annualElectricCost + cellularTelemetryServiceCost + otherAnnualItemsCost);
        }

        public static decimal CalcRecapitalizationCost(double calculationPeriod,
                                                    double netRateOfReturn,
                                                    double inflationRate,
                                                    double lifeCycleOfMaterial,
                                                    decimal materialTotalCost,
                                                    double percentReplacement
                                                    )
        {

            if(calculationPeriod == 0 || lifeCycleOfMaterial == 0)
            {
                return 0;
            }

            // Only whole life cycles that fit in the period count. Example: period 20 with life 7
            // gives 2 replacements, at lengths 7 and 14. A life longer than the period gives 0, so
            // the sum below is 0. The count must be non-negative for the arrays to be created.
            int replacementCount = (int)Math.Floor(calculationPeriod / lifeCycleOfMaterial);

            decimal[] replacementCost = new decimal[replacementCount];
            decimal[] replacementCostPresent = new decimal[replacementCount];
            double length = 0;

           

            for (int i = 0; i < replacementCount; i++)
            {
                // A replacement happens at the end of each full life cycle: lengths are life,
                // 2×life, and so on.
                length = (i + 1) * lifeCycleOfMaterial;
                // The cost is inflated to the replacement length using the inflation percentage,
                // compounded yearly.
                replacementCost[i] = materialTotalCost * (decimal)(Math.Pow(1 + inflationRate / 100, length));
                // Only percentReplacement percent of the inflated cost is replaced, discounted
                // back by the net rate of return over the same length. Example: cost 1000,
                // inflation 3, rate 7, life 10, period 20, 100 percent gives about 683.18 and
                // 466.73.
                replacementCostPresent[i] = (replacementCost[i] * (decimal)(percentReplacement / 100) * (decimal)Math.Pow(1 + netRateOfReturn / 100, (-1 * length)));
            }

            // The sum of the discounted replacements, about 1149.91 in that example; an empty
            // array sums to 0.
            return replacementCostPresent.Sum();
        }


        public static double CalcClearAndGrubArea(double userSpecifiedClearAndGrub)
        {

            // No zero guard is needed: zero divides to 0. The divisor matches the two-argument
            // overload, so both report area in the same unit.
            double clearAndGrubArea = userSpecifiedClearAndGrub / 43560;

            return clearAndGrubArea;
        }

    }
}
