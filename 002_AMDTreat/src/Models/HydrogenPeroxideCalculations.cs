/*
 * Static formulas for sizing and costing a hydrogen peroxide dosing system. Each one takes plain
 * numbers and returns a single result, with no shared state. Outputs line up by name with later
 * inputs. Percent solution and density give pounds of peroxide per unit of solution, and with flow
 * and ferrous iron that gives a dose. The dose leads to daily and annual use, refill and reserve
 * days, and chemical cost. Tank volume leads to secondary volume, berm length and concrete volume.
 * Capital items sum to a subtotal that drives installation and O&M costs. Many methods return 0
 * when a listed input is 0, which in the dividing ones keeps a zero divisor out.
 */
using System;
using System.Linq;

namespace AMDTreat.Models;

public static class HydrogenPeroxideCalculations
{
    public static decimal CalcH2O2SolutionPricing(decimal density, decimal unitCostOfH2O2)
    {
        // Plain decimal product of the two inputs; density 9.2 and unit cost 0.5 give 4.6.
        return density * unitCostOfH2O2;
    }

    public static double CalcPercentSolution(double concentrationOfH2O2)
    {
        // Turns a percentage into a fraction, so 50 becomes 0.5; the zero check returns the same 0
        // the division would.
        if (concentrationOfH2O2 == 0)
        {
            return 0;
        }

        return concentrationOfH2O2 / 100;
    }

    public static double CalcLbsH2O2(double density, double percentSolution)
    {
        // Density times the fraction from CalcPercentSolution, e.g. 9.2 × 0.5 = 4.6, matching the
        // lbsH2O2 input of CalcHydrogenPeroxideDose.
        return density * percentSolution;
    }

    /// <summary>
    /// Every input, the ratio included, is in the zero guard, so a 0 ratio gives 0. Example: flow
    /// 100, ferrous iron 10, FeMass 55.85, ratio 2, H2O2Mass 34.01, lbsH2O2 5 gives
    /// 100*10*3.785/1000/55.85/2*34.01/453.59/5*3.785*1000 ≈ 1.92.
    /// </summary>
    public static double CalcHydrogenPeroxideDose(double typicalFlow, double ferrousIron, double FeMass, double ratio, double H2O2Mass, double lbsH2O2)
    {
        if (typicalFlow == 0 || ferrousIron == 0 || FeMass == 0 || ratio == 0 || H2O2Mass == 0 || lbsH2O2 == 0)
        {
            return 0;
        }

        // 3.785 is the litres-per-US-gallon factor and 453.59 the grams-per-pound factor; the
        // gallon factor is applied once on the flow side and once on the result.
        return typicalFlow * ferrousIron * 3.785 / 1000 / FeMass / ratio * H2O2Mass / 453.59 / lbsH2O2 * 3.785 * 1000;
    }

    public static double CalcDailyConsumption(double hydrogenPeroxideDose, double peroxideSystemOperationalTimeHours)
    {
        if (hydrogenPeroxideDose == 0 || peroxideSystemOperationalTimeHours == 0)
        {
            return 0;
        }

        // Scales the dose by 60 and the running hours, then divides by 1000 and 3.785; dose 1.92
        // over 24 hours gives 1.92×60×24/1000/3.785 ≈ 0.73.
        return hydrogenPeroxideDose * 60 * peroxideSystemOperationalTimeHours / 1000 / 3.785;
    }

    public static double CalcDailyConsumption_T(double titrationAmount, double typicalFlow, double peroxideSystemOperationalTimeHours)
    {
        // Hours are not in the guard, but 0 hours still yields 0 through the product; 0.01 × 100 ×
        // 60 × 8 = 480.
        if (titrationAmount == 0 || typicalFlow == 0)
        {
            return 0;
        }

        return titrationAmount * typicalFlow * 60 * peroxideSystemOperationalTimeHours;
    }

    public static double CalcAnnualConsumption(double dailyConsumption, double peroxideSystemOperationalTimeDays)
    {
        return dailyConsumption * peroxideSystemOperationalTimeDays;
    }

    public static double CalcAnnualConsumptionPerLbs(double annualConsumption, double density)
    {
        return annualConsumption * density;
    }

    public static double CalcPeroxideTankRefillFrequency(double tankVolume, double dailyConsumption)
    {
        if (tankVolume == 0 || dailyConsumption == 0)
        {
            return 0;
        }

        // Uses 80% of the tank; with the 20% in CalcPeroxideReserveCapacity the two add up to
        // tankVolume / dailyConsumption. Tank 1000 and use 50 give 16 here and 4 there.
        return 0.8 * tankVolume / dailyConsumption;
    }

