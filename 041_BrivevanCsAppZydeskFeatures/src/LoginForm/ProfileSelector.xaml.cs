/*
 * Lets a signed-in user pick one of their accessible profiles and start with it, or go back to
 * logout. Init must be called first: it stores the shared LoginData, fills the list, pre-selects
 * the remembered profile and sets the localized texts and the avatar. The avatar is the stored
 * user picture or, if there is none, a generated square with initials. A profile is confirmed by
 * the start button, a double-click on an item or Enter in the list. Each of these records the
 * choice in LoginData and raises RequestWindowClose, while the back link raises RequestBackClose.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.LoginForm
{
    /// <summary>
    /// Interaction logic for ProfileSelector.xaml
    /// </summary>
    public partial class ProfileSelector : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Set only by Init, and used later by SelectProfile, so every handler relies on Init
        /// having run before any user input.
        /// </summary>
        private LoginData loginData;

        private ObservableCollection<string> profiles = new ObservableCollection<string>();

        public ObservableCollection<String> Profiles
        {
            get { return profiles; }
            set { profiles = value; }
        }

        /// <summary>
        /// Starts as an empty BitmapImage until Init assigns the user picture or the generated
        /// initials image.
        /// </summary>
        private System.Windows.Media.ImageSource userImage = new System.Windows.Media.Imaging.BitmapImage();

        public System.Windows.Media.ImageSource UserImage
        {
            get { return userImage; }
            set { userImage = value; OnPropertyChanged("UserImage"); }
        }

        private bool hasAdminMode = false;

        /// <summary>
        /// Raises PropertyChanged so bindings can show the admin-mode option only for users with
        /// the CRIT auth level.
        /// </summary>
        public bool HasAdminMode
        {
            get { return hasAdminMode; }
            set
            {
                hasAdminMode = value; OnPropertyChanged("HasAdminMode");
            }
        }

        /// <summary>
        /// Raised after a profile has been accepted by LoginData; the hosting window closes on it.
        /// </summary>
        public event System.EventHandler RequestWindowClose;

        /// <summary>
        /// Raised by the back/logout link so the host can return to the login step instead of
        /// continuing.
        /// </summary>
        public event System.EventHandler RequestBackClose;

        public ProfileSelector()
        {
            InitializeComponent();
        }

        public void Init(LoginData logindata)
        {
            loginData = logindata;

            // The list items are the profile names returned for the unified login name, so later
            // lookups by name (IndexOf, ToString) compare these strings.
            ProfileListBox.ItemsSource = loginData.GetAccessableProfiles(loginData.UnifiedLoginName);

            if (loginData.LoginRemember)
            {
                // The last profile is pre-selected only when remember-login is on and the name is
                // still among the accessible profiles; otherwise nothing is selected.
                int index = ProfileListBox.Items.IndexOf(logindata.LoginLastProfile);
                if (index >= 0)
                {
                    ProfileListBox.SelectedItem = ProfileListBox.Items.GetItemAt(index);
                    ProfileListBox.Focus();
                }
            }

            HasAdminMode = loginData.UnifiedLoginZydeskUser.AuthLevel == AuthLevel.CRIT;

            // If GetUserPicture returns null, an initials image is built from the login name and
            // the user name.
            UserImage = loginData.GetUserPicture() ?? GenerateRactangle(loginData.LoginName, logindata.UserName);

            // These keys are resource entries looked up by the XAML, so their names must match
            // those used in ProfileSelector.xaml.
            Resources["LogginInAsText"] = loginData.GetLanguageLogginInAs;
            Resources["UserNameText"] = loginData.UserName;
            Resources["SelectProfileText"] = loginData.GetLanguageSelectProfile.ToUpper();
            Resources["SelectFeeSeatingeText"] = loginData.GetLanguageSelectFreeSeating.ToUpper();
            Resources["BackText"] = loginData.GetLanguageLogout;
            Resources["LogInButtonText"] = loginData.GetLanguageStart;
            Resources["UseAdminModeText"] = loginData.GetLanguageUserAdmMode;
        }

        /// <summary>
        /// Builds a 90x90 PNG avatar: the short local part of the email when it has 1 to 4
        /// characters, otherwise initials from the user name, drawn centred in bold 29-pixel text
        /// on the ImageColor background.
        /// </summary>
        public BitmapImage GenerateRactangle(string email, string username)
        {
            string initials = initialsFromEmail(email);
            string initialsname = initialsFromName(username);

            string initialsToUse = initials;
            if (string.IsNullOrEmpty(initialsToUse) || initialsToUse.Length > 4)
                initialsToUse = initialsname;


            //solve problems with null strings
            if (initialsToUse == null)
                initialsToUse = "";


            System.Drawing.Bitmap image = new System.Drawing.Bitmap(90, 90);

            System.Drawing.StringFormat formatter = new System.Drawing.StringFormat();
            formatter.Alignment = System.Drawing.StringAlignment.Center;
            formatter.LineAlignment = System.Drawing.StringAlignment.Center;

            // Reads the WPF font family and colour brushes from this control's resources and
            // converts them to System.Drawing types, because the bitmap is drawn with GDI+.
            System.Windows.Media.FontFamily fontFamily = (System.Windows.Media.FontFamily)this.Resources["DefaultTextFont"];
            System.Drawing.Font font = new System.Drawing.Font(fontFamily.ToString(), 29, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image))
            {
                System.Windows.Media.SolidColorBrush computedColor = (System.Windows.Media.SolidColorBrush)Resources["ImageColor"];
                System.Windows.Media.Color aColor = computedColor.Color;
                System.Drawing.Color color = System.Drawing.Color.FromArgb(aColor.A, aColor.R, aColor.G, aColor.B);
                graphics.Clear(color);

                System.Windows.Media.SolidColorBrush computedColorBrush = (System.Windows.Media.SolidColorBrush)Resources["ImageTextColor"];
                System.Windows.Media.Color anotherColor = computedColorBrush.Color;
                System.Drawing.Color anotherColorDraw = System.Drawing.Color.FromArgb(anotherColor.A, anotherColor.R, anotherColor.G, anotherColor.B);

                graphics.DrawString(initialsToUse, font, new System.Drawing.SolidBrush(anotherColorDraw), new System.Drawing.RectangleF(0, 0, 90, 90), formatter);
                graphics.Flush();
            }

            MemoryStream ms = new MemoryStream();

            image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

            BitmapImage bitmapImage = new BitmapImage();
            // The stream is rewound after saving, so that BitmapImage reads the PNG from its
            // start.
            ms.Position = 0;

            bitmapImage.BeginInit();
            // OnLoad makes the image decode the whole stream during EndInit, so the returned image
            // does not need the stream to be read again later.
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.StreamSource = ms;
            bitmapImage.EndInit();

            return bitmapImage;

        }
        private string initialsFromEmail(string email)
        {
            if (email != null)
            {
                int indexOfDelimiter = email.IndexOf('@');
                if (indexOfDelimiter == -1)
                    return null;

                if (indexOfDelimiter > 4) //allow only for emails up to 4 chars long
                {
                    return null;
                }

                return email.Substring(0, indexOfDelimiter).ToLower();
            }

            return null;
        }

        /// <summary>
        /// Takes the first letter of each space-separated word and skips empty words from repeated
        /// spaces. More than three letters become the first two plus the last, e.g. "John Ronald
        /// Reuel Tolkien" gives "JRRT", then "JRT".
        /// </summary>
        private string initialsFromName(string name)
        {
            String[] parts = name.Split(' ');
            string result = "";
            foreach (string part in parts)
            {
                if (part.Length > 0)
                {
                    result += part.Substring(0, 1);
                }
            }

            int origLen = result.Length;

            if (result.Length > 3)
                result = result.Substring(0, 2) + result[origLen - 1];

            return result.ToUpper();
        }

        private void Hyperlink_OnClick(object sender, RoutedEventArgs e)
        {
            if (RequestBackClose != null)
                RequestBackClose(this, EventArgs.Empty);
        }

        private void LogInButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelectProfile();
        }

        /// <summary>
        /// Acts only when the double-click came from a TextBlock or from a Border whose child is a
        /// ContentPresenter; a click from any other element selects nothing.
        /// </summary>
        private void ProfileListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            if (e.OriginalSource is TextBlock
                || e.OriginalSource is Border)
            {
                if (e.OriginalSource is Border)
                {
                    var selectedBorder = e.OriginalSource as Border;
                    if (selectedBorder.Child is ContentPresenter)
                    {
                        SelectProfile();
                    }
                }
                else
                    SelectProfile();
            }
        }

        private void ProfileListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                SelectProfile();
            }
        }

        /// <summary>
        /// LoginData decides whether the selected index is valid. Only when it accepts the index
        /// are the admin flag and the last profile name stored and the close requested, so a
        /// refused index leaves the control open.
        /// </summary>
        private void SelectProfile()
        {
            if (loginData.SetSelectedProfileIndex(ProfileListBox.SelectedIndex))
            {
                loginData.LoginAsAdministrator = LoginAsAdminBox.IsChecked.GetValueOrDefault();
                // Stored so that Init can pre-select this profile on the next run when
                // remember-login is on.
                loginData.LoginLastProfile = ProfileListBox.SelectedItem.ToString();
                if (RequestWindowClose != null)
                    RequestWindowClose(this, EventArgs.Empty);
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private void ProfileListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps the start button disabled while no profile is selected.
            LogInButton.IsEnabled = (ProfileListBox.SelectedItem != null);
        }
    }
}
