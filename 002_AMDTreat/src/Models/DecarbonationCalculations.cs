/*
 * Turns raw water chemistry into a decarbonation design and its costs. It finds carbonate species
 * from pH, temperature and alkalinity or TIC through log K1 and log K2, then models CO2 removal as
 * CSTR or plug flow. From that it derives lime savings, blower power and cost, tank sizing for
 * either the Maelstrom-named tank set or a single tank, and capital, annual and recapitalization
 * costs. All methods are stateless and static; callers chain them, feeding one result into the
 * next, e.g. CalcLogK1 and CalcHCO3 into CalcInitialH2CO3Concentration, then a final-concentration
 * model, then CalcPercentCO2Removed. Many methods return 0 when a factor is 0, so zeros propagate
 * instead of dividing by zero.
 */
using System;
using System.Linq;

namespace AMDTreat.Models
{
    public static class DecarbonationCalculations
    {
        //"MaelstromRetentionTime=CalcTotalWaterVolumeMaelstrom/designFlow"
        public static double CalcMaelstromRetentionTime(double CalcTotalWaterVolumeMaelstrom, double designFlow)
        {
            // Either input 0 returns 0 instead of dividing. For example, 3050 from
            // CalcTotalWaterVolumeMaelstrom over a designFlow of 2500 gives 1.22.
            if (CalcTotalWaterVolumeMaelstrom == 0 || designFlow == 0)
                return 0;
            else
                return CalcTotalWaterVolumeMaelstrom / designFlow;
        }

        //	Equilibrium constants defined by Plummer and Busenberg, 1982
        //  set to log(K) for use in excel math functions



        // Let κ1 = 0 -356.3094x1 -0.06091966 x1 +( 21834.37/x1 +126.8339 log(x1)-1684915/(-2 )())(2) (25)

        // and   κ2 = 0 -107.8871x1 - 0.03252849 x1+( 5151.79/x1 + 38.92561 log(x1) – 563713.9x 1-2)() (26)

        // where x1 = TEMPK in powers of -1  and -2. A curve fit for κ1 and κ2 is shown in Appendix I

        public static double CalcLogK1(double temperature)
        {
            // Celsius is shifted to kelvin. At 25 the result is about -6.35.
            double degreesKelvin = temperature + 273.15;

            // "=-356.3094+-0.06092*temp+21834.37/temp+126.8339*log(temp)+-1684915/temp^2"

            return -356.3094 + -0.06092 * degreesKelvin + (21834.37 / degreesKelvin) + (126.8339 * Math.Log10(degreesKelvin)) +
                (-1684915 / Math.Pow(degreesKelvin, 2));
        }

        public static double CalcLogK2(double temperature)
        {
            // Same kelvin shift as CalcLogK1. At 25 this gives about -10.33, four orders of
            // magnitude below log K1.
            double degreesKelvin = temperature + 273.15;

            // "=-107.8871-0.03252849*temp+5151.79/temp+38.92561*log(temp)-563713.9/temp^2"

            return -107.8871 + -0.03252849 * degreesKelvin + (5151.79 / degreesKelvin) + (38.92561 * Math.Log10(degreesKelvin)) +
                (-563713.9 / Math.Pow(degreesKelvin, 2));
        }

        public static double CalcHCO3(double alkalinity)
        {
            // Zero alkalinity short-circuits to 0. Otherwise 100 gives 100*1.22/61000 = 0.002, the
            // value the speciation methods below take as CalcHCO3.
            if (alkalinity == 0) return 0;
            // "=Raw_AlkalinityGTCaC03/1000*1.22/61000" eq. for HCO3

            return (alkalinity * 1.22) / 61000;
        }

        //CALCULATED METHOD

        // From Stumm and Morgan (1970) or Ref. 13, p 115-119  Alkalinity is calculated as shown below:
        // [HCO3]+2[CO3]+[OH]-[H+] = total alkalinity = caustic alkalinity

        // Raw Water       HCO3-,carbonate 
        // pH              alkalinity 
        // Temp               K1, K2


        //Rc = Raw water caustic alkalinity  mg/L as CaC03 
        //Pc = pH CM
        //Tc = Temp
        //Kc = Kw = value


        public static double CalcHCO3_TIC(double CalcH2CO3_TIC, double CalcLogK1, double pH)
        {
            // Works in log space: the result equals CalcH2CO3_TIC times 10^(CalcLogK1 + pH), so
            // each pH unit raises bicarbonate tenfold. A zero first argument makes Log10 return
            // -Infinity, and the result is 0.
            return Math.Pow(10, (Math.Log10(CalcH2CO3_TIC) + CalcLogK1 + pH));

            
        }


        public static double CalcInitialH2CO3Concentration(double pH, double CalcHCO3, double CalcLogK1)
        {

            // Inverse of CalcHCO3_TIC: bicarbonate divided by 10^(pH + CalcLogK1). With log K1
            // -6.35 at pH 6.35 the result equals CalcHCO3. If CalcHCO3 returned 0, Log10 gives
            // -Infinity and this returns 0, so zero alkalinity carries through the chain.
            return Math.Pow(10, -pH + Math.Log10(CalcHCO3) - CalcLogK1);
        }


        public static double CalcH2CO3_TIC(double TIC, double CalcLogK1, double pH, double CalcLogK2)
        {
            // "=TIC/12000/(1+10^(CalcLogK1+pH)+10^(CalcLogK1+CalcLogK2+2*pH))"

            if (TIC == 0) return 0;

            // The denominator is 1 + 10^(logK1+pH) + 10^(logK1+logK2+2pH), the three carbonate
            // species relative to H2CO3. Dividing TIC/12000 by it leaves the H2CO3 part.
            return (TIC / 12000)/(1+Math.Pow(10,(CalcLogK1 + pH)) +Math.Pow(10, (CalcLogK1 + CalcLogK2 + 2*pH)));

            
        }




        public static double CalcCO2Sat(double temperature)
        {
            // "=10^(0-(1.471-1043.6923808489442*(0.0033540164346805303-(1/(273.15+temp)))))*1000/44*GasPhaseCO2atmConvertedtompMLikeTIC!$B$24"

            double degreesKelvin = 1 / (273.15 + temperature);

            // degreesKelvin holds the reciprocal of the kelvin temperature. At 25 the bracket is
            // 0, so m = 1.471 and the result is about 0.0338*0.0004 = 1.35e-5. This saturation
            // value is what CalcFinalH2CO3ConcentrationCSTR approaches.
            var m = 1.471 - -1043.692380848944 * (0.0033540164346805303 - degreesKelvin);

            return Math.Pow(10, -m) * 0.0004;
        }




