using System;
using System.Collections.Generic;
using System.Linq;

namespace AMDTreat.Models
{
    /// <summary>
    /// Static class containing all calculation logic for PA Trust Fund treatment analysis.
    /// Separated from ViewModel to keep calculation logic reusable and easily testable.
    /// PA Specific: Uses longer historical holding period average of annualized rates of return.
    /// </summary>
    public static class PATrustFundCalculations
    {
        /// <summary>
        /// Builds detailed annual payout schedule for Trust Fund recapitalization
        /// </summary>
        /// <param name="termOfAnalysis">Term in years</param>
        /// <param name="inflationRate">Annual inflation rate (%)</param>
        /// <param name="rateofReturn">Effective rate of return (%)</param>
        /// <param name="totalPayoutSchedule">Initial principal amount</param>
        /// <param name="initialPayoutAmount">Initial payout amount</param>
        /// <param name="materials">List of recapitalization materials</param>
        /// <returns>List of PayoutSchedule objects with year-by-year breakdown</returns>
        public static List<PayoutSchedule> BuildPayoutSchedule(
            double termOfAnalysis,
            double inflationRate,
            double rateofReturn,
            decimal totalPayoutSchedule,
            decimal initialPayoutAmount,
            List<RecapMaterial> materials)
        {
            List<PayoutSchedule> payoutList = new List<PayoutSchedule>();

            // Early exit if no data
            if (termOfAnalysis == 0 && inflationRate == 0 && rateofReturn == 0)
                return payoutList;

            // The array holds years 0 through the term inclusive; a fractional term is truncated.
            decimal[] actualValueArray = new decimal[(int)termOfAnalysis + 1];

            // Process each material and add to actual value array
            foreach (var material in materials)
            {
                // The custom cost replaces the default only when UseCustomCost is set.
                decimal costTotal = material.MaterialCostDefault;
                if (material.UseCustomCost)
                    costTotal = material.MaterialCostCustom;

                // Unselected materials, life cycles below 1, and a one-year material named
                // "Annual" add nothing to the schedule.
                if (material.LifeCycle > 1 && material.IsSelected == true)
                {
                    // Installation is passed as a cost multiplier. The method writes into
                    // actualValueArray in place, so its return value is not needed.
                    CalcRecapitalizationCost(actualValueArray, termOfAnalysis, rateofReturn, inflationRate,
                                            material.LifeCycle, costTotal, material.PercentReplacement, material.Installation);
                }
                else if (material.LifeCycle == 1 && material.IsSelected == true && material.Name != "Annual")
                {
                    CalcRecapitalizationCost(actualValueArray, termOfAnalysis, rateofReturn, inflationRate,
                                                material.LifeCycle, costTotal, material.PercentReplacement, material.Installation);
                }
            }

            // Build year-by-year payout schedule
            for (int year = 0; year <= termOfAnalysis; year++)
            {
                PayoutSchedule payout = new PayoutSchedule();
                payout.Year = year;
                payout.BalanceBeforePayoutSchedule = totalPayoutSchedule;
                // The payout is the inflating base amount plus any replacement costs that fall due
                // in that year.
                payout.TrustPayoutSchedule = initialPayoutAmount + actualValueArray[year];
                // A balance below zero is kept and compounded like a positive one.
                payout.BalanceAfterPayoutSchedule = totalPayoutSchedule - (initialPayoutAmount + actualValueArray[year]);

                // Update values for next year
                totalPayoutSchedule = payout.BalanceAfterPayoutSchedule * (decimal)(1 + (rateofReturn / 100));
                // The balance grows at the return while the base payout grows at inflation. From
                // 1,000,000 with a 50,000 payout at 8% and 3%, next year starts at 1,026,000 with
                // a 51,500 payout.
                initialPayoutAmount = initialPayoutAmount * (decimal)(1 + (inflationRate / 100));

                payoutList.Add(payout);
            }

            return payoutList;
        }

