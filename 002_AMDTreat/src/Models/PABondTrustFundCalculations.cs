using System;
using System.Linq;

namespace AMDTreat.Models
{
    /// <summary>
    /// Static class containing PA Bond Trust Fund calculation methods.
    /// Separated from ViewModel to keep calculation logic reusable and easily testable.
    /// Fund methodology: trust fund, insurance interest, bond interest.
    /// </summary>
    public static class PABondTrustFundCalculations
    {
        /// <summary>
        /// Calculates the bond ratio = 100 - stock ratio
        /// </summary>
        public static double CalcBondRatio(double stockRatio)
        {
            // Ratios are percentages from 0 to 100, so a stock ratio of 60 gives a bond ratio of
            // 40.
            return 100 - stockRatio;
        }

        /// <summary>
        /// Calculates the effective rate of return of the trust fund
        /// For PA: longer historical holding period average of annualized holding periods
        /// </summary>
        public static double CalcEffectiveRateOfReturnOfTrust(double stockRatio, double bondRatio, double trustFees)
        {
            // Ratios are percentages, so stockRatio * 0.111 is the stock share times an 11.1%
            // return. Trust fees are subtracted in percentage points: 60/40 with 0.5 fees gives
            // 6.66 + 2.1 - 0.5 = 8.26.
            double avgRateOfReturn = stockRatio * 0.111 + bondRatio * 0.0525;
            double effectiveRateOfTrustReturn = avgRateOfReturn - trustFees;
            return effectiveRateOfTrustReturn;
        }

        /// <summary>
        /// Calculates the Investment Volatility Index (IVI)
        /// </summary>
        public static double CalcInvestmentVolatilityIndex(double stockRatio, double bondRatio)
        {
            // Stocks weigh 1.2 and bonds 1.0, so the index runs from 1.0 (all bonds) to 1.2 (all
            // stocks) when the ratios sum to 100; 60/40 gives 1.12.
            return (stockRatio / 100) * 1.2 + (bondRatio / 100) * 1;
        }
        /// <summary>
        /// Calculates the liability insurance annual premium for a trust fund
        /// </summary>
        public static double CalcTrustAnnualInsurance(double fullyFundedTrustTotalWithRecap, double liabilityInsuranceFactor)
        {
            // The factor is per thousand of the insured amount: 1,000,000 at a factor of 2 gives
            // 2,000 a year.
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
            // This is the premium as a perpetuity at the real rate (return minus inflation), plus
            // one year paid up front, scaled by the volatility index. Equal rates divide by zero,
            // and a return below inflation goes negative. 2,000 at 8.26% and 3% inflation gives
            // (38,023 + 2,000) * 1.12 ≈ 44,826.
            return (trustAnnualInsurance / ((effectiveRateOfReturnOfTrust - inflationRate) / 100) + trustAnnualInsurance) * investmentVolatilityIndex;
        }

        /// <summary>
        /// Calculates the present value of insurance premium for the bond
        /// </summary>
        public static decimal CalcPresentValueOfInsuranceForBond(double bondAnnualInsurance, double inflationRate, double remainingTimeOnPermit, double bondRateOfReturn)
        {
            // The premium is inflated to the end of the permit term, then capitalized as a
            // perpetuity at the bond's real rate. If the bond rate equals inflation, the divisor
            // becomes decimal zero and throws DivideByZeroException.
            return (decimal)bondAnnualInsurance * (decimal)Math.Pow(inflationRate / 100 + 1, remainingTimeOnPermit) / (decimal)((bondRateOfReturn - inflationRate) / 100)
                + (decimal)bondAnnualInsurance * (decimal)Math.Pow(inflationRate / 100 + 1, remainingTimeOnPermit);
        }


        /// <summary>
        /// Calculates present value of recapitalization costs for conventional bond (from month 60 onward)
        /// </summary>
        public static decimal CalcPresentValueOfCapitalCostsForBond(decimal pVCapitalCostForBond, double inflationRate)
        {
            // The factor covers five years of inflation, matching the month-60 start; at 3% it is
            // 1.03^5 ≈ 1.159.
            return pVCapitalCostForBond * (decimal)Math.Pow(inflationRate / 100 + 1, 5);
        }

