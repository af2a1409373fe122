/*
 * Converts a measured flow depth into flow rate in cubic feet per second, with one method per
 * device size, plus two converters from that CFS result to MGD and GPM. Methods named HS, H and HL
 * evaluate a fitted four-term series c0 + c1·h^p + c2·h^q + c3·h^2.5. The CTFL and inch-sized
 * Parshall methods use a·h^z, and Parshall_Feet builds its exponent from the throat width. Each
 * method is a pure function with no shared state, so a caller picks the method for the device and
 * may chain its result into CalcFlowRateInMGD or CalcFlowRateInGPM.
 */
using System;

namespace AMDTreat.Models
{
    public static class FlumesCalculations
    { 

        public static double CalcFlowRateInCFS_HS_04(double FlowDepth)
        {
            // At depth 1 every power equals 1, so the result is the coefficient sum, 0.7368093. At
            // depth 0 only the constant 0.000109 remains. A negative depth makes Math.Pow with a
            // fractional exponent return NaN.
            double FlowRateInCFS = 0.000109 - 0.0011305 * Math.Pow(FlowDepth, 0.5) + 0.0732846 * Math.Pow(FlowDepth, 1.5)
                + 0.6645462 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_HS_06(double FlowDepth)
        {
            // The constant term is negative, so depth 0 returns -0.00037 rather than 0, and very
            // small depths give a small negative flow.
            double FlowRateInCFS = -0.00037 - 0.00043 * Math.Pow(FlowDepth, 0.5) + 0.1031 * Math.Pow(FlowDepth, 1.5)
                + 0.65366 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        /// <summary>
        /// Same series shape as the other HS methods; only the four coefficients change with the
        /// size in the name.
        /// </summary>
        public static double CalcFlowRateInCFS_HS_08(double FlowDepth)
        {
            double FlowRateInCFS = -0.00025 + 0.000955 * Math.Pow(FlowDepth, 0.5) + 0.128973 * Math.Pow(FlowDepth, 1.5)
                + 0.662782 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_HS_10(double FlowDepth)
        {
            // Depth 0 again returns the constant term, here -0.000047.
            double FlowRateInCFS = -0.000047 - 0.00087 * Math.Pow(FlowDepth, 0.5) + 0.177919 * Math.Pow(FlowDepth, 1.5)
                + 0.643331 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_H_05(double FlowDepth)
        {
            // The H series uses the same exponents 0.5, 1.5 and 2.5 as HS but larger coefficients;
            // at depth 1 this one gives 1.785481.
            double FlowRateInCFS = 0.000112 - 0.00195 * Math.Pow(FlowDepth, 0.5) + 0.167309 * Math.Pow(FlowDepth, 1.5)
                + 1.62001 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_H_075(double FlowDepth)
        {
            double FlowRateInCFS = 0.000522 - 0.00602 * Math.Pow(FlowDepth, 0.5) + 0.308582 * Math.Pow(FlowDepth, 1.5)
                + 1.615606 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_H_10(double FlowDepth)
        {
            double FlowRateInCFS = 0.000207 - 0.00523 * Math.Pow(FlowDepth, 0.5) + 0.274445 * Math.Pow(FlowDepth, 1.5)
                + 1.691257 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_H_15(double FlowDepth)
        {
            double FlowRateInCFS = -0.00014 - 0.00141 * Math.Pow(FlowDepth, 0.5) + 0.474778 * Math.Pow(FlowDepth, 1.5)
                + 1.63086 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_H_20(double FlowDepth)
        {
            // The constant 0.00787 is the largest among these series, so at depth 0 this method
            // returns 0.00787.
            double FlowRateInCFS = 0.00787 - 0.01082 * Math.Pow(FlowDepth, 0.5) + 0.745962 * Math.Pow(FlowDepth, 1.5)
                + 1.511207 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_H_25(double FlowDepth)
        {
            // Unlike the other series, the two lower terms use exponents 0.4 and 1.4. Coefficients
            // therefore cannot be swapped with those of a neighbouring method unless the exponents
            // change with them.
            double FlowRateInCFS = 0.001499 - 0.01992 * Math.Pow(FlowDepth, 0.4) + 0.727294 * Math.Pow(FlowDepth, 1.4)
                + 1.698273 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_H_30(double FlowDepth)
        {
            // This one pairs an exponent of 0.4 on the second term with 1.5 on the third.
            double FlowRateInCFS = -0.00036 - 0.00228 * Math.Pow(FlowDepth, 0.4) + 0.95356 * Math.Pow(FlowDepth, 1.5)
                + 1.614733 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_H_45(double FlowDepth)
        {
            // The second term uses an exponent of 0.1, so for depths 0.5 to 2 the factor h^0.1
            // only moves from about 0.93 to 1.07, and the term stays near -0.00261.
            double FlowRateInCFS = 0.000752 - 0.00261 * Math.Pow(FlowDepth, 0.1) + 1.419935 * Math.Pow(FlowDepth, 1.5)
                + 1.615803 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_HL_30(double FlowDepth)
        {
            // HL coefficients are about twice those of H on the h^2.5 term; at depth 1 this gives
            // 4.915724.
            double FlowRateInCFS = 0.000373 - 0.00046 * Math.Pow(FlowDepth, 0.5) + 1.877055 * Math.Pow(FlowDepth, 1.5)
                + 3.038756 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_HL_40(double FlowDepth)
        {
            // Here the h^0.5 term is positive and the constant negative, so at depth 0 the result
            // is -0.00422.
            double FlowRateInCFS = -0.00422 + 0.01489 * Math.Pow(FlowDepth, 0.5) + 2.47817 * Math.Pow(FlowDepth, 1.5)
                + 3.046828 * Math.Pow(FlowDepth, 2.5);

            return FlowRateInCFS;
        }

        /// <summary>
        /// CTFL methods all compute a·h^z with local constants. Within one family the exponent z is
        /// shared: 2 for 18, 1.84 for 36, 1.72 for 54 and 1.56 for 108. The coefficient a grows
        /// roughly in proportion to the second number in the name.
        /// </summary>
        public static double CalcFlowRateInCFS_CTFL_18_1(double FlowDepth)
        {
            double a = 0.5010;
            double z = 2;

            // Example: depth 2 gives 0.501·4 = 2.004. Because z is the whole number 2, a negative
            // depth yields a positive flow instead of NaN.
            double FlowRateInCFS = a * Math.Pow(FlowDepth,z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_18_2(double FlowDepth)
        {
            double a = 1.020;
            double z = 2;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_18_4(double FlowDepth)
        {
            double a = 2.076;
            double z = 2;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_18_8(double FlowDepth)
        {
            double a = 4.224;
            double z = 2;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_36_2(double FlowDepth)
        {
            double a = 0.719;
            double z = 1.84;

            // Example: depth 2 gives 0.719·2^1.84 ≈ 0.719·3.58 ≈ 2.57. With a fractional z, a
            // negative depth returns NaN.
            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_36_4(double FlowDepth)
        {
            double a = 1.459;
            double z = 1.84;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_36_8(double FlowDepth)
        {
            double a = 2.970;
            double z = 1.84;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_36_16(double FlowDepth)
        {
            double a = 6.040;
            double z = 1.84;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_54_3(double FlowDepth)
        {
            double a = 0.960;
            double z = 1.72;

            // As in every a·h^z method, depth 1 returns a itself, here 0.960.
            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_54_6(double FlowDepth)
        {
            double a = 1.960;
            double z = 1.72;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_54_12(double FlowDepth)
        {
            double a = 3.980;
            double z = 1.72;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_54_24(double FlowDepth)
        {
            double a = 8.010;
            double z = 1.72;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_108_12(double FlowDepth)
        {
            double a = 3.500;
            double z = 1.56;

            // Depth 2 gives 3.5·2^1.56 ≈ 3.5·2.95 ≈ 10.3.
            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_108_24(double FlowDepth)
        {
            double a = 7.110;
            double z = 1.56;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_108_48(double FlowDepth)
        {
            double a = 14.490;
            double z = 1.56;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_CTFL_108_72(double FlowDepth)
        {
            // a is 22 here, about 1.5 times the 48 entry, matching the ratio 72 to 48 in the name.
            double a = 22;
            double z = 1.56;

            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        /// <summary>
        /// Parshall sizes given in inches use a fixed a and z per size. The 1- and 2-inch sizes
        /// share z = 1.55, and the coefficient doubles from 0.338 to 0.676.
        /// </summary>
        public static double CalcFlowRateInCFS_Parshall_1_Inch(double FlowDepth)
        {
            double a = 0.338;
            double z = 1.55;
            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_Parshall_2_Inch(double FlowDepth)
        {
            double a = 0.676;
            double z = 1.55;
            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_Parshall_3_Inch(double FlowDepth)
        {
            double a = 0.992;
            // The 3-inch exponent 1.547 differs from the 1- and 2-inch value, so sizes do not
            // share a single z.
            double z = 1.547;
            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_Parshall_6_Inch(double FlowDepth)
        {
            double a = 2.06;
            double z = 1.58;
            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_Parshall_9_Inch(double FlowDepth)
        {
            double a = 3.07;
            double z = 1.53;
            double FlowRateInCFS = a * Math.Pow(FlowDepth, z);

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInCFS_Parshall_Feet(double FlowDepth, double ThroatWidth)
        {
            // Throat width sets both factors: 4·W scales the flow, and the exponent is
            // 1.522·W^0.026. Example: W = 1 gives 4·h^1.522. W = 2 gives an exponent of about
            // 1.550 and, at depth 1, a flow of 8. W = 0 gives 0 for any positive depth.
            double FlowRateInCFS = 4 * ThroatWidth * Math.Pow(FlowDepth, 1.522*Math.Pow(ThroatWidth, 0.026));

            return FlowRateInCFS;
        }

        public static double CalcFlowRateInMGD(double FlowRateInCFS)
        {
            // Pure scaling of a CFS result: 1 returns 0.64632, and 10 returns 6.4632.
            double FlowRateInMGD = FlowRateInCFS * 0.64632;

            return FlowRateInMGD;
        }

        public static double CalcFlowRateInGPM(double FlowRateInCFS)
        {
            // Pure scaling: 1 CFS returns 448.831, so 0.7368 from CalcFlowRateInCFS_HS_04 at depth
            // 1 becomes about 330.7.
            double FlowRateInGPM = FlowRateInCFS * 448.831;

            return FlowRateInGPM;
        }
    }
}
