/*
 * Turns a polymer dose and a water flow into the amounts, pump rates, package counts and costs of
 * a polymer feed system, for three feed types: dry polymer, neat emulsion and pre-diluted
 * emulsion. The methods hold no state; the caller chains them by passing one method's result into
 * the next. The usual chain goes from dose to an hourly mass, then to daily and annual figures,
 * and from those to package counts. Cost methods then add capital items, apply percentage
 * multipliers and discount future replacements. Many methods return 0 when a key input is 0, which
 * also keeps them from dividing by zero.
 */
using System;
using System.Linq;
using System.Resources;


namespace AMDTreat.Models
{
    public static class PolymerCalculations
    {
        #region Volumetric Calculations

        /// <summary>
        /// Multiplies hours run per day by days run per year, so 24 hours over 365 days gives 8760
        /// annual hours.
        /// </summary>
        public static double CalcSystemOperationalTimeAnnualHours(double systemOperationalTimeHours, double systemOperationalTimeDays)
        {
            return systemOperationalTimeHours * systemOperationalTimeDays;
        }

        /// <summary>
        /// Calculates the polymer dose corrected for percent activity
        /// </summary>
        /// <param name="polymerActivity">The percent activity of the dry polymer as packaged</param>
        /// <param name="targetDose">The designed polymer dose for a given AMD application in ppm</param>
        public static double CalcCorrectedDoseForActivity(double targetDose, double polymerActivity)
        {
            // A zero activity would otherwise divide by zero, and a zero dose needs no correction.
            if (targetDose == 0 || polymerActivity == 0)
            {
                return 0;
            }
            else
            {
                // Activity is a percent, so it is divided by 100 first, e.g. 2 ppm at 40% activity
                // gives 2 / 0.4 = 5.
                return (targetDose / (polymerActivity / 100));
            }
        }


        /// <summary>
        /// Calculates Polymer hourly requirement
        /// </summary>
        /// <param name="typicalFlow">Typical flow rate of water treated by the system</param>
        /// <param name="targetDose">The designed polymer dose for a given AMD application in ppm, corrected by percent activity</param>
        /// <param name="waterDensity">The density of water, constant </param>
        public static double CalcPolymerHourlyRequirement(double typicalFlow, double targetDose, double waterDensity)
        {
            // With a zero dose the polymer need is zero whatever the flow, so the method returns
            // early.
            if (targetDose == 0)
            {
                return 0;
            }
            else
            {
                // The dose in ppm is turned into a fraction by dividing by one million, the factor
                // 60 scales a per-minute flow to an hour, and water density turns that into a
                // mass. For example, flow 1000, dose 5 and density 8.34 give 1000 × 0.000005 × 60
                // × 8.34 = 2.502.
                return typicalFlow * (targetDose / 1000000) * 60 * waterDensity;
            }
        }

        /// <summary>
        /// Spreads the hourly need over the hours the system runs each day, so 2.5 per hour over 24
        /// hours gives 60.
        /// </summary>
        public static double CalcPolymerDailyRequirement(double polymerHourlyRequirement, double systemOperationalTimeHours)
        {
            return polymerHourlyRequirement * systemOperationalTimeHours;
        }

        /// <summary>
        /// Annual need is the daily need times the days run per year, so the daily result of
        /// CalcPolymerDailyRequirement goes in here.
        /// </summary>
        public static double CalcPolymerAnnualRequirement(double polymerDailyRequirement, double systemOperationalTimeDays)
        {
            return polymerDailyRequirement * systemOperationalTimeDays;
        }

        /// <summary>
        /// Divides one 55-unit bag by the daily need, so 2.5 per day lasts 22 days; a zero need
        /// returns 0 instead of dividing by zero.
        /// </summary>
        public static double CalcDaysPer55LbsBag(double polymerDailyRequirement)
        {
            if (polymerDailyRequirement == 0)
            {
                return 0;
            }
            else
            {
                return 55 / polymerDailyRequirement;
            }
        }

        /// <summary>
        /// The result is fractional and is not rounded up to whole bags, so 1000 a year gives about
        /// 18.18 bags.
        /// </summary>
        public static double CalcAnnual55LbsBagQuantity(double polymerAnnualRequirement)
        {
            if (polymerAnnualRequirement == 0)
            {
                return 0;
            }
            else
            {
                return polymerAnnualRequirement / 55;
            }
        }

