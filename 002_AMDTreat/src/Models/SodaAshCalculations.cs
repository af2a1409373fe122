/*
 * Sizes soda ash dosing and its costs in two ways. The stoichiometric way turns acidity and flow
 * into moles, grams and then pounds a year, and adjusts for mixing efficiency and purity. The
 * titration way works from a measured titration amount and flow. The annual mass becomes a count
 * of 50-pound bags. Capital cost is a subtotal plus a percentage for installation, and annual cost
 * adds chemical, O&M and other items. Replacements over a period are inflated and then discounted.
 * All methods are static and stateless, and the caller passes each result into the next method.
 */
using System;
using System.Linq;

namespace AMDTreat.Models
{
    public static class SodaAshCalculations
    {
        #region Single Point Calculations
        public static double CalcMolesAcidityPerYear(double net_acidity, double Typical_Flow)
        {
            // calculate 'Moles Acidity per Year' is acidity*flow*conversion for GPM to L*min/hr*hr/yr*moles/grm
            // Units: grams Acid_CCO3/Liter, Liters/Min ->  'molesAcidityPerYear' is in moles/yr

            if (net_acidity == 0 || Typical_Flow == 0)
            {
                return 0;
            }
            else
            {
                // For example, acidity 100 and flow 10 give 100 × 10 × 3.785 × 525600 × 0.00001 ≈
                // 19,893.96 moles a year.
                return net_acidity * Typical_Flow * 3.785 * 525600 * .001 * .01;
            }
        }

        public static double CalcGramsNa2CO3PerYear(double calcMolesAcidityPerYear)
        {
            // calculate 'Grams Na2CO3 per Year' is Moles/yr*Moles Na2CO3 per Mole of acid*Grams Na2CO3 per Mole Na2CO3
            // Units: moles/yr, moles Na2CO3/mole acid, grams Na2CO3/mole Na2CO3 ->  'gramsNa2CO3PerYear' is in g/yr

            if (calcMolesAcidityPerYear == 0)
            {
                return 0;
            }
            else
            {
                // The factors 2 and .5 cancel to 1, so the result is moles times 105.9. The
                // example gives 19,893.96 × 105.9 ≈ 2,106,770 g.
                return calcMolesAcidityPerYear * 2 * .5 * 105.9;
            }
        }

        public static double CalclbsNa2CO3PerYear(double calcGramsNa2CO3PerYear)
        {
            // calculate 'lbs Na2CO3 per Year' is Grams/year*conversion of grams to kilograms*conversion of kilograms to pounds
            // Units: g/yr, Kilograms/gram, pounds/kilogram ->  'lbsNa2CO3PerYear' is in lbs/yr

            if (calcGramsNa2CO3PerYear == 0)
            {
                return 0;
            }
            else
            {
                // The example gives 2,106,770 × 0.0022046 ≈ 4644.6 lbs.
                return calcGramsNa2CO3PerYear * .001 * 2.2046;
            }
        }

        public static double CalcAnnualAmountOfSodaAshStoichiometricMethod(double calclbsNa2CO3PerYear, double mixingEfficiency, double sodaAshPurity)
        {
            //   Units: lbs/yr, %/100, % Na2CO3 ->  'annualAmountOfSodaAsh' is in lbs/yr
            if (calclbsNa2CO3PerYear == 0 || mixingEfficiency == 0 || sodaAshPurity == 0)
            {
                return 0;
            }
            else
            {
                // Both percentages are turned into fractions, and lower efficiency or purity
                // raises the amount. For example, 4644.6 at 50% and 98% gives 4644.6 / 0.5 / 0.98
                // ≈ 9478.8.
                return calclbsNa2CO3PerYear / (mixingEfficiency / 100) / (sodaAshPurity / 100);
            }
        }

        public static double CalcAnnualAmountOfSodaAshTitrationMethod(double titrationAmount, double typicalFlow, double mixingEfficiency)
        {
            //   Units: titration amount, GPM, Minutes/year, %/100 ->  'annualAmountOfSodaAsh' is in lbs/yr
            if (titrationAmount == 0 || typicalFlow == 0 || mixingEfficiency == 0)
            {
                return 0;
            }
            else
            {
                // Unlike the stoichiometric method, this one makes no purity adjustment; it only
                // divides by mixing efficiency.
                return titrationAmount * typicalFlow * 525600 / (mixingEfficiency / 100);
            }
        }

        public static double CalcSodaAsh50LbsBagsPerYear(double annualAmountOfSodaAsh)
        {
            // divide 'Annual amount of soda ash required' by 50-pound bag weight
            // Units: lbs/yr, lbs/bag ->  'Soda ash 50 lbs bags per Year' is in Bags/yr

            if (annualAmountOfSodaAsh == 0)
            {
                return 0;
            }
            else
            {
                // The bag count is not rounded up, so 9478.8 gives about 189.6 bags.
                return annualAmountOfSodaAsh / 50;
            }
        }