    public static double CalcPeroxideReserveCapacity(double tankVolume, double dailyConsumption)
    {
        if (tankVolume == 0 || dailyConsumption == 0)
        {
            return 0;
        }

        return 0.2 * tankVolume / dailyConsumption;
    }

    public static decimal CalcHydrogenPeroixdeTankCost(decimal SSTankDefaultCost, decimal POLYTankDefaultCost, decimal userTankCost)
    {
        return SSTankDefaultCost + POLYTankDefaultCost + userTankCost;
    }

    public static double CalcSecondaryVolume(double tankVolume)
    {
        // 110% of the tank volume, so 1000 becomes 1100.
        return tankVolume * 0.1 + tankVolume;
    }

    public static double CalcBermLength(double secondaryVolume)
    {
        if (secondaryVolume == 0)
        {
            return 0;
        }

        // Dividing by 7.48 gallons per cubic foot gives cubic feet; dividing by 4 and taking the
        // square root gives a side length, e.g. 1100 → 36.76 → about 6.06.
        return Math.Sqrt(secondaryVolume / 7.48 / 4);
    }

    public static double CalcConcreteVolume(double bermLength)
    {
        if (bermLength == 0)
        {
            return 0;
        }

        // Continuing the example, 6.06 × 4 × 0.33 × 4 / 27 ≈ 1.19, where 27 turns cubic feet into
        // cubic yards.
        return bermLength * 4 * 0.33 * 4 / 27;
    }

    public static decimal CalcPolySecondaryContainment(decimal concreteVolume, decimal concreteSecondaryContainment)
    {
        return concreteVolume * concreteSecondaryContainment;
    }

    public static double CalcPolyTankArea()
    {
        // Returns a fixed value and takes no inputs.
        return 72.282;
    }

    public static double CalcBldgError(double polyTankArea, double storageBuildingSize)
    {
        if (polyTankArea == 0 || storageBuildingSize == 0)
        {
            return 0;
        }

        // Tank area as a percent of building size; 72.282 over a size of 100 gives about 72.28.
        return polyTankArea / storageBuildingSize * 100;
    }

    public static decimal CalcStorageBuildingCost(decimal storageBuildingSize, decimal storageBuildingUnitCost)
    {
        return storageBuildingSize * storageBuildingUnitCost;
    }

    public static double CalcExteriorConcretePadCost(double exteriorConcretePadSize, double exteriorConcretePadUnitCost)
    {
        // No zero guard; a 0 size or cost just makes the product 0. The division by 27 is the
        // cubic-feet-to-cubic-yards step.
        return exteriorConcretePadSize * .83 / 27 * exteriorConcretePadUnitCost;
    }

    public static decimal CalcCapitalSubTotal(decimal otherCapitalItems1Cost, decimal hydrogenPeroxideTankCost, decimal polySecondaryContainment, decimal storageBuildingCost, decimal HeatingSystemCost, decimal exteriorConcretePadCost, decimal cleanWaterTankCost, decimal eyeWashShowerCost, decimal dosingSkid)
    {
        return otherCapitalItems1Cost + hydrogenPeroxideTankCost + polySecondaryContainment + storageBuildingCost + HeatingSystemCost + exteriorConcretePadCost + cleanWaterTankCost + eyeWashShowerCost + dosingSkid;
    }

    public static decimal CalcSystemInstallationCost(decimal systemInstallationCostMultiplier, decimal capitalSubTotal)
    {
        if (systemInstallationCostMultiplier == 0 || capitalSubTotal == 0)
        {
            return 0;
        }

        // The multiplier is a percent: 25 on a 100000 subtotal gives 25000. CalcTotalCapitalCost
        // adds the subtotal back to give 125000, and CalcOandMCost applies its percent to that
        // total in the same way.
        return systemInstallationCostMultiplier / 100 * capitalSubTotal;
    }

    public static decimal CalcTotalCapitalCost(decimal systemInstallationCost, decimal capitalSubTotal)
    {
        return systemInstallationCost + capitalSubTotal;
    }

    public static decimal CalcOandMCost(decimal OandMMultiplier, decimal totalCapitalCost)
    {
        if (OandMMultiplier == 0 || totalCapitalCost == 0)
        {
            return 0;
        }

        return OandMMultiplier / 100 * totalCapitalCost;
    }

