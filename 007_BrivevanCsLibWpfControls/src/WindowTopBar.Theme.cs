/*
 * Registers the bar's theme dependency properties. The change callbacks copy a new TopBarColors or
 * TopBarTextForecolor brush to the control's Background or Foreground. The CLR properties only
 * wrap GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Media;

namespace Brivevan.Cs.Lib.WpfControls
{
    /// <summary>
    /// Theme settings of the bar that windows bind: the bar's fill and text brushes. The bar draws
    /// the same way for every SourceRenderMode and BottomStripMode; both are kept for the binding.
    /// </summary>
    public partial class WindowTopBar
    {
        /// <summary>
        /// The callback runs only when the value changes. A null brush sets Background to null, and
        /// as a local value it outranks any style setter for Background.
        /// </summary>
        public static readonly DependencyProperty TopBarColorsProperty = DependencyProperty.Register(
            "TopBarColors", typeof(Brush), typeof(WindowTopBar),
            new PropertyMetadata(null, (d, e) => ((WindowTopBar)d).Background = (Brush)e.NewValue));

        public static readonly DependencyProperty TopBarTextForecolorProperty = DependencyProperty.Register(
            "TopBarTextForecolor", typeof(Brush), typeof(WindowTopBar),
            new PropertyMetadata(null, (d, e) => ((WindowTopBar)d).Foreground = (Brush)e.NewValue));

        public static readonly DependencyProperty SourceRenderModeProperty = DependencyProperty.Register(
            "SourceRenderMode", typeof(string), typeof(WindowTopBar));

        public static readonly DependencyProperty BottomStripModeProperty = DependencyProperty.Register(
            "BottomStripMode", typeof(string), typeof(WindowTopBar));

        /// <summary>
        /// Bindings and styles set TopBarColorsProperty without calling this wrapper, so any extra
        /// logic belongs in the change callback, not in the setter.
        /// </summary>
        public Brush TopBarColors
        {
            get { return (Brush)GetValue(TopBarColorsProperty); }
            set { SetValue(TopBarColorsProperty, value); }
        }

        public Brush TopBarTextForecolor
        {
            get { return (Brush)GetValue(TopBarTextForecolorProperty); }
            set { SetValue(TopBarTextForecolorProperty, value); }
        }

        public string SourceRenderMode
        {
            get { return (string)GetValue(SourceRenderModeProperty); }
            set { SetValue(SourceRenderModeProperty, value); }
        }

        public string BottomStripMode
        {
            get { return (string)GetValue(BottomStripModeProperty); }
            set { SetValue(BottomStripModeProperty, value); }
        }
    }
}
