/*
 * Computes acidity as a pH term plus a metals term, and net acidity as that total minus
 * alkalinity. RecentLocation is a name/value pair whose setters go through ChangeAndNotify.
 */
using System;

namespace AMDTreat.Models
{
    public static class AcidityCalculatorCalculations
    {

        public static double CalcpHAcidity(double FieldpH)
        {
            // Each pH unit below 3 multiplies the result tenfold: pH 3 gives 50, pH 2 gives 500
            // and pH 4 gives 5.
            return 50 * Math.Pow(10, (3 - FieldpH));
        }

        public static double CalcMetalAcidity(double FerricIron, double FerrousIron, double Aluminum, double Manganese, double Zinc, double Copper, double Nickel, double Magnesium)
        {
            // Ferric iron and aluminum are weighted by 3 and the other metals by 2, each is
            // divided by its own constant, and the sum is scaled by 50. For example, FerricIron
            // 55.85 with all other inputs 0 gives 150.
            return 50 * ((3 * FerricIron + 2 * FerrousIron) / 55.85 + (3 * Aluminum) / 26.98 + (2 * Manganese) / 54.94 + (2 * Zinc) / 65.38 + ((2 * Copper)) / 63.54 + ((2 * Nickel)) / 58.69 + (2 * Magnesium) / 24.31);
        }

        public static double CalcTotalCalculatedAcidity(double pH_Acidity, double Metals_Acidity)
        {
            return pH_Acidity + Metals_Acidity;
        }

        public static double CalcTotalNetAcidity(double Total_Acidity, double Alkalinity)
        {
            return Total_Acidity - Alkalinity;
        }

        
    }

    public class RecentLocation : PropertyChangedBase
    {
        private string _name;
        private string _value;

        public string Name
        {
            get { return _name; }
            set { ChangeAndNotify(ref _name, value, "Name"); }
        }

        public string Value
        {
            get { return _value; }
            set { ChangeAndNotify(ref _value, value, "Value"); }
        }
    }
}
