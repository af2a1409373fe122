/*
 * Sizes and costs a permanganate dosing system as a chain of pure functions, where the caller
 * feeds each result into later methods through the parameters named calc…. Operating time and the
 * dose from dissolved Mn and Fe lead to daily solid use, then to solution gallons per day. That
 * value drives tank sizes, refill and reserve intervals and tank costs. Those costs feed
 * installation and total capital, which feed O&M; with the electric and chemical costs they form
 * the annual total, alongside recapitalization. Most methods return 0 when a multiplied or
 * dividing input is 0, so a blank input gives 0 instead of a division by zero.
 */
using System;
using System.Linq;

namespace AMDTreat.Models
{
    public static class PermanganateCalculations
    {
        public static double CalcSolutionPricing(double UnitCostOfPermanganate, double SolutionDensity)
        {
            if (UnitCostOfPermanganate == 0 || SolutionDensity == 0)
                return 0;
            else
                return UnitCostOfPermanganate * SolutionDensity;
        }

        #region I. System Operational time

        public static double CalcSystemOperationalTimeAnnualHours(double systemOperationalTimeHours,
            double systemOperationalTimeDays)
        {
            // Product of hours and days, e.g. 24 × 365 = 8760. This annual hour total is what
            // CalcAnnualElectricCost takes for the pump.
            if (systemOperationalTimeDays == 0 || systemOperationalTimeHours == 0)
                return 0;
            else
                return systemOperationalTimeHours * systemOperationalTimeDays;

        }

        public static double CalcSystemOperationalTimeAnnualDays(double systemOperationalTimeHours)
        {
            if (systemOperationalTimeHours == 0)
                return 0;

            // Turns hours per day of running into an equivalent count of full days per year: 24
            // gives 365, and 12 gives 182.5.
            return systemOperationalTimeHours / 24 * 365;
        }

        #endregion

        #region II. Permanganate Solid Dose Rate

        public static double CalcKMnO4Dose(double dissolvedMn, double dissolvedFe)
        {
            // Each dissolved metal is scaled by its own pair of divisors and a shared multiplier,
            // and the two terms add. Example: 1 unit of Mn alone gives 158.034/(54.94·1.5) ≈ 1.92,
            // and 1 unit of Fe alone gives about 0.93.
            return (dissolvedMn / 54.94 / 1.5 * 158.034) + (dissolvedFe / 55.85 / 3.03 * 158.034);
        }

        public static double CalcNaMnO4Dose(double dissolvedMn, double dissolvedFe)
        {
            // Same terms with 141.93 in place of 158.034, so this dose is always 141.93/158.034 ≈
            // 0.898 of CalcKMnO4Dose for the same inputs; 1 unit of Mn gives about 1.72.
            return (dissolvedMn / 54.94 / 1.5 * 141.93) + (dissolvedFe / 55.85 / 3.03 * 141.93);
        }

        #endregion

        #region III. Permanganate Solid Consumption and Usage Rates

        public static double CalcSolidDailyConsumption(double calcPermanganateDose,
            double typicalFlow,
            double systemOperationalTimeHours)
        {
            if (calcPermanganateDose == 0 || typicalFlow == 0 || systemOperationalTimeHours == 0)
                return 0;
            else
            {
                // Dose 2, flow 100 and 24 hours give 200/1000/453.59·3.785·60·24 ≈ 2.40 per day.
                // This result feeds the annual, solution and 330 and 55 day-count methods below.
                double calcSolidDailyConsumption = ((calcPermanganateDose * typicalFlow) / 1000) /
                                                      453.59 * 3.785 * 60 * systemOperationalTimeHours;
                return calcSolidDailyConsumption;
            }
        }

        public static double CalcSolidAnnualConsumption(double calcSolidDailyConsumption,
            double calcSystemOperationalTimeAnnualDays)
        {
            // Daily use times annual days from CalcSystemOperationalTimeAnnualDays; 2.40 × 365 =
            // 876.
            if (calcSolidDailyConsumption == 0 || calcSystemOperationalTimeAnnualDays == 0)
                return 0;
            else
                return calcSolidDailyConsumption * calcSystemOperationalTimeAnnualDays;
        }