        /// <summary>
        /// Calculates recapitalization costs and adds each inflated cost into the actual value array
        /// at the year in which the replacement occurs.
        /// </summary>
        public static List<decimal> CalcRecapitalizationCost(
            decimal[] actualValueArray,
            double termOfAnalysis,
            double netRateOfReturn,
            double inflationRate,
            double lifeCycleOfMaterial,
            decimal materialTotalCost,
            double percentReplacement,
            decimal installation = 1.0m)
        {
            // The floor excludes a final partial cycle. The caller passes only life cycles of 1 or
            // more.
            int recapCost = (int)Math.Floor(termOfAnalysis / lifeCycleOfMaterial);
            decimal[] recapCostArray = new decimal[recapCost];
            decimal[] recapCostArrayPV = new decimal[recapCost];

            double timeIntervalOfRecap = 0.0;

            for (int i = 0; i < recapCost; i++)
            {
                timeIntervalOfRecap = (i + 1) * lifeCycleOfMaterial;
                // The costs written to the schedule are inflated to their year but not discounted.
                recapCostArray[i] = materialTotalCost * installation * (decimal)(percentReplacement / 100) *
                                   (decimal)Math.Pow(1 + inflationRate / 100, timeIntervalOfRecap);
                recapCostArrayPV[i] = recapCostArray[i] * (decimal)Math.Pow(1 + netRateOfReturn / 100, -1 * timeIntervalOfRecap);
            }

            // Add costs into actual value array at appropriate years
            int recapCount = 0;

            // The loop walks years 0 through recapCost * life, which never exceeds the term, so
            // indexes stay inside an array of length term + 1. With a term of 20 and a life of 6,
            // costs land at 6, 12 and 18.
            for (int tempCounter = 0; tempCounter < (recapCost * (int)lifeCycleOfMaterial + 1); tempCounter++)
            {
                // Year 0 is skipped, so nothing is charged at installation.
                if (tempCounter % lifeCycleOfMaterial == 0 && tempCounter != 0)
                {
                    actualValueArray[tempCounter] = actualValueArray[tempCounter] + recapCostArray[recapCount];
                    recapCount++;
                }
            }

            // The caller's array is modified itself; the returned list is a separate copy.
            return actualValueArray.ToList();
        }

        /// <summary>
        /// PA-specific: Calculates total recapitalization PV without age adjustment.
        /// Returns the sum of present values of recapitalization costs using the actual lifecycle timing.
        /// </summary>
        public static decimal CalcRecapitalizationCost(
            double calculationPeriod,
            double netRateOfReturn,
            double inflationRate,
            double lifeCycleOfMaterial,
            decimal materialTotalCost,
            double percentReplacement,
            decimal installation = 1.0m)
        {
            // Guard against zero period or lifecycle
            if (calculationPeriod == 0 || lifeCycleOfMaterial == 0)
                return 0;

            // A negative period or life cycle gives a negative count, and allocating the arrays
            // then throws OverflowException.
            int recapCost = (int)Math.Floor(calculationPeriod / lifeCycleOfMaterial);
            decimal[] recapCostArray = new decimal[recapCost];
            decimal[] recapCostArrayPV = new decimal[recapCost];

            double timeIntervalOfRecap = 0.0;

            for (int i = 0; i < recapCost; i++)
            {
                timeIntervalOfRecap = (i + 1) * lifeCycleOfMaterial;
                recapCostArray[i] = materialTotalCost * installation * (decimal)(percentReplacement / 100) *
                                   (decimal)Math.Pow(1 + inflationRate / 100, timeIntervalOfRecap);
                recapCostArrayPV[i] = recapCostArray[i] * (decimal)Math.Pow(1 + netRateOfReturn / 100, -1 * timeIntervalOfRecap);
            }

            // This is the sum of discounted costs, for example 5,000 due at year 4 at 3% inflation
            // and an 8% return: 5,627.5 / 1.3605 ≈ 4,136.4.
            return recapCostArrayPV.Sum();
        }

        /// <summary>
        /// PA-compliant recapitalization calculation using the actual lifecycle structure,
        /// offset by the age of the item at the analysis year.
        /// </summary>
        public static decimal CalcRecapitalizationCostWithAge(
            double calculationPeriod,
            double netRateOfReturn,
            double inflationRate,
            double lifeCycleOfMaterial,
            decimal materialTotalCost,
            double percentReplacement,
            int analysisYear,
            int yearInstalled,
            decimal installation = 1.0m)
        {
            // Guard against zero period or lifecycle
            if (calculationPeriod == 0 || lifeCycleOfMaterial == 0)
                return 0;

            // Age is in whole years and moves every replacement earlier without changing the
            // count.
            int ageItem = analysisYear - yearInstalled;

            // Use Math.Floor to exclude fractional partial-lifecycle replacements
            int recapCost = (int)Math.Floor(calculationPeriod / lifeCycleOfMaterial);
            decimal[] recapCostArray = new decimal[recapCost];
            decimal[] recapCostArrayPV = new decimal[recapCost];

            double timeIntervalOfRecap = 0.0;

            for (int i = 0; i < recapCost; i++)
            {
                // Skipped entries stay zero in the present-value array, so they add nothing to the
                // sum.
                timeIntervalOfRecap = (i + 1) * lifeCycleOfMaterial - ageItem;

                // Skip replacements scheduled before installation (defensive)
                if (timeIntervalOfRecap <= 0)
                    continue;

                recapCostArray[i] = materialTotalCost * installation * (decimal)(percentReplacement / 100) *
                                   (decimal)Math.Pow(1 + inflationRate / 100, timeIntervalOfRecap);
                recapCostArrayPV[i] = recapCostArray[i] * (decimal)Math.Pow(1 + netRateOfReturn / 100, -1 * timeIntervalOfRecap);
            }

            return recapCostArrayPV.Sum();
        }