        /// <summary>
        /// Same approach as the 55 bag, using a 1650 sack, so 60 per day lasts 27.5 days.
        /// </summary>
        public static double CalcDaysPer1650LbsSuperSac(double polymerDailyRequirement)
        {
            if (polymerDailyRequirement == 0)
            {
                return 0;
            }
            else
            {
                return 1650 / polymerDailyRequirement;
            }
        }

        /// <summary>
        /// Returns a fractional sack count, for example 21900 a year gives 13.27 sacks.
        /// </summary>
        public static double CalcAnnual1650LbsSuperSacQuantity(double polymerAnnualRequirement)
        {
            if (polymerAnnualRequirement == 0)
            {
                return 0;
            }
            else
            {
                return polymerAnnualRequirement / 1650;
            }
        }

        /// <summary>
        /// The guard does not test dryPolymerDensity, so a zero there reaches the division below.
        /// </summary>
        public static double CalcMakeDownWaterQuantity(double polymerDailyRequirement, double dryPolymerMDSolutionStrength, double waterDensity, double dryPolymerDensity)
        {
            if (polymerDailyRequirement == 0 || dryPolymerMDSolutionStrength == 0 || waterDensity == 0)
            {
                return 0;
            }
            else
            {
                // The daily polymer divided by the strength fraction gives the mass of made-down
                // solution, and dividing by water density gives its volume. The polymer's own
                // volume is then subtracted to leave the water. For example, 10 at 0.5% with water
                // density 8.34 and polymer density 6 gives 2000 / 8.34 − 10 / 6 ≈ 239.81 − 1.67 =
                // 238.14.
                return (polymerDailyRequirement / (dryPolymerMDSolutionStrength / 100) / waterDensity) - 
                    (polymerDailyRequirement / dryPolymerDensity);
            }
        }

        public static double CalcMadeDownPolymerSolutionDensity(double polymerHourlyRequirement, double makeDownWaterQuantity, double waterDensity, double dryPolymerDensity)
        {
            if (polymerHourlyRequirement == 0 || makeDownWaterQuantity == 0 || waterDensity == 0 || dryPolymerDensity == 0)
            {
                return 0;
            }
            else
            {
                // Divides the hourly mass of polymer plus water by their hourly volume. Make-down
                // water is a daily quantity, so it is divided by 24 first. For example, hourly
                // 0.5, water 240, water density 8.34 and polymer density 6 give (0.5 + 10 × 8.34)
                // / (10 + 0.0833) ≈ 83.9 / 10.08 ≈ 8.32.
                return (polymerHourlyRequirement + (makeDownWaterQuantity / 24) * waterDensity) / 
                    ((makeDownWaterQuantity / 24) + (polymerHourlyRequirement / dryPolymerDensity));
            }
        }

        public static double CalcDryPolymerHourlyPumpRate(double polymerHourlyRequirement, double dryPolymerMDSolutionStrength)
        {
            if (polymerHourlyRequirement == 0 || dryPolymerMDSolutionStrength == 0)
            {
                return 0;
            }
            else
            {
                // Hourly mass of solution pumped, found as the polymer mass divided by the
                // strength fraction, so 0.5 at 0.5% gives 100.
                return polymerHourlyRequirement / (dryPolymerMDSolutionStrength / 100);
            }
        }

        /// <summary>
        /// Multiplies the hourly pump mass by daily run hours.
        /// </summary>
        public static double CalcDryPolymerDailyPumpRate(double dryPolymerHourlyPumpRate, double systemOperationalTimeHours)
        {
            return dryPolymerHourlyPumpRate * systemOperationalTimeHours;
        }

        /// <summary>
        /// Multiplies the daily pump mass by days run per year.
        /// </summary>
        public static double CalcDryPolymerAnnualPumpRate(double dryPolymerDailyPumpRate, double systemOperationalTimeDays)
        {
            return dryPolymerDailyPumpRate * systemOperationalTimeDays;
        }
        /// <summary>
        /// The input is the hourly mass from CalcDryPolymerHourlyPumpRate and the divisor is the
        /// solution density from CalcMadeDownPolymerSolutionDensity. For example, 100 / 8.32 ≈
        /// 12.02.
        /// </summary>
        public static double CalcDryPolymerGPHPumpRate(double dryPolymerHourlyPumpRate, double madeDownPolymerSolutionDensity)
        {
            if(dryPolymerHourlyPumpRate == 0 || madeDownPolymerSolutionDensity == 0)
            {
                return 0;
            }
            else
            {
                return dryPolymerHourlyPumpRate / madeDownPolymerSolutionDensity;
            }
        }

