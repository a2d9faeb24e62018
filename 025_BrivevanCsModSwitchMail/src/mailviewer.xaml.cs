#region Using Directives

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Diagnostics;

#endregion

namespace Brivevan.Cs.Mod.SwitchMail
{
    /// <summary>
    /// Interaction logic for MailViewer.xaml
    /// </summary>
    public partial class MailViewer : Window
    {
        public MailViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Navigation handling of browser control to redirect navigation to the default browser 
        /// for URL's that are neither local files nor about:blank
        /// </summary>
        void EmailBrowser_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            // Only new navigations are intercepted. Back, forward and refresh stay in the embedded
            // browser.
            if (e.NavigationMode == NavigationMode.New)
            {
                // Local files, such as a saved .mht, and about:blank load in place. Every other
                // target is cancelled here.
                if (e.Uri.IsFile == false && e.Uri.AbsoluteUri != "about:blank")
                {
                    // Open URL in Default Browser
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = e.Uri.AbsoluteUri;
                    psi.UseShellExecute = true;
                    // Only http, https and mailto are handed to the shell. Any other scheme is
                    // just cancelled, so the link does nothing.
                    try
                    {
                        // Open URL in Default Browser
                        if (e.Uri.Scheme == Uri.UriSchemeHttp || e.Uri.Scheme == Uri.UriSchemeHttps || e.Uri.Scheme == Uri.UriSchemeMailto)
                            Process.Start(psi);
                    }
                    catch (System.ComponentModel.Win32Exception ex)
                    {
                        // A failed launch shows its message, and the navigation is cancelled
                        // either way.
                        MessageBox.Show(ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    finally
                    {
                        // cancel the Navigation in the embedded browser
                        e.Cancel = true;
                    }
                }
            }
        }

        void EmailBrowser_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
        }

        public void OpenMail(string path, string filename, string html)
        {
            Dispatcher.Invoke(new Action(() =>
            {
            }));
        }
    }
}
