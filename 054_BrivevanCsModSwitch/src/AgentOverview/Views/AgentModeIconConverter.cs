/*
 * Chooses the agent mode icon from three bound values: the distribution mode, a follow-me flag and
 * a mobile-automatic flag. Follow-me takes priority over mobile automatic, which takes priority
 * over the mode. The chosen relative path is turned into a BitmapImage. Any other case returns
 * null, so no image is shown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace Brivevan.Cs.Mod.Switch.AgentOverview.Views
{
    public class AgentModeIconConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            string filename = string.Empty;
            // All three bindings must be present and resolved; an unset value in any position
            // yields no icon.
            if (value != null && value.Length == 3 && value[0] != DependencyProperty.UnsetValue && value[1] != DependencyProperty.UnsetValue && value[2] != DependencyProperty.UnsetValue)
            {
                Agent.DistributionMode? mode = value[0] as Agent.DistributionMode?;
                // Positions 1 and 2 are cast directly, so they must hold a bool or null.
                bool? followme = (bool?)value[1];
                bool? mobileauto = (bool?)value[2];

                if (followme != null && (bool)followme == true)
                {
                    // Path.Combine keeps the trailing separator and gives
                    // "../Resources/mode_followme.png".
                    filename = Path.Combine("../Resources/", "mode_followme.png");
                }
                else if (mobileauto != null && (bool)mobileauto == true)
                {
                    filename = Path.Combine("../Resources/", "mode_mobile_automatic.png");
                }
                else if (mode != null)
                {
                    // Modes other than Desktop_auto and Desktop_manual leave the filename empty,
                    // so the converter returns null.
                    switch (mode)
                    {
                        case Agent.DistributionMode.Desktop_auto:
                            filename = Path.Combine("../Resources/", "mode_desktop_automatic.png");
                            break;
                        case Agent.DistributionMode.Desktop_manual:
                            filename = Path.Combine("../Resources/", "mode_desktop_manual.png");
                            break;
                    }
                }
            }

            if (string.IsNullOrEmpty(filename))
            {
                return null;
            }

            Uri uri = new Uri(filename, UriKind.RelativeOrAbsolute);
            return new BitmapImage(uri);
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            // Only one-way binding is supported.
            throw new NotSupportedException();
        }
    }
}
