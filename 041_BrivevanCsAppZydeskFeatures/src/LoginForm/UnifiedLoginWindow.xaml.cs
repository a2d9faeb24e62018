/*
 * Window that hosts the UnifiedLogin control and reports, through loginSuccessful, whether the
 * login succeeded. With show set to false it tries to log in at once with the stored credentials,
 * so a success closes the window right from its constructor. On closing it saves the remember
 * flag. When the top bar close button is used it keeps the typed email and password only if
 * remember is on. The converter below decides whether a text or password input's overlay is
 * visible.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Brivevan.Cs.App.Zydesk.Features.LoginForm
{
    /// <summary>
    /// Interaction logic for UnifiedLoginWindow.xaml
    /// </summary>
    public partial class UnifiedLoginWindow : Window
    {
        /// <summary>
        /// Read by the caller after the window closes; set only when the control reports a
        /// successful login.
        /// </summary>
        public bool loginSuccessful = false;

        public LoginData loginData;

        public UnifiedLoginWindow(LoginData logindata, bool show)
        {
            loginData = logindata;
            InitializeComponent();
            UnifiedLoginControl.Init(loginData);
            Icon = Imaging.CreateBitmapSourceFromHIcon(Properties.Resources.myicon2.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            TopBar.Icon = Imaging.CreateBitmapSourceFromHIcon(Properties.Resources.myicon2.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            TopBar.TextOne = loginData.GetLanguageSelectUser;
            Title = loginData.GetLanguageSelectUser;
            TopBar.TextTwo = loginData.ZyDeskVersion;

            // The close handler is attached before the automatic login below, so a successful
            // automatic login can set loginSuccessful and close the window.
            UnifiedLoginControl.RequestWindowClose += UnifiedLoginControl_RequestWindowClose;
            Closing += UnifiedLoginWindow_Closing;
            TopBar.TopBarCloseButtonClick += TopBar_TopBarCloseButtonClick;

            // A failed automatic login leaves the window open with the error text visible, so the
            // user can type the credentials.
            if (!show)
            {
                bool success = false;
                //automatic login
                UnifiedLoginControl.PerformLogin(out success);
            }
        }

        /// <summary>
        /// Runs on every close path, so the remember flag in LoginData always reflects the
        /// control's RememberLogin at close time.
        /// </summary>
        private void UnifiedLoginWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            loginData.LoginRemember = UnifiedLoginControl.RememberLogin;
        }

        private void TopBar_TopBarCloseButtonClick(object sender, RoutedEventArgs e)
        {
            // With remember on, the current field values become the stored credentials; otherwise
            // the stored name and password are cleared.
            if (UnifiedLoginControl.RememberLogin)
            {
                loginData.LoginName = UnifiedLoginControl.EmailBox.Text;
                loginData.LoginPassword = UnifiedLoginControl.PasswordBox.Password;
            }
            else
            {
                loginData.LoginName = "";
                loginData.LoginPassword = "";
            }
        }

        private void UnifiedLoginControl_RequestWindowClose(object sender, EventArgs e)
        {
            loginSuccessful = true;
            Close();
        }

        private void WindowTopBar_OnTopBarCloseButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
    /// <summary>
    /// Multi-value converter: values[0] is the input's content, either a string or a SecureString
    /// for a password box, and values[1] is a bool flag.
    /// </summary>
    public class TextInputToVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // For text, Collapsed is returned when the flag is true or the text is not empty; ""
            // with false gives Visible.
            if (values[0] is string && values[1] is bool)
            {
                //Type of this parameter is string
                bool hasText = !string.IsNullOrEmpty(
                   values[0].ToString());

                bool inputDisabled = (bool)values[1]; //disabled for editing, default false 


                // Override Function result if Text exist 
                if (inputDisabled || hasText)
                    return Visibility.Collapsed;
            }
            else if (values[0] is System.Security.SecureString && values[1] is bool)
            {
                //Type of this parameter is SecureString
                bool hasText = ((System.Security.SecureString)values[0]).Length > 0;
                bool inputDisabled = (bool)values[1]; //disabled for editing, default false 

                // Override Function result if Text exist 
                if (hasText)
                    return Visibility.Collapsed;
            }

            // Also returned when the values match neither type pair.
            return Visibility.Visible;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; converting back is not supported.
            throw new NotSupportedException();
        }
    }
}
