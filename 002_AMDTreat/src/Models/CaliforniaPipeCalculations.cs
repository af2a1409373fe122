/*
 * Computes flow through a pipe from its diameter and a measured distance. Both values are scaled
 * by 0.083333 and fed to one formula, C·(1 − distance/diameter)^1.88·diameter^2.48. The three
 * methods differ only in C (3900, 5.62, 8.69), one per output unit, and share no state.
 */
using System;

namespace AMDTreat.Models
{
    public static class CaliforniaPipeCalculations
    {
        #region I. Determining flow with California Pipe

        public static double CalcFlowRateInGPM(double PipeDiameter, double DistancePipe)
        {
            // Convert pipe diameter to feet
            double PipeDiameterInFeet = PipeDiameter * 0.083333;
            double DistancePipeInFeet = DistancePipe * 0.083333;

            // Example: diameter 12 and distance 6 give about 1 and 0.5, so the result is
            // 3900·0.5^1.88·1^2.48 ≈ 3900·0.272 ≈ 1060. The ratio is unit-free, so only the
            // diameter^2.48 term depends on the scaling. A distance equal to the diameter gives 0.
            // A larger distance makes the base negative, and Math.Pow returns NaN.
            double FlowRateInGPM = 3900 * Math.Pow(1 - ((DistancePipeInFeet) / (PipeDiameterInFeet)), 1.88) * Math.Pow((PipeDiameterInFeet),2.48);
            return FlowRateInGPM;
        }

        public static double CalcFlowRateInMGD(double PipeDiameter, double DistancePipe)
        {
            // Convert pipe diameter to feet
            double PipeDiameterInFeet = PipeDiameter * 0.083333;
            double DistancePipeInFeet = DistancePipe * 0.083333;

            double FlowRateInMGD = 5.62 * Math.Pow(1 - ((DistancePipeInFeet) / (PipeDiameterInFeet)), 1.88) * Math.Pow((PipeDiameterInFeet), 2.48);
            return FlowRateInMGD;
        }

        public static double CalcFlowRateInCFS(double PipeDiameter, double DistancePipe)
        {
            // Convert pipe diameter to feet
            double PipeDiameterInFeet = PipeDiameter * 0.083333;
            double DistancePipeInFeet = DistancePipe * 0.083333;

            double FlowRateInCFS = 8.69 * Math.Pow(1 - ((DistancePipeInFeet) / (PipeDiameterInFeet)), 1.88) * Math.Pow((PipeDiameterInFeet), 2.48);
            return FlowRateInCFS;
        }

        #endregion
    }
}
