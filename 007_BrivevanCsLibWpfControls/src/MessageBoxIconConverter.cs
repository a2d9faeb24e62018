/*
 * Picks the icon image for the message dialog from a WarningControl.MessageBoxType. Question and
 * Warning load a BitmapImage from a relative path under ../Resources. Every other input, including
 * null or a value of another type, returns null, so no image is shown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Brivevan.Cs.Lib.WpfControls
{
    public class MessageBoxIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string iconPath = string.Empty;
            var uriKind = UriKind.RelativeOrAbsolute;
            // The as-cast to a nullable enum yields null for anything that isn't a boxed
            // MessageBoxType, instead of throwing.
            var msgBoxType = value as WarningControl.MessageBoxType?;

            if (msgBoxType != null)
            {
                switch (msgBoxType.Value)
                {
                    case WarningControl.MessageBoxType.Question:
                        iconPath = Path.Combine("../Resources/", "questionMark.png");
                        break;
                    case WarningControl.MessageBoxType.Warning:
                        iconPath = Path.Combine("../Resources/", "warning.png");
                        break;
                    // Standard, Unknown and any undefined enum value leave iconPath empty. The
                    // aliases share values with these names, so OkOnly maps to Standard and
                    // YesNoQuestion to Question.
                    default:
                    case WarningControl.MessageBoxType.Standard:
                    case WarningControl.MessageBoxType.Unknown:
                        break;
                }
            }

            if (string.IsNullOrEmpty(iconPath))
                return null;

            // RelativeOrAbsolute lets the relative path be turned into a Uri without requiring an
            // absolute one.
            return new BitmapImage(new Uri(iconPath, uriKind));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
