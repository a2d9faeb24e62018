/*
 * Shows a borderless popup of checkboxes that choose which user and entry fields a search covers,
 * plus soundex and autocompletion switches, and raises CheckedChanged whenever most of those boxes
 * toggle. The public properties read and write the checkboxes directly, while the ILayoutItem
 * members save and restore the choice as a comma-separated string. Restoring happens in two steps:
 * the LayoutParam setter or SetDefaultValues only fills the private staging fields, and nothing
 * reaches the screen until Update copies those fields onto the checkboxes. The form is never
 * really closed: Escape, the X label and any click outside it call Hide, and closing is cancelled
 * unless Windows shuts down.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

#endregion

namespace Brivevan.Cs.App.Zydesk.Features.Search
{
    /// <summary>
    /// Optionen Dialog der Erweiterten Suche
    /// </summary>
    public partial class AdvancedSearchOptions : MdiChildForm, ILayoutItem, IComparable<ILayoutItem>
    {
        /// <summary>
        /// Passed both to the base form and to the exception log in Mouse_MouseDown.
        /// </summary>
        private const String logId = "AdvancedSearchOptions";
        /// <summary>
        /// Staging values for the checkboxes. They are written only by the LayoutParam setter,
        /// SetDefaultValues and ClearVals, and read only by Update, so between a restore and the
        /// next Update they may differ from what the user sees.
        /// </summary>
        private Boolean allVal = false;
        private Boolean displayNameVal = false;
        private Boolean aliasVal = false;
        private Boolean nameVal = false;
        private Boolean surnameVal = false;
        private Boolean emailVal = false;
        private Boolean groupsVal = false;
        private Boolean phonenumberVal = false;
        private Boolean departmentVal = false;
        private Boolean stateVal = false;
        private Boolean countryVal = false;
        private Boolean cityVal = false;
        private Boolean subjectVal = false;
        private Boolean keywordsVal = false;
        private Boolean companyVal = false;
        private Boolean officeVal = false;
        private Boolean titleVal = false;
        private Boolean managedbyVal = false;
        private Boolean streetaddressVal = false;
        private Boolean usesoundexVal = false;
        private Boolean useautocompletionVal = false;
		

        /// <summary>
        /// Ereignis firt beim ändern der Optionen
        /// </summary>
        public event EventHandler CheckedChanged;


        #region public properties

        /// <summary>
        /// Liefert das Flag ob alles gesucht wird
        /// </summary>
        public Boolean AllChecked
        {
            // Setting this runs allCheckBox_CheckedChanged, which enables or disables the field
            // boxes, and also raises CheckedChanged, but only when the value actually changes.
            get { return allCheckBox.Checked; }
            set { allCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag ob der gesamte Anzeige Name durchsucht wird
        /// </summary>
        public Boolean DisplayNameChecked
        {
            get { return displayNameCheckBox.Checked; }
            set { displayNameCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag ob der Benutzer Keywords durchsucht werden
        /// </summary>
        public Boolean KeywordsChecked
        {
            get { return keywordsCheckBox.Checked; }
            set { keywordsCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag ob der Alias durchsucht wird
        /// </summary>
        public Boolean AliasChecked
        {
            get { return aliasCheckBox.Checked; }
            set { aliasCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag ob der Name durchsucht wird
        /// </summary>
        public Boolean NameChecked
        {
            get { return nameCheckBox.Checked; }
            set { nameCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag ob der Vorname durchsucht wird
        /// </summary>
        public Boolean SurnameChecked
        {
            get { return surnameCheckBox.Checked; }
            set { surnameCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag ob die E-Mail durchsucht wird
        /// </summary>
        public Boolean EmailChecked
        {
            get { return emailCheckBox.Checked; }
            set { emailCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag ob Gruppden durchsucht werden
        /// </summary>
        public Boolean GroupsChecked
        {
            get { return groupsCheckBox.Checked; }
            set { groupsCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag ob die Telefonnummer durchsucht wird
        /// </summary>
        public Boolean OfficePhonenumberChecked
        {
            // Seven properties (office, mobile, office short, pager, fax, home and Lync) all share
            // phonenumberCheckBox, so setting any one of them sets all seven, and they always read
            // the same value.
            get { return phonenumberCheckBox.Checked; }
            set { phonenumberCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag ob die Mobiltelefonnummer durchsucht wird
        /// </summary>
        public Boolean MobilePhonenumberChecked
        {
            // Same checkbox as OfficePhonenumberChecked; there is no separate mobile option on the
            // form.
            get { return phonenumberCheckBox.Checked; }
            set { phonenumberCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag ob die Telefonnummer durchsucht wird
        /// </summary>
        public Boolean OfficeShortPhonenumberChecked
        {
            // Same checkbox as OfficePhonenumberChecked.
            get { return phonenumberCheckBox.Checked; }
            set { phonenumberCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag ob der Pager durchgesucht wird
        /// </summary>
        public Boolean PagerPhonenumberChecked { get { return phonenumberCheckBox.Checked; } set { phonenumberCheckBox.Checked = value; } }

        /// <summary>
        /// Liefert das Flag ob das Fax durchgesucht wird
        /// </summary>
        public Boolean FaxPhonenumberChecked { get { return phonenumberCheckBox.Checked; } set { phonenumberCheckBox.Checked = value; } }

        /// <summary>
        /// Liefert das Flag ob die Privatnummer durchsucht wird
        /// </summary>
        public Boolean HomePhonenumberChecked { get { return phonenumberCheckBox.Checked; } set { phonenumberCheckBox.Checked = value; } }

        /// <summary>
        /// Liefert das Flag ob die Lyncnummer durchsucht wird
        /// </summary>
        public Boolean LyncPhonenumberChecked { get { return phonenumberCheckBox.Checked; } set { phonenumberCheckBox.Checked = value; } }

        /// <summary>
        /// Liefert das Flag des Departments
        /// </summary>
        public Boolean DepartmentChecked
        {
            get { return departmentCheckBox.Checked; }
            set { departmentCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag des States
        /// </summary>
        public Boolean StateChecked
        {
            get { return stateCheckBox.Checked; }
            set { stateCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag des Landes
        /// </summary>
        public Boolean CountryChecked
        {
            get { return countryCheckBox.Checked; }
            set { countryCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag nach der Straße
        /// </summary>
        public Boolean StreetAddressChecked
        {
            get { return streetaddresscheckBox.Checked; }
            set { streetaddresscheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag der Stadt
        /// </summary>
        public Boolean CityChecked
        {
            get { return cityCheckBox.Checked; }
            set { cityCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag des Betreffs
        /// </summary>
        public Boolean SubjectChecked
        {
            get { return subjectCheckBox.Checked; }
            set { subjectCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das flag des Büros
        /// </summary>
        public Boolean OfficeChecked
        {
            get { return officeCheckBox.Checked; }
            set { officeCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag der Firma
        /// </summary>
        public Boolean CompanyChecked
        {
            get { return companyCheckBox.Checked; }
            set { companyCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag des Titel
        /// </summary>
        public Boolean TitleChecked
        {
            get { return titleCheckBox.Checked; }
            set { titleCheckBox.Checked = value; }
        }

        /// <summary>
        /// Liefert das Flag des Managed by
        /// </summary>
        public Boolean ManagedByChecked
        {
            // Also read and written through UsrPBXIdChecked, because both use managedbycheckBox.
            get { return managedbycheckBox.Checked; }
            set { managedbycheckBox.Checked = value; }
        }
        /// <summary>
        /// Liefert das Flag des usrpbxid by
        /// </summary>
        public Boolean UsrPBXIdChecked
        {
            // Shares managedbycheckBox with ManagedByChecked, so it has no identifier of its own
            // in LayoutParam and is saved only as the managed-by entry.
            get { return managedbycheckBox.Checked; }
            set { managedbycheckBox.Checked = value; }
        }

        /// <summary>
        /// Soundex checkbox visible or not
        /// </summary>
        public Boolean SoundexEnabled
        {
            // There is no getter. Turning this off both hides and disables the box, and because
            // UseSoundex needs Enabled, the soundex option then reads false even if the box is
            // still checked.
            set
            {
                // UseSoundex reads this Enabled flag, so it must stay in step with Visible.
                usesoundexcheckBox.Enabled = value;
                usesoundexcheckBox.Visible = value;
            }
        }

        /// <summary>
        /// True if soundexfilter is in use
        /// </summary>
        public Boolean UseSoundex { get { return usesoundexcheckBox.Enabled && usesoundexcheckBox.Checked; } }

        /// <summary>
        /// True if search results should be autocompleted
        /// </summary>
        public Boolean UseAutoCompletion { get { return autocompletioncheckBox.Checked; } }

        #endregion
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        public AdvancedSearchOptions(LanguageConfig langconf, Boolean showManagedBy) : base(logId)
        {
            // The flag is true only while the designer code runs and is reset straight after it.
            InInitializeComponent = true;
            // InitializeComponent must come first, because every later step uses the controls it
            // creates, and it also subscribes allCheckBox_CheckedChanged before ListenForChange
            // adds CheckboxChanged, so on the All box the enable toggling runs before subscribers
            // are notified.
            InitializeComponent();
            InInitializeComponent = false;
            // The popup is not meant to be docked into the MDI layout.
            this.IsDockable = false;
            Localize(langconf);
            this.Paint += AdvancedSearchOptions_Paint;
            // Mouse.MouseDown is subscribed so that a press outside the popup can hide it.
            Mouse.MouseDown += Mouse_MouseDown;
            ListenForChange();
            // Only hides the box. Its value can still be set through ManagedByChecked or Update
            // and is still written to LayoutParam.
            managedbycheckBox.Visible = showManagedBy;
        }

        /// <summary>
        /// Replaces the designer texts with entries from the language configuration. Run it after
        /// InitializeComponent, or the labels are still null.
        /// </summary>
        private void Localize(LanguageConfig langconf)
        {
            this.advancedSearchLabel.Text = langconf.EntryString(LanguageIdentifiers.search_options);
            this.allCheckBox.Text = langconf.EntryString(LanguageIdentifiers.search_options_all);
            this.displayNameCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_directory_displayname);
            this.aliasCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_directory_alias);
            this.nameCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_name);
            this.surnameCheckBox.Text = langconf.EntryString(LanguageIdentifiers.search_options_surname);
            
            this.emailCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_contacti_smtpaddress);
            this.groupsCheckBox.Text = langconf.EntryString(LanguageIdentifiers.search_options_groups);
            this.phonenumberCheckBox.Text = langconf.EntryString(LanguageIdentifiers.search_options_phonenumber);
            this.departmentCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_contactii_department);
            this.stateCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_contactii_stateprovince);
            this.countryCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_contactii_country);
            this.cityCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_contactii_city);
            this.subjectCheckBox.Text = langconf.EntryString(LanguageIdentifiers.search_options_subject);
            this.keywordsCheckBox.Text = langconf.EntryString(LanguageIdentifiers.search_options_userkeywords);
            this.officeCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_contacti_office);
            this.companyCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_company);
            this.titleCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_title);
            this.managedbycheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_gantt_column_managedby);
            this.streetaddresscheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_details_contactii_streetaddress);
			this.usesoundexcheckBox.Text = langconf.EntryString(LanguageIdentifiers.search_soundex_use_soundex);
            // Only this entry passes a second argument, the same text the designer sets.
            this.autocompletioncheckBox.Text = langconf.EntryString(LanguageIdentifiers.search_use_autocompletion, "Use autocompletion");
        }

        /// <summary>
        /// Verhindert das Schließen von außen
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Any close request other than a Windows shutdown is cancelled, so the form object and
            // its settings live on and callers hide it instead of closing it.
            if (e.CloseReason != CloseReason.WindowsShutDown)
            {
                e.Cancel = true;
            }
            else
            {
                base.OnFormClosing(e);
            }
        }

        /// <summary>
        /// Routes the boxes to the single CheckedChanged event. All option boxes except
        /// autocompletioncheckBox are wired, so toggling autocompletion raises no event and callers
        /// must read UseAutoCompletion themselves.
        /// </summary>
        private void ListenForChange()
        {
            allCheckBox.CheckedChanged += CheckboxChanged;
            displayNameCheckBox.CheckedChanged += CheckboxChanged;
            aliasCheckBox.CheckedChanged += CheckboxChanged;
            nameCheckBox.CheckedChanged += CheckboxChanged;
            surnameCheckBox.CheckedChanged += CheckboxChanged;
            emailCheckBox.CheckedChanged += CheckboxChanged;
            groupsCheckBox.CheckedChanged += CheckboxChanged;
            phonenumberCheckBox.CheckedChanged += CheckboxChanged;
            departmentCheckBox.CheckedChanged += CheckboxChanged;
            stateCheckBox.CheckedChanged += CheckboxChanged;
            countryCheckBox.CheckedChanged += CheckboxChanged;
            cityCheckBox.CheckedChanged += CheckboxChanged;
            subjectCheckBox.CheckedChanged += CheckboxChanged;
            keywordsCheckBox.CheckedChanged += CheckboxChanged;
            officeCheckBox.CheckedChanged += CheckboxChanged;
            companyCheckBox.CheckedChanged += CheckboxChanged;
            titleCheckBox.CheckedChanged += CheckboxChanged;
            managedbycheckBox.CheckedChanged += CheckboxChanged;
            streetaddresscheckBox.CheckedChanged += CheckboxChanged;
			usesoundexcheckBox.CheckedChanged += CheckboxChanged;
        }

        /// <summary>
        /// Versteckt den Dialog bei Escape
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMdiFormKeyDown(KeyEventArgs e)
        {
            // Escape only hides the popup; Show brings it back with all checks kept.
            if (e.KeyCode == Keys.Escape)
            {
                Hide();
            }
        }

        /// <summary>
        /// Handles mouse presses reported through Mouse.MouseDown. The screen position is turned
        /// into client coordinates, so a press left of or above the popup gives a negative X or Y,
        /// and one past the right or bottom edge gives a value above Width or Height; either case
        /// hides the form.
        /// </summary>
        private void Mouse_MouseDown(Object sender, EventArgs e)
        {
            try
            {
                Point pos = PointToClient(Control.MousePosition);
                // The test uses the outer Width and Height against client coordinates, and a press
                // exactly on 0 or on Width still counts as inside.
                if (pos.X > Width || pos.X < 0 || pos.Y > Height || pos.Y < 0)
                {
                    Hide();
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and swallowed so that a failure here does not reach the mouse
                // event's source.
                Log.LogExceptionLowLevel(logId, "Mouse_MouseDown error: ", exc);
            }
        }

        /// <summary>
        /// Draws a one-pixel black frame because the form is shown without a header. The last pixel
        /// index is size minus one: with Width 292 the right edge is drawn at x = 291.
        /// </summary>
        private void AdvancedSearchOptions_Paint(Object sender, PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            Int32 w = (Int32)Width - 1;
            Int32 h = (Int32)Height - 1;
            gr.DrawLine(Pens.Black, new Point(0, 0), new Point(w, 0));
            gr.DrawLine(Pens.Black, new Point(0, h), new Point(w, h));
            gr.DrawLine(Pens.Black, new Point(0, 0), new Point(0, h));
            gr.DrawLine(Pens.Black, new Point(w, 0), new Point(w, h));
        }

        /// <summary>
        /// Same effect as Escape: the popup is hidden, not closed.
        /// </summary>
        private void closeLabel_Click(Object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Shared by all wired checkboxes; the sender is dropped and the form itself is reported as
        /// the source.
        /// </summary>
        private void CheckboxChanged(Object sender, EventArgs e)
        {
            OnCheckedChanged();
        }

        private void OnCheckedChanged()
        {
            // Checked against null so that a change made before anyone subscribes, for example
            // during Update, raises nothing.
            if (CheckedChanged != null)
            {
                CheckedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Akzeptiert die Benutzerabfrage zum Schließen des Dialogs nicht
        /// </summary>
        /// <returns>Liefert false</returns>
        protected override bool AcceptUserClosing() { return false; }

        #region ILayoutItem Member

        /// <summary>
        /// Bezeichner des Layout Elements
        /// </summary>
        String ILayoutItem.LayoutIdentifier { get { return "search_options"; } }

        /// <summary>
        /// Layout Parameter des Layout Elements
        /// </summary>
        String ILayoutItem.LayoutParam
        {
            get
            {
                // Builds the saved string from the live checkbox states, with no separator for
                // unchecked options. Example: with only All and the phone box checked, it gives
                // the text of SearchIdentifiers.All, then the seven phone identifiers from
                // Usr_OfficePhonenumber through Usr_LyncPhonenumber, each followed by a comma
                // except the last.
                StringBuilder sb = new StringBuilder();
                if (AllChecked) sb.Append(SearchIdentifiers.All.ToString() + ",");
                if (DisplayNameChecked) sb.Append(SearchIdentifiers.Usr_DisplayName.ToString() + ",");
                if (AliasChecked) sb.Append(SearchIdentifiers.Usr_Alias.ToString() + ",");
                if (NameChecked) sb.Append(SearchIdentifiers.Usr_Name.ToString() + ",");
                if (SurnameChecked) sb.Append(SearchIdentifiers.Usr_Surname.ToString() + ",");
                if (EmailChecked) sb.Append(SearchIdentifiers.Usr_Smtp.ToString() + ",");
                if (OfficePhonenumberChecked) sb.Append(SearchIdentifiers.Usr_OfficePhonenumber.ToString() + ",");
                if (MobilePhonenumberChecked) sb.Append(SearchIdentifiers.Usr_MobilePhonenumber.ToString() + ",");
                if (OfficeShortPhonenumberChecked) sb.Append(SearchIdentifiers.Usr_OfficeShortPhonenumber.ToString() + ",");
                if (DepartmentChecked) sb.Append(SearchIdentifiers.Usr_Department.ToString() + ",");
                if (StateChecked) sb.Append(SearchIdentifiers.Usr_StateProvince.ToString() + ",");
                if (CountryChecked) sb.Append(SearchIdentifiers.Usr_Country.ToString() + ",");
                if (StreetAddressChecked) sb.Append(SearchIdentifiers.Usr_Address.ToString() + ",");
                if (CityChecked) sb.Append(SearchIdentifiers.Usr_City.ToString() + ",");
                if (GroupsChecked) sb.Append(SearchIdentifiers.Usr_Groups.ToString() + ",");
                if (KeywordsChecked) sb.Append(SearchIdentifiers.Usr_Keywords.ToString() + ",");
                if (SubjectChecked) sb.Append(SearchIdentifiers.Entry_Subject.ToString() + ",");
                if (OfficeChecked) sb.Append(SearchIdentifiers.Usr_Office.ToString() + ",");
                if (CompanyChecked) sb.Append(SearchIdentifiers.Usr_Company.ToString() + ",");
                if (TitleChecked) sb.Append(SearchIdentifiers.Usr_Title.ToString() + ",");
                if (ManagedByChecked) sb.Append(SearchIdentifiers.Usr_ManagedBy.ToString() + ",");
				// Goes through UseSoundex, so the soundex entry is written only while the soundex
				// box is enabled as well as checked.
				if (UseSoundex) sb.Append("UseSoundex,");
				if (UseAutoCompletion) sb.Append("UseAutoCompletion,");
                // The pager, fax, home and Lync lines read the same phone box as the office,
                // mobile and office short lines above, so a checked phone box always adds all
                // seven phone identifiers.
                if (PagerPhonenumberChecked) sb.Append(SearchIdentifiers.Usr_PagerPhonenumber.ToString() + ",");
                if (FaxPhonenumberChecked) sb.Append(SearchIdentifiers.Usr_FaxPhonenumber.ToString() + ",");
                if (HomePhonenumberChecked) sb.Append(SearchIdentifiers.Usr_HomePhonenumber.ToString() + ",");
                // Only this entry has no trailing comma, so when the Lync phone entry is not
                // written the string ends with a comma and splitting it gives an extra last entry.
                if (LyncPhonenumberChecked) sb.Append(SearchIdentifiers.Usr_LyncPhonenumber.ToString());
                return sb.ToString();
            }
            set
            {
                // Everything is cleared first, so any option missing from the string is restored
                // as false rather than keeping an earlier value.
                ClearVals();
                // A null value throws here. Splitting the example string from the getter gives
                // eight entries, and the seven phone identifiers all set phonenumberVal.
                String[] items = value.Split(',');
                foreach (String item in items)
                {
                    // Trim also accepts strings with spaces after the commas. An entry that
                    // matches none of the listed identifiers sets nothing, so unknown options are
                    // silently dropped.
                    String s = item.Trim();
                    if (s == SearchIdentifiers.All.ToString()) { allVal = true; }
                    else if (s == SearchIdentifiers.Usr_DisplayName.ToString()) { displayNameVal = true; }
                    else if (s == SearchIdentifiers.Usr_Alias.ToString()) { aliasVal = true; }
                    else if (s == SearchIdentifiers.Usr_Name.ToString()) { nameVal = true; }
                    else if (s == SearchIdentifiers.Usr_Surname.ToString()) { surnameVal = true; }
                    else if (s == SearchIdentifiers.Usr_Smtp.ToString()) { emailVal = true; }
                    else if (s == SearchIdentifiers.Usr_OfficePhonenumber.ToString()) { phonenumberVal = true; }
                    else if (s == SearchIdentifiers.Usr_MobilePhonenumber.ToString()) { phonenumberVal = true; }
                    else if (s == SearchIdentifiers.Usr_OfficeShortPhonenumber.ToString()) { phonenumberVal = true; }
                    else if (s == SearchIdentifiers.Usr_Department.ToString()) { departmentVal = true; }
                    else if (s == SearchIdentifiers.Usr_StateProvince.ToString()) { stateVal = true; }
                    else if (s == SearchIdentifiers.Usr_Country.ToString()) { countryVal = true; }
                    else if (s == SearchIdentifiers.Usr_Address.ToString()) { streetaddressVal = true; }
                    else if (s == SearchIdentifiers.Usr_City.ToString()) { cityVal = true; }
                    else if (s == SearchIdentifiers.Usr_Groups.ToString()) { groupsVal = true; }
                    else if (s == SearchIdentifiers.Entry_Subject.ToString()) { subjectVal = true; }
                    else if (s == SearchIdentifiers.Usr_Keywords.ToString()) { keywordsVal = true; }
                    else if (s == SearchIdentifiers.Usr_Office.ToString()) { officeVal = true; }
                    else if (s == SearchIdentifiers.Usr_Company.ToString()) { companyVal = true; }
                    else if (s == SearchIdentifiers.Usr_Title.ToString()) { titleVal = true; }
                    else if (s == SearchIdentifiers.Usr_ManagedBy.ToString()) { managedbyVal = true; }
                    else if (s == "UseSoundex") { usesoundexVal = true; }
					else if (s == "UseAutoCompletion") { useautocompletionVal = true; }
                    else if (s == SearchIdentifiers.Usr_PagerPhonenumber.ToString()) { phonenumberVal = true; }
                    else if (s == SearchIdentifiers.Usr_FaxPhonenumber.ToString()) { phonenumberVal = true; }
                    else if (s == SearchIdentifiers.Usr_HomePhonenumber.ToString()) { phonenumberVal = true; }
                    else if (s == SearchIdentifiers.Usr_LyncPhonenumber.ToString()) { phonenumberVal = true; }
                }
            }
        }

        /// <summary>
        /// Resets all 21 staging fields, including soundex and autocompletion, without touching the
        /// checkboxes.
        /// </summary>
        private void ClearVals()
        {
			// Writes the staging fields only; the checkboxes keep their current state until Update
			// runs.
			useautocompletionVal = usesoundexVal = managedbyVal = titleVal = companyVal = officeVal = keywordsVal = subjectVal = cityVal = countryVal = stateVal = departmentVal = phonenumberVal = groupsVal = emailVal = surnameVal = nameVal = aliasVal = displayNameVal = allVal = false;
        }


        /// <summary>
        /// Familie des Layout Elements
        /// </summary>
        public LayoutFamily LayoutFamily { get { return LayoutFamily.ZyDesk; } }

        /// <summary>
        /// The default restore state is All checked and nothing else, and it appears on the form
        /// only after Update.
        /// </summary>
        void ILayoutItem.SetDefaultValues()
        {
            // Clears first so that values from an earlier LayoutParam restore do not mix with the
            // defaults.
            ClearVals();
            allVal = true;
        }

        /// <summary>
        /// Copies the staged values onto the checkboxes. Each box whose value changes raises
        /// CheckedChanged, so one Update can raise the event many times, except for the
        /// autocompletion box, which is not wired.
        /// </summary>
        void ILayoutItem.Update()
        {
            // All is set first, so when it is true the field boxes are already disabled by
            // allCheckBox_CheckedChanged while their staged values are written.
            allCheckBox.Checked = allVal;
            aliasCheckBox.Checked = aliasVal;
            displayNameCheckBox.Checked = displayNameVal;
            nameCheckBox.Checked = nameVal;
            surnameCheckBox.Checked = surnameVal;
            emailCheckBox.Checked = emailVal;
            groupsCheckBox.Checked = groupsVal;
            phonenumberCheckBox.Checked = phonenumberVal;
            departmentCheckBox.Checked = departmentVal;
            stateCheckBox.Checked = stateVal;
            countryCheckBox.Checked = countryVal;
            streetaddresscheckBox.Checked = streetaddressVal;
            cityCheckBox.Checked = cityVal;
            subjectCheckBox.Checked = subjectVal;
            keywordsCheckBox.Checked = keywordsVal;
            officeCheckBox.Checked = officeVal;
            companyCheckBox.Checked = companyVal;
            titleCheckBox.Checked = titleVal;
            // The managed-by value is written even when showManagedBy hid the box.
            managedbycheckBox.Checked = managedbyVal;
            // Sets the soundex box even if it is hidden and disabled; UseSoundex stays false until
            // SoundexEnabled turns it back on.
            usesoundexcheckBox.Checked = usesoundexVal;
            autocompletioncheckBox.Checked = useautocompletionVal;
        }

        /// <summary>
        /// Items from another family are ordered by the LayoutFamily comparison; within the same
        /// family they are ordered by the hash codes of their runtime types.
        /// </summary>
        Int32 IComparable<ILayoutItem>.CompareTo(ILayoutItem item)
        {
            if (this.LayoutFamily.Equals(item.LayoutFamily))
            {
                // Two instances of this form get the same type hash code, so they compare as
                // equal.
                return this.GetType().GetHashCode().CompareTo(item.GetType().GetHashCode());
            }
            return this.LayoutFamily.CompareTo(item.LayoutFamily);
        }

        #endregion

        /// <summary>
        /// The designer wires this handler only to the All box. It keeps the field boxes disabled
        /// while All is checked, and the soundex and autocompletion boxes are left alone.
        /// </summary>
        private void allCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            // Only Enabled is changed, never Checked, so the field boxes keep their checks while
            // All is on and LayoutParam still writes them.
            displayNameCheckBox.Enabled = !allCheckBox.Checked;
            nameCheckBox.Enabled = !allCheckBox.Checked;
            surnameCheckBox.Enabled = !allCheckBox.Checked;
            aliasCheckBox.Enabled = !allCheckBox.Checked;
            emailCheckBox.Enabled = !allCheckBox.Checked;
            groupsCheckBox.Enabled = !allCheckBox.Checked;
            phonenumberCheckBox.Enabled = !allCheckBox.Checked;
            departmentCheckBox.Enabled = !allCheckBox.Checked;
            stateCheckBox.Enabled = !allCheckBox.Checked;
            countryCheckBox.Enabled = !allCheckBox.Checked;
            streetaddresscheckBox.Enabled = !allCheckBox.Checked;
            cityCheckBox.Enabled = !allCheckBox.Checked;
            subjectCheckBox.Enabled = !allCheckBox.Checked;
            keywordsCheckBox.Enabled = !allCheckBox.Checked;
            officeCheckBox.Enabled = !allCheckBox.Checked;
            companyCheckBox.Enabled = !allCheckBox.Checked;
            titleCheckBox.Enabled = !allCheckBox.Checked;
            // The managed-by box is disabled here even when the constructor hid it.
            managedbycheckBox.Enabled = !allCheckBox.Checked;
        }
    }
}