        /// <summary>
        /// A per-hour rate divided by 60 gives the per-minute rate, so 12.02 becomes about 0.2.
        /// </summary>
        public static double CalcDryPolymerGPMPumpRate(double dryPolymerGPHPumpRate)
        {
            if(dryPolymerGPHPumpRate == 0)
            {
                return 0;
            }
            else
            {
                return dryPolymerGPHPumpRate / 60;
            }
        }

        /// <summary>
        /// The hourly volume times daily run hours gives the daily volume.
        /// </summary>
        public static double CalcDryPolymerGPDPumpRate(double dryPolymerGPHPumpRate, double systemOperationalTimeHours)
        {
            return dryPolymerGPHPumpRate * systemOperationalTimeHours;
        }

        /// <summary>
        /// Every input is guarded against zero because both the strength and the make-down water
        /// quantity appear as divisors.
        /// </summary>
        public static double CalcDryPolymerPushWaterGPH(double polymerHourlyRequirement, double dryPolymerPushWaterSolutionStrength, double polymerDailyRequirement, double makeDownWaterQuantity)
        {
            if (polymerHourlyRequirement == 0 || dryPolymerPushWaterSolutionStrength == 0 || polymerDailyRequirement == 0 || makeDownWaterQuantity == 0)
            {
                return 0;
            }
            else
            {
                // The first term divides the hourly polymer by the push-water strength fraction
                // and then by the constant 8.334. The second term subtracts an amount built from
                // the daily requirement and the make-down water, each spread over 24 hours. A
                // negative result is returned as it is.
                return (polymerHourlyRequirement / (dryPolymerPushWaterSolutionStrength / 100)) / 8.334 -
                    ((polymerDailyRequirement / makeDownWaterQuantity / 24) + (makeDownWaterQuantity / 24));
            }
        }

        /// <summary>
        /// Converts the hourly push water from CalcDryPolymerPushWaterGPH to a per-minute figure.
        /// </summary>
        public static double CalcDryPolymerPushWaterGPM(double dryPolymerPushWaterGPH)
        {
            if (dryPolymerPushWaterGPH == 0)
            {
                return 0;
            }
            else
            {
                return dryPolymerPushWaterGPH / 60;
            }
        }

        /// <summary>
        /// Hourly push water times daily run hours.
        /// </summary>
        public static double CalcDryPolymerPushWaterGPD(double dryPolymerPushWaterGPH, double systemOperationalTimeHours)
        {
            return dryPolymerPushWaterGPH * systemOperationalTimeHours;
        }

        /// <summary>
        /// Works in decimal, so the caller passes the daily pump rate as a decimal rather than the
        /// double from CalcDryPolymerDailyPumpRate.
        /// </summary>
        public static decimal CalcDryPolymerDayTankSize(decimal dryPolymerDailyPumpRate)
        {
            if (dryPolymerDailyPumpRate == 0)
            {
                return 0;
            }
            else
            {
                // Adds a 20% margin before sizing the tank.
                dryPolymerDailyPumpRate = dryPolymerDailyPumpRate * (decimal)1.2;

                decimal test1 = dryPolymerDailyPumpRate % 100;

                // A remainder of 1 to 49 above a hundred has 100 added, so the later rounding goes
                // up instead of down. For example, 200 becomes 240, the remainder 40 lifts it to
                // 340, and rounding gives 300.
                if (test1 > 0 && test1 < 50)
                {
                    dryPolymerDailyPumpRate = dryPolymerDailyPumpRate + 100;
                }

                // Math.Round on a decimal rounds halves to the even number by default, so a
                // remainder of exactly 50 can go either way. For example, 450 becomes 400 while
                // 550 becomes 600. Remainders above 50 round up, so 360 becomes 400.
                return (Math.Round(dryPolymerDailyPumpRate / 100)) * 100;
            }
        }

