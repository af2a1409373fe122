/*
 * Computes flow over V-notch and rectangular weirs from the head, and for rectangular weirs the
 * crest length. The unit of the result comes only from the coefficient the caller passes, so the
 * CFS, MGD and GPM variants share the same formula. Each head and length is scaled by 1/12 before
 * the power law is applied.
 */
using System;

namespace AMDTreat.Models
{
    public static class WeirsCalculations
    {
        public static double CalcFlowRateForCFS(double ConstantVNotchAngleCFS, double HeadOnTheWeir)
        {
            // Multiplying by 0.083333 scales the head by about 1/12, as the rectangular formulas
            // do with /12, and the result is raised to the 2.5 power. For example, a head of 6
            // gives 0.5^2.5 ≈ 0.1768 times the coefficient.
            double temp = Math.Pow((HeadOnTheWeir * 0.083333), 2.5);
            return ConstantVNotchAngleCFS * temp;
        }
        public static double CalcFlowRateForMGD(double ConstantVNotchAngleMGD, double HeadOnTheWeir)
        {
            double temp = Math.Pow((HeadOnTheWeir * 0.083333), 2.5);
            return ConstantVNotchAngleMGD * temp;
        }

        public static double CalcFlowRateForGPM(double ConstantVNotchAngleGPM, double HeadOnTheWeir)
    {
            double temp = Math.Pow((HeadOnTheWeir * 0.083333), 2.5);
            return ConstantVNotchAngleGPM * temp;
        }

        public static double CalcFlowRateForRectangularCFS(double ConstantRectangularAngleCFS, double CrestLengthOfWeir, double HeadOnTheRectangularWeir)
        {
            // Crest length less 0.2 of the head, times head to the 1.5 power. For example, length
            // 24 and head 6 give (2 − 0.1) × 0.5^1.5 ≈ 1.9 × 0.3536 ≈ 0.672 times the coefficient.
            return ConstantRectangularAngleCFS * ((CrestLengthOfWeir / 12) - (.2 * (HeadOnTheRectangularWeir / 12))) * Math.Pow((HeadOnTheRectangularWeir / 12), 1.5);
        }

        public static double CalcFlowRateForRectangularMGD(double ConstantRectangularAngleMGD, double CrestLengthOfWeir, double HeadOnTheRectangularWeir)
        {
            return ConstantRectangularAngleMGD * ((CrestLengthOfWeir / 12) - (.2 * (HeadOnTheRectangularWeir / 12))) * Math.Pow((HeadOnTheRectangularWeir / 12), 1.5);
        }

        public static double CalcFlowRateForRectangularGPM(double ConstantRectangularAngleGPM, double CrestLengthOfWeir, double HeadOnTheRectangularWeir)
        {
            return ConstantRectangularAngleGPM * ((CrestLengthOfWeir / 12) - (.2 * (HeadOnTheRectangularWeir / 12))) * Math.Pow((HeadOnTheRectangularWeir / 12), 1.5);
        }
    }
}