        public static double CalcFinalH2CO3ConcentrationCSTR(double CalcInitialH2CO3Concentration, double gasTransferCoefficient, double CalcCO2Sat, double retentionTime)
        {
            // With x = gasTransferCoefficient*retentionTime*60, the result is (C0 + x*Csat)/(1 +
            // x). This weighted average starts at the initial value when x = 0, moves toward
            // CalcCO2Sat as x grows, and lands halfway at x = 1.
            return (CalcInitialH2CO3Concentration + gasTransferCoefficient * retentionTime * 60 * CalcCO2Sat) / (1 + gasTransferCoefficient * retentionTime * 60);
        }

        public static double CalcFinalH2CO3ConcentrationPlugFlow(double atmOfH2CO3, double gasTransferCoefficient, double retentionTime, double CalcInitialH2CO3Concentration)
        {
            // Exponential approach: atmOfH2CO3 minus e^(-k*60*t) times the initial gap. At t = 0
            // it returns the initial value. For the same x it leaves 0.37 of the gap at x = 1,
            // where the CSTR form leaves 0.5.
            return atmOfH2CO3 - 1 /
                Math.Pow(Math.Exp(1), (gasTransferCoefficient * 60 * retentionTime)) * (atmOfH2CO3 - CalcInitialH2CO3Concentration);
        }

        public static double CalcFinalCO2Concentration(double CalcFinalH2CO3Concentration)
        {
            // Scales an H2CO3 value by 44000. CalcInitialConcentrationOfCO2 and
            // CalcFinalConcentrationOfCO2 apply the same factor.
            if (CalcFinalH2CO3Concentration == 0) return 0;

            //="=((Final_Const_Partial_Pressure_H2CO3))*44000" for CSTR 
            return CalcFinalH2CO3Concentration * 44000;
        }

        public static double CalcPercentCO2Removed(double CalcInitialH2CO3Concentration, double CalcFinalH2CO3Concentration)
        {

            //="=((Calculated_Const_Partial_Pressure_H2CO3-Final_Const_Partial_Pressure_H2CO3)/Calculated_Const_Partial_Pressure_H2CO3)*100", For both CSTR and Plug flow
            if (CalcInitialH2CO3Concentration == 0) return 0;
            
            // Relative drop in percent: initial 0.002 and final 0.0005 give 75. A final value
            // above the initial gives a negative percent.
            return ((CalcInitialH2CO3Concentration - CalcFinalH2CO3Concentration) / CalcInitialH2CO3Concentration) * 100;
        }


        // Calculate [CO3]
        public static double CalcCO3(double CalcLogK2, double CalcHCO3, double pH)
        {

            // Carbonate is HCO3*10^(CalcLogK2 + pH). With log K2 near -10.33, CO3 matches HCO3
            // only near pH 10.33.
            return Math.Pow(10, (CalcLogK2 + Math.Log10(CalcHCO3) + pH));

        }


        //========== TIC ================
        public static double CalcInitialTIC(double CalcHCO3, double CalcH2CO3, double CalcCO3)
        {
            // "=(CalcHCO3+CalcH2CO3+CalcCO3)*12000"
            return (CalcHCO3 + CalcH2CO3 + CalcCO3) * 12000;
        }


        public static double CalcInitialConcentrationOfCO2(double CalcInitialH2CO3Concentration)
        {
            if (CalcInitialH2CO3Concentration == 0) return 0;

            return CalcInitialH2CO3Concentration * 44000;
        }

        //========== Alkalinity
        // =E76*12000/12*50 + E77*12000/12*100

  //      This method is highly dependent upon the accuracy of  the TOTAL ORGANIC CARBON (TOC) analytical method. 
  ////TOC is near the detection limits of many laboratory methods. 
  ////EPA Method 718(24) is suggested for AMD, with evaluations performed using EPA method 415.0 with in-line inorganic carbon removal.

  //      HCO3 = Raw_AlkalinityCalc_mgl / 1000 * 1.22 / 61000. => Hco3  



  //      CO3  = calculation from HCO3 and pH in mg/L ?

  //      Raw_Alkalinity is obtained by multiplying HCO3 and CO3 by an equivalent weight of 50 and 100

  //      TIC  = concentration  * 12000


        public static double CalcRawAlkalinity(double CalcHCO3, double CalcCO3)
        {
            // 12000/12 is 1000, so this is HCO3*50000 + CO3*100000. The CalcHCO3 value 0.002 with
            // no carbonate gives 100, the alkalinity CalcHCO3 started from.
            return ((CalcHCO3 * 12000 / 12) * 50) + ((CalcCO3 * 12000 / 12) * 100);

        }

        /// <summary>
        /// Solves the CalcInitialH2CO3Concentration relation for pH using the final H2CO3:
        /// log10(HCO3) - log10(H2CO3) - CalcLogK1. Halving H2CO3 raises the pH by about 0.3, and a
        /// final value of 0 gives +Infinity.
        /// </summary>
        public static double CalcPredictedpHAfterDecarb(double CalcFinalH2CO3Concentration, double CalcHCO3, double CalcLogK1)
        {
            // "=-1*((LOG(CalcFinalH2CO3Concentration)-LOG(CalcHCO3))+CalcLogK1)", the result is positive, exepect

            return -((Math.Log10(CalcFinalH2CO3Concentration)) - (Math.Log10(CalcHCO3)) + CalcLogK1);

        }

        /// <summary>
        /// Same sum as CalcInitialTIC, but with the post-decarbonation H2CO3; bicarbonate and
        /// carbonate carry over unchanged.
        /// </summary>
        public static double CalcFinalTIC(double CalcFinalH2CO3Concentration, double CalcHCO3, double CalcCO3)
        {
            //"=(CalcFinalH2CO3Concentration+CalcHCO3+CalcCO3)*12000"
            return (CalcFinalH2CO3Concentration + CalcHCO3 + CalcCO3) * 12000;
        }

        public static double CalcFinalConcentrationOfCO2(double CalcFinalH2CO3Concentration)
        {
            if (CalcFinalH2CO3Concentration == 0) return 0;

            return CalcFinalH2CO3Concentration * 44000;
        }


