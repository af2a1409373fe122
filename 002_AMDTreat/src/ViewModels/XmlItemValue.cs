/*
 * Holds one editable row of a default-values file, raising change notifications for every field,
 * and clamps numeric edits of Value into the row's Min and Max range.
 */
using AMDTreat.Models;

namespace AMDTreat.ViewModels
{
    public class XmlItemValue : PropertyChangedBase
    {
        private string _name;
        private string _value;
        private string _min;
        private string _max;
        private string _units;
        private string _shortunit;
        private string _description;

        public string Name
        {
            get => _name;
            set => ChangeAndNotify(ref _name, value);
        }

        /// <summary>
        /// Validation runs before the change check, so the stored and notified value is the clamped
        /// one rather than what the user typed.
        /// </summary>
        public string Value
        {
            get => _value;
            set
            {
                string validatedValue = ValidateValue(value);
                ChangeAndNotify(ref _value, validatedValue);
            }
        }

        public string Min
        {
            get => _min;
            set => ChangeAndNotify(ref _min, value);
        }

        public string Max
        {
            get => _max;
            set => ChangeAndNotify(ref _max, value);
        }

        public string Units
        {
            get => _units;
            set => ChangeAndNotify(ref _units, value);
        }

        public string ShortUnit
        {
            get => _shortunit;
            set => ChangeAndNotify(ref _shortunit, value);
        }

        public string Description
        {
            get => _description;
            set => ChangeAndNotify(ref _description, value);
        }

        /// <summary>
        /// Clamping applies only when both limits are non-empty and all three strings parse as
        /// doubles under the current culture; otherwise the input is kept, so non-numeric text
        /// passes through. With Min "0" and Max "14", "20" becomes "14" and "-3" becomes "0".
        /// </summary>
        private string ValidateValue(string value)
        {
            if (string.IsNullOrEmpty(Min) || string.IsNullOrEmpty(Max))
                return value;

            if (double.TryParse(value, out double numValue) &&
                double.TryParse(Min, out double minValue) &&
                double.TryParse(Max, out double maxValue))
            {
                // The limit comes back in double's default formatting, so a Max of "14.0" is
                // stored as "14".
                if (numValue < minValue)
                    return minValue.ToString();
                if (numValue > maxValue)
                    return maxValue.ToString();
            }

            return value;
        }
    }
}
