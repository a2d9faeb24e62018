/*
 * Window that hosts the ProfileSelector control with the application icon and localized title. It
 * turns the control's events into two public flags that the caller reads after the window closes:
 * GoBack for a return to login, and ProfileSelected for a confirmed profile. The top bar close
 * button closes the window with ProfileSelected false and GoBack left unchanged.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Brivevan.Cs.App.Zydesk.Features.LoginForm
{
    /// <summary>
    /// Interaction logic for ProfileSelectorWindow.xaml
    /// </summary>
    public partial class ProfileSelectorWindow : Window
    {
        public LoginData loginData;

        public bool GoBack = false;
        public bool ProfileSelected = false;

        public ProfileSelectorWindow(LoginData logindata)
        {
            loginData = logindata;
            InitializeComponent();
            Icon = Imaging.CreateBitmapSourceFromHIcon(Properties.Resources.myicon2.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            TopBar.Icon = Imaging.CreateBitmapSourceFromHIcon(Properties.Resources.myicon2.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            TopBar.TextOne = loginData.GetLanguageLogin;

            Title = loginData.GetLanguageLogin;
            TopBar.TextTwo = loginData.ZyDeskVersion;

            // The control is initialized before its events are subscribed; Init itself raises none
            // of them, so this order loses nothing.
            ProfileSelectorControl.Init(loginData);

            ProfileSelectorControl.RequestWindowClose += ProfileSelectorControl_RequestWindowClose;
            ProfileSelectorControl.RequestBackClose += ProfileSelectorControl_RequestBackClose;

            Closing += ProfileSelectorWindow_Closing;
        }

        private void ProfileSelectorControl_RequestBackClose(object sender, System.EventArgs e)
        {
            // Both flags are set before Close, so the caller sees a back request as GoBack true
            // and no profile chosen.
            GoBack = true;
            ProfileSelected = false;

            Close();
        }

        private void ProfileSelectorControl_RequestWindowClose(object sender, System.EventArgs e)
        {
            ProfileSelected = true;
            Close();
        }

        private void ProfileSelectorWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void TopBar_OnTopBarCloseButtonClick(object sender, RoutedEventArgs e)
        {
            // Closing through the top bar counts as a cancel: no profile was chosen and GoBack
            // stays false, so the caller does not go back to the login step.
            ProfileSelected = false;
            Close();
        }
    }
}