        public static decimal CalcCapitalSubTotal(decimal otherCapitalItemCost, decimal sodaAshDispenser)
        {
            // Adds the dispenser cost and any other capital items.
            return otherCapitalItemCost + sodaAshDispenser;
        }

        public static decimal CalcSystemInstallationCost(decimal costMultiplier, decimal capitalSubTotal)
        {
            if (costMultiplier == 0 || capitalSubTotal == 0)
            {
                return 0;
            }
            else
            {
                // The multiplier is a percentage, so 20 on a subtotal of 10000 gives 2000.
                return (costMultiplier / 100) * capitalSubTotal;
            }
        }

        public static decimal CalcTotalCapitalCost(decimal capitalSubTotal, decimal SystemInstallationCost)
        {
            // Total capital is the subtotal plus installation, which CalcAnnualOandMCost then
            // takes as its base.
            return capitalSubTotal + SystemInstallationCost;
        }

        //Annual costs
        public static double CalcAnnualTitrationCost(double AnnualAmountOfSodaAsh_Titration, double SodaAsh_unit_cost)
        {
            // Annual mass from the titration method times the unit cost.
            return AnnualAmountOfSodaAsh_Titration * SodaAsh_unit_cost;
        }

        public static double CalcAnnualStoichiometricCost(double AnnualAmountOfSodaAsh_Stoichiometric, double SodaAsh_unit_cost)
        {
            // Annual mass from the stoichiometric method times the unit cost.
            return AnnualAmountOfSodaAsh_Stoichiometric * SodaAsh_unit_cost;
        }

        public static double CalcAnnualUserSpecifiedQuantity(double AnnualUserSpecifiedQuantity, double SodaAsh_unit_cost)
        {
            // Prices a user-entered annual quantity at the unit cost.
            return AnnualUserSpecifiedQuantity * SodaAsh_unit_cost;
        }

        public static double CalcUserSpecifiedAnnualCost(double AnnualUserSpecified)
        {
            // Returns the user-specified cost unchanged.
            return AnnualUserSpecified;
        }

        public static double CalcAnnualChemicalCost(double sodaAshConsumption, double annualUserSpecified)
        {
            // Adds computed consumption cost and user-specified cost, so the caller zeroes the one
            // not in use.
            return sodaAshConsumption + annualUserSpecified;
        }

        public static double CalcAnnualOandMCost(double OandMMult, double TotalCapitalCost)
        {
            if (OandMMult == 0 || TotalCapitalCost == 0)
            {
                return 0;
            }
            else
            {
                // O&M is a yearly percentage of total capital, so 5 on 12000 gives 600.
                return (OandMMult / 100) * TotalCapitalCost;
            }
        }

        public static decimal CalcAnnualCost(decimal AnnualChemicalCost, decimal AnnualOandMCost, decimal otherAnnualItemsCost)
        {
            // Adds chemical, O&M and other annual costs in decimal.
            return AnnualChemicalCost + AnnualOandMCost + otherAnnualItemsCost;
        }
        #endregion

        #region Recapitalization Costs
        public static decimal CalcRecapitalizationCost(double calculationPeriod, double netRateOfReturn, double inflationRate, double lifeCycleOfMaterial, decimal materialTotalCost, double percentReplacement)
        {
            if (calculationPeriod == 0 || lifeCycleOfMaterial == 0)
            {
                return 0;
            }
            else
            {
                // Counts the whole life cycles in the period; a period shorter than one life gives
                // no replacements and a sum of 0.
                int ri = (int)Math.Floor(calculationPeriod / lifeCycleOfMaterial);

                decimal[] recapitalizationCostArray = new decimal[ri];
                decimal[] recapitalizationCostDiscountedArray = new decimal[ri];

                double j = 0;

                for (int i = 0; i < ri; i++)
                {
                    j = (i + 1) * lifeCycleOfMaterial;

                    // Unlike the polymer version, this array holds the full inflated cost. The
                    // replaced percentage is applied in the next step instead, and the product
                    // comes out the same.
                    recapitalizationCostArray[i] = materialTotalCost * (decimal)Math.Pow(1 + inflationRate / 100, j);
                    // Takes the replaced share and discounts it from year j back to the present at
                    // the net rate of return.
                    recapitalizationCostDiscountedArray[i] = recapitalizationCostArray[i] * (decimal)(percentReplacement / 100) * (decimal)Math.Pow(1 + netRateOfReturn / 100, -1 * j);
                }
                return recapitalizationCostDiscountedArray.Sum();
            }
        }

        public static decimal CalcRecapitalizationCostTotal(decimal recapitalizationCostDispenser, decimal recapitalizationCostAnnual)
        {
            // Adds the dispenser replacement cost and the annual-item replacement cost.
            return recapitalizationCostDispenser + recapitalizationCostAnnual;
        }

        #endregion

        public static double CalcClearAndGrubArea(double userSpecifiedClearAndGrub)
        {
            // Divides the user-specified amount by 43560.
            return userSpecifiedClearAndGrub / 43560;
        }
    }
}