    public static decimal CalcHydrogenPeroxideChemicalCost(decimal hydrogenPeroxideUnitCost, decimal annualConsumptionPerLbs)
    {
        return hydrogenPeroxideUnitCost * annualConsumptionPerLbs;
    }

    public static decimal CalcSkidElectricCost(decimal dosingSkidPumpWattage, decimal operationalHours, decimal operationalDays, decimal unitCostOfElectricity)
    {
        if (dosingSkidPumpWattage == 0 || operationalHours == 0 || operationalDays == 0 || unitCostOfElectricity == 0)
        {
            return 0;
        }

        // Watts divided by 1000 gives kilowatts; 500 W for 8 hours on 365 days at 0.10 costs 0.5 ×
        // 8 × 365 × 0.10 = 146.
        return dosingSkidPumpWattage / 1000 * operationalHours * operationalDays * unitCostOfElectricity;
    }

    public static decimal CalcHeatElectricCost(decimal buildingHeaterWattage, decimal operationalHours, decimal buildingHeaterOperationalDays, decimal unitCostOfElectricity)
    {
        if (buildingHeaterWattage == 0 || buildingHeaterOperationalDays == 0 || unitCostOfElectricity == 0)
        {
            return 0;
        }

        // Runs the heater a fixed 24 hours a day, so 1500 W for 120 days at 0.10 gives 1.5 × 24 ×
        // 120 × 0.10 = 432.
        return buildingHeaterWattage / 1000 * 24 * buildingHeaterOperationalDays * unitCostOfElectricity;
    }

    public static decimal CalcAnnualElectricCost(decimal skidElectricCost, decimal heatElectricCost)
    {
        return skidElectricCost + heatElectricCost;
    }

    public static decimal CalcTotalAnnualCost(decimal otherAnnualItemsCost, decimal annualElectricCost, decimal hydrogenPeroxideChemicalCost, decimal OandMCost)
    {
        return otherAnnualItemsCost + annualElectricCost + hydrogenPeroxideChemicalCost + OandMCost;
    }

    public static decimal CalcRecapitalizationCost(double calculationPeriod, double netRateOfReturn, double inflationRate, double lifeCycleOfMaterial, decimal materialTotalCost, double percentReplacement)
    {
        if (calculationPeriod == 0 || lifeCycleOfMaterial == 0)
        {
            return 0;
        }

        // Counts the whole replacements in the period. A life longer than the period gives 0,
        // which leaves the arrays empty and the sum 0.
        var size = (int)Math.Floor(calculationPeriod / lifeCycleOfMaterial);

        var replacementValue = new decimal[size];
        var sinkingFund = new decimal[size];
        var timeElapsed = 0d;

        for (var i = 0; i < size; ++i)
        {
            // Replacement i falls at the end of life i+1, so a life of 10 over a period of 30
            // replaces at 10, 20 and 30.
            timeElapsed = (i + 1) * lifeCycleOfMaterial;

            replacementValue[i] = materialTotalCost * (decimal)Math.Pow(1 + inflationRate / 100, timeElapsed);
            // Inflates the cost to that time, takes the replaced percentage and discounts back at
            // the net rate. With 0% inflation and return, 50% replacement of 1000 over period 25
            // and life 10 gives two entries of 500, summing to 1000.
            sinkingFund[i] = replacementValue[i] * (decimal)(percentReplacement / 100) * (decimal)Math.Pow(1 + netRateOfReturn / 100, -1 * timeElapsed);
        }

        return sinkingFund.Sum();
    }

    public static decimal CalcRecapitalizationCostTotal(decimal recapitalizationCostDosingSkid, decimal recapitalizationCostStorageBuilding, decimal recapitalizationCostPolyTank, decimal recapitalizationCostConcreteSecContainer, decimal recapitalizationCostExternalConcretePad, decimal recapitalizationCostCleanWaterTank, decimal recapitalizationCostEyeWashStation, decimal recapitalizationCostBuildingHeater, decimal recapitalizationCostAnnual)
    {
        return recapitalizationCostDosingSkid + recapitalizationCostStorageBuilding + recapitalizationCostPolyTank + recapitalizationCostConcreteSecContainer + recapitalizationCostExternalConcretePad + recapitalizationCostCleanWaterTank + recapitalizationCostEyeWashStation + recapitalizationCostBuildingHeater + recapitalizationCostAnnual;
    }
}
