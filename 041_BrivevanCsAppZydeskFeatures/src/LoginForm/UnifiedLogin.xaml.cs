/*
 * Email and password form that sends the credentials to LoginData.LoginUser. It raises
 * RequestWindowClose on success and switches from the login hint text to the error text on
 * failure. Init must run first: it fills the fields from the stored login name, password and
 * remember flag and sets the localized texts. Enter in the email box moves focus to the password
 * box, and Enter in the password box submits the form.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Brivevan.Cs.App.Zydesk.Features.LoginForm
{
    /// <summary>
    /// Interaction logic for UnifiedLogin.xaml
    /// </summary>
    public partial class UnifiedLogin : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        private LoginData loginData;

        /// <summary>
        /// Initialized from LoginData in Init. The hosting window reads it when closing to decide
        /// what login data is kept.
        /// </summary>
        private bool rememberlogin = false;

        public bool RememberLogin
        {
            get
            {
                return rememberlogin;
            }
            set
            {
                rememberlogin = value;
                OnPropertyChanged("RememberLogin");
            }
        }

        /// <summary>
        /// ShowErrorText and ShowLoginText are switched together on a failed login, so the error
        /// message replaces the login hint.
        /// </summary>
        private bool showErrorText = false;

        public bool ShowErrorText
        {
            get { return showErrorText; }
            set { showErrorText = value; OnPropertyChanged("ShowErrorText"); }
        }

        private bool showLoginText = true;

        public bool ShowLoginText
        {
            get
            {
                return showLoginText;
            }

            set
            {
                showLoginText = value;
                OnPropertyChanged("ShowLoginText");
            }
        }

        public event EventHandler RequestWindowClose;

        public UnifiedLogin()
        {
            InitializeComponent();
        }

        public void Init(LoginData logindata)
        {
            loginData = logindata;

            EmailBox.Text = loginData.LoginName;
            PasswordBox.Password = loginData.LoginPassword;
            RememberLogin = loginData.LoginRemember;

            Resources["EmailText"] = loginData.GetLanguageEmail;
            Resources["PasswordText"] = loginData.GetLanguagePassword;
            Resources["RememberText"] = loginData.GetLanguageRememberCredentials;
            Resources["LoginButtonText"] = loginData.GetLanguageLogIn;
            Resources["LoginText"] = loginData.GetLanguageLoginMessage;
            Resources["ErrorText"] = loginData.GetLanguageLoginErrorMessage;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            bool success = false;
            PerformLogin(out success);
        }

        /// <summary>
        /// Public so the hosting window can run an automatic login with the stored credentials. The
        /// remember flag sent to LoginUser is taken from RememberCheckBox here, while the window
        /// later saves the RememberLogin property instead.
        /// </summary>
        public void PerformLogin(out bool success)
        {
            string errormsg, erroroption;

            if (loginData.LoginUser(EmailBox.Text, PasswordBox.Password, RememberCheckBox.IsChecked.GetValueOrDefault(), out errormsg, out erroroption))
            {
                Console.WriteLine("Login success!");
                success = true;

                // On success only the event is raised; the texts are left as they are because the
                // host closes the window.
                if (RequestWindowClose != null)
                    RequestWindowClose(this, EventArgs.Empty);
            }
            else
            {
                // The error texts from LoginUser are not used; only the generic localized error
                // message is shown.
                ShowErrorText = true;
                ShowLoginText = false;
                success = false;
                Console.WriteLine("Login failed!");
            }
        }

        private void EmailBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                PasswordBox.Focus();
            }
        }

        private void PasswordBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                bool success = false;
                PerformLogin(out success);
            }
        }
    }
}
