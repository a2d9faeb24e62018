/*
 * Builds the editing pages for one directory user and carries the edits back to the user provider.
 * OnUserLoad picks a layout by source type: AD users, and custom users whose Dn starts with
 * "ZyCallQueue", get one contact page with routing and queue fields; other custom users get a
 * contact page plus a groups page of dialog buttons. A text box appears only for fields among the
 * provider's enabled extended columns, and each box is bound to the EditUserData entry found
 * through FieldnameToString. The loaded EditUserData is kept in content, written by the box
 * handlers and the group dialogs, sent through EditUserDataGateKeeper on save, and dropped on save
 * or cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.User;
using Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls;
using Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls.AD;

namespace Brivevan.Cs.Mod.User.ExtendedDirectory {
    public class TrivialContents : IEditorHandler {
        private const string logId = "TrivialContents";
        /// <summary>
        /// Supplies the localized page titles, field labels and button texts that are placed on the
        /// pages.
        /// </summary>
        public interface ILang {
            string WindowTitle { get; }
            string EmptyName { get; }
            string Public { get; }
            string ContactInfo { get; }
            string DirectoryInfo { get; }
            string Create { get; }
            string Remove { get; }
            string Edit { get; }
            string Groups { get; }
            string RemoveAreYouSure { get; }
            string Availability { get; }
            string Location { get; }
            string ShowForMe { get; }
            string OfficePhonenumber { get; }
            string Department { get; }
            string Title { get; }
            string Company { get; }
            string Surname { get; }
            string Name { get; }
            string Displayname { get; }
            string City { get; }
            string PostalCode { get; }
            string Address { get; }
            string Smtpaddress { get; }
            string Mobilephonenumber { get; }
            string Alias { get; }
            string NtAccount { get; }
            string Initials { get; }
            string NtDomain { get; }
            string Save { get; }
            string Ok { get; }
            string Cancel { get; }
            string FaxPhonenumber { get; }
            string PagerPhonenumber { get; }
            string HomePhonenumber { get; }
            string Country { get; }
            string RoutingPriority { get; }
            string StateProvince { get; }
            string OfficeInformation { get; }
            string ClearBeforeImportUsersTitle { get; }
            string ClearBeforeImportUsersQuestion { get; }
            string Users { get; }
            string ErrorCannotReadFile { get; }
            string Error { get; }
            string LyncPhonenumber { get; }
            string ShortPhonenumber { get; }
            string QueueName { get; }
        }

        private UserProvider userprovider;
        private GroupProvider groupprovider;
        /// <summary>
        /// Enabled extended columns, read once in the constructor. Membership in this array decides
        /// which fields get a text box, and SetColumnEnabled changes the columns' Enabled flags in
        /// place.
        /// </summary>
        private ExtendedCol[] cols;
        private UsrGroupEditor.Lang grouplangconfig;
        private ILang langconfig;
        /// <summary>
        /// EditUserData of the loaded user. It is set on load and written by UpdateContent and the
        /// group dialogs, and it is null when nothing is loaded or after save or cancel.
        /// </summary>
        private EditUserData content;
        /// <summary>
        /// Public groups for the group dialogs. SetGroups fills it once, and every later dialog
        /// reuses it.
        /// </summary>
        private List<UsrGroupEditor.UsrGroup> groups = new List<UsrGroupEditor.UsrGroup>();
        /// <summary>
        /// Reentrancy guard for SetColumnEnabledRebuild, so a nested call made while that method
        /// runs does nothing.
        /// </summary>
        private bool insetcolumnenabledrebuild;

        public delegate bool ColumnEnabledDelegate(FieldName col_identifier);
        public delegate bool ColumnIdSolverDelegate(FieldName col_identifier, out ExtendedCol col);

        public TrivialContents(UserProvider userprovider, GroupProvider groupprovider, UsrGroupEditor.Lang grouplangconfig, ILang langconfig) {
            this.userprovider = userprovider;
            this.groupprovider = groupprovider;
            // The enabled columns are read only here, so every later check in this instance uses
            // this one array.
            this.cols = userprovider.EnabledExtendedCols();
            this.grouplangconfig = grouplangconfig;
            this.langconfig = langconfig;
        }
        /// <summary>
        /// Only AD and Custom have cases. Any other source type builds no pages and leaves content
        /// as it was.
        /// </summary>
        public void OnUserLoad(object sender, DirUserEditor.DirUserEventArgs e) {
            switch (e.User.SourceType) {
                case Brivevan.Cs.Mod.User.InnerTypes.SourceType.AD:
                    InitAD(e);
                    break;
                case Brivevan.Cs.Mod.User.InnerTypes.SourceType.Custom:
                    // Custom entries whose Dn starts with this prefix get the AD layout, which
                    // adds the routing priority and queue fields. Dn must be non-null here.
                    if (e.User.Dn.StartsWith("ZyCallQueue")) {
                        InitAD(e);
                    } else {
                        InitCustom(e);
                    }
                    break;
            }
        }
        /// <summary>
        /// True when any column in cols has this name. The column's Enabled flag is not checked;
        /// only its presence in cols counts.
        /// </summary>
        private bool ColumnEnabled(FieldName name) {
            for (int j = 0; j < cols.Length; j++) {
                if (cols[j].ColName.Equals(name)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first column whose ColName equals the identifier, or null with false when
        /// none does.
        /// </summary>
        private bool ColumnIdSolver(
            FieldName col_identifier, out ExtendedCol col) {
            for (int j = 0; j < cols.Length; j++) {
                if (cols[j].ColName == col_identifier) {
                    col = cols[j];
                    return true;
                }
            }
            col = null;
            return false;
        }

        /// <summary>
        /// Sets Enabled on the first matching column only; an unknown identifier changes nothing.
        /// </summary>
        private void SetColumnEnabled(
            FieldName identifier, bool enabled) {
            for (int j = 0; j < cols.Length; j++) {
                if (cols[j].ColName == identifier) {
                    cols[j].Enabled = enabled;
                    return;
                }
            }
        }
        /// <summary>
        /// Guard for routingBox_TextChanged, because that method's own assignments to Text raise
        /// TextChanged again.
        /// </summary>
        private bool changing;
        /// <summary>
        /// When disabling, clears the user's proxy values and puts the provider default back into
        /// the text box that owns the checkbox, then clears its undo buffer. If the checkbox's
        /// parent is not a TabPageTextBox, the cast yields null, and the resulting exception is
        /// logged rather than thrown.
        /// </summary>
        private void SetColumnEnabledRebuild(CheckBox checkbox, User user,
            FieldName identifier, bool enabled) {
            if (!insetcolumnenabledrebuild) {
                insetcolumnenabledrebuild = true;
                SetColumnEnabled(identifier, enabled);

                if (!enabled) {
                    user.ClearProxyValues();
                    try {
                        TabPageControls.AD.TabPageTextBox box = checkbox.Parent as TabPageControls.AD.TabPageTextBox;
                        box.TextBox.Text = GetDefault(user, identifier);
                        box.TextBox.ClearUndo();
                    } catch (Exception e) {
                        Log.LogExceptionMiddleLevel(logId, "SetColumnEnabledRebuild", e);
                    }
                }
                insetcolumnenabledrebuild = false;
            }
        }
        /// <summary>
        /// Asks the provider for the proxy values of this Dn on every call. Fields without a case,
        /// such as alias or initials, give an empty string, and routing priority is converted with
        /// ToString.
        /// </summary>
        private string GetDefault(User user, FieldName field) {
            User.ProxyValues vals = userprovider.GetUserProxyValues(user.Dn);

            switch (field) {
                case FieldName.displayname:
                    return vals.DisplayName;
                case FieldName.title:
                    return vals.Title;
                case FieldName.name:
                    return vals.Name;
                case FieldName.surname:
                    return vals.Surname;
                case FieldName.office:
                    return vals.Office;
                case FieldName.department:
                    return vals.Department;
                case FieldName.company:
                    return vals.Company;
                case FieldName.office_phonenumber:
                    return vals.OfficePhonenumber;
                case FieldName.mobile_phonenumber:
                    return vals.MobilePhonenumber;
                case FieldName.fax_phonenumber:
                    return vals.FaxPhonenumber;
                case FieldName.pager_phonenumber:
                    return vals.PagerPhonenumber;
                case FieldName.home_phonenumber:
                    return vals.HomePhonenumber;
                case FieldName.smtp_address:
                    return vals.SmtpAddress;
                case FieldName.lync_phonenumber:
                    return vals.LyncNumber;
                case FieldName.short_phonenumber:
                    return vals.ShortPhoneNumber;
                case FieldName.streetaddress:
                    return vals.StreetAddress;
                case FieldName.postal_code:
                    return vals.PostalCode;
                case FieldName.city:
                    return vals.City;
                case FieldName.state:
                    return vals.StateProvince;
                case FieldName.country:
                    return vals.Country;
                case FieldName.routingPriority:
                    return vals.RoutingPriority.ToString();
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Takes the Data of the first extension whose column matches; when none does, returns
        /// false with an empty string.
        /// </summary>
        private bool SolveData(
            FieldName identifier, UserExtension[] exts, out string extension) {
            for (int j = 0; j < exts.Length; j++) {
                if (exts[j].ColName.Equals(identifier)) {
                    extension = exts[j].Data;
                    return true;
                }
            }
            extension = string.Empty;
            return false;
        }

        /// <summary>
        /// Pads the page to an even control count, then adds two Hidden fillers unless the page is
        /// still empty. For example, 3 controls become 4 and then 6, while 0 stays 0.
        /// </summary>
        private void EnsureEmptyLine(EditorTabPage coninfo) {
            EnsureNewLine(coninfo);
            if (coninfo.Controls.Count > 0) {
                coninfo.AddControl(new Hidden());
                coninfo.AddControl(new Hidden());
            }
        }

        /// <summary>
        /// Adds one Hidden filler when the count is odd, so 5 becomes 6 and 4 stays 4; an empty
        /// page gets nothing.
        /// </summary>
        private void EnsureNewLine(EditorTabPage coninfo) {
            if (coninfo.Controls.Count % 2 != 0) {
                coninfo.AddControl(new Hidden());
            }
        }

        /// <summary>
        /// Returns null and adds nothing when the field is not an enabled column. Otherwise it
        /// shows CurrentValue if the field was edited and OriginalValue if not, routes text changes
        /// to UpdateContent and checkbox changes to UpdateToDefault, and sets the column's Enabled
        /// flag to whether the field is editable.
        /// </summary>
        private TabPageTextBox AddTextBoxControl(EditorTabPage coninfo,
            EditUserData exts, FieldName identifier, string label) {
            if (ColumnEnabled(identifier)) {
                // A missing key leaves userData null, which gives a read-only, unedited box with a
                // null value.
                exts.Fields.TryGetValue(FieldnameToString(identifier), out EditUserFieldData userData);


                bool enabled = userData?.Editable ?? false;
                bool edited = userData?.Edited ?? false;

                string shownValue = userData?.CurrentValue;
                if (!edited) {
                    shownValue = userData?.OriginalValue;
                }
                // Both handlers capture identifier and userData, so each box keeps writing to its
                // own field entry.
                var textBoxControl = TabPageTextBox.Create(
                         label, shownValue,
                         delegate(object o, EventArgs args) {
                             UpdateContent(identifier, (o as TextBox).Text);
                         },
                         delegate (object o, EventArgs args) {
                             UpdateToDefault(o as CheckBox, userData,
                             identifier, (o as CheckBox).Checked);

                         }, userData, edited);
                

                textBoxControl.IsEnabled = enabled;
                textBoxControl.TextBox.MaxLength = GetMaxLength(identifier);
                SetColumnEnabled(identifier, enabled);
                

                coninfo.AddControl(textBoxControl);
                return textBoxControl;
            }
            return null;
        }
        /// <summary>
        /// The six phone and e-mail fields allow 29 characters; every other field allows 150.
        /// </summary>
        private int GetMaxLength(FieldName identifier) {
            int maxLength = 25;
            switch (identifier) {
               
                case FieldName.pager_phonenumber:
                case FieldName.home_phonenumber:
                case FieldName.fax_phonenumber:
                case FieldName.smtp_address:
                case FieldName.office_phonenumber:
                case FieldName.mobile_phonenumber:
                    maxLength = 29;
                    break;
            
                default:
                    maxLength= 150;
                    break;
            }

            return maxLength;
        }

        private void AddButtonControl(EditorTabPage tabpage, EventHandler eventhandler,
            string label, string buttontext) {
            BaseTabPageButton baseTabPagebutton =
                BaseTabPageButton.Create(label, buttontext, eventhandler);
            tabpage.AddControl(baseTabPagebutton);
        }
        private void AddCheckboxControl(EditorTabPage tabpage, EventHandler eventhandler,
            string label, bool ischecked) {
            BaseTabPageCheckBox baseTabPageCheckBox =
                BaseTabPageCheckBox.Create(label, ischecked, eventhandler);
            tabpage.AddControl(baseTabPageCheckBox);
        }

        /// <summary>
        /// Gives the key of the field in EditUserData.Fields. Keys differ from the enum names in
        /// places, e.g. displayname maps to "name" and name maps to "forename". Unmapped fields
        /// give an empty string.
        /// </summary>
        private string FieldnameToString(FieldName fieldname) {
            switch (fieldname) {
                case FieldName.@alias:
                    return "alias";
                case FieldName.city:
                    return "city";
                case FieldName.company:
                    return "company";
                case FieldName.country:
                    return "country";
                case FieldName.department:
                    return "department";
                case FieldName.displayname:
                    return "name";
                case FieldName.dn:
                    return "dn";
                case FieldName.fax_phonenumber:
                    return "fax";
                case FieldName.home_phonenumber:
                    return "home";
                case FieldName.initials:
                    return "initials";
                case FieldName.mobile_phonenumber:
                    return "mobile";
                case FieldName.name:
                    return "forename";
                case FieldName.nt_account:
                    return "ntaccount";
                case FieldName.nt_domain:
                    return "ntdomain";
                case FieldName.office:
                    return "office_name";
                case FieldName.office_phonenumber:
                    return "office_number";
                case FieldName.dn_ou1:
                    return "ou1";
                case FieldName.pager_phonenumber:
                    return "pager";
                case FieldName.postal_code:
                    return "postal_code";
                case FieldName.smtp_address:
                    return "email";
                case FieldName.state:
                    return "state_province";
                case FieldName.streetaddress:
                    return "street_address";
                case FieldName.surname:
                    return "surname";
                case FieldName.title:
                    return "title";
                case FieldName.short_phonenumber:
                    return "short_number";
                case FieldName.lync_phonenumber:
                    return "lync_number";
                case FieldName.routingPriority:
                    return "routing_priority";
                
                case FieldName.queueName:
                    return "queue";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Needs content to be set, so it only works while a user is loaded. The field's key must
        /// be present in content.Fields.
        /// </summary>
        public void UpdateContent(FieldName identifier,
            string value) {
            if (identifier == FieldName.displayname && 
                string.IsNullOrEmpty(value)) {
                // Make sure the value is changed rather than set it to one that is no edited,
                // hence reverted to the default value later on
                content.Fields[FieldnameToString(identifier)].CurrentValue = "Display name";
            }
            content.Fields[FieldnameToString(identifier)].CurrentValue = value;
        }
        /// <summary>
        /// Unchecking marks the field unedited, puts its OriginalValue back into the text box that
        /// owns the checkbox, and clears undo; checking only marks the field edited. Exceptions,
        /// such as those from a null field entry or a parent that is not a TabPageTextBox, are
        /// logged.
        /// </summary>
        public void UpdateToDefault(CheckBox checkbox, EditUserFieldData editUserData,
            FieldName identifier, bool enabled) {
            
            if (!enabled) {
                try {
                    TabPageTextBox box = checkbox.Parent as TabPageTextBox;
                    editUserData.Edited = false;
                    box.TextBox.Text = editUserData.OriginalValue;
                    box.TextBox.ClearUndo();
                } catch (Exception e) {
                    Log.LogExceptionMiddleLevel(logId, "UpdateToDefault", e);
                }    
            }
            else {
                editUserData.Edited = true;
            }
        }

        /// <summary>
        /// Replaces content with the built data, or with null when the event carried none.
        /// </summary>
        private void InitAD(DirUserEditor.DirUserEventArgs e) {
            this.content = CreateInitAD(e.UserData, e);
        }
        /// <summary>
        /// A null userdata logs a warning and returns null, with no pages added. Fields are added
        /// in fixed groups, and the EnsureNewLine and EnsureEmptyLine fillers make each group begin
        /// at an even control count.
        /// </summary>
        private EditUserData CreateInitAD(EditUserData userdata, 
            DirUserEditor.DirUserEventArgs e) {
            if (userdata == null) {
                Log.LogWarningLowLevel(logId, string.Format("InitAD failed: dn = {0}", e.User.Dn));
            }
            if (userdata != null) {
                var coninfo = new EditorTabPage(langconfig.ContactInfo);

                AddTextBoxControl(coninfo, userdata, FieldName.displayname, langconfig.Displayname);
                AddTextBoxControl(coninfo, userdata, FieldName.title, langconfig.Title);
                AddTextBoxControl(coninfo, userdata, FieldName.name, langconfig.Name);
                AddTextBoxControl(coninfo, userdata, FieldName.surname, langconfig.Surname);

                AddTextBoxControl(coninfo, userdata, FieldName.alias, langconfig.Alias);
                AddTextBoxControl(coninfo, userdata, FieldName.initials, langconfig.Initials);

                EnsureNewLine(coninfo);

                AddTextBoxControl(coninfo, userdata, FieldName.office, langconfig.OfficeInformation);
                AddTextBoxControl(coninfo, userdata, FieldName.department, langconfig.Department);
                AddTextBoxControl(coninfo, userdata, FieldName.company, langconfig.Company);

                EnsureEmptyLine(coninfo);

                AddTextBoxControl(coninfo, userdata, FieldName.office_phonenumber, langconfig.OfficePhonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.mobile_phonenumber, langconfig.Mobilephonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.fax_phonenumber, langconfig.FaxPhonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.pager_phonenumber, langconfig.PagerPhonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.home_phonenumber, langconfig.HomePhonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.smtp_address, langconfig.Smtpaddress);
                AddTextBoxControl(coninfo, userdata, FieldName.lync_phonenumber, langconfig.LyncPhonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.short_phonenumber, langconfig.ShortPhonenumber);


                EnsureEmptyLine(coninfo);


                AddTextBoxControl(coninfo, userdata, FieldName.streetaddress, langconfig.Address);
                AddTextBoxControl(coninfo, userdata, FieldName.postal_code, langconfig.PostalCode);
                AddTextBoxControl(coninfo, userdata, FieldName.city, langconfig.City);
                AddTextBoxControl(coninfo, userdata, FieldName.state, langconfig.StateProvince);
                AddTextBoxControl(coninfo, userdata, FieldName.country, langconfig.Country);

                EnsureEmptyLine(coninfo);
                // Only the routing priority box gets the digit filter; the null check covers a
                // disabled column.
                var routingPriorityControl = AddTextBoxControl(coninfo, userdata, FieldName.routingPriority, langconfig.RoutingPriority);
                if (routingPriorityControl != null) {
                    routingPriorityControl.TextBox.TextChanged += routingBox_TextChanged;
                }

                AddTextBoxControl(coninfo, userdata, FieldName.queueName, langconfig.QueueName);

                // An empty page stays at zero controls because the fillers add nothing to it, so a
                // user with no enabled fields gets no page.
                if (coninfo.Controls.Count > 0) {
                    // For queue entries the page is built but not shown, yet userdata is still
                    // returned, so content is set and a later save still sends it.
                    if (e.User.Dn.StartsWith("ZyCallQueue")) {
                        Log.LogOkLowLevel(logId, "Queue - Not showing User Data");

                    } else {
                        e.Editor.AddTabPage(coninfo);
                    }
                }
                return userdata;
            }
            return null;
        }

        /// <summary>
        /// Keeps only digits, at most 9 of them, and restores a leading minus. The changing flag
        /// stops the method's own assignments to Text from re-entering it.
        /// </summary>
        private void routingBox_TextChanged(object sender, EventArgs e) {
            if (!changing) {
                changing = true;
                TextBox textbox = (sender as TextBox);

                bool negative = textbox.Text.Length > 0 ? textbox.Text[0] == '-' : false;

                int pos = textbox.SelectionStart;
                // The caret steps back one place when the character left of it is not a digit,
                // except for a minus at index 0. Example: "12a3" with the caret at 3 becomes "123"
                // with the caret at 2, while "-5" with the caret at 1 stays "-5" at 1.
                if (pos > 0 && !char.IsDigit(textbox.Text[pos - 1])) {
                    if (pos != 1 || textbox.Text[0] != '-') {
                        pos--;
                    }
                }

                // A minus anywhere but first is dropped here along with the other non-digits.
                textbox.Text = new string(textbox.Text.Where(x => char.IsDigit(x)).ToArray());
                if (textbox.Text.Length > 9) {
                    textbox.Text = textbox.Text.Substring(0, 9);
                }

                if (negative) {
                    textbox.Text = "-" + textbox.Text;
                }

                textbox.SelectionStart = pos;
                changing = false;
            }
        }

        private void InitCustom(DirUserEditor.DirUserEventArgs e) {
            this.content =
                CreateInitCustom(e.UserData, e);
        }
        /// <summary>
        /// Uses the same contact layout as the AD path, without routing priority and queue. It then
        /// adds a groups page, which is added even when the contact page is empty.
        /// </summary>
        private EditUserData CreateInitCustom(
            EditUserData userdata, DirUserEditor.DirUserEventArgs e) {
            if (userdata == null) {
                Log.LogWarningLowLevel(logId, string.Format("InitCustom failed: dn = {0}", e.User.Dn));
            }
            if (userdata != null) {
                var coninfo = new EditorTabPage(langconfig.ContactInfo);

                AddTextBoxControl(coninfo, userdata, FieldName.displayname, langconfig.Displayname);
                AddTextBoxControl(coninfo, userdata, FieldName.title, langconfig.Title);
                AddTextBoxControl(coninfo, userdata, FieldName.name, langconfig.Name);
                AddTextBoxControl(coninfo, userdata, FieldName.surname, langconfig.Surname);

                AddTextBoxControl(coninfo, userdata, FieldName.alias, langconfig.Alias);
                AddTextBoxControl(coninfo, userdata, FieldName.initials, langconfig.Initials);

                EnsureNewLine(coninfo);

                AddTextBoxControl(coninfo, userdata, FieldName.office, langconfig.OfficeInformation);
                AddTextBoxControl(coninfo, userdata, FieldName.department, langconfig.Department);
                AddTextBoxControl(coninfo, userdata, FieldName.company, langconfig.Company);

                EnsureEmptyLine(coninfo);

                AddTextBoxControl(coninfo, userdata, FieldName.office_phonenumber, langconfig.OfficePhonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.mobile_phonenumber, langconfig.Mobilephonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.fax_phonenumber, langconfig.FaxPhonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.pager_phonenumber, langconfig.PagerPhonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.home_phonenumber, langconfig.HomePhonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.smtp_address, langconfig.Smtpaddress);
                AddTextBoxControl(coninfo, userdata, FieldName.lync_phonenumber, langconfig.LyncPhonenumber);
                AddTextBoxControl(coninfo, userdata, FieldName.short_phonenumber, langconfig.ShortPhonenumber);


                EnsureEmptyLine(coninfo);

                AddTextBoxControl(coninfo, userdata, FieldName.streetaddress, langconfig.Address);
                AddTextBoxControl(coninfo, userdata, FieldName.postal_code, langconfig.PostalCode);
                AddTextBoxControl(coninfo, userdata, FieldName.city, langconfig.City);
                AddTextBoxControl(coninfo, userdata, FieldName.state, langconfig.StateProvince);
                AddTextBoxControl(coninfo, userdata, FieldName.country, langconfig.Country);

                if (coninfo.Controls.Count > 0) {
                    e.Editor.AddTabPage(coninfo);
                }
                var othercon = new EditorTabPage(langconfig.Groups);
                // The dialogs edit userdata directly, and that is the object stored in content, so
                // their changes go out with the next save.
                AddButtonControl(othercon, delegate (object o, EventArgs eargs) {
                    SetAvailabilityGroups(o, userdata);
                },langconfig.Availability, langconfig.Edit);
                // After the first button the count is 1, so one Hidden filler makes it 2 and the
                // location button starts at an even count.
                EnsureNewLine(othercon);
                AddButtonControl(othercon, delegate(object o, EventArgs eargs) {
                    SetLocations(o, userdata);
                }, langconfig.Location, langconfig.Edit);

                e.Editor.AddTabPage(othercon);

                return userdata;
            }
            return null;
        }

        /// <summary>
        /// Loads the public groups only on the first call per instance; later changes on the
        /// provider are not picked up.
        /// </summary>
        private void SetGroups() {
            if (!groupsset) {
                foreach (Group g in groupprovider.PublicGroups()) {
                    groups.Add(UsrGroupEditor.UsrGroup.FromGroup(g));
                }
                groupsset = true;
            }
        }

        private bool groupsset = false;
        /// <summary>
        /// Preselects VisibleToGroups. Only OK replaces it, with a copy of the dialog's selection;
        /// any other result leaves it unchanged.
        /// </summary>
        private void SetAvailabilityGroups(
            object sender, EditUserData userdata) {
            SetGroups();
            UsrGroupEditor editor = new UsrGroupEditor(this.grouplangconfig);
            editor.SetAllGroups(this.groups);
            editor.SelectedGroups = userdata.VisibleToGroups;
            if (editor.ShowDialog() == DialogResult.OK) {
                userdata.VisibleToGroups = new List<string>(editor.SelectedGroups);
            }
        }
        /// <summary>
        /// Follows the same flow as SetAvailabilityGroups, but for VisibleInGroups.
        /// </summary>
        private void SetLocations(
            object sender, EditUserData userdata) {
            SetGroups();
            UsrGroupEditor editor = new UsrGroupEditor(this.grouplangconfig);
            editor.SetAllGroups(this.groups);
            editor.SelectedGroups = userdata.VisibleInGroups;
            if (editor.ShowDialog() == DialogResult.OK) {
                userdata.VisibleInGroups = new List<string>(editor.SelectedGroups);
            }
        }

        /// <summary>
        /// Sends the loaded data for the user's Dn, with RequestUserReload as the completion
        /// callback. Content is cleared afterwards either way, so a second save without a new load
        /// sends nothing.
        /// </summary>
        public void OnUserSave(
            object sender, DirUserEditor.DirUserEventArgs e) {
            if (this.content != null) {
                var onDone = new Lib.Net.GateKeeper.GateKeeper.OnDoneCallback(userprovider.UserBaseProvider.RequestUserReload);
                Log.LogOkLowLevel(logId, "OnUserSave. EditUserDataGateKeeper start");
                userprovider.EditUserDataGateKeeper(e.User.Dn, this.content, onDone);
                Log.LogOkLowLevel(logId, "OnUserSave. EditUserDataGateKeeper done");
            }
            this.content = null;
        }

        /// <summary>
        /// Drops the reference only; values already written into the EditUserData object are not
        /// reverted.
        /// </summary>
        public void OnUserCancel(
            object sender, DirUserEditor.DirUserEventArgs e) {
            this.content = null;
        }
    }
}