        public static double CalcH2CO3Treatment(double CalcH2CO3, double CalcHCO3, double CalcCO3, double CalcLogK1, double CalcLogK2, double treatmentpH)
        {
            // Total carbon from the three species is redistributed at treatmentpH with the same
            // denominator as CalcH2CO3_TIC, giving the H2CO3 share. CalcHCO3Treatment and then
            // CalcCO3Treatment derive the other two from it, so this runs first.
            return (CalcH2CO3 + CalcHCO3 + CalcCO3) / (1 + Math.Pow(10,(CalcLogK1 + treatmentpH)) + Math.Pow(10, (CalcLogK1 + CalcLogK2 + 2 * treatmentpH)));
        }

        public static double CalcHCO3Treatment(double CalcH2CO3Treatment, double CalcLogK1, double treatmentpH)
        {
            return Math.Pow(10,(Math.Log10(CalcH2CO3Treatment) + CalcLogK1 + treatmentpH));
        }

        public static double CalcCO3Treatment(double CalcHCO3Treatment, double CalcLogK2, double treatmentpH)
        {
            return Math.Pow(10,(Math.Log10(CalcHCO3Treatment) + CalcLogK2 + treatmentpH));
        }


        public static double CalcHCO3Acidity(double CalcHCO3Treatment, double CalcHCO3)
        {
            // Both terms are species values times 50000. Their absolute difference is the
            // bicarbonate change on moving to treatmentpH, so the direction of the change is lost.
            return Math.Abs((CalcHCO3Treatment * 12000 / 12 * 50) - (CalcHCO3 * 12000 / 12 * 50));
        }

        public static double CalcCO3Acidity(double CalcCO3Treatment, double CalcCO3)
        {
            // Same as CalcHCO3Acidity for carbonate, weighted 100000 per unit.
            return Math.Abs((CalcCO3Treatment * 12000 / 12 * 100) - (CalcCO3 * 12000 / 12 * 100));
        }


        public static double CalcCO2AcidityReleased(double CalcHCO3Acidity, double CalcCO3Acidity)
        {
            // One treatment pass gives one released value. CalcCO2AcidityOutgassed subtracts the
            // pass built on CalcH2CO3Treatment2 from the pass built on CalcH2CO3Treatment.
            return CalcHCO3Acidity + CalcCO3Acidity;
        }

        public static double CalcH2CO3Treatment2(double CalcFinalH2CO3Concentration, double CalcHCO3_2, double CalcCO3_2, double CalcLogK1, double CalcLogK2, double treatmentpH)
        {
            // Same redistribution as CalcH2CO3Treatment, but it starts from the final H2CO3, so
            // the outgassed carbon is not in the total.
            return (CalcFinalH2CO3Concentration + CalcHCO3_2 + CalcCO3_2) / (1 + Math.Pow(10, (CalcLogK1 + treatmentpH)) + Math.Pow(10, (CalcLogK1 + CalcLogK2 + 2 * treatmentpH)));
        }

        //"=E122-E126"
        public static double CalcCO2AcidityOutgassed(double CalcCO2AcidityReleased1, double CalcCO2AcidityReleased2)
        {
            // The result goes unguarded into the lime-savings methods, which only test it for
            // zero.
            return CalcCO2AcidityReleased1 - CalcCO2AcidityReleased2;
        }


        //"=E128*0.74/(B154/100)*designflow*0.01202/2000*B159/24"
        public static double CalcCaOH2SavingsTonsPerDay(double CalcCO2AcidityOutgassed, double purity, double designFlow, double operationHours)
        {
            if (CalcCO2AcidityOutgassed == 0 || purity == 0 || designFlow == 0 || operationHours == 0)
                return 0;

            // Example: outgassed 100, purity 90, designFlow 1000, 24 hours gives
            // 100*0.74/0.9*1000*0.01202/2000*24/24 ≈ 0.494. Purity is a percent, so lower purity
            // raises the tonnage.
            return CalcCO2AcidityOutgassed * 0.74 / ((double)purity / 100) * designFlow * 0.01202 / 2000 * (double)operationHours / 24;
        }


        public static double CalcCaOH2SavingsCSTRTonsPerDay(double CalcCO2AcidityOutgassed, double purity, double designFlow, double operationHours)
        {

            if (CalcCO2AcidityOutgassed == 0 || purity == 0 || designFlow == 0 || operationHours == 0)
                return 0;

            // Computes exactly what CalcCaOH2SavingsTonsPerDay does.
            return CalcCO2AcidityOutgassed * 0.74 / ((double)purity / 100) * designFlow * 0.01202 / 2000 * (double)operationHours / 24;
        }

        //"=E110*E158"
        public static double CalcCaOH2SavingsTonsPerYear(double CalcCaOH2SavingsTonsPerDay, double operationDays)
        {
            if (CalcCaOH2SavingsTonsPerDay == 0 || operationDays == 0)
                return 0;

            // 0.494 tons per day over 365 days gives about 180.3.
            return CalcCaOH2SavingsTonsPerDay * operationDays;
        }

        //"=E111*B158"
        public static double CalcCaOH2SavingsCSTRTonsPerYear(double CalcCaOH2SavingsTonsPerDay, double operationDays)
        {
            if (CalcCaOH2SavingsTonsPerDay == 0 || operationDays == 0)
                return 0;

            return CalcCaOH2SavingsTonsPerDay * operationDays;
        }

        //	"=E111*C171"
        public static double CalcCaOH2SavingsCostPerDay(double CalcCaOH2SavingsTonsPerDay, double hydratedLimeUnitCost)
        {

            if (CalcCaOH2SavingsTonsPerDay == 0 || hydratedLimeUnitCost == 0)
                return 0;

            // For example, 0.494 tons per day at a unit cost of 150 gives about 74.1.
            return CalcCaOH2SavingsTonsPerDay * hydratedLimeUnitCost;
        }


        public static double CalcCaOH2SavingsCostPerYear(double CalcCaOH2SavingsCostPerDay, double operationDays)
        {

            if (CalcCaOH2SavingsCostPerDay == 0 || operationDays == 0)
                return 0;

            // Operating days, as the tons-per-year methods take.
            return CalcCaOH2SavingsCostPerDay * operationDays;
        }

        // "=CalcHCO3*(Retentiontime/60)*(ArrowDesignFlow/7.48)"

