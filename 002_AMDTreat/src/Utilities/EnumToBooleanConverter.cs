using System;
using System.Globalization;
using System.Windows.Data;

namespace AMDTreat.Utilities
{
    /// <summary>
    /// Binds a radio button to one value of an enum property: checked when the property holds the
    /// value named by the converter parameter; checking it sets the property to that value.
    /// </summary>
    public class EnumToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.ToString() == (string)parameter;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value ? Enum.Parse(targetType, (string)parameter) : Binding.DoNothing;
        }
    }
}