        public static double CalcPermanganateSolutionDoseGPD(double calcSolidDailyConsumption,
            double permanganateSolidsPercent)
        {
            // Divides by permanganateSolidsPercent exactly as passed: 2.40 with 0.03 gives 80,
            // while 3 gives 0.8. The caller's scale for the percent therefore decides the
            // magnitude.
            if (calcSolidDailyConsumption == 0 || permanganateSolidsPercent == 0)
                return 0;
            else
                return (calcSolidDailyConsumption / permanganateSolidsPercent);
        }

        public static double CalcPermanganateSolutionDoseGPY(double calcPermanganateSolutionDoseGPD,
            double calcSystemOperationalTimeAnnualDays)
        {
            // Example: 80 per day × 365 days gives 29200 per year.
            if (calcPermanganateSolutionDoseGPD == 0 || calcSystemOperationalTimeAnnualDays == 0)
                return 0;
            else
                return calcPermanganateSolutionDoseGPD * calcSystemOperationalTimeAnnualDays;
        }

        public static double CalcLiquidDose(double calcPermanganateSolutionDoseGPD,
            double systemOperationalTimeHours)
        {
            // Scales gallons per day by 3.785 × 1000 and spreads that over the operating hours in
            // minutes: 80 with 24 hours gives 80·3785/24/60 ≈ 210.3.
            if (calcPermanganateSolutionDoseGPD == 0 || systemOperationalTimeHours == 0)
                return 0;
            else
                return (calcPermanganateSolutionDoseGPD * 3.785 * 1000) / systemOperationalTimeHours / 60;
        }

        public static double CalcKMnO4DaysPer330lb(double calcSolidDailyConsumption)
        {
            // Days a 330 amount of solid lasts at the daily rate: 2.40 gives 137.5.
            // CalcKMnO4DaysPer55lb does the same with 55, giving about 22.9.
            if (calcSolidDailyConsumption == 0)
                return 0;
            else
                return 330 / calcSolidDailyConsumption;
        }

        public static double CalcKMnO4DaysPer55lb(double calcSolidDailyConsumption)
        {
            if (calcSolidDailyConsumption == 0)
                return 0;
            else
                return 55 / calcSolidDailyConsumption;
        }

        public static double CalcNaMnO4NonBulkQuantity(double calcPermanganateSolutionDoseGPD)
        {
            // Days a 263 quantity lasts at the daily solution rate; 80 per day gives about 3.29.
            if (calcPermanganateSolutionDoseGPD == 0)
                return 0;
            else
                return 263 / calcPermanganateSolutionDoseGPD;
        }

        public static double CalcNaMnO4BulkQuantity(double calcPermanganateSolutionDoseGPD)
        {
            // Same ratio with 3500, so 80 per day gives 43.75. CalcRefillFrequencyBulk returns the
            // identical value for the same input.
            if (calcPermanganateSolutionDoseGPD == 0)
                return 0;
            else
                return 3500 / calcPermanganateSolutionDoseGPD;
        }

        #endregion

        #region IV. Potassium Permanganate Solution Mixing Tank and Dosing Tank Calculations

        public static double CalcKMnO4MixTankVolume(double calcPermanganateSolutionDoseGPD)
        {
            // The mix tank holds 1.2 days of solution: 80 per day needs 96.
            if (calcPermanganateSolutionDoseGPD == 0)
                return 0;
            else
                return calcPermanganateSolutionDoseGPD * 1.2;
        }

        public static double CalcKMnO4MixTankCost(double calcKMnO4MixTankVolume,
            double mixTankUnitCost)
        {
            if (calcKMnO4MixTankVolume == 0 || mixTankUnitCost == 0)
                return 0;
            else
                return calcKMnO4MixTankVolume * mixTankUnitCost;
        }

        public static double CalcRefillFrequencyNonBulk(double doseTankSize,
            double calcPermanganateSolutionDoseGPD)
        {
            // Non-bulk intervals split the dose tank 80/20. With size 500 and 80 per day, refill
            // comes at 5 days and the reserve at 1.25, which together equal size / dose = 6.25.
            if (doseTankSize == 0 || calcPermanganateSolutionDoseGPD == 0)
                return 0;
            else
                return 0.8 * (doseTankSize / calcPermanganateSolutionDoseGPD); 
        }

