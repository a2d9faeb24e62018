/*
 * Dialog window for entering an agent extension number and switching it on or off. It does not act
 * on the number itself: the enable, disable and delete events hand the decision to subscribers.
 * The enable and disable clicks close the window only when a subscriber marks the routed event
 * handled. Button availability follows the text box content through IsNumber and ExtensionEnabled.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Brivevan.Cs.Mod.Switch.Properties;

namespace Brivevan.Cs.Mod.Switch.AgentExtension
{
    public partial class AgentExtensionControl : Window
    {
        public event EnableButtonEventHandler EnableButtonClicked;

        public event DisableButtonEventHandler DisableButtonClicked;

        public event DeleteExtensionEventHandler DeleteExtensionEvent;

        public AgentExtensionControl()
        {
            InitializeComponent();

            // The custom top bar and the window itself get the same icon, converted from the
            // resource's icon handle into a WPF bitmap.
            this.TopBar.Icon = Imaging.CreateBitmapSourceFromHIcon(
                                    Properties.Resources.zydeskicon.Handle,
                                    System.Windows.Int32Rect.Empty,
                                    BitmapSizeOptions.FromEmptyOptions());
            this.Icon = Imaging.CreateBitmapSourceFromHIcon(
                                    Properties.Resources.zydeskicon.Handle,
                                    System.Windows.Int32Rect.Empty,
                                    BitmapSizeOptions.FromEmptyOptions());

            NumberBox.Focus();
            // Starts disabled because the box is empty; NumberBox_OnTextChanged turns it on once
            // the text passes IsNumber.
            EnableButton.IsEnabled = false;
        }

        public void Localize(string headertxt, string numbertxt, string enabletxt, string disabletxt, string canceltxt)
        {
            this.TopBar.TextOne = headertxt;
            this.Title = headertxt;

            this.Resources["NumberText"] = numbertxt;
            this.Resources["CancelButtonText"] = canceltxt;
            this.Resources["EnableButtonText"] = enabletxt;
            this.Resources["DisableButtonText"] = disabletxt;
        }

        public string AgentExtensionNumber
        {
            get => this.NumberBox.Text;
            set => this.NumberBox.Text = value;
        }

        /// <summary> Ændrer enabled på knapperne ift. hvad man har valgt pt.
        /// </summary>
        /// <param name="enabled">Bool</param>
        public void ExtensionEnabled(bool enabled)
        {
            // At most one button is offered at a time, and neither while the box is empty. For
            // example, with enabled true and text "42", Disable is on and Enable is off.
            this.EnableButton.IsEnabled = !enabled && !string.IsNullOrEmpty(this.NumberBox.Text);
            this.DisableButton.IsEnabled = enabled && !string.IsNullOrEmpty(this.NumberBox.Text);
        }

        public void SetCaretAtEnd()
        {
            this.NumberBox.CaretIndex = this.NumberBox.Text.Length;
        }

        private void TopBar_OnTopBarCloseButtonClick(object sender, RoutedEventArgs e)
        {
            // Hvis feltet for nummeret er tomt når der trykkes luk skal oversigtsitemet fjernes
            if (string.IsNullOrEmpty(this.NumberBox.Text))
            {
                this.DeleteExtensionEvent?.Invoke(this, e);
            }
            this.Close();
        }

        private void EnableButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.EnableButtonClicked?.Invoke(this, this.AgentExtensionNumber, e);

            // The window closes only when a subscriber sets e.Handled; otherwise the dialog stays
            // open so the user can try again.
            if (e.Handled)
            {
                this.Close();
            }
        }

        private void DisableButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.DisableButtonClicked?.Invoke(this, e);

            if (e.Handled)
            {
                this.Close();
            }
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        protected bool IsNumber(string s)
        {
            if (s.Length == 0)
            {
                return false;
            }

            // The character class is negated, so a match means some character lies outside the
            // allowed letters, digits, listed punctuation and space. For example, "12+34" passes
            // and "12#" fails.
            var regex = new Regex("[^a-zA-Z0-9_/.´`+'()!*~ æøåÆØÅ-]");

            return !regex.IsMatch(s);
        }

        private void NumberBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // This reflects only whether the text is valid and ignores the enabled state that
            // ExtensionEnabled applies.
            this.EnableButton.IsEnabled = this.IsNumber(NumberBox.Text);
        }

        public delegate void EnableButtonEventHandler(object sender, string extension, RoutedEventArgs e);

        public delegate void DisableButtonEventHandler(object sender, RoutedEventArgs e);

        public delegate void DeleteExtensionEventHandler(object sender, RoutedEventArgs e);
    }
}
