/*
 * Averages pH readings by converting each to hydrogen-ion concentration, averaging those, and
 * converting back, so the result leans toward the most acidic readings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AMDTreat.Models
{
    public static class pHAveragingCalculations
    {
        
        #region I. Average pH Calculations

        public static double CalcAveragePh(List<double> phList)
        {
            // Zeros are treated as missing readings and dropped before averaging; a null list
            // makes the LINQ query throw.
            List<double> nonZeroPhs = (from x in phList
                                  where x != 0
                                  select x).ToList();

            List<double> HConcentrationArray = (from x in nonZeroPhs
                                                let HConcentration = Math.Pow(10, -x)
                                                select HConcentration).ToList();

            double averagePhValue = 0;

            // Example: pH 4 and 6 give 10^−4 and 10^−6, with mean 5.05·10^−5, so −log10 yields
            // 4.30, not 5. With no nonzero readings the value stays 0.
            if (HConcentrationArray.Count > 0)
            { 
                averagePhValue = HConcentrationArray.Average();
                averagePhValue = -Math.Log10(averagePhValue);
            }

            // A result that is NaN or not above 0 returns 0; any other result is rounded to two
            // decimals.
            if (!double.IsNaN(averagePhValue) && averagePhValue > 0)
            {
                return Math.Round(averagePhValue, 2); ;
            }
            else return 0;

        }        
        #endregion
    }
}