        public static double CalcWaterVolumeInCubicFeet(double retentionTime, double designFlow)
        {

            if (retentionTime == 0 || designFlow == 0)
                return 0;

            // Retention time 10 and flow 748 give 1000. CalcTotalWaterVolume multiplies by 7.48
            // again, returning 7480.
            return retentionTime * designFlow / 7.48;
        }


        // SA=CEILING(CalcHCO3*(50/32000),5)"
        public static double CalcSAEstimatedBlowerHP(double CalcWaterVolumeInCubicFeet)
        {
            // A volume of 1000 gives 1.5625.
            double SA = 50 * CalcWaterVolumeInCubicFeet / 32000;

            // Below 10 the value is rounded to a whole number, with halves going to even (6.5
            // gives 6), then raised to at least 5, so 1.5625 becomes 5. At 10 or more, the integer
            // part is rounded up to a multiple of 5: 12.5 gives 15, and 10.2 gives 10 because the
            // fraction is dropped first.
            if (SA < 10)
            {
                SA = Math.Round(SA);

                if (SA < 5)
                    SA = 5;
            }

            else
                SA = (((int)SA + 4) / 5) * 5;
            return SA;

        }

        //"=CalcSAEstimatedBlowerHP*0.7457*B157*B159"
        public static double CalcBlowerCostForSA(double CalcSAEstimatedBlowerHP, double operationalHours, double electricUnitCost)
        {
            // For example, 15 HP for 24 hours at 0.1 gives 15*0.7457*24*0.1 ≈ 26.85.
            if (CalcSAEstimatedBlowerHP == 0 || operationalHours == 0 || electricUnitCost == 0)
                return 0;

            return CalcSAEstimatedBlowerHP * 0.7457 * operationalHours * electricUnitCost;
        }



        public static double CalcFBDEstimatedBlowerHP(double CalcWaterVolumeInCubicFeet)
        {

            // Linear in volume: the constant factors reduce to about 0.00428 per unit, so 1000
            // gives about 4.3 and 5000 about 21.4.
            double FBD = (CalcWaterVolumeInCubicFeet / 15) * 0.0765 / 60 * 53.3 * (520 + 40) / 550 / 0.283 / 0.7 * (Math.Pow(1.816326530612245, 0.283) - 1);

            // Same rounding as CalcSAEstimatedBlowerHP: 4.3 becomes 5, and 21.4 becomes 25.
            if (FBD < 10)
            {
                FBD = Math.Round(FBD);

                if (FBD < 5)
                    FBD = 5;
            }

            else
                FBD = (((int)FBD + 4) / 5) * 5;

            return FBD;
        }

        public static double CalcBlowerCostForFBD(double CalcFBDEstimatedBlowerHP, double operationalHours, double electricUnitCost)
        {
            if (CalcFBDEstimatedBlowerHP == 0 || operationalHours == 0 || electricUnitCost == 0)
                return 0;
            return CalcFBDEstimatedBlowerHP * 0.7457 * operationalHours * electricUnitCost;
        }

        public static double CalcBlowerCost(double CalcWaterVolumeInCubicFeet, double operationalHours, double electricUnitCost)
        {

            if (CalcWaterVolumeInCubicFeet == 0 || operationalHours == 0 || electricUnitCost == 0)
                return 0;

            // The volume argument itself, not a horsepower, is multiplied by the 0.7457*hours*cost
            // factor the other blower cost methods use.
            return CalcWaterVolumeInCubicFeet * 0.7457 * operationalHours * electricUnitCost;

        }

        public static double CalcBlowerCostForMaelstromPerDay(double designFlow, double operationalHours, double electricUnitCost)
        {
            // designFlow/1850 splits into a whole part QQQ, charged 30 HP each, and a fraction QQ
            // that picks one band. Up to 0.162 adds 5 HP, up to 0.324 adds 10, up to 0.649 adds
            // 20, and up to 1 adds 30. For example, 2500 gives 1.351, so 20 + 30 = 50 HP.
            double flow = (designFlow / 1850);
            double QQ = flow - Math.Floor(flow);
            double QQQ = (Math.Floor(flow));
            float MaelstromHP300 = (0.16216215f);
            float MaelstromHP600 = (0.3243243f);
            float MaelstromHP1200 = (0.6486486f);
            float MaelstromHP1850 = (1f);


            double MHP300 = 0;
            double MHP600 = 0;
            double MHP1200 = 0;
            double MHP1850 = 0;
            double MHP1850loop = 0;

            // Bands are exclusive below and inclusive above, so at most one matches. A fraction of
            // 0.0005405 or less, including an exact multiple of 1850, adds nothing for the
            // fraction.
            if (QQ > 0.0005405 && QQ <= MaelstromHP300)
            {
                MHP300 = 5 * 0.7457 * operationalHours * electricUnitCost;
            }

            if (QQ > MaelstromHP300 && QQ <= MaelstromHP600)
            {
                MHP600 = 10 * 0.7457 * operationalHours * electricUnitCost;
            }

            if (QQ > MaelstromHP600 && QQ <= MaelstromHP1200)
            {
                MHP1200 = 20 * 0.7457 * operationalHours * electricUnitCost;
            }

            if (QQ > MaelstromHP1200 && QQ <= MaelstromHP1850)
            {
                MHP1850 = 30 * 0.7457 * operationalHours * electricUnitCost;
            }

            if (QQQ > 0)
            {
                MHP1850loop = (30 * QQQ) * 0.7457 * operationalHours * electricUnitCost;
            }

            // HP times 0.7457*hours*cost; the HP matches what CalcTotalBlowerHPMaelstrom returns
            // for the same flow.
            return MHP300 + MHP600 + MHP1200 + MHP1850 + MHP1850loop;

        }



        public static double CalcBlowerCostPerYear(double CalcBlowerCost, double operationalDays)
        {

            if (CalcBlowerCost == 0 || operationalDays == 0)
                return 0;
            else
                return CalcBlowerCost * operationalDays;

        }



        //Calculate Net Savings/Day
        public static double CalcNetSavingsPerDay(double CalcCaOH2SavingsCostPerDay, double CalcBlowerCost)
        {
            // No guard applies, so the result is negative when blower cost exceeds lime savings.
            return CalcCaOH2SavingsCostPerDay - CalcBlowerCost;
        }

        //  "=E174-E176"
        public static double CalcNetSavingsPerYear(double CalcCaOH2SavingsCostPerYear, double CalcBlowerCostPerYear)
        {
            //"=C175-C177"
            return CalcCaOH2SavingsCostPerYear - CalcBlowerCostPerYear;
        }



