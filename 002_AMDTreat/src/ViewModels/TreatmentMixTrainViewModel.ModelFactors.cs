/*
 * Holds the bindable inputs of the treatment-mix view model: step, graph and report check boxes,
 * per-step pH, temperature and rate values, mass-loading factors, reagent purities and mixing
 * efficiencies, precipitate settings, and the commands the view binds to. Every settable property
 * keeps its value in a private backing field and writes it only through ChangeAndNotify, passing
 * that field by reference, its own name via nameof, and the same CalcPropertiesStringArray
 * callback, so each edit takes one route no matter which control made it. Most numbered series run
 * from 1 to 11, like SetTreatmentModuleStep1Command through SetTreatmentModuleStep11Command, while
 * the pH values and caustic step flags stop at five and the graph flags at four. The five About
 * commands are created on first read and open MahApps message dialogs whose text comes from the
 * resource file.
 */
using System.Windows.Input;
using MahApps.Metro.Controls.Dialogs;
using AMDTreat.Commands;
using AMDTreat.Models;
using AMDTreat.Properties;

namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        #region [[-- Treatment --]]
        /// <summary>
        /// HAO11 is the only double in the Treatment region, but its setter follows the same shape
        /// as the step flags below, handing the new value to ChangeAndNotify with the shared
        /// CalcPropertiesStringArray callback. A new property added here should copy this shape so
        /// it is handled the same way as its neighbours.
        /// </summary>
        public double HAO11
        {
            // The getter only returns the backing field; it never recomputes anything, so the
            // value a binding reads is whatever was last written to _hAO11.
            get { return _hAO11; }
            set
            {
                // Passing _hAO11 by ref lets ChangeAndNotify write the field itself, and
                // nameof(HAO11) ties the notified name to the property, so renaming the property
                // by refactoring also renames the string and cannot leave the two out of step.
                ChangeAndNotify(ref _hAO11, value, nameof(HAO11), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// First of eleven step flags, IschkStep1 to IschkStep11, each numbered like one of the
        /// SetTreatmentModuleStep commands below. They are independent booleans, and nothing in
        /// this file stops any combination of them from being checked or unchecked together.
        /// </summary>
        public bool IschkStep1
        {
            get { return _ischkStep1; }
            set
            {
                // Like every setter in this file, this one passes CalcPropertiesStringArray rather
                // than calling it, so whatever runs on a change is decided inside ChangeAndNotify
                // and is the same for every property here.
                ChangeAndNotify(ref _ischkStep1, value, nameof(IschkStep1), CalcPropertiesStringArray);
            }
        }
        public bool IschkStep2
        {
            get { return _ischkStep2; }
            set
            {
                ChangeAndNotify(ref _ischkStep2, value, nameof(IschkStep2), CalcPropertiesStringArray);
            }
        }
        public bool IschkStep3
        {
            get { return _ischkStep3; }
            set
            {
                ChangeAndNotify(ref _ischkStep3, value, nameof(IschkStep3), CalcPropertiesStringArray);
            }
        }
        public bool IschkStep4
        {
            get { return _ischkStep4; }
            set
            {
                ChangeAndNotify(ref _ischkStep4, value, nameof(IschkStep4), CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Setting this flag writes only _ischkStep5; there is no mutual exclusion here, so
        /// checking it leaves steps 1 to 4 and 6 to 11 as they were.
        /// </summary>
        public bool IschkStep5
        {
            get { return _ischkStep5; }
            set
            {
                ChangeAndNotify(ref _ischkStep5, value, nameof(IschkStep5), CalcPropertiesStringArray);
            }
        }
        public bool IschkStep6
        {
            get { return _ischkStep6; }
            set
            {
                ChangeAndNotify(ref _ischkStep6, value, nameof(IschkStep6), CalcPropertiesStringArray);
            }
        }
        public bool IschkStep7
        {
            get { return _ischkStep7; }
            set
            {
                ChangeAndNotify(ref _ischkStep7, value, nameof(IschkStep7), CalcPropertiesStringArray);
            }
        }
        public bool IschkStep8
        {
            get { return _ischkStep8; }
            set
            {
                ChangeAndNotify(ref _ischkStep8, value, nameof(IschkStep8), CalcPropertiesStringArray);
            }
        }
        public bool IschkStep9
        {
            get { return _ischkStep9; }
            set
            {
                ChangeAndNotify(ref _ischkStep9, value, nameof(IschkStep9), CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Step flags 10 and 11 repeat the pattern of the first nine exactly; adding a twelfth step
        /// means adding a flag here and matching entries in each eleven-long series further down.
        /// </summary>
        public bool IschkStep10
        {
            get { return _ischkStep10; }
            set
            {
                ChangeAndNotify(ref _ischkStep10, value, nameof(IschkStep10), CalcPropertiesStringArray);
            }
        }
        public bool IschkStep11
        {
            get { return _ischkStep11; }
            set
            {
                ChangeAndNotify(ref _ischkStep11, value, nameof(IschkStep11), CalcPropertiesStringArray);
            }
        }
        #endregion [[-- Treatment --]]

        #region [[-- Graphs --]]
        /// <summary>
        /// First of four graph flags, IschkGrph1 to IschkGrph4, which sit outside the eleven-step
        /// numbering; each is a plain boolean stored through the shared setter pattern, and nothing
        /// in this file derives a value from how many are checked.
        /// </summary>
        public bool IschkGrph1
        {
            get { return _ischkGrph1; }
            set
            {
                ChangeAndNotify(ref _ischkGrph1, value, nameof(IschkGrph1), CalcPropertiesStringArray);
            }
        }

        public bool IschkGrph2
        {
            get { return _ischkGrph2; }
            set
            {
                ChangeAndNotify(ref _ischkGrph2, value, nameof(IschkGrph2), CalcPropertiesStringArray);
            }
        }
        public bool IschkGrph3
        {
            get { return _ischkGrph3; }
            set
            {
                ChangeAndNotify(ref _ischkGrph3, value, nameof(IschkGrph3), CalcPropertiesStringArray);
            }
        }
        public bool IschkGrph4
        {
            get { return _ischkGrph4; }
            set
            {
                ChangeAndNotify(ref _ischkGrph4, value, nameof(IschkGrph4), CalcPropertiesStringArray);
            }
        }
        #endregion [[-- Graphs --]]

        #region [[-- Reports --]]
        /// <summary>
        /// The single report flag is stored the same way as the graph flags and carries no link to
        /// them in this file, so it can be set whether or not any graph flag is checked.
        /// </summary>
        public bool IschkOutputReport
        {
            get { return _ischkOutputReport; }
            set
            {
                ChangeAndNotify(ref _ischkOutputReport, value, nameof(IschkOutputReport), CalcPropertiesStringArray);
            }
        }
        #endregion [[-- Reports --]]

        #region [[-- pH --]]
        /// <summary>
        /// First of five pH values, FixpH1 to FixpH5. The setter adds no range check, so any
        /// double, including a value outside the 0 to 14 pH scale or NaN, is handed to
        /// ChangeAndNotify exactly as the view supplied it.
        /// </summary>
        public double FixpH1
        {
            get { return _fixpH1; }
            set
            {
                ChangeAndNotify(ref _fixpH1, value, nameof(FixpH1), CalcPropertiesStringArray);
            }
        }

        public double FixpH2
        {
            get { return _fixpH2; }
            set
            {
                ChangeAndNotify(ref _fixpH2, value, nameof(FixpH2), CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// FixpH3 to FixpH5 differ from FixpH1 only in the field and name they pass; keep each
        /// nameof argument matched to its own property when copying, since a wrong name would
        /// report a change under another property.
        /// </summary>
        public double FixpH3
        {
            get { return _fixpH3; }
            set
            {
                ChangeAndNotify(ref _fixpH3, value, nameof(FixpH3), CalcPropertiesStringArray);
            }
        }
        public double FixpH4
        {
            get { return _fixpH4; }
            set
            {
                ChangeAndNotify(ref _fixpH4, value, nameof(FixpH4), CalcPropertiesStringArray);
            }
        }
        public double FixpH5
        {
            get { return _fixpH5; }
            set
            {
                ChangeAndNotify(ref _fixpH5, value, nameof(FixpH5), CalcPropertiesStringArray);
            }
        }
        #endregion [[-- pH --]]

        #region [[-- Temperature --]]
        /// <summary>
        /// First of eleven temperatures, Temp1 to Temp11, numbered like the step flags. No unit
        /// conversion or clamping happens here, so the stored double is the one the binding wrote.
        /// </summary>
        public double Temp1
        {
            get { return _temp1; }
            set
            {
                ChangeAndNotify(ref _temp1, value, nameof(Temp1), CalcPropertiesStringArray);
            }
        }

        public double Temp2
        {
            get { return _temp2; }
            set
            {
                ChangeAndNotify(ref _temp2, value, nameof(Temp2), CalcPropertiesStringArray);
            }
        }
        public double Temp3
        {
            get { return _temp3; }
            set
            {
                ChangeAndNotify(ref _temp3, value, nameof(Temp3), CalcPropertiesStringArray);
            }
        }
        public double Temp4
        {
            get { return _temp4; }
            set
            {
                ChangeAndNotify(ref _temp4, value, nameof(Temp4), CalcPropertiesStringArray);
            }
        }
        public double Temp5
        {
            get { return _temp5; }
            set
            {
                ChangeAndNotify(ref _temp5, value, nameof(Temp5), CalcPropertiesStringArray);
            }
        }
        public double Temp6
        {
            get { return _temp6; }
            set
            {
                ChangeAndNotify(ref _temp6, value, nameof(Temp6), CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Temp7 shows the recurring rule for these series: each numbered property owns its own
        /// backing field, so copying a block and forgetting to rename the field would make two
        /// properties read and write the same value.
        /// </summary>
        public double Temp7
        {
            get { return _temp7; }
            set
            {
                ChangeAndNotify(ref _temp7, value, nameof(Temp7), CalcPropertiesStringArray);
            }
        }
        public double Temp8
        {
            get { return _temp8; }
            set
            {
                ChangeAndNotify(ref _temp8, value, nameof(Temp8), CalcPropertiesStringArray);
            }
        }
        public double Temp9
        {
            get { return _temp9; }
            set
            {
                ChangeAndNotify(ref _temp9, value, nameof(Temp9), CalcPropertiesStringArray);
            }
        }
        public double Temp10
        {
            get { return _temp10; }
            set
            {
                ChangeAndNotify(ref _temp10, value, nameof(Temp10), CalcPropertiesStringArray);
            }
        }
        public double Temp11
        {
            get { return _temp11; }
            set
            {
                ChangeAndNotify(ref _temp11, value, nameof(Temp11), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// First of five caustic step flags, IschkCausticStep1 to IschkCausticStep5, placed inside
        /// the Temperature region but independent of the temperature values; they follow the shared
        /// boolean setter pattern and count up to five, not eleven.
        /// </summary>
        public bool IschkCausticStep1
        {
            get { return _ischkCausticStep1; }
            set
            {
                ChangeAndNotify(ref _ischkCausticStep1, value, nameof(IschkCausticStep1), CalcPropertiesStringArray);
            }
        }
        public bool IschkCausticStep2
        {
            get { return _ischkCausticStep2; }
            set
            {
                ChangeAndNotify(ref _ischkCausticStep2, value, nameof(IschkCausticStep2), CalcPropertiesStringArray);
            }
        }
        public bool IschkCausticStep3
        {
            get { return _ischkCausticStep3; }
            set
            {
                ChangeAndNotify(ref _ischkCausticStep3, value, nameof(IschkCausticStep3), CalcPropertiesStringArray);
            }
        }
        public bool IschkCausticStep4
        {
            get { return _ischkCausticStep4; }
            set
            {
                ChangeAndNotify(ref _ischkCausticStep4, value, nameof(IschkCausticStep4), CalcPropertiesStringArray);
            }
        }
        public bool IschkCausticStep5
        {
            get { return _ischkCausticStep5; }
            set
            {
                ChangeAndNotify(ref _ischkCausticStep5, value, nameof(IschkCausticStep5), CalcPropertiesStringArray);
            }
        }
        #endregion [[-- Temperature --]]

        #region [[-- kc --]]
        /// <summary>
        /// First of eleven rate values, Kc1 to Kc11. The getters here are spread over several lines
        /// but behave exactly like the one-line getters elsewhere, returning the backing field
        /// unchanged.
        /// </summary>
        public double Kc1
        {
            get
            {
                return _kc1;
            }
            set
            {
                // Kc1 uses the same callback as every other property, so a change to any rate is
                // handled just like a change to a step flag or a temperature.
                ChangeAndNotify(ref _kc1, value, nameof(Kc1), CalcPropertiesStringArray);
            }
        }

        public double Kc2
        {
            get
            {
                return _kc2;
            }
            set
            {
                ChangeAndNotify(ref _kc2, value, nameof(Kc2), CalcPropertiesStringArray);
            }
        }

        public double Kc3
        {
            get
            {
                return _kc3;
            }
            set
            {
                ChangeAndNotify(ref _kc3, value, nameof(Kc3), CalcPropertiesStringArray);
            }
        }

        public double Kc4
        {
            get
            {
                return _kc4;
            }
            set
            {
                ChangeAndNotify(ref _kc4, value, nameof(Kc4), CalcPropertiesStringArray);
            }
        }

        public double Kc5
        {
            get
            {
                return _kc5;
            }
            set
            {
                ChangeAndNotify(ref _kc5, value, nameof(Kc5), CalcPropertiesStringArray);
            }
        }

        public double Kc6
        {
            get
            {
                return _kc6;
            }
            set
            {
                ChangeAndNotify(ref _kc6, value, nameof(Kc6), CalcPropertiesStringArray);
            }
        }

        public double Kc7
        {
            get
            {
                return _kc7;
            }
            set
            {
                ChangeAndNotify(ref _kc7, value, nameof(Kc7), CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// Kc8 to Kc11 continue the eleven-long series with no special handling for the higher
        /// numbers; index n here lines up with Temp n, IschkStep n and the other eleven-long series
        /// only by its number.
        /// </summary>
        public double Kc8
        {
            get
            {
                return _kc8;
            }
            set
            {
                ChangeAndNotify(ref _kc8, value, nameof(Kc8), CalcPropertiesStringArray);
            }
        }

        public double Kc9
        {
            get
            {
                return _kc9;
            }
            set
            {
                ChangeAndNotify(ref _kc9, value, nameof(Kc9), CalcPropertiesStringArray);
            }
        }
        public double Kc10
        {
            get
            {
                return _kc10;
            }
            set
            {
                ChangeAndNotify(ref _kc10, value, nameof(Kc10), CalcPropertiesStringArray);
            }
        }
        public double Kc11
        {
            get
            {
                return _kc11;
            }
            set
            {
                ChangeAndNotify(ref _kc11, value, nameof(Kc11), CalcPropertiesStringArray);
            }
        }
        #endregion  [[-- kc --]]

        #region [[-- Mass Loading Model Factors --]]
        /// <summary>
        /// Factorkc1 opens the single-valued factors of the mass-loading group: Factorkc1,
        /// Factorko, EXPcc and the Factor properties each hold one double, unlike MSOC, MM0cc and
        /// SAcc below, which have one value per step number.
        /// </summary>
        public double Factorkc1
        {
            get { return _factorkc1; }
            set
            {
                ChangeAndNotify(ref _factorkc1, value, nameof(Factorkc1), CalcPropertiesStringArray);
            }
        }

        public double Factorko
        {
            get { return _factorko; }
            set
            {
                ChangeAndNotify(ref _factorko, value, nameof(Factorko), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// EXPcc is stored like the Factor values; nothing here limits its sign or size, so zero or
        /// a negative number is accepted by this setter.
        /// </summary>
        public double EXPcc
        {
            get { return _eXPcc; }
            set
            {
                ChangeAndNotify(ref _eXPcc, value, nameof(EXPcc), CalcPropertiesStringArray);
            }
        }

        public double FactorFeHOM
        {
            get { return _factorFeHOM; }
            set
            {
                ChangeAndNotify(ref _factorFeHOM, value, nameof(FactorFeHOM), CalcPropertiesStringArray);
            }
        }

        public double FactorFeHET
        {
            get { return _factorFeHET; }
            set
            {
                ChangeAndNotify(ref _factorFeHET, value, nameof(FactorFeHET), CalcPropertiesStringArray);
            }
        }

        public double FactorFeNO3
        {
            get { return _factorFeNO3; }
            set
            {
                ChangeAndNotify(ref _factorFeNO3, value, nameof(FactorFeNO3), CalcPropertiesStringArray);
            }
        }

        public double FactorH
        {
            get { return _factorH; }
            set
            {
                ChangeAndNotify(ref _factorH, value, nameof(FactorH), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// FactorBact, like the other Factor properties, is a plain stored double with no
        /// dependency on any other property in this file; changing it does not touch the
        /// step-numbered series.
        /// </summary>
        public double FactorBact
        {
            get { return _factorBact; }
            set
            {
                ChangeAndNotify(ref _factorBact, value, nameof(FactorBact), CalcPropertiesStringArray);
            }
        }

        public double FactorFeIIMnOx
        {
            get { return _factorFeIIMnOx; }
            set
            {
                ChangeAndNotify(ref _factorFeIIMnOx, value, nameof(FactorFeIIMnOx), CalcPropertiesStringArray);
            }
        }

        public double FactorMnHOM
        {
            get { return _factorMnHOM; }
            set
            {
                ChangeAndNotify(ref _factorMnHOM, value, nameof(FactorMnHOM), CalcPropertiesStringArray);
            }
        }

        public double FactorMnHFO
        {
            get { return _factorMnHFO; }
            set
            {
                ChangeAndNotify(ref _factorMnHFO, value, nameof(FactorMnHFO), CalcPropertiesStringArray);
            }
        }

        public double FactorMnHMO
        {
            get { return _factorMnHMO; }
            set
            {
                ChangeAndNotify(ref _factorMnHMO, value, nameof(FactorMnHMO), CalcPropertiesStringArray);
            }
        }

        public double FactorSHFO
        {
            get { return _factorSHFO; }
            set
            {
                ChangeAndNotify(ref _factorSHFO, value, nameof(FactorSHFO), CalcPropertiesStringArray);
            }
        }

        public double FactorSOC
        {
            get { return _factorSOC; }
            set
            {
                ChangeAndNotify(ref _factorSOC, value, nameof(FactorSOC), CalcPropertiesStringArray);
            }
        }

        public double FactorDOC
        {
            get { return _factorDOC; }
            set
            {
                ChangeAndNotify(ref _factorDOC, value, nameof(FactorDOC), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// MpnBact is a single value rather than a series, and it is stored with the same unchecked
        /// setter as the factors above it.
        /// </summary>
        public double MpnBact
        {
            get { return _mpnBact; }
            set
            {
                ChangeAndNotify(ref _mpnBact, value, nameof(MpnBact), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// First of eleven MSOC values, one per step number 1 to 11. Each is set on its own, so
        /// changing MSOC1 never alters MSOC2 to MSOC11.
        /// </summary>
        public double MSOC1
        {
            get { return _mSOC1; }
            set
            {
                ChangeAndNotify(ref _mSOC1, value, nameof(MSOC1), CalcPropertiesStringArray);
            }
        }
        public double MSOC2
        {
            get { return _mSOC2; }
            set
            {
                ChangeAndNotify(ref _mSOC2, value, nameof(MSOC2), CalcPropertiesStringArray);
            }
        }
        public double MSOC3
        {
            get { return _mSOC3; }
            set
            {
                ChangeAndNotify(ref _mSOC3, value, nameof(MSOC3), CalcPropertiesStringArray);
            }
        }
        public double MSOC4
        {
            get { return _mSOC4; }
            set
            {
                ChangeAndNotify(ref _mSOC4, value, nameof(MSOC4), CalcPropertiesStringArray);
            }
        }
        public double MSOC5
        {
            get { return _mSOC5; }
            set
            {
                ChangeAndNotify(ref _mSOC5, value, nameof(MSOC5), CalcPropertiesStringArray);
            }
        }
        public double MSOC6
        {
            get { return _mSOC6; }
            set
            {
                ChangeAndNotify(ref _mSOC6, value, nameof(MSOC6), CalcPropertiesStringArray);
            }
        }
        public double MSOC7
        {
            get { return _mSOC7; }
            set
            {
                ChangeAndNotify(ref _mSOC7, value, nameof(MSOC7), CalcPropertiesStringArray);
            }
        }
        public double MSOC8
        {
            get { return _mSOC8; }
            set
            {
                ChangeAndNotify(ref _mSOC8, value, nameof(MSOC8), CalcPropertiesStringArray);
            }
        }
        public double MSOC9
        {
            get { return _mSOC9; }
            set
            {
                ChangeAndNotify(ref _mSOC9, value, nameof(MSOC9), CalcPropertiesStringArray);
            }
        }
        public double MSOC10
        {
            get { return _mSOC10; }
            set
            {
                ChangeAndNotify(ref _mSOC10, value, nameof(MSOC10), CalcPropertiesStringArray);
            }
        }
        public double MSOC11
        {
            get { return _mSOC11; }
            set
            {
                ChangeAndNotify(ref _mSOC11, value, nameof(MSOC11), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// First of eleven MM0cc values, numbered 1 to 11 like the other per-step series; the
        /// setter stores whatever double arrives and passes the shared callback.
        /// </summary>
        public double MM0cc1
        {
            get { return _mM0cc1; }
            set
            {
                ChangeAndNotify(ref _mM0cc1, value, nameof(MM0cc1), CalcPropertiesStringArray);
            }
        }
        public double MM0cc2
        {
            get { return _mM0cc2; }
            set
            {
                ChangeAndNotify(ref _mM0cc2, value, nameof(MM0cc2), CalcPropertiesStringArray);
            }
        }
        public double MM0cc3
        {
            get { return _mM0cc3; }
            set
            {
                ChangeAndNotify(ref _mM0cc3, value, nameof(MM0cc3), CalcPropertiesStringArray);
            }
        }
        public double MM0cc4
        {
            get { return _mM0cc4; }
            set
            {
                ChangeAndNotify(ref _mM0cc4, value, nameof(MM0cc4), CalcPropertiesStringArray);
            }
        }
        public double MM0cc5
        {
            get { return _mM0cc5; }
            set
            {
                ChangeAndNotify(ref _mM0cc5, value, nameof(MM0cc5), CalcPropertiesStringArray);
            }
        }
        public double MM0cc6
        {
            get { return _mM0cc6; }
            set
            {
                ChangeAndNotify(ref _mM0cc6, value, nameof(MM0cc6), CalcPropertiesStringArray);
            }
        }
        public double MM0cc7
        {
            get { return _mM0cc7; }
            set
            {
                ChangeAndNotify(ref _mM0cc7, value, nameof(MM0cc7), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// MM0cc8 continues the series after a blank line that marks no change in behaviour; it is
        /// handled exactly like MM0cc1 to MM0cc7.
        /// </summary>
        public double MM0cc8
        {
            get { return _mM0cc8; }
            set
            {
                ChangeAndNotify(ref _mM0cc8, value, nameof(MM0cc8), CalcPropertiesStringArray);
            }
        }
        public double MM0cc9
        {
            get { return _mM0cc9; }
            set
            {
                ChangeAndNotify(ref _mM0cc9, value, nameof(MM0cc9), CalcPropertiesStringArray);
            }
        }
        public double MM0cc10
        {
            get { return _mM0cc10; }
            set
            {
                ChangeAndNotify(ref _mM0cc10, value, nameof(MM0cc10), CalcPropertiesStringArray);
            }
        }
        public double MM0cc11
        {
            get { return _mM0cc11; }
            set
            {
                ChangeAndNotify(ref _mM0cc11, value, nameof(MM0cc11), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// First of eleven SAcc values, closing the per-step series of the mass-loading group; like
        /// MSOC and MM0cc, each index has its own field and name.
        /// </summary>
        public double SAcc1
        {
            get { return _sAcc1; }
            set
            {
                ChangeAndNotify(ref _sAcc1, value, nameof(SAcc1), CalcPropertiesStringArray);
            }
        }

        public double SAcc2
        {
            get { return _sAcc2; }
            set
            {
                ChangeAndNotify(ref _sAcc2, value, nameof(SAcc2), CalcPropertiesStringArray);
            }
        }
        public double SAcc3
        {
            get { return _sAcc3; }
            set
            {
                ChangeAndNotify(ref _sAcc3, value, nameof(SAcc3), CalcPropertiesStringArray);
            }
        }
        public double SAcc4
        {
            get { return _sAcc4; }
            set
            {
                ChangeAndNotify(ref _sAcc4, value, nameof(SAcc4), CalcPropertiesStringArray);
            }
        }
        public double SAcc5
        {
            get { return _sAcc5; }
            set
            {
                ChangeAndNotify(ref _sAcc5, value, nameof(SAcc5), CalcPropertiesStringArray);
            }
        }
        public double SAcc6
        {
            get { return _sAcc6; }
            set
            {
                ChangeAndNotify(ref _sAcc6, value, nameof(SAcc6), CalcPropertiesStringArray);
            }
        }
        public double SAcc7
        {
            get { return _sAcc7; }
            set
            {
                ChangeAndNotify(ref _sAcc7, value, nameof(SAcc7), CalcPropertiesStringArray);
            }
        }
        public double SAcc8
        {
            get { return _sAcc8; }
            set
            {
                ChangeAndNotify(ref _sAcc8, value, nameof(SAcc8), CalcPropertiesStringArray);
            }
        }
        public double SAcc9
        {
            get { return _sAcc9; }
            set
            {
                ChangeAndNotify(ref _sAcc9, value, nameof(SAcc9), CalcPropertiesStringArray);
            }
        }
        public double SAcc10
        {
            get { return _sAcc10; }
            set
            {
                ChangeAndNotify(ref _sAcc10, value, nameof(SAcc10), CalcPropertiesStringArray);
            }
        }
        /// <summary>
        /// SAcc11 is the last member of the eleven-long series; a property for a twelfth step would
        /// follow the same field, nameof and callback pattern.
        /// </summary>
        public double SAcc11
        {
            get { return _sAcc11; }
            set
            {
                ChangeAndNotify(ref _sAcc11, value, nameof(SAcc11), CalcPropertiesStringArray);
            }
        }
        #endregion [[-- Mass Loading Model Factors --]]

        #region [[-- Reactants Model Input --]]
        /// <summary>
        /// First of five purity and mixing-efficiency pairs, for caustic soda, hydrated lime, lime
        /// products, soda ash and lime slurry. This class does not convert between fraction and
        /// percent, so each stored number is exactly what the view supplied.
        /// </summary>
        public double CausticSodaPurity
        {
            get { return _causticSodaPurity; }
            set
            {
                ChangeAndNotify(ref _causticSodaPurity, value, nameof(CausticSodaPurity), CalcPropertiesStringArray);
            }
        }

        public double CausticSodaMixingEfficiency
        {
            get { return _causticSodaMixingEfficiency; }
            set
            {
                ChangeAndNotify(ref _causticSodaMixingEfficiency, value, nameof(CausticSodaMixingEfficiency), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The hydrated lime purity getter is written over several lines but, like the others, only
        /// returns its backing field.
        /// </summary>
        public double HydratedLimePurity
        {
            get
            {
                return _hydratedLimePurity;
            }
            set
            {
                ChangeAndNotify(ref _hydratedLimePurity, value, nameof(HydratedLimePurity), CalcPropertiesStringArray);
            }
        }

        public double HydratedLimeMixingEfficiency
        {
            get { return _hydratedLimeMixingEfficiency; }
            set
            {
                ChangeAndNotify(ref _hydratedLimeMixingEfficiency, value, nameof(HydratedLimeMixingEfficiency), CalcPropertiesStringArray);
            }
        }

        public double LimeProductsPurity
        {
            get
            {
                return _limeProductsPurity;
            }
            set
            {
                ChangeAndNotify(ref _limeProductsPurity, value, nameof(LimeProductsPurity), CalcPropertiesStringArray);
            }
        }

        public double LimeProductsMixingEfficiency
        {
            get { return _limeProductsMixingEfficiency; }
            set
            {
                ChangeAndNotify(ref _limeProductsMixingEfficiency, value, nameof(LimeProductsMixingEfficiency), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// The soda ash pair follows the same rule as the other reagents: purity and mixing
        /// efficiency are separate properties with separate fields, and setting one leaves the
        /// other untouched.
        /// </summary>
        public double SodaAshPurity
        {
            get { return _sodaAshPurity; }
            set
            {
                ChangeAndNotify(ref _sodaAshPurity, value, nameof(SodaAshPurity), CalcPropertiesStringArray);
            }
        }

        public double SodaAshMixingEfficiency
        {
            get { return _sodaAshMixingEfficiency; }
            set
            {
                ChangeAndNotify(ref _sodaAshMixingEfficiency, value, nameof(SodaAshMixingEfficiency), CalcPropertiesStringArray);
            }
        }

        public double LimeSlurryPurity
        {
            get { return _limeSlurryPurity; }
            set
            {
                ChangeAndNotify(ref _limeSlurryPurity, value, nameof(LimeSlurryPurity), CalcPropertiesStringArray);
            }
        }

        public double LimeSlurryMixingEfficiency
        {
            get { return _limeSlurryMixingEfficiency; }
            set
            {
                ChangeAndNotify(ref _limeSlurryMixingEfficiency, value, nameof(LimeSlurryMixingEfficiency), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// EstH2O2Oxidation stands alone in the reactants group with no paired mixing-efficiency
        /// value; it is stored unchecked like the purities.
        /// </summary>
        public double EstH2O2Oxidation
        {
            get { return _estH2O2Oxidation; }
            set
            {
                ChangeAndNotify(ref _estH2O2Oxidation, value, nameof(EstH2O2Oxidation), CalcPropertiesStringArray);
            }
        }
        #endregion [[-- Reactants Model Input --]]

        #region [[-- Precipitates Model Input --]]
        /// <summary>
        /// PercentSolids is stored as given; although its name speaks of a percentage, no check
        /// here keeps it between 0 and 100.
        /// </summary>
        public double PercentSolids
        {
            get { return _percentSolids; }
            set
            {
                ChangeAndNotify(ref _percentSolids, value, nameof(PercentSolids), CalcPropertiesStringArray);
            }
        }

        /// <summary>
        /// Bindings and anything else that refers to this property by name must use the name
        /// exactly as spelled here, because nameof passes that same spelling to ChangeAndNotify.
        /// </summary>
        public double SpecificGavityOfPrecipitatedSolids
        {
            get { return _specificGavityOfPrecipitatedSolids; }
            set
            {
                ChangeAndNotify(ref _specificGavityOfPrecipitatedSolids, value, nameof(SpecificGavityOfPrecipitatedSolids), CalcPropertiesStringArray);
            }
        }
        #endregion [[-- Precipitates Model Input --]]

        #region [[-- Command --]]
        /// <summary>
        /// The name-setting commands are get-only auto-properties, so they can be assigned only in
        /// a constructor or property initializer of this class; after construction the view always
        /// binds to the same command objects.
        /// </summary>
        public ICommand SetCalciteNameCommand { get; }
        public ICommand SetFerricHydroxideNameCommand { get; }
        public ICommand SetGibbsiteNameCommand { get; }
        public ICommand SetBasaluminiteNameCommand { get; }
        public ICommand SetSchwertmanniteNameCommand { get; }
        public ICommand SetFeCO3MnCO3NameCommand { get; }
        public ICommand SetSteadyStatelogpCO2NameCommand { get; }
        /// <summary>
        /// SetVNotchWeirConstantsCommand sits with the name-setting commands but follows the same
        /// get-only rule: it cannot be swapped out after construction.
        /// </summary>
        public ICommand SetVNotchWeirConstantsCommand { get; }

        /// <summary>
        /// Eleven step commands, SetTreatmentModuleStep1Command to SetTreatmentModuleStep11Command,
        /// whose numbering matches the eleven step flags and per-step value series above; a change
        /// to the step count has to keep all of them in line.
        /// </summary>
        public ICommand SetTreatmentModuleStep1Command { get; }
        public ICommand SetTreatmentModuleStep2Command { get; }
        public ICommand SetTreatmentModuleStep3Command { get; }
        public ICommand SetTreatmentModuleStep4Command { get; }
        public ICommand SetTreatmentModuleStep5Command { get; }
        public ICommand SetTreatmentModuleStep6Command { get; }
        public ICommand SetTreatmentModuleStep7Command { get; }
        public ICommand SetTreatmentModuleStep8Command { get; }
        public ICommand SetTreatmentModuleStep9Command { get; }
        public ICommand SetTreatmentModuleStep10Command { get; }
        public ICommand SetTreatmentModuleStep11Command { get; }

        /// <summary>
        /// OpenCommand, SaveCommand and RefreshRetentionTimeCommand are also get-only, so their
        /// instances are fixed once construction finishes.
        /// </summary>
        public ICommand OpenCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand RefreshRetentionTimeCommand { get; }
        #endregion [[-- Command --]]

        #region [[-- About --]]
        /// <summary>
        /// Built lazily: on first read _showMessageDialogCommandTreatmentMix is null, so the ??
        /// falls through, a new SimpleCommand is stored in the field and returned; every later read
        /// finds the field set and returns that same instance, so repeated bindings share one
        /// command.
        /// </summary>
        public ICommand ShowMessageDialogCommandTreatmentMix =>
            _showMessageDialogCommandTreatmentMix ??
            (_showMessageDialogCommandTreatmentMix = new SimpleCommand
            {
                CanExecuteDelegate = x => true,
                ExecuteDelegate = async x =>
                {
                    // The text is read from Resources each time the command runs rather than once
                    // at creation.
                    var result = Resources.infoTreatmentMix;

                    // Passing this as the context makes the MahApps dialog coordinator look for
                    // the view registered for this view model; without that registration no dialog
                    // can be shown. Awaiting keeps the lambda suspended until the dialog finishes.
                    await _dialogCoordinator.ShowMessageAsync(this, "About Model Input", result);
                }
            });
        /// <summary>
        /// Same lazy pattern with its own backing field; if two About properties shared one field,
        /// whichever was read first would be returned by both.
        /// </summary>
        public ICommand ShowMessageDialogCommandAeration =>
             _showMessageDialogCommandAeration ??
             (_showMessageDialogCommandAeration = new SimpleCommand
             {
                 CanExecuteDelegate = x => true,
                 ExecuteDelegate = async x =>
                 {
                     var result = Resources.infoAeration;

                     // The title contains the Unicode subscript-two character, so it is shown as
                     // plain text and needs a font that can display that character.
                     await _dialogCoordinator.ShowMessageAsync(this, "About Aeration (CO₂ and O₂)", result);
                 }
             });
        /// <summary>
        /// The iron About command follows the same lazy, always-enabled pattern, with
        /// _showMessageDialogCommandIron as its cache.
        /// </summary>
        public ICommand ShowMessageDialogCommandIron =>
           _showMessageDialogCommandIron ??
           (_showMessageDialogCommandIron = new SimpleCommand
           {
               CanExecuteDelegate = x => true,
               ExecuteDelegate = async x =>
               {
                   var result = Resources.infoIron;

                   // Only the resource text and title distinguish this command from the other
                   // About commands; the dialog call itself is the same.
                   await _dialogCoordinator.ShowMessageAsync(this, "About Iron Oxidation (Abiotic and Biotic, Homogeneous and Heterogeneous)", result);
               }
           });
        /// <summary>
        /// The manganese About command caches itself in _showMessageDialogCommandManganese;
        /// CanExecuteDelegate returns true for every argument, so the bound control is never
        /// disabled by this command.
        /// </summary>
        public ICommand ShowMessageDialogCommandManganese =>
         _showMessageDialogCommandManganese ??
         (_showMessageDialogCommandManganese = new SimpleCommand
         {
             CanExecuteDelegate = x => true,
             ExecuteDelegate = async x =>
             {
                 var result = Resources.infoManganese;

                 await _dialogCoordinator.ShowMessageAsync(this, "About Manganese Oxidation", result);
             }
         });
        /// <summary>
        /// The organic carbon About command is the last of the five, created on first read and
        /// reused afterwards like the rest.
        /// </summary>
        public ICommand ShowMessageDialogCommandOrganic =>
         _showMessageDialogCommandOrganic ??
         (_showMessageDialogCommandOrganic = new SimpleCommand
         {
             CanExecuteDelegate = x => true,
             ExecuteDelegate = async x =>
             {
                 var result = Resources.infoOrganic;

                 // As in the other About commands, the argument x passed to the delegate is
                 // ignored, so any command parameter set in the view has no effect on the dialog
                 // shown.
                 await _dialogCoordinator.ShowMessageAsync(this, "About Organic Carbon Oxidation", result);
             }
         });
        #endregion [[-- About --]]
    }
}
