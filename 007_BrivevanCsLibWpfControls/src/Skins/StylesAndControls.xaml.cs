/*
 * Code-behind for a resource dictionary whose constructor loads the styles and controls declared
 * in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;



namespace Brivevan.Cs.Lib.WpfControls.Skins
{
    /// <summary>
    /// Interaction logic for StylesAndControls.xaml
    /// </summary>
    public partial class StylesAndControls : ResourceDictionary
    {
        #region Constructors

        public StylesAndControls()
        {
            // Fills the dictionary from its markup; without this call the instance holds no
            // entries.
            InitializeComponent();
        }

        #endregion

    }
}
