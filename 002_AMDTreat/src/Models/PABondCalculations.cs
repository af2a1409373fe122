using System;
using System.Linq;

namespace AMDTreat.Models
{
    /// <summary>
    /// Static class containing PA Bond Trust Fund calculation methods.
    /// Separated from ViewModel to keep calculation logic reusable and easily testable.
    /// Fund methodology: trust fund, insurance interest, bond interest.
    /// </summary>
    public static class PABondCalculations
    {
        /// <summary>
        /// Calculates the bond ratio = 100 - stock ratio
        /// </summary>
        public static double CalcBondRatio(double stockRatio)
        {
            // Ratios are percentages from 0 to 100. The formulas in this class match
            // PABondTrustFundCalculations line for line, so a change to one must be made in both,
            // or results will depend on which class a caller uses.
            return 100 - stockRatio;
        }

        /// <summary>
        /// Calculates the effective rate of return of the trust fund
        /// For PA: longer historical holding period average of annualized holding periods
        /// </summary>
        public static double CalcEffectiveRateOfReturnOfTrust(double stockRatio, double bondRatio, double trustFees)
        {
            // The 0.111 and 0.0525 multipliers apply 11.1% and 5.25% returns to percentage ratios.
            // 60/40 with 0.5 fees gives 8.26.
            double avgRateOfReturn = stockRatio * 0.111 + bondRatio * 0.0525;
            double effectiveRateOfTrustReturn = avgRateOfReturn - trustFees;
            return effectiveRateOfTrustReturn;
        }

        /// <summary>
        /// Calculates the Investment Volatility Index (IVI)
        /// </summary>
        public static double CalcInvestmentVolatilityIndex(double stockRatio, double bondRatio)
        {
            // The index ranges from 1.0 (all bonds) to 1.2 (all stocks) when the ratios sum to
            // 100.
            return (stockRatio / 100) * 1.2 + (bondRatio / 100) * 1;
        }

        /// <summary>
        /// Calculates the liability insurance annual premium for a trust fund
        /// </summary>
        public static double CalcTrustAnnualInsurance(double fullyFundedTrustTotalWithRecap, double liabilityInsuranceFactor)
        {
            // The factor is per thousand of the insured amount.
            return fullyFundedTrustTotalWithRecap * liabilityInsuranceFactor / 1000;
        }

        /// <summary>
        /// Calculates the liability insurance annual premium for a bond treatment method
        /// </summary>
        public static double CalcBondAnnualInsurance(double conventionalBondWithRecap, double liabilityInsuranceFactor)
        {
            return conventionalBondWithRecap * liabilityInsuranceFactor / 1000;
        }

        /// <summary>
        /// Calculates the present value of insurance premium for the trust fund
        /// </summary>
        public static double CalcPresentValueOfInsuranceForTrust(double trustAnnualInsurance, double effectiveRateOfReturnOfTrust, double inflationRate, double investmentVolatilityIndex)
        {
            // This is a perpetuity at the real rate plus one up-front premium, times the index. A
            // return equal to inflation divides by zero.
            return (trustAnnualInsurance / ((effectiveRateOfReturnOfTrust - inflationRate) / 100) + trustAnnualInsurance) * investmentVolatilityIndex;
        }

        /// <summary>
        /// Calculates the present value of insurance premium for the bond
        /// </summary>
        public static decimal CalcPresentValueOfInsuranceForBond(double bondAnnualInsurance, double inflationRate, double remainingTimeOnPermit, double bondRateOfReturn)
        {
            // If the bond rate equals inflation, the divisor is decimal zero and throws
            // DivideByZeroException.
            return (decimal)bondAnnualInsurance * (decimal)Math.Pow(inflationRate / 100 + 1, remainingTimeOnPermit) / (decimal)((bondRateOfReturn - inflationRate) / 100)
                + (decimal)bondAnnualInsurance * (decimal)Math.Pow(inflationRate / 100 + 1, remainingTimeOnPermit);
        }

        /// <summary>
        /// Calculates present value of recapitalization costs for conventional bond (from month 60 onward)
        /// </summary>
        public static decimal CalcPresentValueOfCapitalCostsForBond(decimal pVCapitalCostForBond, double inflationRate)
        {
            // This is five years of inflation: 1.03^5 ≈ 1.159 at 3%.
            return pVCapitalCostForBond * (decimal)Math.Pow(inflationRate / 100 + 1, 5);
        }

        /// <summary>
        /// Calculates conventional bond cost with O&M only (no recapitalization, no insurance)
        /// </summary>
        public static double CalcConventionalBondOandMOnly(double annualTreatmentCost, double inflationRate, double remainingTimeOnPermit, double bondRateOfReturn)
        {
            // Double arithmetic here means equal rates give infinity or NaN rather than throwing.
            return annualTreatmentCost * Math.Pow(inflationRate / 100 + 1, remainingTimeOnPermit) / ((bondRateOfReturn - inflationRate) / 100)
                + annualTreatmentCost * Math.Pow(inflationRate / 100 + 1, remainingTimeOnPermit);
        }