        //  Calculate Non-Maelstrom Option
        public static double CalcTankWaterDepth(double designFlow)
        {
            // Depth steps with flow: up to 500 gives 3, up to 1500 gives 5, up to 3000 gives 10
            // and up to 4500 gives 15. Anything above 4500, and any negative flow, falls through
            // to 20.
            if (designFlow >= 0 && designFlow <= 500)
                return 3;

            if (designFlow > 500 && designFlow <= 1500)
                return 5;

            if (designFlow > 1500 && designFlow <= 3000)
                return 10;

            if (designFlow > 3000 && designFlow <= 4500)
                return 15;

            return 20;
        }

        public static double CalcTotalTankHeight(double tankWaterDepth, double CalcTankFreeboard)
        {
            //"=E50+E51"
            return tankWaterDepth + CalcTankFreeboard;
        }

        //Where E148 in Calculator is  Define Tank Water Depth 
        // "=D186/E148" 

        public static double CalcTankArea(double CalcWaterVolumeInCubicFeet, double tankWaterDepth)
        {
            //	"=D186/E148"
            if (CalcWaterVolumeInCubicFeet == 0 || tankWaterDepth == 0)
                return 0;

            // Volume 1000 at depth 5 gives an area of 200.
            return CalcWaterVolumeInCubicFeet / tankWaterDepth;
        }

        public static double CalcTotalWaterVolume(double CalcWaterVolumeInCubicFeet)
        {

            if (CalcWaterVolumeInCubicFeet == 0)
                return 0;

            return CalcWaterVolumeInCubicFeet * 7.48;
        }

        //"=E187*E150"
        public static double CalcTotalTankVolume(double CalcTankArea, double CalcTotalTankHeight)
        {

            if (CalcTankArea == 0 || CalcTotalTankHeight == 0)
                return 0;

            // Uses total height (depth plus freeboard), so the result exceeds CalcTotalWaterVolume
            // whenever freeboard is positive.
            return (CalcTankArea) * (CalcTotalTankHeight) * 7.48;
        }

        public static double CalcTankSideLength(double CalcTankArea)
        {
            // For each Tank square root of the Tank Area 
            if (CalcTankArea == 0)
                return 0;

            // The side is the square root of the area, as for a square plan: 200 gives about
            // 14.14.
            return Math.Sqrt(CalcTankArea);
        }

        //“=SQR(E188)+2”, Multiple by 2 to get the total area of Foundation, SQR round up "=SQR(E130)+2"
        public static double CalcFoundationArea1(double CalcTankSideLength, double multiplier)
        {
            // Adds 2 to the side and squares it: side 10 gives 144.
            return (Math.Pow((CalcTankSideLength + 2), 2));
        }

        //"=(SQR(E189)+2)^2*B38"
        public static double CalcFoundationArea(double CalcTankSideLength, double multiplier)
        {
            // foundation area 
            if (multiplier == 0)
                return 0;
            // Side 10 with multiplier 2 gives 144*2 = 288.
            return (Math.Pow((CalcTankSideLength + 2), 2)) * multiplier;
        }



        //"=E190/43560"
        public static double CalcNonMaelstromClearAndGrubArea(double CalcFoundationArea)
        {
            // foundation area 
            if (CalcFoundationArea == 0) return 0;

            // 288 gives about 0.0066.
            return CalcFoundationArea / 43560;
        }


        //=E191*B39/27
        public static double CalcFoundationVolume(double CalcFoundationArea, double foundationThickness)
        {
            if (CalcFoundationArea == 0 || foundationThickness == 0) return 0;

            // Area 288 with thickness 1 gives about 10.67.
            return (CalcFoundationArea * foundationThickness) / 27;
        }

        //Estimated Air Flow for Fluidized Bed Decarbonation aerators
        //=FBDAirToWaterRatio*designFlow/7.48
        public static double CalcEstimatedAirFlow(double FBDAirToWaterRatio, double designFlow)
        {
            if (FBDAirToWaterRatio == 0 || designFlow == 0) return 0;

            // Ratio 30 with flow 748 gives 3000.
            return (FBDAirToWaterRatio * designFlow) / 7.48;
        }

        //NUmber of Maelstrom Tanks


        // 300 Tank 5 to 6 feet diameter, =IF(AND(ControlReturn!B42>0.0005405,ControlReturn!B42<=0.162162161777),1,0)
        public static double CalcNumOf300GalTank(double designFlow)
        {
            // The fraction of designFlow/1850 selects the tank, and 0.16216... equals 300/1850.
            // Flow 200 gives 0.108, so one tank. Rounding both sides to 15 digits lets a fraction
            // that lands on the bound after subtraction, as with 2150 (1.162... minus 1), still
            // count.
            var g = designFlow / 1850;
            var QQ = g - Math.Floor(g);
            double MaelstromHP300 = 0.16216216216216217;

            // "=IF(AND(QQ<=MaelstromHP300,QQ>0.0005405)),1,0"
            if ((QQ >= 0.0005405) && Math.Round(QQ, 15) <= Math.Round(MaelstromHP300, 15)) { return 1; } else { return 0; }


        }

        // CountIfs 600 spreadsheet=COUNTIFS(ControlReturn!B41,">167",ControlReturn!B41,"<645") flow amount 


        //“=IF(AND(ControlReturn!B42>0.162162161777,ControlReturn!B42<=0.324324323), 1, 0)”
        public static double CalcNumOf600GalTank(double designFlow)
        {

            // The band is (300/1850, 600/1850], with both sides rounded to 14 digits. Flow 500
            // gives 0.270, so one tank.
            var g = designFlow / 1850;
            var QQ = g - Math.Floor(g);
            double MaelstromHP300 = 0.16216216216216217;
            double MaelstromHP600 = 0.32432432432432434;
            if (Math.Round(QQ, 14) > Math.Round(MaelstromHP300, 14) && Math.Round(QQ, 14) <= Math.Round(MaelstromHP600, 14)) { return 1; } else { return 0; }

        }


        // "=IF(AND(ControlReturn!B42>0.324324323,ControlReturn!B42<=0.6486486455),1,0)"
        public static double CalcNumOf1200GalTank(double designFlow)
        {

            // The band is (600/1850, 1200/1850], and only the lower test is rounded, to 5 digits.
            // Flow 1000 gives 0.5405 and 2500 gives 0.351; each yields one tank.
            var g = designFlow / 1850;
            var QQ = g - Math.Floor(g);
            double MaelstromHP600 = 0.32432432432432434;
            double MaelstromHP1200 = 0.6486486486486487;

            if (Math.Round(QQ, 5) > Math.Round(MaelstromHP600, 5) && QQ <= MaelstromHP1200) { return 1; } else { return 0; }

        }

