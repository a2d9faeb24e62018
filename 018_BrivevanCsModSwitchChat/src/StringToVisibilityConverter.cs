using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Brivevan.Cs.Mod.SwitchChat {
  public class StringToVisibilityConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      // Empty or null text collapses the icon beside it; non-string values pass through unchanged.
      if (value is string) {
        return (!String.IsNullOrEmpty(value.ToString())) ? Visibility.Visible : Visibility.Collapsed;
      }
      return value;
    }

    /// <summary>
    /// One-way only, used from Text to Visibility.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new NotSupportedException();
    }
  }
}
