/*
 * Predicts the ferrous iron left after a retention time under biotic or abiotic oxidation, using a
 * base-10 decay Initial·10^(−rate·time). Oxidized iron is reported as the difference. Each pair is
 * used in order: compute Final_Fe2 first, then pass it with Initial_Fe2 to the matching
 * subtraction method.
 */
using System;

namespace AMDTreat.Models
{
    public static class IronOxidationCalculations
    {
        #region Iron Oxidation Using Biotic Processes

        public static double CalcFinalIronConcentration_BioticOxidation(double Initial_Fe2, double OxidationConstant, 
            double Bacteria, double pH, double DissolvedOxygen, double RetentionTime)
        {
            // The exponent evaluates left to right as OxidationConstant·Bacteria·(DO/32000)·10^−pH
            // / 2.303 · RetentionTime·3600, so a higher pH lowers the rate. Dividing by 2.303
            // inside a base-10 power makes the result close to Initial·e^(−rate·time). A zero in
            // any factor leaves Final equal to Initial.
            double Final_Fe2 = Initial_Fe2*Math.Pow(10, (-(OxidationConstant*Bacteria*(DissolvedOxygen/32000)*Math.Pow(10,-pH)/2.303*(RetentionTime*3600))));

            return Final_Fe2;
        }

        public static double CalcOxidizedIron_BioticOxidation(double Initial_Fe2, double Final_Fe2)
        {
            return Initial_Fe2 - Final_Fe2;
        }
        #endregion

        #region Iron Oxidation Using Abiotic Processes

        public static double CalcFinalIronConcentration_AbioticOxidation(double Initial_Fe2, double OxidationConstant,
            double pH, double DissolvedOxygen, double RetentionTime, double Temp_Celcius, double ActivationEnergy)
        {
            // Adjusts the constant to Temp_Celcius. Power is −log10(k) plus an activation-energy
            // term that vanishes at 298.15 K, so at 25 degrees KhT equals OxidationConstant. Above
            // that, the term is negative for a positive ActivationEnergy, and KhT grows.
            double LogKhT = -(Math.Log10(OxidationConstant));

            double Temp_Kelvin = Temp_Celcius + 273.15;
            double RefTemp_Kelvin = 298.15;

            double Power = LogKhT + (ActivationEnergy / 4.5765216) * ((1 / Temp_Kelvin) - (1 / RefTemp_Kelvin));

            double KhT = Math.Pow(10, -Power);

            // Here the hydrogen-ion term 10^−pH is squared and divides the rate, so a pH one unit
            // higher makes the rate 100 times larger.
            double Final_Fe2 = Initial_Fe2 * (Math.Pow(10, (-(KhT * (DissolvedOxygen / 32000) / (2.303 * Math.Pow(Math.Pow(10, -pH), 2))) * (RetentionTime * 3600))));

            return Final_Fe2;
        }

        public static double CalcOxidizedIron_AbioticOxidation(double Initial_Fe2, double Final_Fe2)
        {
            return Initial_Fe2 - Final_Fe2;
        }

        #endregion


    }
}
