/*
 * Multiplies every double in the bound values and skips the rest, giving 1 when none are doubles.
 * For example, 20.0 and 0.5 give 10.0. Conversion back is not supported.
 */
using System;
using System.Windows.Data;

namespace Brivevan.Cs.Mod.Switch.NewTransferWindow.Models
{
    public class TranslateTransformIconConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double factor = 1;
            for (int i = 0; i < values.Length; ++i)
            {
                if (values[i] is double)
                    factor *= (double)values[i];
            }
            return factor;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
