/*
 * Combines two flows for a mass balance: the combined flow, loads from a flow and a concentration,
 * and the flow-weighted concentration of the mix. Results are rounded to two decimals, and a NaN
 * result becomes 0, while infinities pass through.
 */
using System;

namespace AMDTreat.Models
{
    public static class MassBalanceCalculations
    {
        #region I. Determining total of combined flow rates
        
        public static double CalcCombinedFlowRate(double FlowRate_1, double FlowRate_2)
        {
            // Example: 100.123 + 50.001 rounds to 150.12.
            double CombinedFlowRate = Math.Round((FlowRate_1 + FlowRate_2), 2);

            if (!double.IsNaN(CombinedFlowRate))
            {
                return CombinedFlowRate;
            }

            else return 0;

        }

        public static double CalcMassConcentration_lbsperday(double FlowRate, double Mass)
        {
            // Load = flow × concentration × 0.01202, rounded; 100 and 10 give 12.02. The per-year
            // method uses 4.386 instead, giving 4386 for the same inputs.
            double result = Math.Round((FlowRate * Mass)*0.01202, 2);

            if (!double.IsNaN(result))
            {
                return result;
            }

            else return 0;

        }

        public static double CalcMassConcentration_lbsperyear(double FlowRate, double Mass)
        {
            double result = Math.Round((FlowRate * Mass)*4.386, 2);

            if (!double.IsNaN(result))
            {
                return result;
            }

            else return 0;

        }

        public static double CalcCombinedMassConcentrationInMGL(double FlowRate_1, double Mass_1, double FlowRate_2,
            double Mass_2, 
            double CombinedFlowRate)
        {
            // Flow-weighted mean with each product rounded first: 100 at 10 and 50 at 4 give (1000
            // + 200) / 150 = 8. CombinedFlowRate is used as passed. A zero there with a zero
            // numerator yields NaN, so the method returns 0.
            double result = ((Math.Round((FlowRate_1 * Mass_1), 2)) + (Math.Round((FlowRate_2 * Mass_2), 2))) /
                            (CombinedFlowRate);

            if (!double.IsNaN(result))
            {
                return result;
            }

            else return 0;
        }

        #endregion
    }
}
