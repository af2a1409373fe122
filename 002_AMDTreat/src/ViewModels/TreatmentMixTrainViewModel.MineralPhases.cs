/*
 * Holds the bindable inputs for a treatment calculation: mineral-phase selections, rate factors,
 * peroxide settings and three numbered series of values. Every property setter passes its backing
 * field, the new value, its own name as a string and CalcPropertiesStringArray to ChangeAndNotify,
 * so every change goes through that one call. Each mineral phase has three parts: a numeric
 * selection, a display string, and a list of GeneralItem options. Its Set...Types method takes the
 * chosen option, reads its Value and sets both the number and the string, so those two always
 * change together.
 */
namespace AMDTreat.ViewModels
{
    using AMDTreat.Models;
    using System.Collections.Generic;

    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        /// <summary>
        /// The options offered for the steady-state logpCO2 choice. The setter swaps the whole
        /// list, so adding or removing items in place never reaches ChangeAndNotify.
        /// </summary>
        public List<GeneralItem> SteadyStatelogpCO2Types
        {
            get { return this._steadyStatelogpCO2Types; }
            // The name string must match the property name exactly, because ChangeAndNotify
            // receives it as text. Renaming the property without changing this literal breaks that
            // link.
            set { this.ChangeAndNotify(ref this._steadyStatelogpCO2Types, value, "SteadyStatelogpCO2Types", CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Takes an object because the caller passes the selected GeneralItem untyped. The cast
        /// throws InvalidCastException for any other type, and passing null throws when Value is
        /// read. Value becomes both the numeric selection and, through the table below, the display
        /// label. For example, Value 7 gives SteadyStatelogpCO2 = 7 and SteadyStatelogpCO2Name =
        /// "-2.5".
        /// </summary>
        public void SetSteadyStatelogpCO2Types(object steadyStatelogpCO2Types)
        {
            // The switch is on the item's position value, not its label. Reordering the option
            // list without renumbering the values changes which label is stored.
            switch (((GeneralItem)steadyStatelogpCO2Types).Value)
            {
                // The stored number is the case index, not the label's value, so code reading
                // SteadyStatelogpCO2 gets 1 here, not -3.5. The number is assigned first, so
                // ChangeAndNotify sees the new number while the name still holds the old label.
                case 1: this.SteadyStatelogpCO2 = 1; this.SteadyStatelogpCO2Name = "-3.5"; break;
                case 2: this.SteadyStatelogpCO2 = 2; this.SteadyStatelogpCO2Name = "-3.4"; break;

                // Cases 1 to 6 step the label by 0.1, from -3.5 up to -3.0.
                case 3: this.SteadyStatelogpCO2 = 3; this.SteadyStatelogpCO2Name = "-3.3"; break;
                case 4: this.SteadyStatelogpCO2 = 4; this.SteadyStatelogpCO2Name = "-3.2"; break;
                case 5: this.SteadyStatelogpCO2 = 5; this.SteadyStatelogpCO2Name = "-3.1"; break;
                case 6: this.SteadyStatelogpCO2 = 6; this.SteadyStatelogpCO2Name = "-3.0"; break;

                // From case 7 the step widens to 0.5, running from -2.5 up to 1.0 at case 14.
                // Adding a value between two cases means renumbering every later case.
                case 7: this.SteadyStatelogpCO2 = 7; this.SteadyStatelogpCO2Name = "-2.5"; break;
                case 8: this.SteadyStatelogpCO2 = 8; this.SteadyStatelogpCO2Name = "-2.0"; break;
                case 9: this.SteadyStatelogpCO2 = 9; this.SteadyStatelogpCO2Name = "-1.5"; break;
                case 10: this.SteadyStatelogpCO2 = 10; this.SteadyStatelogpCO2Name = "-1.0"; break;
                case 11: this.SteadyStatelogpCO2 = 11; this.SteadyStatelogpCO2Name = "-0.5"; break;
                case 12: this.SteadyStatelogpCO2 = 12; this.SteadyStatelogpCO2Name = "0.0"; break;
                case 13: this.SteadyStatelogpCO2 = 13; this.SteadyStatelogpCO2Name = "0.5"; break;
                case 14: this.SteadyStatelogpCO2 = 14; this.SteadyStatelogpCO2Name = "1.0"; break;
                // A Value outside 1 to 14 leaves both the number and the label as they were, and
                // no setter runs, so no change is sent.
                default:
                    break;
            }
        }

        /// <summary>
        /// This group of double factors runs down to DissOrgCarbonFactor. Each one is stored as
        /// given, with no range or sign check, so zero, negative values and NaN are all accepted
        /// and passed on.
        /// </summary>
        public double KCO2Factor
        {
            get { return this._kCO2Factor; }
            set { this.ChangeAndNotify(ref this._kCO2Factor, value, "KCO2Factor", CalcPropertiesStringArray); }
        }

        public double KO2Factor
        {
            get { return this._kO2Factor; }
            set { this.ChangeAndNotify(ref this._kO2Factor, value, "KO2Factor", CalcPropertiesStringArray); }
        }
        public double KFeHomogeneousFactor
        {
            get { return this._kFeHomogeneousFactor; }
            set { this.ChangeAndNotify(ref this._kFeHomogeneousFactor, value, "KFeHomogeneousFactor", CalcPropertiesStringArray); }
        }
        public double KFeHeterogeneousFactor
        {
            get { return this._kFeHeterogeneousFactor; }
            set { this.ChangeAndNotify(ref this._kFeHeterogeneousFactor, value, "KFeHeterogeneousFactor", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// These factors follow the same setter pattern as the ones above. Each one is independent,
        /// so setting one never changes another.
        /// </summary>
        public double KFeNo3Factor
        {
            get { return this._kFeNo3Factor; }
            set { this.ChangeAndNotify(ref this._kFeNo3Factor, value, "KFeNo3Factor", CalcPropertiesStringArray); }
        }

        public double KBacteriaFactor
        {
            get { return this._kBacteriaFactor; }
            set { this.ChangeAndNotify(ref this._kBacteriaFactor, value, "KBacteriaFactor", CalcPropertiesStringArray); }
        }
        public double KFe2MnOxidationFactor
        {
            get { return this._kFe2MnOxidationFactor; }
            set { this.ChangeAndNotify(ref this._kFe2MnOxidationFactor, value, "KFe2MnOxidationFactor", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// The three Mn factors are separate fields, so a value set on one is not copied to the
        /// others.
        /// </summary>
        public double KMnHomogeneousFactor
        {
            get { return this._kMnHomogeneousFactor; }
            set { this.ChangeAndNotify(ref this._kMnHomogeneousFactor, value, "KMnHomogeneousFactor", CalcPropertiesStringArray); }
        }

        public double KMnHFOFactor
        {
            get { return this._kMnHFOFactor; }
            set { this.ChangeAndNotify(ref this._kMnHFOFactor, value, "KMnHFOFactor", CalcPropertiesStringArray); }
        }

        public double KMnHMOFactor
        {
            get { return this._kMnHMOFactor; }
            set { this.ChangeAndNotify(ref this._kMnHMOFactor, value, "KMnHMOFactor", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Stored as given, like the other factors. The setter only records the value and passes it
        /// to ChangeAndNotify, with no other logic here.
        /// </summary>
        public double FerricOxideReductionFactor
        {
            get { return this._ferricOxideReductionFactor; }
            set { this.ChangeAndNotify(ref this._ferricOxideReductionFactor, value, "FerricOxideReductionFactor", CalcPropertiesStringArray); }
        }

        public double SolidOrgCarbonFactor
        {
            get { return this._solidOrgCarbonFactor; }
            set { this.ChangeAndNotify(ref this._solidOrgCarbonFactor, value, "SolidOrgCarbonFactor", CalcPropertiesStringArray); }
        }
        public double DissOrgCarbonFactor
        {
            get { return this._dissOrgCarbonFactor; }
            set { this.ChangeAndNotify(ref this._dissOrgCarbonFactor, value, "DissOrgCarbonFactor", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// The calcite selection number. SetCalciteTypes writes 1 to 12 here, but direct assignment
        /// accepts any double, and CalciteName is not updated to match.
        /// </summary>
        public double Calcite
        {
            get { return this._calcite; }
            set { this.ChangeAndNotify(ref this._calcite, value, "Calcite", CalcPropertiesStringArray); }
        }
        /// <summary>
        /// The label paired with Calcite. It is kept in step only when both are set through
        /// SetCalciteTypes.
        /// </summary>
        public string CalciteName
        {
            get { return this._calciteName; }
            set { this.ChangeAndNotify(ref this._calciteName, value, "CalciteName", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// The list of choices offered for calcite. Its items' Value fields drive the switch in
        /// SetCalciteTypes.
        /// </summary>
        public List<GeneralItem> CalciteTypes
        {
            get { return this._calciteTypes; }
            set { this.ChangeAndNotify(ref this._calciteTypes, value, "CalciteTypes", CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Turns the chosen calcite option into a number and a label. The cast and null behaviour
        /// match SetSteadyStatelogpCO2Types. For example, Value 3 gives Calcite = 3 and CalciteName
        /// = "0.2".
        /// </summary>
        public void SetCalciteTypes(object calciteTypes)
        {
            switch (((GeneralItem)calciteTypes).Value)
            {
                // Cases 1 to 6 step by 0.1, from "0.0" to "0.5". Cases 7 to 11 step by 0.5, from
                // "1.0" to "3.0".
                case 1: this.Calcite = 1; this.CalciteName = "0.0"; break;
                case 2: this.Calcite = 2; this.CalciteName = "0.1"; break;
                case 3: this.Calcite = 3; this.CalciteName = "0.2"; break;
                case 4: this.Calcite = 4; this.CalciteName = "0.3"; break;
                case 5: this.Calcite = 5; this.CalciteName = "0.4"; break;
                case 6: this.Calcite = 6; this.CalciteName = "0.5"; break;
                case 7: this.Calcite = 7; this.CalciteName = "1.0"; break;
                case 8: this.Calcite = 8; this.CalciteName = "1.5"; break;
                case 9: this.Calcite = 9; this.CalciteName = "2.0"; break;
                case 10: this.Calcite = 10; this.CalciteName = "2.5"; break;
                case 11: this.Calcite = 11; this.CalciteName = "3.0"; break;
                // The last case breaks the numeric series with the label "99". Code that parses
                // CalciteName as a number gets 99 here.
                case 12: this.Calcite = 12; this.CalciteName = "99"; break;
                // An unknown Value leaves Calcite and CalciteName unchanged.
                default:
                    break;
            }
        }


        /// <summary>
        /// The ferric hydroxide selection number. SetFerricHydroxideTypes sets it to 1 to 14,
        /// matching the case index.
        /// </summary>
        public double FerricHydroxide
        {
            get { return this._ferricHydroxide; }
            set { this.ChangeAndNotify(ref this._ferricHydroxide, value, "FerricHydroxide", CalcPropertiesStringArray); }
        }

        public string FerricHydroxideName
        {
            get { return this._ferricHydroxideName; }
            set { this.ChangeAndNotify(ref this._ferricHydroxideName, value, "FerricHydroxideName", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// The ferric hydroxide options. Each item's Value is matched against cases 1 to 14 in
        /// SetFerricHydroxideTypes.
        /// </summary>
        public List<GeneralItem> FerricHydroxideTypes
        {
            get { return this._ferricHydroxideTypes; }
            set { this.ChangeAndNotify(ref this._ferricHydroxideTypes, value, "FerricHydroxideTypes", CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Maps the chosen option to a number and a label. For example, Value 8 gives
        /// FerricHydroxide = 8 and FerricHydroxideName = "-0.6". The steps are uneven, such as -3.5
        /// to -2.7, so a label cannot be worked out from the index.
        /// </summary>
        public void SetFerricHydroxideTypes(object ferricHydroxideTypes)
        {
            switch (((GeneralItem)ferricHydroxideTypes).Value)
            {
                case 1: this.FerricHydroxide = 1; this.FerricHydroxideName = "-4.0"; break;
                case 2: this.FerricHydroxide = 2; this.FerricHydroxideName = "-3.5"; break;
                case 3: this.FerricHydroxide = 3; this.FerricHydroxideName = "-2.7"; break;
                case 4: this.FerricHydroxide = 4; this.FerricHydroxideName = "-2.5"; break;
                case 5: this.FerricHydroxide = 5; this.FerricHydroxideName = "-2.0"; break;
                case 6: this.FerricHydroxide = 6; this.FerricHydroxideName = "-1.5"; break;
                case 7: this.FerricHydroxide = 7; this.FerricHydroxideName = "-1.0"; break;
                case 8: this.FerricHydroxide = 8; this.FerricHydroxideName = "-0.6"; break;
                case 9: this.FerricHydroxide = 9; this.FerricHydroxideName = "-0.5"; break;
                case 10: this.FerricHydroxide = 10; this.FerricHydroxideName = "-0.2"; break;
                case 11: this.FerricHydroxide = 11; this.FerricHydroxideName = "-0.1"; break;
                case 12: this.FerricHydroxide = 12; this.FerricHydroxideName = "0.0"; break;
                case 13: this.FerricHydroxide = 13; this.FerricHydroxideName = "0.1"; break;
                // As with the other phases, the last case carries "99" instead of continuing the
                // series.
                case 14: this.FerricHydroxide = 14; this.FerricHydroxideName = "99"; break;
                default:
                    break;
            }
        }


        /// <summary>
        /// The gibbsite selection number, set to 1 to 14 by SetGibbsiteTypes.
        /// </summary>
        public double Gibbsite
        {
            get { return this._gibbsite; }
            set { this.ChangeAndNotify(ref this._gibbsite, value, "Gibbsite", CalcPropertiesStringArray); }
        }
        public string GibbsiteName
        {
            get { return this._gibbsiteName; }
            set { this.ChangeAndNotify(ref this._gibbsiteName, value, "GibbsiteName", CalcPropertiesStringArray); }
        }
        public List<GeneralItem> GibbsiteTypes
        {
            get { return this._gibbsiteTypes; }
            set { this.ChangeAndNotify(ref this._gibbsiteTypes, value, "GibbsiteTypes", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Uses the same 14 labels as SetFerricHydroxideTypes, case for case. For example, Value 3
        /// gives "-2.7" in both. The two tables are separate literals, so editing one does not
        /// change the other.
        /// </summary>
        public void SetGibbsiteTypes(object gibbsiteTypes)
        {
            switch (((GeneralItem)gibbsiteTypes).Value)
            {
                case 1: this.Gibbsite = 1; this.GibbsiteName = "-4.0"; break;
                case 2: this.Gibbsite = 2; this.GibbsiteName = "-3.5"; break;
                case 3: this.Gibbsite = 3; this.GibbsiteName = "-2.7"; break;
                case 4: this.Gibbsite = 4; this.GibbsiteName = "-2.5"; break;
                case 5: this.Gibbsite = 5; this.GibbsiteName = "-2.0"; break;
                case 6: this.Gibbsite = 6; this.GibbsiteName = "-1.5"; break;
                case 7: this.Gibbsite = 7; this.GibbsiteName = "-1.0"; break;
                case 8: this.Gibbsite = 8; this.GibbsiteName = "-0.6"; break;
                case 9: this.Gibbsite = 9; this.GibbsiteName = "-0.5"; break;
                case 10: this.Gibbsite = 10; this.GibbsiteName = "-0.2"; break;
                case 11: this.Gibbsite = 11; this.GibbsiteName = "-0.1"; break;
                case 12: this.Gibbsite = 12; this.GibbsiteName = "0.0"; break;
                case 13: this.Gibbsite = 13; this.GibbsiteName = "0.1"; break;
                // An index of 14 stores "99" as GibbsiteName. An index outside 1 to 14 keeps the
                // previous values.
                case 14: this.Gibbsite = 14; this.GibbsiteName = "99"; break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The basaluminite selection number, set to 1 to 14 by SetBasaluminiteTypes.
        /// </summary>
        public double Basaluminite
        {
            get { return this._basaluminite; }
            set { this.ChangeAndNotify(ref this._basaluminite, value, "Basaluminite", CalcPropertiesStringArray); }
        }
        public string BasaluminiteName
        {
            get { return this._basaluminiteName; }
            set { this.ChangeAndNotify(ref this._basaluminiteName, value, "BasaluminiteName", CalcPropertiesStringArray); }
        }
        public List<GeneralItem> BasaluminiteTypes
        {
            get { return this._basaluminiteTypes; }
            set { this.ChangeAndNotify(ref this._basaluminiteTypes, value, "BasaluminiteTypes", CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Maps the chosen option to a number and a label. For example, Value 6 gives Basaluminite
        /// = 6 and BasaluminiteName = "0.0". The labels run from "-2.0" to "3.5" and then "99". The
        /// step from case 10 to case 11 jumps from 1.5 to 2.5.
        /// </summary>
        public void SetBasaluminiteTypes(object basaluminiteTypes)
        {
            switch (((GeneralItem)basaluminiteTypes).Value)
            {
                case 1: this.Basaluminite = 1; this.BasaluminiteName = "-2.0"; break;
                case 2: this.Basaluminite = 2; this.BasaluminiteName = "-1.5"; break;
                case 3: this.Basaluminite = 3; this.BasaluminiteName = "-1.0"; break;
                case 4: this.Basaluminite = 4; this.BasaluminiteName = "-0.5"; break;
                case 5: this.Basaluminite = 5; this.BasaluminiteName = "-0.2"; break;
                case 6: this.Basaluminite = 6; this.BasaluminiteName = "0.0"; break;
                case 7: this.Basaluminite = 7; this.BasaluminiteName = "0.2"; break;
                case 8: this.Basaluminite = 8; this.BasaluminiteName = "0.5"; break;
                case 9: this.Basaluminite = 9; this.BasaluminiteName = "1.0"; break;
                case 10: this.Basaluminite = 10; this.BasaluminiteName = "1.5"; break;
                case 11: this.Basaluminite = 11; this.BasaluminiteName = "2.5"; break;
                case 12: this.Basaluminite = 12; this.BasaluminiteName = "3.0"; break;
                case 13: this.Basaluminite = 13; this.BasaluminiteName = "3.5"; break;
                case 14: this.Basaluminite = 14; this.BasaluminiteName = "99"; break;
                default:
                    break;
            }
        }


        /// <summary>
        /// The schwertmannite selection number, set to 1 to 14 by SetSchwertmanniteTypes.
        /// </summary>
        public double Schwertmannite
        {
            get { return this._schwertmannite; }
            set { this.ChangeAndNotify(ref this._schwertmannite, value, "Schwertmannite", CalcPropertiesStringArray); }
        }
        /// <summary>
        /// The backing field name starts with two underscores. The ref argument and the getter must
        /// both name that exact field.
        /// </summary>
        public string SchwertmanniteName
        {
            get { return this.__schwertmanniteName; }
            set { this.ChangeAndNotify(ref this.__schwertmanniteName, value, "SchwertmanniteName", CalcPropertiesStringArray); }
        }

        public List<GeneralItem> SchwertmanniteTypes
        {
            get { return this._schwertmanniteTypes; }
            set { this.ChangeAndNotify(ref this._schwertmanniteTypes, value, "SchwertmanniteTypes", CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Uses the same label table as SetBasaluminiteTypes, case for case, including the jump
        /// from 1.5 to 2.5 and the final "99". For example, Value 11 gives Schwertmannite = 11 and
        /// SchwertmanniteName = "2.5".
        /// </summary>
        public void SetSchwertmanniteTypes(object schwertmanniteTypes)
        {
            switch (((GeneralItem)schwertmanniteTypes).Value)
            {
                case 1: this.Schwertmannite = 1; this.SchwertmanniteName = "-2.0"; break;
                case 2: this.Schwertmannite = 2; this.SchwertmanniteName = "-1.5"; break;
                case 3: this.Schwertmannite = 3; this.SchwertmanniteName = "-1.0"; break;
                case 4: this.Schwertmannite = 4; this.SchwertmanniteName = "-0.5"; break;
                case 5: this.Schwertmannite = 5; this.SchwertmanniteName = "-0.2"; break;
                case 6: this.Schwertmannite = 6; this.SchwertmanniteName = "0.0"; break;
                case 7: this.Schwertmannite = 7; this.SchwertmanniteName = "0.2"; break;
                case 8: this.Schwertmannite = 8; this.SchwertmanniteName = "0.5"; break;
                case 9: this.Schwertmannite = 9; this.SchwertmanniteName = "1.0"; break;
                case 10: this.Schwertmannite = 10; this.SchwertmanniteName = "1.5"; break;
                case 11: this.Schwertmannite = 11; this.SchwertmanniteName = "2.5"; break;
                case 12: this.Schwertmannite = 12; this.SchwertmanniteName = "3.0"; break;
                case 13: this.Schwertmannite = 13; this.SchwertmanniteName = "3.5"; break;
                case 14: this.Schwertmannite = 14; this.SchwertmanniteName = "99"; break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The selection number for the combined FeCO3MnCO3 phase, set to 1 to 12 by
        /// SetFeCO3MnCO3Types.
        /// </summary>
        public double FeCO3MnCO3
        {
            get { return this._feCO3MnCO3; }
            set { this.ChangeAndNotify(ref this._feCO3MnCO3, value, "FeCO3MnCO3", CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Like SchwertmanniteName, this reads and writes a field whose name starts with two
        /// underscores.
        /// </summary>
        public string FeCO3MnCO3Name
        {
            get { return this.__feCO3MnCO3Name; }
            set { this.ChangeAndNotify(ref this.__feCO3MnCO3Name, value, "FeCO3MnCO3Name", CalcPropertiesStringArray); }
        }

        public List<GeneralItem> FeCO3MnCO3Types
        {
            get { return this._feCO3MnCO3Types; }
            set { this.ChangeAndNotify(ref this._feCO3MnCO3Types, value, "FeCO3MnCO3Types", CalcPropertiesStringArray); }
        }
        /// <summary>
        /// Uses the same 12 labels as SetCalciteTypes: 0.1 steps to "0.5", then 0.5 steps to "3.0",
        /// then "99". For example, Value 9 gives FeCO3MnCO3 = 9 and FeCO3MnCO3Name = "2.0".
        /// </summary>
        public void SetFeCO3MnCO3Types(object feCO3MnCO3Types)
        {
            switch (((GeneralItem)feCO3MnCO3Types).Value)
            {
                case 1: this.FeCO3MnCO3 = 1; this.FeCO3MnCO3Name = "0.0"; break;
                case 2: this.FeCO3MnCO3 = 2; this.FeCO3MnCO3Name = "0.1"; break;
                case 3: this.FeCO3MnCO3 = 3; this.FeCO3MnCO3Name = "0.2"; break;
                case 4: this.FeCO3MnCO3 = 4; this.FeCO3MnCO3Name = "0.3"; break;
                case 5: this.FeCO3MnCO3 = 5; this.FeCO3MnCO3Name = "0.4"; break;
                case 6: this.FeCO3MnCO3 = 6; this.FeCO3MnCO3Name = "0.5"; break;
                case 7: this.FeCO3MnCO3 = 7; this.FeCO3MnCO3Name = "1.0"; break;
                case 8: this.FeCO3MnCO3 = 8; this.FeCO3MnCO3Name = "1.5"; break;
                case 9: this.FeCO3MnCO3 = 9; this.FeCO3MnCO3Name = "2.0"; break;
                case 10: this.FeCO3MnCO3 = 10; this.FeCO3MnCO3Name = "2.5"; break;
                case 11: this.FeCO3MnCO3 = 11; this.FeCO3MnCO3Name = "3.0"; break;
                case 12: this.FeCO3MnCO3 = 12; this.FeCO3MnCO3Name = "99"; break;
                default:
                    break;
            }
        }
        /// <summary>
        /// H2O21, IsEstimateH2O2 and H2O2calc are stored separately. Setting IsEstimateH2O2 here
        /// does not itself change H2O2calc or H2O21.
        /// </summary>
        public double H2O21
        {
            get { return this._h2O21; }
            set { this.ChangeAndNotify(ref this._h2O21, value, "H2O21", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// A plain flag with the same setter pattern. Any reaction to it happens only through
        /// ChangeAndNotify and CalcPropertiesStringArray.
        /// </summary>
        public bool IsEstimateH2O2
        {
            get { return this._isEstimateH2O2; }
            set { this.ChangeAndNotify(ref this._isEstimateH2O2, value, "IsEstimateH2O2", CalcPropertiesStringArray); }
        }

        public double H2O2calc
        {
            get { return this._h2O2calc; }
            set { this.ChangeAndNotify(ref this._h2O2calc, value, "H2O2calc", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Wtpc35 and Wtpc50 are independent doubles. Neither setter checks or adjusts the other
        /// value.
        /// </summary>
        public double Wtpc35
        {
            get { return this._wtpc35; }
            set { this.ChangeAndNotify(ref this._wtpc35, value, "Wtpc35", CalcPropertiesStringArray); }
        }
        public double Wtpc50
        {
            get { return this._wtpc50; }
            set { this.ChangeAndNotify(ref this._wtpc50, value, "Wtpc50", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Hours1 to Hours11 form a series of eleven entries, each with its own field and property.
        /// Adding a twelfth needs a new field and property, because the series is not stored as a
        /// list or array.
        /// </summary>
        public double Hours1
        {
            get { return this._hours1; }
            set { this.ChangeAndNotify(ref this._hours1, value, "Hours1", CalcPropertiesStringArray); }
        }
        public double Hours2
        {
            get { return this._hours2; }
            set { this.ChangeAndNotify(ref this._hours2, value, "Hours2", CalcPropertiesStringArray); }
        }
        public double Hours3
        {
            get { return this._hours3; }
            set { this.ChangeAndNotify(ref this._hours3, value, "Hours3", CalcPropertiesStringArray); }
        }
        public double Hours4
        {
            get { return this._hours4; }
            set { this.ChangeAndNotify(ref this._hours4, value, "Hours4", CalcPropertiesStringArray); }
        }
        public double Hours5
        {
            get { return this._hours5; }
            set { this.ChangeAndNotify(ref this._hours5, value, "Hours5", CalcPropertiesStringArray); }
        }
        public double Hours6
        {
            get { return this._hours6; }
            set { this.ChangeAndNotify(ref this._hours6, value, "Hours6", CalcPropertiesStringArray); }
        }
        public double Hours7
        {
            get { return this._hours7; }
            set { this.ChangeAndNotify(ref this._hours7, value, "Hours7", CalcPropertiesStringArray); }
        }
        public double Hours8
        {
            get { return this._hours8; }
            set { this.ChangeAndNotify(ref this._hours8, value, "Hours8", CalcPropertiesStringArray); }
        }
        public double Hours9
        {
            get { return this._hours9; }
            set { this.ChangeAndNotify(ref this._hours9, value, "Hours9", CalcPropertiesStringArray); }
        }
        public double Hours10
        {
            get { return this._hours10; }
            set { this.ChangeAndNotify(ref this._hours10, value, "Hours10", CalcPropertiesStringArray); }
        }

        public double Hours11
        {
            get { return this._hours11; }
            set { this.ChangeAndNotify(ref this._hours11, value, "Hours11", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// Time1 to Time11 also has eleven entries. Each TimeN is stored apart from HoursN, so
        /// setting one never updates the other.
        /// </summary>
        public double Time1
        {
            get { return this._time1; }
            set { this.ChangeAndNotify(ref this._time1, value, "Time1", CalcPropertiesStringArray); }
        }
        public double Time2
        {
            get { return this._time2; }
            set { this.ChangeAndNotify(ref this._time2, value, "Time2", CalcPropertiesStringArray); }
        }
        public double Time3
        {
            get { return this._time3; }
            set { this.ChangeAndNotify(ref this._time3, value, "Time3", CalcPropertiesStringArray); }
        }
        public double Time4
        {
            get { return this._time4; }
            set { this.ChangeAndNotify(ref this._time4, value, "Time4", CalcPropertiesStringArray); }
        }
        public double Time5
        {
            get { return this._time5; }
            set { this.ChangeAndNotify(ref this._time5, value, "Time5", CalcPropertiesStringArray); }
        }
        public double Time6
        {
            get { return this._time6; }
            set { this.ChangeAndNotify(ref this._time6, value, "Time6", CalcPropertiesStringArray); }
        }
        public double Time7
        {
            get { return this._time7; }
            set { this.ChangeAndNotify(ref this._time7, value, "Time7", CalcPropertiesStringArray); }
        }
        public double Time8
        {
            get { return this._time8; }
            set { this.ChangeAndNotify(ref this._time8, value, "Time8", CalcPropertiesStringArray); }
        }
        public double Time9
        {
            get { return this._time9; }
            set { this.ChangeAndNotify(ref this._time9, value, "Time9", CalcPropertiesStringArray); }
        }
        public double Time10
        {
            get { return this._time10; }
            set { this.ChangeAndNotify(ref this._time10, value, "Time10", CalcPropertiesStringArray); }
        }
        public double Time11
        {
            get { return this._time11; }
            set { this.ChangeAndNotify(ref this._time11, value, "Time11", CalcPropertiesStringArray); }
        }

        /// <summary>
        /// SSolid1 to SSolid9 has only nine entries, two fewer than the Hours and Time series. Code
        /// that pairs them by index has no SSolid10 or SSolid11.
        /// </summary>
        public double SSolid1
        {
            get { return this._sSolid1; }
            set { this.ChangeAndNotify(ref this._sSolid1, value, "SSolid1", CalcPropertiesStringArray); }
        }
        public double SSolid2
        {
            get { return this._sSolid2; }
            set { this.ChangeAndNotify(ref this._sSolid2, value, "SSolid2", CalcPropertiesStringArray); }
        }
        public double SSolid3
        {
            get { return this._sSolid3; }
            set { this.ChangeAndNotify(ref this._sSolid3, value, "SSolid3", CalcPropertiesStringArray); }
        }
        public double SSolid4
        {
            get { return this._sSolid4; }
            set { this.ChangeAndNotify(ref this._sSolid4, value, "SSolid4", CalcPropertiesStringArray); }
        }
        public double SSolid5
        {
            get { return this._sSolid5; }
            set { this.ChangeAndNotify(ref this._sSolid5, value, "SSolid5", CalcPropertiesStringArray); }
        }
        public double SSolid6
        {
            get { return this._sSolid6; }
            set { this.ChangeAndNotify(ref this._sSolid6, value, "SSolid6", CalcPropertiesStringArray); }
        }
        public double SSolid7
        {
            get { return this._sSolid7; }
            set { this.ChangeAndNotify(ref this._sSolid7, value, "SSolid7", CalcPropertiesStringArray); }
        }
        public double SSolid8
        {
            get { return this._sSolid8; }
            set { this.ChangeAndNotify(ref this._sSolid8, value, "SSolid8", CalcPropertiesStringArray); }
        }
        /// <summary>
        /// The last SSolid entry. Like the others, it is stored as given and passed to
        /// ChangeAndNotify with CalcPropertiesStringArray.
        /// </summary>
        public double SSolid9
        {
            get { return this._sSolid9; }
            set { this.ChangeAndNotify(ref this._sSolid9, value, "SSolid9", CalcPropertiesStringArray); }
        }
    }
}