        /// <summary>
        /// Calculates effective rate of return on the trust.
        /// For PA: long-term historical average returns.
        /// </summary>
        /// <param name="stockRatio">Stock allocation percentage (0-100)</param>
        /// <param name="bondRatio">Bond allocation percentage (0-100)</param>
        /// <param name="trustFees">Trustee fees percentage</param>
        /// <param name="stockReturn">Stock return rate (default: 11.1% for PA)</param>
        /// <param name="bondReturn">Bond return rate (default: 5.25% for PA)</param>
        /// <returns>Effective rate of return minus trust fees</returns>
        public static double CalcEffectiveRateOfReturn(double stockRatio, double bondRatio, double trustFees,
            double stockReturn = 11.1, double bondReturn = 5.25)
        {
            // Multiplying before dividing by 100 gives the same value as the 0.111 / 0.0525 form
            // for the defaults: (666 + 210) / 100 = 8.76, then minus fees.
            return (stockRatio * stockReturn + bondRatio * bondReturn) / 100 - trustFees;
        }

        /// <summary>
        /// Calculates the inflated cost of a future review/inspection given the initial
        /// cost and the number of years elapsed since the initial cost was spent.
        /// </summary>
        /// <param name="initialCost">Initial cost</param>
        /// <param name="yearsSinceInitial">Number of years between initial year and the review year</param>
        /// <param name="inflationRate">Annual inflation rate in percent</param>
        /// <returns>Inflated cost for that review year</returns>
        public static decimal CalcReviewCost(decimal initialCost, int yearsSinceInitial, double inflationRate)
        {
            // Zero or negative elapsed years return the cost unchanged.
            if (yearsSinceInitial <= 0)
                return initialCost;

            // 1,000 after 5 years at 3% gives about 1,159.27.
            double factor = Math.Pow(1.0 + inflationRate / 100.0, yearsSinceInitial);
            return initialCost * (decimal)factor;
        }

        /// <summary>
        /// Calculates the cost of the next replacement of a material after the review year,
        /// inflated to the replacement year and discounted back to the review year.
        /// </summary>
        /// <param name="currentCost">The current cost of the material.</param>
        /// <param name="lifeCycle">Lifecycle for the material in years.</param>
        /// <param name="reviewYear">The year for which we are estimating total cost.</param>
        /// <param name="yearInstalled">The year the material was installed.</param>
        /// <param name="inflationRate">Inflation rate in percent.</param>
        /// <param name="effectiveRateOfReturn">Effective rate of return (investment) in percent.</param>
        /// <param name="percentReplacement">Percentage of the material replaced.</param>
        /// <returns>Discounted total cost at the reviewYear for that lifecycle cycle.</returns>
        public static decimal CalcTotalTrustCost(
            decimal currentCost,
            double lifeCycle,
            int reviewYear,
            int yearInstalled,
            double inflationRate,
            double effectiveRateOfReturn,
            double percentReplacement)
        {
            // A zero life cycle returns the full cost, without applying percentReplacement.
            if (lifeCycle == 0)
                return currentCost;

            int elapsedYears = reviewYear - yearInstalled;
            // The next replacement is at or after the review year. Installed in 2010 with a life
            // of 7 and reviewed in 2020: elapsed 10, cycle 2, replacement in 2024, gap 4.
            int nextCycle = (int)Math.Ceiling((double)elapsedYears / lifeCycle);
            // The cast truncates a fractional cycle length. A gap of zero means the replacement
            // falls in the review year itself, including when the item is installed that year.
            int gap = yearInstalled + (int)(nextCycle * lifeCycle) - reviewYear;
            if (gap <= 0)
                return currentCost * (decimal)(percentReplacement / 100);

            double inflatedFactor = Math.Pow(1.0 + inflationRate / 100.0, gap);
            decimal inflatedCost = currentCost * (decimal)(percentReplacement / 100) * (decimal)inflatedFactor;
            double discountFactor = Math.Pow(1.0 + effectiveRateOfReturn / 100.0, -gap);

            // For 10,000 at 50% with a gap of 4, 3% inflation and an 8% return: 5,627.5 / 1.3605 ≈
            // 4,136.4.
            return inflatedCost * (decimal)discountFactor;
        }
    }

    /// <summary>
    /// Data class representing year-by-year payout schedule calculations for Trust Fund
    /// </summary>
    public class PayoutSchedule
    {
        public int Year { get; set; }
        /// <summary>
        /// Each year's before-balance is the previous after-balance grown by one year's return. The
        /// after-balance is the before-balance minus TrustPayoutSchedule and can be negative.
        /// </summary>
        public decimal BalanceBeforePayoutSchedule { get; set; }
        public decimal BalanceAfterPayoutSchedule { get; set; }
        public decimal TrustPayoutSchedule { get; set; }
    }
}