        public static double CalcRefillFrequencyBulk(double calcPermanganateSolutionDoseGPD)
        {
            if (calcPermanganateSolutionDoseGPD == 0)
                return 0;
            else
                return 3500 / calcPermanganateSolutionDoseGPD;
        }

        public static double CalcReserveCapacityNonBulk(double doseTankSize,
            double calcPermanganateSolutionDoseGPD)
        {
            if (doseTankSize == 0 || calcPermanganateSolutionDoseGPD == 0)
                return 0;
            else
                return 0.2 * (doseTankSize / calcPermanganateSolutionDoseGPD);
        }

        public static double CalcReserveCapacityBulk(double doseTankSize,
            double calcPermanganateSolutionDoseGPD)
        {
            // Reserve beyond the fixed 3500 that CalcRefillFrequencyBulk uses: size 5000 at 80 per
            // day gives 18.75. A tank smaller than 3500 gives a negative result.
            if (doseTankSize == 0 || calcPermanganateSolutionDoseGPD == 0)
                return 0;
            else
                return (doseTankSize - 3500) / calcPermanganateSolutionDoseGPD;
        }

        public static double CalcDoseTankCost(double doseTankSize,
            double doseTankUnitCost)
        {
            if (doseTankSize == 0 || doseTankUnitCost == 0)
                return 0;
            else
                return doseTankSize * doseTankUnitCost;
        }

        public static double CalcSecondaryContainmentCost(double doseTankSize)
        {
            // Cost scales linearly at 18500 per 5500 of size: 5500 costs 18500, and 2750 costs
            // 9250.
            if (doseTankSize == 0)
                return 0;
            else
                return (doseTankSize / 5500) * 18500;
        }
        #endregion
        
        #region V. Dose Tank Building

        public static double CalcDoseTankArea()
        {
            // Fixed area of a circle of radius 4.25, about 56.745, independent of any input;
            // CalcBuildingError repeats the same expression.
            return Math.PI * (Math.Pow(4.25, 2));
        }

        public static double CalcBuildingError(double tankBuildingSize)
        {
            // Tank footprint as a percentage of the building size: a size of 200 gives
            // 56.745/200·100 ≈ 28.4.
            if (tankBuildingSize == 0)
                return 0;
            else 
                return Math.PI * (Math.Pow(4.25, 2)) / tankBuildingSize * 100;
        }

        public static double CalcTankBuildingCost(double tankBuildingSize,
            double tankBuildingUnitCost)
        {
            if (tankBuildingSize == 0 || tankBuildingUnitCost == 0)
                return 0;
            else
                return tankBuildingSize * tankBuildingUnitCost;
        }

        #endregion
        
        #region VI. Installation Costs, Total Capital Cost, and Annual O & M Cost

        public static double CalcKMnO4InstallationCost(double installationCostMultiplier,
            double calcKMnO4MixTankCost, double electricMixerUnitCost,
            double calcDoseTankCost, double calcTankBuildingCost, double dosingSkidCost,
            double cleanWaterTankCost, double eyeWashAndShowerCost, double buildingHeaterCost,
            double calcOtherCapitalItemsCost,
            double calcSecondaryContainmentCost)

        {
            // The multiplier is applied to the sum of ten capital items. The mix tank and mixer
            // are included here but not in CalcNaMnO4InstallationCost, which sums eight. This
            // result must exist before CalcKMnO4TotalCost is called, since that method takes it as
            // an input.
            if (installationCostMultiplier == 0)
                return 0;
            else
                return installationCostMultiplier * (calcKMnO4MixTankCost + electricMixerUnitCost + calcDoseTankCost + calcTankBuildingCost + dosingSkidCost
                    + cleanWaterTankCost + eyeWashAndShowerCost + buildingHeaterCost + calcOtherCapitalItemsCost + calcSecondaryContainmentCost);

        }

