/*
 * One-way WPF value converter that joins a bound name with the number given as the converter
 * parameter, like "name(number)"; converting back throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Converter used for formating DialOut list values
    /// </summary>
    public class DialoutFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string name = (string)value;
            string number = (string)parameter;
            // Example: value "Desk" and parameter "12" give "Desk(12)", with no space; a null
            // value or parameter adds nothing.
            return name + "(" + number + ")";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
