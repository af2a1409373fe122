/*
 * Computes labor-related dollar amounts: a yearly labor cost from hours per visit and visits per
 * week, and the present worth of repeated material replacements over a calculation period. Both
 * return decimal and convert double inputs with explicit casts, which throw OverflowException for
 * NaN or out-of-range values.
 */
using System;
using System.Linq;

namespace AMDTreat.Models
{
    public static class LaborCalculations
    {
        #region I. Determining Annual Cost

        public static decimal CalcAnnualCost(double SiteLaborPerVisit, double TravelTimePerVisit, decimal UnitLaborCost, 
            double SiteVisitsPerWeek)
        {
            // Zero rate or zero visits returns 0. Otherwise the cost is hours per visit × rate ×
            // 52 × visits; e.g. 2 h on site plus 1 h travel at 30 per hour, twice a week, gives
            // 3·30·52·2 = 9360.
            if (UnitLaborCost == 0 || SiteVisitsPerWeek == 0)
                return 0;
            else
                return ((decimal)(SiteLaborPerVisit + TravelTimePerVisit) * UnitLaborCost * 52 * (decimal)(SiteVisitsPerWeek));
        }


        #endregion

        #region II. Recapitalization Cost

        public static decimal CalcRecapitalizationCost(double calculationPeriod, double netRateOfReturn,
            double inflationRate, double lifeCycleOfMaterial, decimal materialTotalCost,
            double percentReplacement)
        {
            if (calculationPeriod == 0 || lifeCycleOfMaterial == 0)
                return 0;
            else
            {
                // Only whole life cycles that fit in the period count: period 20 and life 7 give 2
                // replacements, at years 7 and 14. A period shorter than one life cycle gives
                // empty arrays, and Sum returns 0.
                int TotalItemsToRecap = (int)Math.Floor(calculationPeriod / lifeCycleOfMaterial);
                decimal[] futureWorth = new decimal[TotalItemsToRecap];
                decimal[] presentWorth = new decimal[TotalItemsToRecap];

                double currentYear = 0;

                for (int i = 0; i < TotalItemsToRecap; i++)
                {
                    currentYear = (i + 1) * lifeCycleOfMaterial;
                    // Each replacement is inflated to its year and then discounted back at
                    // netRateOfReturn. Example: cost 1000, 3% inflation, 5% return, life 10,
                    // period 20 and 100% replaced give about 825.0 + 680.7 ≈ 1505.7.
                    futureWorth[i] = materialTotalCost * (decimal)(Math.Pow(1 + (inflationRate / 100), currentYear));
                    presentWorth[i] = futureWorth[i] * (decimal)(percentReplacement / 100) *
                                      (decimal)(Math.Pow(1 + (netRateOfReturn / 100), (-1 * currentYear)));
                }

                return presentWorth.Sum();
            }
        }

        #endregion
    }
}