        public static double CalcGPHVolumeEmulsionPolymerRequirement(double polymerHourlyRequirement, double emulsionPolymerNeatDensity)
        {
            if (polymerHourlyRequirement == 0 || emulsionPolymerNeatDensity == 0)
            {
                return 0;
            }
            else
            {
                // Mass per hour divided by the neat emulsion density gives the hourly volume, so
                // 0.5 at density 8.5 is about 0.0588.
                return polymerHourlyRequirement / emulsionPolymerNeatDensity;
            }
        }

        /// <summary>
        /// Converts the hourly emulsion volume to a per-minute figure, which
        /// CalcEmulsionPolymerPushWaterGPM takes as input.
        /// </summary>
        public static double CalcGPMVolumeEmulsionPolymerRequirement(double GPHVolumeEmulsionPolymerRequirement)
        {
            if(GPHVolumeEmulsionPolymerRequirement == 0)
            {
                return 0;
            }
            else
            {
                return GPHVolumeEmulsionPolymerRequirement / 60;
            }
        }

        /// <summary>
        /// Hourly volume times daily run hours.
        /// </summary>
        public static double CalcGPDVolumeEmulsionPolymerRequirement(double GPHVolumeEmulsionPolymerRequirement, double systemOperationalTimeHours)
        {
            return GPHVolumeEmulsionPolymerRequirement * systemOperationalTimeHours;
        }

        /// <summary>
        /// Daily volume times days run per year.
        /// </summary>
        public static double CalcGPYVolumeEmulsionPolymerRequirement(double GPDVolumeEmulsionPolymerRequirement, double systemOperationalTimeDays)
        {
            return GPDVolumeEmulsionPolymerRequirement * systemOperationalTimeDays;
        }

        /// <summary>
        /// Divides 275 by the daily volume, so a daily volume of 5 empties one tote in 55 days.
        /// </summary>
        public static double CalcDaysPerEmulsionPolymerTote(double GPDVolumeEmulsionPolymerRequirement)
        {
            if (GPDVolumeEmulsionPolymerRequirement == 0)
            {
                return 0;
            }
            else
            {
                return 275 / GPDVolumeEmulsionPolymerRequirement;
            }
        }

        /// <summary>
        /// Returns the annual volume divided by 275, left fractional.
        /// </summary>
        public static double CalcAnnualEmulsionPolymerTotesQuantity(double GPYVolumeEmulsionPolymerRequirement)
        {
            if (GPYVolumeEmulsionPolymerRequirement == 0)
            {
                return 0;
            }
            else
            {
                return GPYVolumeEmulsionPolymerRequirement / 275;
            }
        }

        public static double CalcEmulsionPolymerPushWaterGPM(double GPMVolumeEmulsionPolymerRequirement, double emulsionPolymerPWSolutionStrength)
        {
            if (GPMVolumeEmulsionPolymerRequirement == 0 || emulsionPolymerPWSolutionStrength == 0)
            {
                return 0;
            }
            else
            {
                // Finds the total diluted flow at the push-water strength, then takes away the
                // polymer already in it. For example, 0.1 at 1% gives 10 − 0.1 = 9.9.
                return (GPMVolumeEmulsionPolymerRequirement / (emulsionPolymerPWSolutionStrength / 100)) - GPMVolumeEmulsionPolymerRequirement;
            }
        }

        /// <summary>
        /// Returns the per-minute push water times 60, with no zero guard because a zero input
        /// already gives zero.
        /// </summary>
        public static double CalcEmulsionPolymerPushWaterGPH(double emulsionPolymerPushWaterGPM)
        {
            return emulsionPolymerPushWaterGPM * 60;
        }

        /// <summary>
        /// Hourly push water times daily run hours.
        /// </summary>
        public static double CalcEmulsionPolymerPushWaterGPD(double emulsionPolymerPushWaterGPH, double systemOperationalTimeHours)
        {
            return emulsionPolymerPushWaterGPH * systemOperationalTimeHours;
        }

