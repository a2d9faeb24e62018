/*
 * A modal WPF window where a number is typed and passed to whoever listens on CallButtonClicked.
 * The Call button is enabled only while the text passes IsNumber, which is rechecked on every text
 * change and whenever CallerNumber is set. After Call, the window closes only if a listener marks
 * the event handled; Cancel and the top bar's close button close it directly.
 */
namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls
{
    using System.Windows;
    using System.Windows.Interop;
    using System.Windows.Controls;

    public partial class DialCallbackControl : Window
    {
        public event CallButtonEventHandler CallButtonClicked;
        public delegate void CallButtonEventHandler(object sender, string extension, RoutedEventArgs e);

        public DialCallbackControl()
        {
            InitializeComponent();
            TopBar.Icon = Imaging.CreateBitmapSourceFromHIcon(Properties.Resources.zydeskicon.Handle, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            Icon = Imaging.CreateBitmapSourceFromHIcon(Properties.Resources.zydeskicon.Handle, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            NumberBox.Focus();
        }

        /// <summary>
        /// The header text is used for both the top bar and the window title; the other three texts
        /// go into the window's resources under fixed keys.
        /// </summary>
        public void Localize(string headertxt, string numbertxt, string calltxt, string canceltxt)
        {
            TopBar.TextOne = headertxt;
            Title = headertxt;
            Resources["NumberText"] = numbertxt;
            Resources["CancelButtonText"] = canceltxt;
            Resources["CallButtonText"] = calltxt;
        }

        public string CallerNumber
        {
            set
            {
                NumberBox.Text = value;
                CallButton.IsEnabled = IsNumber(NumberBox.Text);
            }
            get
            {
                return NumberBox.Text;
            }
        }

        public void SetCaretAtEnd()
        {
            NumberBox.CaretIndex = NumberBox.Text.Length;
        }

        private void TopBar_OnTopBarCloseButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void CallButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A listener that sets e.Handled accepts the number; if none does, the window stays
            // open and keeps the typed number.
            CallButtonClicked?.Invoke(this, CallerNumber, e);
            if (e.Handled)
            {
                Close();
            }
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns false for null or empty text and for text containing any character outside the
        /// allowed set: letters, digits, space, æ, ø and å in both cases, and the listed
        /// punctuation. For example, '+47 (22) 123' passes and '12#3' fails.
        /// </summary>
        protected bool IsNumber(string s)
        {
            return !string.IsNullOrEmpty(s) && s.Length>0 && !System.Text.RegularExpressions.Regex.IsMatch(s, "[^a-zA-Z0-9_/.´`+'()!*~ æøåÆØÅ-]");
        }

        private void NumberBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            CallButton.IsEnabled = IsNumber(NumberBox.Text);
        }
    }
}