        /// <summary>
        /// Calculates conventional bond cost with O&M only (no recapitalization, no insurance)
        /// </summary>
        public static double CalcConventionalBondOandMOnly(double annualTreatmentCost, double inflationRate, double remainingTimeOnPermit, double bondRateOfReturn)
        {
            // This uses the same perpetuity as the insurance, in double arithmetic, so equal rates
            // give infinity or NaN instead of an exception. 100,000 over 10 years at 3% inflation
            // and a 5% bond rate: 134,392 / 0.02 + 134,392 ≈ 6,853,974.
            return annualTreatmentCost * Math.Pow(inflationRate / 100 + 1, remainingTimeOnPermit) / ((bondRateOfReturn - inflationRate) / 100)
                + annualTreatmentCost * Math.Pow(inflationRate / 100 + 1, remainingTimeOnPermit);
        }

        /// <summary>
        /// Calculates conventional bond cost with recapitalization before insurance inclusion
        /// </summary>
        public static decimal CalcConventionalBondWithRecap(decimal conventionalBondOandMOnly, decimal pVCapitalCostForBond, double inflationRate)
        {
            // This five-year factor must stay in step with CalcPresentValueOfCapitalCostsForBond,
            // or the two bond totals diverge.
            return conventionalBondOandMOnly + pVCapitalCostForBond * (decimal)Math.Pow(inflationRate / 100 + 1, 5);
        }

        /// <summary>
        /// Calculates the final conventional bond cost with recap and insurance included
        /// </summary>
        public static decimal CalcConventionalBondTotalWithRecapAndInsurance(decimal conventionalBondWithRecap, double presentValueOfInsuranceForBond, double inflationRate)
        {
            // Insurance is also carried forward five years, the same as the recapitalization term.
            return conventionalBondWithRecap + (decimal)presentValueOfInsuranceForBond * (decimal)Math.Pow(inflationRate / 100 + 1, 5);
        }

        /// <summary>
        /// Calculates the bond adjustment without recapitalization
        /// </summary>
        public static decimal CalcBondAdjustmentOandMOnly(decimal conventionalBondOandMOnly, decimal bond)
        {
            // A positive result means the computed cost exceeds the posted bond by that amount.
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
            // This is decimal arithmetic, so a return equal to inflation throws
            // DivideByZeroException. The double return is converted to decimal first.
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
        public static decimal CalcRecapitalizationCost(double calculationPeriod, double netRateOfReturn, double inflationRate, double lifeCycleOfMaterial, decimal materialTotalCost, double percentReplacement, double ageItem = 0)
        {
            if (calculationPeriod <= 0 || lifeCycleOfMaterial <= 0)
                return 0;

            // Partial cycles are dropped: a period of 25 with a life of 10 gives 2 replacements.
            int numberOfRecaps = (int)Math.Floor(calculationPeriod / lifeCycleOfMaterial);
            if (numberOfRecaps <= 0)
                return 0;

            decimal totalPv = 0;
            for (int k = 1; k <= numberOfRecaps; k++)
            {
                // Age shifts every replacement earlier but does not add any. With life 10, age 4
                // and period 25, replacements fall at 6 and 16.
                double timeSinceInstallation = k * lifeCycleOfMaterial - ageItem; // net exponent

                // Skip replacements that would have happened before the material existed (age exceeds the recapitalization time interval)
                if (timeSinceInstallation <= 0)
                    continue;

                // Inflating and discounting by the same exponent gives cost * share *
                // ((1+i)/(1+r))^t. For 10,000 at 50%, 3% inflation, 8% return and t = 6: 5,970.3 /
                // 1.5869 ≈ 3,762.3.
                decimal futureCost = materialTotalCost * (decimal)Math.Pow(1 + inflationRate / 100.0, timeSinceInstallation)
                                                    * (decimal)(percentReplacement / 100.0);
                decimal pvCost = futureCost * (decimal)Math.Pow(1 + netRateOfReturn / 100.0, -timeSinceInstallation);
                totalPv += pvCost;
            }

            return totalPv;
        }
    }
}
