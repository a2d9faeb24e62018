/*
 * Keeps the localizable texts of an info panel. Localize stores the no-active and from texts in
 * the control's resource dictionary under the keys NoActiveText and FromText, and keeps a label
 * prefix in a field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Brivevan.Cs.Mod.SwitchSocial
{
    /// <summary>
    /// Interaction logic for InfoControl.xaml
    /// </summary>
    public partial class InfoControl
    {
        DispatcherTimer dispatcherTimer = new DispatcherTimer();
        string localizedfrom = "From: ";

        public InfoControl()
        {
            InitializeComponent();
        }

        public void Localize(string defaulttext, string fromtext)
        {
            Resources["NoActiveText"] = defaulttext;
            Resources["FromText"] = fromtext;
            // For example, fromtext "From" gives "From: ". The field starts as "From: " so it has
            // a value before Localize is called.
            localizedfrom = fromtext + ": ";
        }
    }
}