        // "=IF(AND(ControlReturn!B42>0.6486486455,ControlReturn!B42<=0.99999443245),1,0)"
        public static double CalcNumOf1200To1850GalTank(double designFlow)
        {

            // The band starts above 1200/1850 after 5-digit rounding; 1500 gives 0.811 and one
            // tank. The fraction stays below 1, so its rounding is at most 1 and the upper test
            // always holds.
            var g = designFlow / 1850;
            var QQ = g - Math.Floor(g);
            double MaelstromHP1200 = 0.6486486486486487;
            double MaelstromHP18 = 1;

            if (Math.Round(QQ, 5) > Math.Round(MaelstromHP1200, 5) && Math.Round(QQ, 5) <= Math.Round(MaelstromHP18, 5)) { return 1; } else { return 0; }
        }

        //Number of 1850 Maelstromm(s),"=FLOOR(ControlReturn!B41/1850,1)"
        public static double CalcNumOf1850GalTank(double designFlow)
        {
            //"{=FLOOR(X144/1850,1)"

            if (designFlow == 0) return 0;

            // Counts whole multiples of 1850: 2500 gives 1 and 3700 gives 2. The four band methods
            // cover the remainder.
            return Math.Floor(designFlow / 1850);
        }

        // All tanks consist of 300 tanks 600 tanks  1200 tanks 1200 to 1850 tanks, 1850 tanks. 
        // 300 Tank 5 to 6 feet diameter, =IF(AND(ControlReturn!B42>0.0005405,ControlReturn!B42<=0.162162161777),1,0)
        // CountIfs 600 spreadsheet=COUNTIFS(ControlReturn!B41,">167",ControlReturn!B41,"<645") flow amount 
        //“=IF(AND(ControlReturn!B42>0.162162161777,ControlReturn!B42<=0.324324323), 1, 0)”
        // "=IF(AND(ControlReturn!B42>0.324324323,ControlReturn!B42<=0.6486486455),1,0)"
        // "=IF(AND(ControlReturn!B42>0.6486486455,ControlReturn!B42<=0.99999443245),1,0)"
        //Number of 1850 Maelstromm(s),"=FLOOR(ControlReturn!B41/1850,1)"



        // E275"SUM(E267:E273)"

        public static double CalcTotalNumOfTanks(double CalcNumOf300GalTank, double CalcNumOf600GalTank,
            double CalcNumOf1200GalTank, double CalcNumOf1200To1850GalTank, double CalcNumOf1850GalTank)
        {
            // For 2500 the counts are 0, 0, 1, 0, 1, totaling 2.
            return CalcNumOf300GalTank + CalcNumOf600GalTank + CalcNumOf1200GalTank + CalcNumOf1200To1850GalTank + CalcNumOf1850GalTank;
        }



        //E274"=D273*3000+D267*400+D268*1000+D269*2000+D270*3000+D271*3000+D272*3000 ",  3000, 400, 1000, 2000, 3000, 3000, 3000 
        public static double CalcTotalAirFlowCFMMaelstrom(double CalcNumOf300GalTank, double CalcNumOf600GalTank,
            double CalcNumOf1200GalTank, double CalcNumOf1200To1850GalTank, double CalcNumOf1850GalTank)
        {
            // For 2500, one 1200-band tank at 2000 plus one whole-1850 tank at 3000 gives 5000.
            return CalcNumOf300GalTank * 400 + CalcNumOf600GalTank * 1000 + CalcNumOf1200GalTank * 2000
            + CalcNumOf1200To1850GalTank * 3000 + CalcNumOf1850GalTank * 3000;
        }


        // E278"=(6*6*D267+6*11*D268+11*11*D269+11*16*D270+11*16*D271)/43560",6, 6, 11, 6, 11, 11, 11, 16, 11, 16 
        public static double CalcMaelstromClearAndGrubArea(
            double CalcNumOf300GalTank, double CalcNumOf600GalTank,
            double CalcNumOf1200GalTank, double CalcNumOf1200To1850GalTank, double CalcNumOf1850GalTank)
        {
            // Each tank count is weighted by 6*6, 6*11, 11*11 or 11*16. For 2500, 121 + 176 = 297,
            // which divided by 43560 gives about 0.0068.
            return (6.0 * 6 * CalcNumOf300GalTank + 6.0 * 11 * CalcNumOf600GalTank + 11.0 * 11 * CalcNumOf1200GalTank +
            11.0 * 16 * CalcNumOf1200To1850GalTank + 11.0 * 16 * CalcNumOf1850GalTank) / 43560.0;
        }

        //"=6*6*D267+6*11*D268+11*11*D269+11*16*D270+11*16*D271", 6, 6, 11, 6, 11, 11, 11, 16, 11, 16 
        public static double CalcTotalMaelstromArea(
            double CalcNumOf300GalTank, double CalcNumOf600GalTank,
            double CalcNumOf1200GalTank, double CalcNumOf1200To1850GalTank, double CalcNumOf1850GalTank)
        {

            // Same products without the 43560 division, so 2500 gives 297.
            return 6.0 * 6 * CalcNumOf300GalTank + 6.0 * 11 * CalcNumOf600GalTank + 11.0 * 11 * CalcNumOf1200GalTank +
            11.0 * 16 * CalcNumOf1200To1850GalTank + 11.0 * 16 * CalcNumOf1850GalTank;
        }

        // "=\"total \"&D279+D267*300+D268*600+D269*1200+D270*1850+D271*1850 
        public static double CalcTotalWaterVolumeMaelstrom(
            double CalcNumOf300GalTank, double CalcNumOf600GalTank,
            double CalcNumOf1200GalTank, double CalcNumOf1200To1850GalTank, double CalcNumOf1850GalTank)
        {
            // For 2500, 1200 + 1850 = 3050; CalcMaelstromRetentionTime divides this by the flow to
            // give 1.22.
            return CalcNumOf300GalTank * 300 + CalcNumOf600GalTank * 600 + CalcNumOf1200GalTank * 1200 +
                CalcNumOf1200To1850GalTank * 1850 + CalcNumOf1850GalTank * 1850;
        }