        public static double CalcNaMnO4InstallationCost(double installationCostMultiplier,
            double calcDoseTankCost, double calcTankBuildingCost, double dosingSkidCost,
            double cleanWaterTankCost, double eyeWashAndShowerCost, double buildingHeaterCost,
            double calcOtherCapitalItemsCost, double calcSecondaryContainmentCost)
        {
            if (installationCostMultiplier == 0)
                return 0;
            else
                return installationCostMultiplier * (calcDoseTankCost + calcTankBuildingCost + dosingSkidCost
                    + cleanWaterTankCost + eyeWashAndShowerCost + buildingHeaterCost + calcOtherCapitalItemsCost + calcSecondaryContainmentCost);

        }

        public static double CalcKMnO4TotalCost(double calcKMnO4MixTankCost, 
            double electricMixerUnitCost, double calcDoseTankCost,
            double cleanWaterTankCost, double eyeWashAndShowerCost, double dosingSkidCost, 
            double calcTankBuildingCost,
            double buildingHeaterCost, double calcKMnO4InstallationCost,
            double userSpecifiedInstallationCost, double calcSecondaryContainmentCost,
            double calcOtherCapitalItemsCost)
        {
            // The capital total is a plain sum of twelve values, so both the computed and the
            // user-specified installation costs are added; pass 0 for whichever is not wanted.
            return calcKMnO4MixTankCost + electricMixerUnitCost + calcDoseTankCost + cleanWaterTankCost 
                + eyeWashAndShowerCost
                + dosingSkidCost + calcTankBuildingCost + buildingHeaterCost + calcKMnO4InstallationCost 
                + userSpecifiedInstallationCost
                + calcSecondaryContainmentCost
                + calcOtherCapitalItemsCost;
        }

        public static double CalcNaMnO4TotalCost(double calcDoseTankCost,
            double cleanWaterTankCost, double eyeWashAndShowerCost, double dosingSkidCost,
            double calcTankBuildingCost,
            double buildingHeaterCost, double calcKMnO4InstallationCost,
            double userSpecifiedInstallationCost, double calcSecondaryContainmentCost,
            double calcOtherCapitalItemsCost)
        {
            // Ten-term sum without the mix tank and mixer; the installation amount arrives through
            // the parameter named calcKMnO4InstallationCost.
            return calcDoseTankCost + cleanWaterTankCost + eyeWashAndShowerCost 
                + dosingSkidCost + calcSecondaryContainmentCost + calcTankBuildingCost + buildingHeaterCost 
                + calcKMnO4InstallationCost + userSpecifiedInstallationCost
                + calcOtherCapitalItemsCost;

        }

        public static decimal CalcAnnualOandMCost(decimal OandMPercentage, decimal totalCapitalCost)
        {
            // Decimal arithmetic: 5 percent of 100000 gives 5000.
            if (OandMPercentage == 0 || totalCapitalCost == 0)
                return 0;
            else
                return (OandMPercentage / 100) * totalCapitalCost;
        }

        #endregion

        #region VII. Annual Chemical, Labor Electric Costs

        public static double CalChemicalAnnualCost(double calcPermanganateSolutionDose_LBS_PY,
            double permanganateUnitCost)
        {
            // No zero guard here: this is the plain product of annual usage and unit cost, e.g.
            // 876 × 3 = 2628.
            return calcPermanganateSolutionDose_LBS_PY * permanganateUnitCost;
        }

        public static double CalcAnnualElectricCost(double dosePumpWattage,
            double calcSystemOperationalTimeAnnualHours,
            double buildingHeaterWattage, double buildingHeaterOperationalTime,
            double electricityUnitCost)
        {
            // && binds tighter than ||, so the result is 0 when the pump and heater terms are both
            // zero, or when the unit cost is 0. Pump watts use annual hours directly, while heater
            // time is multiplied by 24. Example: 100 W for 8760 plus 1500 W for 90 gives (876 +
            // 3240) × 0.1 = 411.6.
            if ((dosePumpWattage == 0 || calcSystemOperationalTimeAnnualHours == 0)
                && (buildingHeaterWattage == 0 || buildingHeaterOperationalTime == 0)
                || electricityUnitCost == 0)
                return 0;
            else
                return (((dosePumpWattage / 1000) * calcSystemOperationalTimeAnnualHours)
                    + ((buildingHeaterWattage / 1000) * (buildingHeaterOperationalTime * 24)))
                        * electricityUnitCost;

        }