        /// <summary>
        /// Calculates conventional bond cost with recapitalization before insurance inclusion
        /// </summary>
        public static decimal CalcConventionalBondWithRecap(decimal conventionalBondOandMOnly, decimal pVCapitalCostForBond, double inflationRate)
        {
            // This must keep the same five-year factor as CalcPresentValueOfCapitalCostsForBond.
            return conventionalBondOandMOnly + pVCapitalCostForBond * (decimal)Math.Pow(inflationRate / 100 + 1, 5);
        }

        /// <summary>
        /// Calculates the final conventional bond cost with recap and insurance included
        /// </summary>
        public static decimal CalcConventionalBondTotalWithRecapAndInsurance(decimal conventionalBondWithRecap, double presentValueOfInsuranceForBond, double inflationRate)
        {
            // The insurance present value is carried forward by the same five years.
            return conventionalBondWithRecap + (decimal)presentValueOfInsuranceForBond * (decimal)Math.Pow(inflationRate / 100 + 1, 5);
        }

        /// <summary>
        /// Calculates the bond adjustment without recapitalization
        /// </summary>
        public static decimal CalcBondAdjustmentOandMOnly(decimal conventionalBondOandMOnly, decimal bond)
        {
            return conventionalBondOandMOnly - bond;
        }

        /// <summary>
        /// Calculates the bond adjustment with recapitalization
        /// </summary>
        public static decimal CalcBondAdjustmentWithRecap(decimal conventionalBondWithRecap, decimal bond)
        {
            return conventionalBondWithRecap - bond;
        }

        /// <summary>
        /// Calculates the bond adjustment with recap and insurance included
        /// </summary>
        public static decimal CalcBondAdjustmentTotalWithRecapAndInsurance(decimal conventionalBondTotalWithRecapAndInsurance, decimal bond)
        {
            return conventionalBondTotalWithRecapAndInsurance - bond;
        }

        /// <summary>
        /// Calculates trust fund cost with O&M only (no recapitalization, no insurance)
        /// </summary>
        public static decimal CalcFullyFundedTrustOandMOnly(decimal annualTreatmentCost, double effectiveRateOfReturnOfTrust, decimal inflationRate, decimal investmentVolatilityIndex)
        {
            // Decimal division throws DivideByZeroException when the return equals inflation.
            return (annualTreatmentCost / (((decimal)effectiveRateOfReturnOfTrust - inflationRate) / 100M) + annualTreatmentCost) * investmentVolatilityIndex;
        }

        /// <summary>
        /// Calculates trust fund cost with recapitalization before insurance inclusion
        /// </summary>
        public static decimal CalcFullyFundedTrustWithRecap(decimal fullyFundedTrustOandMOnly, decimal pVCapitalCostForTrust)
        {
            return fullyFundedTrustOandMOnly + pVCapitalCostForTrust;
        }

        /// <summary>
        /// Calculates the final trust fund cost with recap and insurance included
        /// </summary>
        public static decimal CalcFullyFundedTrustTotalWithRecapAndInsurance(decimal fullyFundedTrustWithRecap, decimal pVInsuranceForTrust)
        {
            return fullyFundedTrustWithRecap + pVInsuranceForTrust;
        }

        /// <summary>
        /// PA-specific recapitalization cost calculation.
        /// Number of replacements is the floor of calculationPeriod / lifeCycleOfMaterial, offset by the age of the item.
        /// </summary>
        public static decimal CalcRecapitalizationCost(double calculationPeriod, double netRateOfReturn, double inflationRate, double lifeCycleOfMaterial, decimal materialTotalCost, double percentReplacement, double analysisYear = 0, double yearInstalled = 0)
        {
            // Age is computed from the two years; an install year or an analysis year of zero is
            // unset and gives no offset, as it does for the analysis-year check. Analysis year 2020
            // and installation in 2015 give an age of 5.
            double ageItem = yearInstalled > 0 && analysisYear > 0 ? analysisYear - yearInstalled : 0;
            if (calculationPeriod <= 0 || lifeCycleOfMaterial <= 0)
                return 0;

            // The floor drops partial cycles; age adds none, and a replacement it moves to or before
            // the analysis year is skipped.
            int numberOfRecaps = (int)Math.Floor(calculationPeriod / lifeCycleOfMaterial);
            if (numberOfRecaps <= 0)
                return 0;

            decimal totalPv = 0;
            for (int k = 0; k < numberOfRecaps; k++)
            {
                // (k + 1) makes the first replacement one full life cycle out. With age 5, life 10
                // and period 30, the exponents are 5, 15 and 25.
                double timeSinceInstallation = (k + 1) * lifeCycleOfMaterial - ageItem; // net exponent
                if (timeSinceInstallation <= 0)
                    continue;
                decimal futureCost = materialTotalCost * (decimal)Math.Pow(1 + inflationRate / 100.0, timeSinceInstallation)
                                                    * (decimal)(percentReplacement / 100.0);
                // The same exponent inflates and discounts, so the result depends only on
                // ((1+i)/(1+r))^t.
                decimal pvCost = futureCost * (decimal)Math.Pow(1 + netRateOfReturn / 100.0, -timeSinceInstallation);
                totalPv += pvCost;
            }

            return totalPv;
        }
    }
}
