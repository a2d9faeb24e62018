/*
 * WPF window for choosing a user and sharing that user's contact details. The constructor loads
 * the distinct plain and SIP users from the user base provider into a name-sorted list. It then
 * sizes the window to fit the longest display name and binds the names to the combo box through
 * Contacts. Submit maps the selected name back to its user, has ContactCard produce a vCard path,
 * subject and body, raises OnShareContactCard with them and hides the window. Closing the window,
 * Cancel, the top bar close button and Escape all hide the window rather than close it, so the
 * same instance can be shown again.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.ContactCard
{
    public partial class ContactCardControl : Window, INotifyPropertyChanged
    {
        public delegate void AttachmentPath(object sender, ContactCardEventArgs e);
        public event AttachmentPath OnShareContactCard;
        /// <summary>
        /// Pairs of display name and user, in sorted order. The names are the combo box items, so
        /// lookups go by name and the first pair with a matching name wins.
        /// </summary>
        private List<KeyValuePair<string, UserBase>> userMap;

        private ContactCard contactCard;
        private UserComparer userComparer;
        private bool hasSelected;

        /// <summary>
        /// Raises PropertyChanged on every set, even when the value is unchanged; it is updated
        /// from SelectionChanged and SetContactSelector.
        /// </summary>
        public bool HasSelected
        {
            get
            {
                return hasSelected;
            }
            set
            {
                hasSelected = value;
                OnPropertyChanged("HasSelected");
            }
        }

        private IEnumerable<string> contacts;
        public IEnumerable<string> Contacts
        {
            get
            {
                return contacts;
            }
            set
            {
                contacts = value;
                OnPropertyChanged("Contacts");
            }
        }

        public ContactCardControl(UserBaseProvider userBaseProvider, LanguageConfig lang, MsSqlHandler sqlHandler)
        {
            InitializeComponent();
            // The window is its own DataContext, so bindings resolve against Contacts and
            // HasSelected.
            DataContext = this;
            userComparer = new UserComparer();
            // GetContacts measures names with the combo box font, so it has to run after
            // InitializeComponent has created the combo box.
            GetContacts(userBaseProvider);
            Localize(lang);

            contactCard = new ContactCard(this, sqlHandler, lang);

            KeyDown += OnKeyDown;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                if (IsVisible && HasSelected)
                {
                    // While the drop-down is open, Return only closes it, so a second Return is
                    // needed to submit.
                    if (!ContactComboBox.IsDropDownOpen)
                    {
                        Submit();
                    }
                    else
                    {
                        CloseDropDown();
                    }

                }
            }
            if (e.Key == Key.Escape)
            {
                if (IsVisible)
                {
                    Hide();
                }
            }
        }

        private void CloseDropDown()
        {
            ContactComboBox.Dispatcher.Invoke(() => ContactComboBox.IsDropDownOpen = false);
        }

        private void GetContacts(UserBaseProvider userBaseProvider)
        {
            // The user list is read once, in the constructor; users added to the provider later
            // appear only in a newly built control.
            var allUsers = userBaseProvider.Users.ToList();
            int maxLength = 0;
            string maxName = "";

            foreach (var user in userBaseProvider.Users)
            {
                if (user.UsrTypeName.Equals(Lib.Net.Mail.UsrTypeName.User) || user.UsrTypeName.Equals(Lib.Net.Mail.UsrTypeName.SIPuser))
                {
                    // Compares character counts, so the name measured is the one with the most
                    // characters, not necessarily the widest when rendered.
                    if (user.DisplayName.Length > maxLength)
                    {
                        maxLength = user.DisplayName.Length;
                        maxName = user.DisplayName;
                    }
                }
            }
            // Adds 50 to the measured text width, then clamps the result to MinWidth..MaxWidth;
            // for example, a name 180 wide gives 230, which is raised to MinWidth if MinWidth is
            // larger.
            double width = GetDisplayNameStringWidth(maxName) + 50;
            if (width < MinWidth)
                width = MinWidth;
            else if (width > MaxWidth)
                width = MaxWidth;

            Width = width;
            this.UpdateLayout();

            // Duplicates are removed with UserComparer before filtering and sorting.
            var distinctUsers = allUsers.Distinct(userComparer);
            var userArrary = distinctUsers.ToArray();

            userMap = userArrary.Where(users => users.UsrTypeName.Equals(Lib.Net.Mail.UsrTypeName.User) || users.UsrTypeName.Equals(Lib.Net.Mail.UsrTypeName.SIPuser))
                .OrderBy(users => users.DisplayName)
                .Select(users => new KeyValuePair<string, UserBase>(users.DisplayName, users)).ToList();

            // With no eligible users, a single placeholder entry paired with a null user is added,
            // so the list is never empty.
            if (!userMap.Any())
            {
                userMap.Add(new KeyValuePair<string, UserBase>("empty user list...", null));
            }

            Contacts = userMap.Select(o => o.Key);
        }
        /// <summary>
        /// Measures the rendered width at one pixel per DIP, using the combo box's font family,
        /// style, weight, stretch and size.
        /// </summary>
        private double GetDisplayNameStringWidth(string displayName)
        {
            var formattedText = new FormattedText(
                displayName,
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(ContactComboBox.FontFamily, ContactComboBox.FontStyle, ContactComboBox.FontWeight, ContactComboBox.FontStretch),
                ContactComboBox.FontSize,
                Brushes.Black,
                new NumberSubstitution(),
                1);
                
            Size size = new Size(formattedText.Width, formattedText.Height);
            return size.Width;
        }

        public void Localize(LanguageConfig lang)
        {
            TopBar.TextOne = lang.EntryString(LanguageIdentifiers.contactcard_topbartext, "Share Contact Info");
            // The title and the top bar use the same localized entry.
            Title = lang.EntryString(LanguageIdentifiers.contactcard_topbartext, "Share Contact Info");
            TopBar.Icon = Imaging.CreateBitmapSourceFromHIcon(Properties.Resources.myicon2.Handle, Int32Rect.Empty,
              BitmapSizeOptions.FromEmptyOptions());
            TopBar.TextTwo = "";
            
            // These texts are stored by key in the window's resource dictionary rather than set on
            // controls directly.
            Resources["SelectContactText"] = lang.EntryString(LanguageIdentifiers.contactcard_label_selectcontact, "SELECT CONTACT");
            Resources["SelectShareInfoText"] = lang.EntryString(LanguageIdentifiers.contactcard_label_selectshareinfo, "SELECT INFO TO SHARE");
            Resources["OfficeNumberCheckBoxText"] = lang.EntryString(LanguageIdentifiers.contactcard_checkbox_officenumber, "Office number");
            Resources["MobileNumberCheckBoxText"] = lang.EntryString(LanguageIdentifiers.contactcard_checkbox_mobilenumber, "Mobile number");
            Resources["EmailCheckBoxText"] = lang.EntryString(LanguageIdentifiers.contactcard_checkbox_email, "Email");
            Resources["ShareButtonText"] = lang.EntryString(LanguageIdentifiers.contactcard_button_share, "Share...");
            Resources["CancelButtonText"] = lang.EntryString(LanguageIdentifiers.contactcard_button_cancel, "Cancel");
        }

        private void TopBar_OnTopBarCloseButtonClick(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void SubmitButton_OnClick(object sender, RoutedEventArgs e)
        {
            Submit();
        }

        private void Submit()
        {
            // Matches the selected combo item's text against the map keys; the first match
            // supplies the user passed to ContactCard.
            var userList = userMap.Where(u => u.Key == ContactComboBox.SelectedItem.ToString()).Select(u => u.Value).ToArray();
            if (userList.Any())
            {
                UserBase selectedUser = userList[0];
                // GenerateContactInfo is called first with the selected user, and then the vCard
                // path, subject and body are generated in turn.
                contactCard.GenerateContactInfo(selectedUser);
                string contactPath = contactCard.Generate_vCard();
                string subject = contactCard.Generate_Subject();
                string body = contactCard.Generate_Body();

                OnShareContactCard?.Invoke(this, new ContactCardEventArgs(selectedUser, contactPath, subject, body));
            }

            // The window hides after every submit, whether or not a user was matched.
            this.Hide();
        }

        public void SetContactSelector(Mod.User.User user)
        {
            // Dispatcher.Invoke lets callers on non-UI threads set the selection.
            ContactComboBox.Dispatcher.Invoke(() =>
            {
                if (user == null)
                {
                    ContactComboBox.SelectedIndex = -1;
                    HasSelected = false;
                }
                else
                {
                    // IndexOf looks up the display name among the items; a name that is not in the
                    // list gives -1, which clears the selection.
                    ContactComboBox.SelectedIndex = ContactComboBox.Items.IndexOf(user.DisplayName);
                }
            });
        }

        private void OnComboBoxSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ContactComboBox.Dispatcher.Invoke(() =>
            {
                // Index -1 means nothing is selected, so HasSelected follows every selection
                // change.
                HasSelected = !(ContactComboBox.SelectedIndex == -1);
            });
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Cancelling the close keeps the window alive for reuse; it is only hidden.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            Hide();
            e.Cancel = true;
        }
    }

    public class ContactCardEventArgs : EventArgs
    {
        public UserBase User { get; set; }
        public string Path { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        /// <summary>
        /// Starts false; the share handler sets it to whether the message form was open when the
        /// card window was shown.
        /// </summary>
        public bool WasOpen { get; set; } = false;

        public ContactCardEventArgs(UserBase user, string path, string subject, string body)
        {
            this.User = user;
            Path = path;
            Subject = subject;
            Body = body;
        }
    }
}