        #endregion

        #region VIII. Total Annualized Cost

        public static double CalcTotalAnnualCost(double calcKMnO4BulkAnnualCost, double calcKMnO4NonBulkAnnualCost,
            double calcNaMnO4Bulk20PercentAnnualCost, double calcNaMnO4Bulk40PercentAnnualCost,
            double calcNaMnO4NonBulk20PercentAnnualCost, double calcNaMnO4NonBulk40PercentAnnualCost,
            double calcOAndMCost, double userSpecifiedOAndMCost, double calcAnnualElectricCost, 
            double userSpecifiedAnnualElectricCost,            
            double calcOtherAnnualItemsCost)
        {
            // Every argument is added, including each chemical option and both the computed and
            // user-specified O&M and electric costs, so options not in use must be passed as 0.
            return calcKMnO4BulkAnnualCost + calcKMnO4NonBulkAnnualCost +
                calcNaMnO4Bulk20PercentAnnualCost + calcNaMnO4Bulk40PercentAnnualCost +
                calcNaMnO4NonBulk20PercentAnnualCost + calcNaMnO4NonBulk40PercentAnnualCost +
                calcOAndMCost + userSpecifiedOAndMCost + calcAnnualElectricCost + userSpecifiedAnnualElectricCost +
                calcOtherAnnualItemsCost;
        }

        #endregion

        #region IX. Recapitalization Costs

        public static decimal CalcRecapitalizationCost(double calculationPeriod, double netRateOfReturn,
            double inflationRate, double lifeCycleOfMaterial, decimal materialTotalCost,
            double percentReplacement)
        {
            if (calculationPeriod == 0 || lifeCycleOfMaterial == 0)
                return 0;
            else
            {
                // Same replacement schedule as LaborCalculations.CalcRecapitalizationCost, except
                // percentReplacement is folded into futureWorth; the present worth of each
                // replacement is the same product.
                int TotalItemsToRecap = (int)Math.Floor(calculationPeriod / lifeCycleOfMaterial);
                decimal[] futureWorth = new decimal[TotalItemsToRecap];
                decimal[] presentWorth = new decimal[TotalItemsToRecap];

                double currentYear = 0;

                for (int i = 0; i < TotalItemsToRecap; i++)
                {
                    currentYear = (i + 1) * lifeCycleOfMaterial;
                    futureWorth[i] = materialTotalCost * (decimal)(percentReplacement / 100) * (decimal)(Math.Pow(1 + (inflationRate / 100), currentYear));
                    presentWorth[i] = futureWorth[i] * (decimal)(Math.Pow(1 + (netRateOfReturn / 100), (-1 * currentYear)));
                }

                return presentWorth.Sum();
            }
        }

        #endregion

        #region X- Total Recapitalization Cost

        public static decimal CalcRecapitalizationCostTotal(decimal dosingPumpRecapCost, decimal storageBuildingRecapCost,
            decimal KMnO4MixTankRecapCost, decimal electricMixMotorRecapCost, decimal HDPEDoseTankRecapCost,
            decimal concreteSecContRecapCost, decimal cleanWaterTankRecapCost, decimal eyeWashStationRecapCost,
            decimal buildingHeaterRecapCost, decimal annualRecapCost, decimal otherItemsRecapCost)
        {
            // Plain decimal sum of eleven per-item amounts; an item not present is passed as 0 and
            // leaves the total unchanged.
            return dosingPumpRecapCost + storageBuildingRecapCost + KMnO4MixTankRecapCost + electricMixMotorRecapCost
                + HDPEDoseTankRecapCost + concreteSecContRecapCost + cleanWaterTankRecapCost + eyeWashStationRecapCost
                + buildingHeaterRecapCost + annualRecapCost + otherItemsRecapCost;
        }

        #endregion

        #region XI - Clear and Grub Area Calculations

        public static double CalcClearAndGrubArea(double userSpecifiedClearAndGrub)
        { 
            // Divides by 43560: 87120 gives 2, and 21780 gives 0.5.
            return userSpecifiedClearAndGrub / 43560;
        }
        #endregion
    }
}