        //“=IF(ControlReturn!B42>0.0005405,(1*5+1*5+10*5*FLOOR(ControlReturn!B42/1850,1)),0)”"
        public static double CalcTotalBlowerHPMaelstrom(double designFlow)
        {
            // Same bands and 30-per-whole-1850 rule as CalcBlowerCostForMaelstromPerDay. Flow 2500
            // gives 20 + 30 = 50 HP, and exactly 1850 gives 0 + 30 = 30.
            var g = designFlow / 1850;
            var QQ = g - Math.Floor(g);
            double tankCount = (Math.Floor(g));
            float MaelstromHP300 = (0.16216215f);
            float MaelstromHP600 = (0.3243243f);
            float MaelstromHP1200 = (0.6486486f);
            float MaelstromHP1850 = (1f);
            double totalHp = 0;

            //“= IF(ControlReturn!B42 > 0.0005405, IF(AND(QQ <= MaelstromHP300, QQ > 0.0005405), 5,
            // IF(AND(QQ > MaelstromHP300, QQ <= MaelstromHP600), 10,
            // IF(AND(QQ > MaelstromHP600, QQ <= MaelstromHP1200), 20,
            // IF(AND(QQ > MaelstromHP1200, QQ <= MaelstromHP1850), 30, 0)))) + (30 * FLOOR(ControlReturn!B42 / 1850, 1)), 0)


            if (QQ > 0.0005405 && QQ <= MaelstromHP300)
            {
                totalHp = 5;
            }
            else if (QQ > MaelstromHP300 && QQ <= MaelstromHP600)
            {
                totalHp = 10;
            }
            else if (QQ > MaelstromHP600 && QQ <= MaelstromHP1200)
            {
                totalHp = 20;
            }
            else if (QQ > MaelstromHP1200 && QQ <= MaelstromHP1850)
            {
                totalHp = 30;
            }
            else
            {
                totalHp = 0;
            }

            totalHp = totalHp + (tankCount * 30);

            return totalHp;
        }

        //excel B139
        public static double CalcSystemInstallationCost(double installationCostMultiplier, double CalcSubTotalCapitalCost)
        {
            // "=E118*E61"
            if (installationCostMultiplier == 0 || CalcSubTotalCapitalCost == 0) return 0;

            // The multiplier is a percent: 20 on a subtotal of 100000 gives 20000.
            return (installationCostMultiplier / 100) * CalcSubTotalCapitalCost;
        }

        // "=B24*E35*B54*2"
        public static double CalcFoundationCost(double CalcFoundationVolume, double concreteUnitCost, double numberOfTanks)
        {

            if (CalcFoundationVolume == 0 || concreteUnitCost == 0 || numberOfTanks == 0) return 0;

            return CalcFoundationVolume * concreteUnitCost * numberOfTanks;
        }


        //PY=E42*B49*B54

        public static double CalcDecarbonationTankCost(double CalcTotalTankVolume, double tankMaterialUnitCost, double numberOfTanks)
        {

            if (CalcTotalTankVolume == 0 || tankMaterialUnitCost == 0 || numberOfTanks == 0) return 0;

            return CalcTotalTankVolume * tankMaterialUnitCost * numberOfTanks;


        }

        // "=E33*E36*B53*B54*4"
        public static double CalcTankProtectiveCoatingCost(double CalcTankSideLength, double CalcTotalTankHeight, double coatingUnitCost, double numberOfTanks)
        {
            if (CalcTankSideLength == 0 || CalcTotalTankHeight == 0 || coatingUnitCost == 0 || numberOfTanks == 0) return 0;

            // Side times height times 4 covers four equal sides: side 14.14 and height 7 give
            // about 396 before unit cost and tank count.
            return CalcTankSideLength * CalcTotalTankHeight * coatingUnitCost * numberOfTanks * 4;
        }


        // "=E43*950*E54"
        public static double CalcAeratorAndSupportEquipmentCost(double estimatedBlowerHP, double numberOfTanks)
        {

            if (estimatedBlowerHP == 0 || numberOfTanks == 0) return 0;

            // Each horsepower is priced at 950 per tank: 15 HP for 2 tanks gives 28500.
            return (estimatedBlowerHP) * 950 * numberOfTanks;

        }

        // "=(B50*E34/12+E34/0.601815*B52)*4*B54"
        public static double CalcStairsAndHandrailCost(double stairUnitCost, double handrailUnitCost, double CalcTotalTankHeight, double numberOfTanks)
        {

            if (numberOfTanks == 0) return 0;

            // Only the tank count is guarded; zero costs or height reach 0 through the product.
            // Height 8, stair cost 120, handrail cost 50 and one tank give (80 + 8/0.601815*50)*4
            // ≈ 2978.6.
            return (((stairUnitCost * (CalcTotalTankHeight) / 12)) + ((CalcTotalTankHeight) / 0.601815) * handrailUnitCost) * 4 * numberOfTanks;

        }
        // "=E33*4*B51*2+(E33*2+12)*B52*2"
        public static double CalcCatwalkCost(double catwalkUnitCost, double handrailUnitCost, double CalcTankSideLength, double numberOfTanks)
        {

            if (numberOfTanks == 0) return 0;

            // Side 10, catwalk cost 100, handrail cost 50 and one tank give 10*6*100 + (20+12)*50
            // = 7600.
            return ((CalcTankSideLength * 6 * catwalkUnitCost) + (CalcTankSideLength * 2 + 12) * handrailUnitCost) * numberOfTanks;

        }

        // "=E43*B55*E54"
        public static double CalcVariableFrequencyBlowerCost(double estimatedBlowerHP, double HPUnitCost, double numberOfTanks)
        {

            if (estimatedBlowerHP == 0 || HPUnitCost == 0 || numberOfTanks == 0) return 0;

            return (estimatedBlowerHP) * HPUnitCost * numberOfTanks;


        }

        // "=ROUNDUP(SUM(E62:E69),2)"
        public static double CalcSubTotalCapitalCost(double CalcFoundationCost, double CalcDecarbonationTankCost,
            double CalcTankProtectiveCoatingCost, double CalcAeratorAndSupportEquipmentCost, double CalcStairsAndHandrailCost,
            double CalcCatwalkCost, double CalcVariableFrequencyBlowerCost, double CalcOtherCapitalItemsCost)
        {

            // A plain sum with no rounding. CalcSystemInstallationCost takes this value, and
            // CalcTotalCapitalCostNonMaelstrom adds the two.
            return CalcFoundationCost + CalcDecarbonationTankCost + CalcTankProtectiveCoatingCost
                + CalcAeratorAndSupportEquipmentCost + CalcStairsAndHandrailCost + CalcCatwalkCost + CalcVariableFrequencyBlowerCost
                + CalcOtherCapitalItemsCost;

        }