        /// <summary>
        /// Calculates Volume of Pre-Diluted one gallon blended emulsion polymer
        /// </summary>
        public static double CalcGPHVolumePreDilutedEmulsionRequirement(double polymerHourlyRequirement, double preDilutedPolymerSolutionStrength, double preDilutedPolymerDensity)
        {
            // Any zero input returns 0, because the strength and density form the divisor.
            if (polymerHourlyRequirement == 0 || preDilutedPolymerSolutionStrength == 0 || preDilutedPolymerDensity == 0)
            {
                return 0;
            }
            else
            {
                // Polymer mass per hour divided by the active mass in one volume of blend
                // (strength fraction times density) gives the blend volume per hour. For example,
                // 0.5 at 40% and 8.5 gives 0.5 / 3.4 ≈ 0.147.
                return polymerHourlyRequirement / ((preDilutedPolymerSolutionStrength / 100) * preDilutedPolymerDensity);
            }
        }

        /// <summary>
        /// Converts the hourly pre-diluted volume to a per-minute figure.
        /// </summary>
        public static double CalcGPMVolumePreDilutedEmulsionRequirement(double GPHVolumePreDilutedEmulsionRequirement)
        {
            if (GPHVolumePreDilutedEmulsionRequirement == 0)
            {
                return 0;
            }
            else
            {
                return GPHVolumePreDilutedEmulsionRequirement / 60;
            }
        }

        /// <summary>
        /// Hourly pre-diluted volume times daily run hours.
        /// </summary>
        public static double CalcGPDVolumePreDilutedEmulsionRequirement(double GPHVolumePreDilutedEmulsionRequirement, double systemOperationalTimeHours)
        {
            return GPHVolumePreDilutedEmulsionRequirement * systemOperationalTimeHours;
        }

        /// <summary>
        /// Daily pre-diluted volume times days run per year.
        /// </summary>
        public static double CalcGPYVolumePreDilutedEmulsionRequirement(double GPDVolumePreDilutedEmulsionRequirement, double systemOperationalTimeDays)
        {
            return GPDVolumePreDilutedEmulsionRequirement * systemOperationalTimeDays;
        }

        public static double CalcAnnualPreDilutedEmulsionRequirement(double GPYVolumePreDilutedEmulsionRequirement, double preDilutedEmulsionDensity)
        {
            // Turns the annual volume back into a mass by multiplying by the blend density.
            return GPYVolumePreDilutedEmulsionRequirement * preDilutedEmulsionDensity;
        }

        /// <summary>
        /// Divides 275 by the daily pre-diluted volume to give days per tote.
        /// </summary>
        public static double CalcDaysPerPreDilutedEmulsionTote(double GPDVolumePreDilutedEmulsionRequirement)
        {
            if (GPDVolumePreDilutedEmulsionRequirement == 0)
            {
                return 0;
            }
            else
            {
                return 275 / GPDVolumePreDilutedEmulsionRequirement;
            }
        }

        /// <summary>
        /// Annual pre-diluted volume divided by 275, left fractional.
        /// </summary>
        public static double CalcAnnualPreDilutedEmulsionTotesQuantity(double GPYVolumePreDilutedEmulsionRequirement)
        {
            if (GPYVolumePreDilutedEmulsionRequirement == 0)
            {
                return 0;
            }
            else
            {
                return GPYVolumePreDilutedEmulsionRequirement / 275;
            }
        }
        #endregion

        #region Capital Costs
        /// <summary>
        /// The super-sac setup costs the automatic make-down unit plus its feeder.
        /// </summary>
        public static double CalcDryPolymerSuperSacAutomaticMDS(double dryPolymerAutomaticMakeDownUnitCost, double automaticFeederCost)
        {
            return dryPolymerAutomaticMakeDownUnitCost + automaticFeederCost;
        }
        /// <summary>
        /// The bag setup costs only the automatic make-down unit, with no feeder added.
        /// </summary>
        public static double CalcDryPolymerBagsAutomaticMDS(double dryPolymerAutomaticMakeDownUnitCost)
        {
            return dryPolymerAutomaticMakeDownUnitCost;
        }
        /// <summary>
        /// Prices the manual system as a unit cost times the day tank size from
        /// CalcDryPolymerDayTankSize, so 2.5 per unit for a 300 tank gives 750.
        /// </summary>
        public static decimal CalcDryPolymerManualMDS(decimal dryTankAndMixUnitCost, decimal dryPolymerDayTankSize)
        {
            return (dryTankAndMixUnitCost * dryPolymerDayTankSize);
        }
        public static decimal CalcPreDilutedPolymerEquipmentCost(double dosingPumpQuantity, double dosingPumpUnitCost, double inlineStaticMixerQuantity, double inlineStaticMixerUnitCost)
        {
            // Each double product is converted to decimal on its own before the sum. A product
            // outside decimal's range throws OverflowException on that cast.
            return (decimal)(dosingPumpQuantity * dosingPumpUnitCost) + (decimal)(inlineStaticMixerQuantity * inlineStaticMixerUnitCost);
        }

