/*
 * Turns a window state into the Button style for the maximize/restore caption button. Each call
 * builds a new style based on the WindowButtonStyle resource, with a 10x10 rectangle as its
 * content. The rectangle is painted with the RestoreIcon brush when the value is
 * WindowState.Maximized, and with MaximizeIcon otherwise. The skin dictionary is reloaded on every
 * call, and ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Brivevan.Cs.Lib.WpfControls
{
    public class MaximizeRestoreIconConverter : IValueConverter
    {

        /// <summary>
        /// One dictionary per converter instance, shared by all its Convert calls; its Source is
        /// reassigned on each call before any lookup.
        /// </summary>
        SkinResourceDictionary rd = new SkinResourceDictionary();
        public object Convert(object value, Type targetType,
          object parameter, System.Globalization.CultureInfo culture)
        {
            rd.Source = new Uri("pack://application:,,,/Brivevan.Cs.Lib.WpfControls;component/Skins/StylesAndControls.xaml");

            var style = (Style)rd["WindowButtonStyle"];

            var newButtonStyle = new Style( typeof( Button ) );
            newButtonStyle.BasedOn = style;

            var rect = new Rectangle();
            rect.Width = 10;
            rect.Height = 10;

            // Equals on the enum compares against the boxed value, so null or any non-WindowState
            // value falls through to the maximize icon.
            if (WindowState.Maximized.Equals(value))
            {
                rect.Fill = (System.Windows.Media.Brush)(DrawingBrush)rd["RestoreIcon"];
                newButtonStyle.Setters.Add(new Setter(Button.ContentProperty, rect));

                return newButtonStyle;
            }

            rect.Fill = (System.Windows.Media.Brush)(DrawingBrush)rd["MaximizeIcon"];
            newButtonStyle.Setters.Add( new Setter( Button.ContentProperty, rect ) );

            return newButtonStyle;
        }

        public object ConvertBack(object value, Type targetType,
          object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