        // "=E61+E118"
        public static double CalcTotalCapitalCostNonMaelstrom(double CalcSystemInstallationCost, double CalcSubTotalCapitalCost)
        {

            return CalcSystemInstallationCost + CalcSubTotalCapitalCost;

        }
        //  "=D277*$B$2+D267*$B$3+D268*$B$4+D269*$B$5+D270*$B$6+D271*$B$7+D272*$B$8",300, 600, 1200, 1850, "=B250" 
        public static double CalcTotalCapitalCostMaelstrom(double CalcOtherCapitalItemsCost,
            double CalcNumOf300GalTank, double CalcNumOf600GalTank,
            double CalcNumOf1200GalTank, double CalcNumOf1200To1850GalTank, double CalcNumOf1850GalTank,
            decimal Maelstrom300gpmTankCapitalCost, decimal Maelstrom600gpmTankCapitalCost,
            decimal Maelstrom1200gpmTankCapitalCost, decimal Maelstrom1850gpmTankCapitalCost, decimal CalcTotalMaelstormBlowerlCost = 0)
        {

            // Decimal prices are cast to double, and the 1200To1850 and whole-1850 counts share
            // the 1850 price. The blower total defaults to 0, so callers that omit it get tank and
            // other costs only.
            return CalcOtherCapitalItemsCost
                + CalcNumOf300GalTank * (double)Maelstrom300gpmTankCapitalCost
                + CalcNumOf600GalTank * (double)Maelstrom600gpmTankCapitalCost
                + CalcNumOf1200GalTank * (double)Maelstrom1200gpmTankCapitalCost
                + (CalcNumOf1200To1850GalTank + CalcNumOf1850GalTank) * (double)Maelstrom1850gpmTankCapitalCost
                + (double)CalcTotalMaelstormBlowerlCost;
        }

        public static decimal CalcTotalMaelstormBlowerlCost(decimal blower300Cost, decimal blower600Cost, decimal blower1200Cost, decimal blower1850Cost)
        {
            // Stays in decimal; CalcTotalCapitalCostMaelstrom takes the result as its optional
            // last argument.
            return blower300Cost + blower600Cost + blower1200Cost + blower1850Cost;
        }

        //  "=C43*B56*B42*B43*0.7457*B57" 
        public static double CalcAnnualElectricCostNonMaelstrom(double estimatedBlowerHP, double numberOfTanks, double operationalHours, double operationalDays, double electricUnitCost)
        {

            if (estimatedBlowerHP == 0 || numberOfTanks == 0 || operationalDays == 0 || operationalHours == 0 || electricUnitCost == 0) return 0;

            // 15 HP, 2 tanks, 24 hours, 365 days and unit cost 0.1 give about 19597.
            return estimatedBlowerHP * numberOfTanks * operationalHours * operationalDays * 0.7457 * electricUnitCost;


        }

        // "=B199*B42*B43*0.7457*B200",B199=D281
        public static double CalcAnnualElectricCostMaelstrom(double CalcTotalBlowerHPMaelstrom, double operationalHours, double operationalDays, double electricUnitCost)
        {
            if (CalcTotalBlowerHPMaelstrom == 0 || operationalDays == 0 || operationalHours == 0 || electricUnitCost == 0) return 0;

            // HP is already the total over all tanks, so no tank count applies: 50 HP, 24 hours,
            // 365 days and 0.1 give about 32662.
            return CalcTotalBlowerHPMaelstrom * operationalHours * operationalDays * 0.7457 * electricUnitCost;
        }

        // "=ROUNDUP(E61*B58/100,3)"
        public static double CalcAnnualOandMCost(double OandMMultiplier, double CalcTotalCapitalCost)
        {
            if (OandMMultiplier == 0 || CalcTotalCapitalCost == 0) return 0;

            // A percent of capital: 3 on 200000 gives 6000.
            return OandMMultiplier / 100 * CalcTotalCapitalCost;

        }
        //  "=E143+E152+B59"
        public static double CalcTotalAnnualCost(double CalcAnnualOandMCost, double CalcAnnualElectricCost, double CalcOtherAnnualItemsCost, double userSpecifiedOandMCost)
        {

            return CalcAnnualOandMCost + CalcAnnualElectricCost + CalcOtherAnnualItemsCost + userSpecifiedOandMCost;

        }

        // "=E123*B45*(1+B48/100)^B46/100",E304
        public static decimal CalcRecapitalizationCost(double calculationPeriod, double netRateOfReturn, double inflationRate, double lifeCycleOfMaterial, decimal materialTotalCost, double percentReplacement)
        {
            // Also keeps the division below from producing Infinity.
            if (calculationPeriod == 0 || lifeCycleOfMaterial == 0)
            {
                return decimal.Zero;
            }

            // Counts full replacements within the period: 40 over 20 gives 2, 30 over 20 gives 1,
            // and a life longer than the period gives 0 and an empty sum.
            int count = (int)(Math.Floor(calculationPeriod / lifeCycleOfMaterial));
            decimal[] results = new decimal[count];
            decimal[] discountFactors = new decimal[count];

            double YearsAfterInvestment=0;
            for (int i=0;i < count; i++)
            {
                YearsAfterInvestment = ((i + 1) * lifeCycleOfMaterial);
                // Replacement i falls at year (i+1)*life; its cost is percentReplacement/100 of
                // materialTotalCost, inflated to that year. Casting the double factors to decimal
                // throws OverflowException beyond decimal's range.
                results[i] = materialTotalCost * (decimal)(percentReplacement / 100) * (decimal)Math.Pow(1 + inflationRate / 100, YearsAfterInvestment);
                // Discounts each inflated cost back to present value at netRateOfReturn.
                discountFactors[i] = results[i] * (decimal)Math.Pow(1 + netRateOfReturn / 100, -1 * YearsAfterInvestment);
            }

            // Example: cost 1000, 100 percent, inflation 3, return 5, life 20, period 40 gives
            // 1000*1.806*0.377 ≈ 680.7 plus 1000*3.262*0.142 ≈ 463.4, about 1144.1.
            return discountFactors.Sum();
        }
    }
}