        public static double CalcSubTotalCapitalCosts(double dryPolymerManualMDS, double dryPolymerManualPumpAndMixCost, double dryPolymerManualUserCost,
                                                        double dryPolymerAutomaticUserCost, double dryPolymerSuperSacAutomaticMDS, double dryPolymerBagsAutomaticMDS,
                                                        double dryPolymerAutomaticPumpSkidCost, double dryPolymerAutomaticPumpSkidUserCost,
                                                        double dryPolymerManualPumpAndMixUserCost, double emulsionPolymerBlendingAndPumpSkidCost,
                                                        double emulsionPolymerBlendingAndPumpSkidUserCost, double preDilutedPolymerEquipmentCost,
                                                        double preDilutedPolymerEquipmentUserCost, double otherCapitalItemsCost)
        {
            // All fourteen items are added with no weighting, so the caller must pass zero for
            // every feed option or user override that does not apply, or it is counted twice.
            return (dryPolymerManualMDS + dryPolymerManualPumpAndMixCost + dryPolymerManualUserCost +
                    dryPolymerAutomaticUserCost + dryPolymerSuperSacAutomaticMDS + dryPolymerBagsAutomaticMDS +
                    dryPolymerAutomaticPumpSkidCost + dryPolymerAutomaticPumpSkidUserCost +
                    dryPolymerManualPumpAndMixUserCost + emulsionPolymerBlendingAndPumpSkidCost +
                    emulsionPolymerBlendingAndPumpSkidUserCost + preDilutedPolymerEquipmentCost +
                    preDilutedPolymerEquipmentUserCost + otherCapitalItemsCost);
        }

        public static decimal CalcTotalSystemInstallationCost(decimal costMultiplier, decimal subTotalCapitalCosts)
        {
            // Either input at zero returns 0 rather than a scaled amount.
            if (costMultiplier == 0 || subTotalCapitalCosts == 0)
            {
                return 0;
            }
            else
            {
                // The multiplier is a percentage of the subtotal, so 15 on a subtotal of 20000
                // gives 3000.
                return ((decimal)costMultiplier * (decimal)subTotalCapitalCosts) / 100;
            }
        }

        public static double CalcTotalCapitalCost(double totalSystemInstallationCost, double systemInstallationUserCost, double subTotalCapitalCosts)
        {
            // Adds the computed installation cost, any user installation cost and the subtotal.
            return totalSystemInstallationCost + systemInstallationUserCost + subTotalCapitalCosts;
        }
        #endregion
    
        #region Annual Costs
        public static decimal CalcPolymerAnnualCost(decimal polymerAnnualRequirement, decimal polymerUnitCost)
        {
            // Annual mass times unit cost, done in decimal.
            return (decimal)polymerAnnualRequirement * (decimal)polymerUnitCost;
        }

        public static decimal CalcAnnualOandMCost(decimal OandMPercentage, decimal totalCapitalCost)
        {
            if (OandMPercentage == 0 || totalCapitalCost == 0)
            {
                return 0;
            }
            else
            {
                // O&M is a yearly percentage of total capital, so 5% of 50000 gives 2500.
                return ((decimal)OandMPercentage / 100) * totalCapitalCost;
            }
        }

        public static decimal CalcAnnualElectricCost(double systemOperationalTimeAnnualHours, double polymerPumpPower, double electricalUnitCost)
        {
            if (systemOperationalTimeAnnualHours == 0 || polymerPumpPower == 0 || electricalUnitCost == 0)
            {
                return 0;
            }
            else
            {
                // Power is divided by 1000 before it is multiplied by run hours and unit cost. For
                // example, 8760 hours, 500 and 0.1 give 8760 × 0.5 × 0.1 = 438. The double result
                // is cast to decimal.
                return (decimal)(systemOperationalTimeAnnualHours * (polymerPumpPower / 1000) * electricalUnitCost);
            }
        }

        /// <summary>
        /// Calculates total cost of water required for MD and Pushwater
        /// </summary>
        public static double CalcWaterCost(double MDPushWaterUnitCost, double polymerWaterCost, double systemOperationalTimeAnnualDays)
        {
            // A zero unit cost, quantity or day count returns 0.
            if (MDPushWaterUnitCost == 0 || polymerWaterCost == 0 || systemOperationalTimeAnnualDays == 0)
            {
                return 0;
            }
            else
            {
                // Annual quantity (daily quantity times days) divided by 1000, times the unit
                // cost, so the unit cost is priced per thousand. For example, 5 × 240 × 365 / 1000
                // = 438.
                return MDPushWaterUnitCost * (polymerWaterCost * systemOperationalTimeAnnualDays) / 1000;
            }
        }

        public static double CalcPolymerSystemTotalWaterCost(double dryPolymerMDWaterCost, double dryPolymerPushWaterCost, double emulsionPolymerPushWaterCost)
        {
            // Adds the three water costs: dry make-down, dry push water and emulsion push water.
            return dryPolymerMDWaterCost + dryPolymerPushWaterCost + emulsionPolymerPushWaterCost;
        }

        public static double CalcTotalAnnualCost(double otherAnnualItems, double userSpecifiedWaterCost, double polymerSystemTotalWaterCost,
                                                    double userSpecifiedElectricCost, double annualElectricCost, double userSpecifiedOandMCost,
                                                    double annualOandMCost, double userSpecifiedPolymerAnnualCost, double preDilutedPolymerAnnualCost,
                                                    double emulsionPolymerAnnualCost, double dryPolymerSuperSacAnnualCost, double dryPolymer55LbsBagAnnualCost)
        {
            // Computed and user-specified figures for the same cost are both added, so the caller
            // zeroes whichever one is not in use.
            return otherAnnualItems + userSpecifiedWaterCost + polymerSystemTotalWaterCost +
                    userSpecifiedElectricCost + annualElectricCost + userSpecifiedOandMCost +
                    annualOandMCost + userSpecifiedPolymerAnnualCost + preDilutedPolymerAnnualCost +
                    emulsionPolymerAnnualCost + dryPolymerSuperSacAnnualCost + dryPolymer55LbsBagAnnualCost;
        }
        #endregion

        #region Recapitalization Costs
        public static decimal CalcRecapitalizationCost(double calculationPeriod, double netRateOfReturn, double inflationRate, double lifeCycleOfMaterial, decimal materialTotalCost, double percentReplacement)
        {
            // A zero period or zero life cycle returns 0. A zero life cycle would otherwise divide
            // by zero.
            if (calculationPeriod == 0 || lifeCycleOfMaterial == 0)
            {
                return 0;
            }
            else
            {
                // Counts the whole replacements that fit in the period, so 30 years over a 10-year
                // life gives 3, at years 10, 20 and 30. A life longer than the period gives 0,
                // empty arrays and a sum of 0.
                int ri = (int)Math.Floor(calculationPeriod / lifeCycleOfMaterial);

                decimal[] recapitalizationCostArray = new decimal[ri];
                decimal[] recapitalizationCostDiscountedArray = new decimal[ri];

                double j = 0;

                for (int i = 0; i < ri; i++)
                {
                    // Each replacement happens at the end of a full life cycle, so the k-th one
                    // falls at year k × life.
                    j = (i + 1) * lifeCycleOfMaterial;

                    // Takes the replaced share of the cost and inflates it compounded to year j.
                    recapitalizationCostArray[i] = materialTotalCost * (decimal)(percentReplacement / 100) * (decimal)Math.Pow(1 + inflationRate / 100, j);
                    // Discounts back to the present at the net rate of return. With cost 1000,
                    // 100% replaced, 3% inflation, 5% return, a 10-year life and a 20-year period,
                    // the terms are about 825.05 and 680.70.
                    recapitalizationCostDiscountedArray[i] = recapitalizationCostArray[i] * (decimal)Math.Pow(1 + netRateOfReturn / 100, -1 * j);
                }
                // Sums the present values, which is about 1505.75 in the example.
                return recapitalizationCostDiscountedArray.Sum();
            }
        }

        #endregion

        #region Supporting Calculations
        public static double CalcClearAndGrubArea(double userSpecifiedClearAndGrub)
        {
            // Divides the user-specified amount by 43560.
            return userSpecifiedClearAndGrub / 43560;
        }
        #endregion
    }
}
