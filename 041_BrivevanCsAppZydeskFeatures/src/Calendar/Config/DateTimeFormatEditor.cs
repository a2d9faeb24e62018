/*
 * A WinForms settings panel that edits a date formula, a time format (24-hour or AM/PM) and a
 * culture for the week start, and checks the formula while it is typed. The formula lives in
 * userTextBox. Choosing the default radio button or the default combo entry copies that entry's
 * upper-cased formula into the box. Every text change runs the box text through the
 * DateTimeFormatProvider, whose Error and OK events update statusLabel and whose translate events
 * take month and weekday names from LanguageConfig. Callers read the results through DateFormula,
 * Timeformat, Localization, StatusOK and FormatProvider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Calendar.Config
{
    public class DateTimeFormatEditor : UserControl
    {
        LanguageConfig langconfig;
        /// <summary>
        /// Checks each formula typed into the box, and is exposed as FormatProvider so callers
        /// format dates with the same translated names.
        /// </summary>
        Brivevan.Cs.Lib.Windows.Forms.DateTimeFormatProvider verifier;
        private ComboBox defaultComboBox;
        private RadioButton usedefaultRadioButton;
        private GroupBox groupBox1;
        private TextBox userTextBox;
        private RadioButton userdefinedRadioButton;
        private Label statusLabel;
        private ComboBox timeformatComboBox;
        private Label label1;
        private Label label2;
        private ComboBox weekstartComboBox;
        /// <summary>
        /// Result of the last Verify call; it stays true until the box text first changes.
        /// </summary>
        private bool statusok = true;

        /// <summary>
        /// An entry in the default list: formula is stored in upper case and compared without
        /// regard to case, while tostring is the sample text the combo box shows.
        /// </summary>
        struct DateDisplayItem
        {
            public string formula, tostring;

            public DateDisplayItem(string formula, string tostring)
            {
                // Upper-casing here and in Equals(string) makes matching ignore case, e.g. a
                // stored "%DAY%" matches an input of "%Day%".
                this.formula = formula.ToUpper();
                this.tostring = tostring;
            }

            public bool Equals(string s)
            {
                // A null string never matches, so a null passed to the DateFormula setter falls
                // through to the user-defined branch.
                if (s != null)
                {
                    return formula.Equals(s.ToUpper());
                }
                return false;
            }

            public override bool Equals(object obj)
            {
                if (obj is DateDisplayItem)
                {
                    DateDisplayItem d = (DateDisplayItem)obj;
                    // Equality compares the formula only and ignores the display text; GetHashCode
                    // uses the same field.
                    return Equals(d.formula);
                }
                return false;
            }

            public override int GetHashCode()
            {
                return formula.GetHashCode();
            }

            public override string ToString()
            {
                return tostring;
            }
        }

        /// <summary>
        /// An entry in the time-format list: equality and hash use only the Timeformat value, and
        /// ToString gives the localized label the combo box shows.
        /// </summary>
        struct TimeDisplayItem
        {
            public Timeformat timeformat;
            public string tostring;

            public TimeDisplayItem(Timeformat timeformat, string tostring)
            {
                this.timeformat = timeformat;
                this.tostring = tostring;
            }

            public override bool Equals(object obj)
            {
                if (obj is TimeDisplayItem)
                {
                    TimeDisplayItem d = (TimeDisplayItem)obj;
                    return timeformat.Equals(d.timeformat);
                }
                return false;
            }

            public override int GetHashCode()
            {
                return timeformat.GetHashCode();
            }
            public override string ToString()
            {
                return tostring;
            }
        }

        /// <summary>
        ///  Check if there is an error in the provided date formula.
        /// </summary>
        public bool StatusOK
        {
            get { return statusok; }
        }

        /// <summary>
        ///  The date formatting string that the user defined.
        /// </summary>
        public string DateFormula
        {
            get
            {
                // An empty box falls back to the first default entry's formula, which comes back
                // upper-cased; indexing Items[0] needs the list to hold at least the one entry the
                // constructor adds.
                if (userTextBox.Text.Length != 0)
                    return userTextBox.Text;
                else
                    return ((DateDisplayItem)defaultComboBox.Items[0]).formula;
            }
            set
            {
                userTextBox.Text = value;
                // Selecting a matching entry raises SelectedIndexChanged when the selection
                // changes, and that handler rewrites the box with the entry's upper-cased formula.
                foreach (DateDisplayItem d in defaultComboBox.Items)
                {
                    if (d.Equals(value))
                    {
                        defaultComboBox.SelectedItem = d;
                        return;
                    }
                }
                // Checking this button unchecks the default button in the same group box, and that
                // handler copies the selected default formula into the box, so value is written
                // again afterwards to restore the caller's text.
                userdefinedRadioButton.Checked = true;
                userTextBox.Text = value;
            }
        }

        public Timeformat Timeformat
        {
            get
            {
                // The constructor selects index 0, so there is a selection to cast unless it is
                // later cleared.
                return ((TimeDisplayItem)timeformatComboBox.SelectedItem).timeformat;
            }
            set
            {
                // A value with no matching entry leaves the current selection as it is.
                foreach (TimeDisplayItem td in timeformatComboBox.Items)
                {
                    if (td.timeformat.Equals(value))
                    {
                        timeformatComboBox.SelectedItem = td;
                        return;
                    }
                }
            }
        }

        public CultureInfo Localization
        {
            get
            {
                // Null when no culture is selected, e.g. when the current culture was not in the
                // list at construction.
                return (CultureInfo)weekstartComboBox.SelectedItem;
            }
            set
            {
                weekstartComboBox.SelectedItem = value;
            }
        }

        /// <summary>
        ///  Get the provider for translating the formula into a string.
        /// </summary>
        public Brivevan.Cs.Lib.Windows.Forms.DateTimeFormatProvider FormatProvider
        {
            get { return verifier; }
        }

        public DateTimeFormatEditor(LanguageConfig langconfig)
        {
            this.langconfig = langconfig;
            InitializeComponent();
            Localize();
            SetEnabled();
            // The provider is created after InitializeComponent but before any text reaches
            // userTextBox, because userTextBox_TextChanged calls Verify on it.
            verifier = new Lib.Windows.Forms.DateTimeFormatProvider();
            verifier.Error += new EventHandler(verifier_Error);
            verifier.OK += new EventHandler(verifier_OK);
            verifier.TranslateMonth += new Lib.Windows.Forms.DateTimeFormatProvider.TranslateWeekNumberHandler(verifier_TranslateMonth);
            verifier.TranslateWeekday += new Lib.Windows.Forms.DateTimeFormatProvider.TranslateWeekNumberHandler(verifier_TranslateWeekday);

            timeformatComboBox.Items.Add(new TimeDisplayItem(Timeformat.H24, langconfig.EntryString(LanguageIdentifiers.user_settings_datetime_time_format_24h)));
            timeformatComboBox.Items.Add(new TimeDisplayItem(Timeformat.AmPm, langconfig.EntryString(LanguageIdentifiers.user_settings_datetime_time_format_am_pm)));
            
            // Index 0 is H24, so 24-hour time is the starting value until the Timeformat setter
            // picks another.
            timeformatComboBox.SelectedIndex = 0;

            CultureInfo current = CultureInfo.CurrentCulture;
            // i counts only the cultures actually added, so currentIndex matches their position in
            // the combo box; it stays -1 if the current culture is not among them, and then
            // nothing is selected.
            int i = 0;
            int currentIndex = -1;
            foreach (CultureInfo ci in GetAllInfo())
            {
                if (ci.IsNeutralCulture)
                {
                    continue;
                }
                if (ci.Equals(current))
                {
                    currentIndex = i;
                }
                weekstartComboBox.Items.Add(ci);
                i++;
            }
            weekstartComboBox.SelectedIndex = currentIndex;
            // The only default entry; its display text is a fixed localized sample built from
            // Monday, 22 and March, not a formatted date. Adding it does not select it.
            defaultComboBox.Items.Add(new DateDisplayItem("%dayofweek%, %day%. %month%", langconfig.EntryString(LanguageIdentifiers.calendar_full_monday) + ", 22. " + langconfig.EntryString(LanguageIdentifiers.calendar_march)));
        }

        /// <summary>
        /// Returns every culture the runtime lists, sorted by display name; the constructor then
        /// drops the neutral ones.
        /// </summary>
        List<CultureInfo> GetAllInfo()
        {
            List<CultureInfo> cis = new List<CultureInfo>();

            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                cis.Add(ci);
            }

            cis.Sort(new CultureInfoComparer());

            return cis;
        }


        class CultureInfoComparer : IComparer<CultureInfo>
        {
            /// <summary>
            /// Orders by DisplayName with string.CompareTo, which follows the current culture's
            /// comparison rules.
            /// </summary>
            public int Compare(CultureInfo info1, CultureInfo info2)
            {
                return info1.DisplayName.CompareTo(info2.DisplayName);
            }
        }

        /// <summary>
        /// Replaces the designer's English captions with LanguageConfig text, appending the colons
        /// here.
        /// </summary>
        void Localize()
        {
            this.usedefaultRadioButton.Text = langconfig.EntryString(LanguageIdentifiers.user_settings_datetime_use_from_default) + ":";
            this.groupBox1.Text = langconfig.EntryString(LanguageIdentifiers.user_settings_datetime_date_format);
            this.userdefinedRadioButton.Text = langconfig.EntryString(LanguageIdentifiers.user_settings_datetime_user_defined) + ":";
            this.label1.Text = langconfig.EntryString(LanguageIdentifiers.user_settings_datetime_time_format) + ":";
            this.label2.Text = langconfig.EntryString(LanguageIdentifiers.user_settings_datetime_week_locale) + ":"; ;
        }

        private void verifier_TranslateWeekday(object sender, Brivevan.Cs.Lib.Windows.Forms.DateTimeFormatProvider.TranslateEventArgs e)
        {
            // Keys 0 to 6 run from Sunday to Saturday, the same order as System.DayOfWeek; any
            // other key leaves e.Value unchanged.
            switch (e.Key)
            {
                case 0:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_sunday);
                    break;
                case 1:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_monday);
                    break;
                case 2:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_tuesday);
                    break;
                case 3:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_wednesday);
                    break;
                case 4:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_thursday);
                    break;
                case 5:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_friday);
                    break;
                case 6:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_saturday);
                    break;
            }
        }

        private void verifier_TranslateMonth(object sender, Brivevan.Cs.Lib.Windows.Forms.DateTimeFormatProvider.TranslateEventArgs e)
        {
            // Keys 1 to 12 map to January through December; 0 or any other key leaves e.Value
            // unchanged.
            switch (e.Key)
            {
                case 1:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_january);
                    break;
                case 2:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_february);
                    break;
                case 3:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_march);
                    break;
                case 4:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_april);
                    break;
                case 5:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_may);
                    break;
                case 6:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_june);
                    break;
                case 7:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_july);
                    break;
                case 8:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_august);
                    break;
                case 9:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_september);
                    break;
                case 10:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_october);
                    break;
                case 11:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_november);
                    break;
                case 12:
                    e.Value = langconfig.EntryString(LanguageIdentifiers.calendar_december);
                    break;
            }
        }

        private void verifier_OK(object sender, EventArgs e)
        {
            statusLabel.Text = "OK";
        }

        /// <summary>
        /// Shows the provider's ErrorString in the label in place of "OK".
        /// </summary>
        private void verifier_Error(object sender, EventArgs e)
        {
            statusLabel.Text = verifier.ErrorString;
        }

        /// <summary>
        /// Only the default button is read: both radio buttons sit in groupBox1, so the
        /// user-defined state is its opposite, and the text box is enabled exactly when the default
        /// list is not.
        /// </summary>
        private void SetEnabled()
        {
            defaultComboBox.Enabled = usedefaultRadioButton.Checked;
            userTextBox.Enabled = !usedefaultRadioButton.Checked;
        }

        /// <summary>
        /// Runs on both check and uncheck, and copies the selected default formula, if any, into
        /// the box so that switching modes starts from that formula.
        /// </summary>
        private void usedefaultRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SetEnabled();
            object selectedItem = defaultComboBox.SelectedItem;
            if (selectedItem != null)
            {
                userTextBox.Text = ((DateDisplayItem)selectedItem).formula;
            }
        }

        private void defaultComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen entry's upper-cased formula into the box, which in turn reverifies
            // it through userTextBox_TextChanged.
            DateDisplayItem item = (DateDisplayItem)defaultComboBox.SelectedItem;
            if (!item.Equals(default(DateDisplayItem)))
            {
                userTextBox.Text = item.formula;
            }
        }

        private void userTextBox_TextChanged(object sender, EventArgs e)
        {
            // Verifies on every text change, including text written by the other handlers and the
            // DateFormula setter, so StatusOK reflects the current box text.
            statusok = verifier.Verify(userTextBox.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls; both radio buttons are in groupBox1 so they exclude
        /// each other, and usedefaultRadioButton starts checked, so the text box is disabled once
        /// SetEnabled runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.defaultComboBox = new System.Windows.Forms.ComboBox();
            this.usedefaultRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.userTextBox = new System.Windows.Forms.TextBox();
            this.userdefinedRadioButton = new System.Windows.Forms.RadioButton();
            this.timeformatComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.weekstartComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // defaultComboBox
            // 
            this.defaultComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultComboBox.ForeColor = System.Drawing.Color.Black;
            this.defaultComboBox.FormattingEnabled = true;
            this.defaultComboBox.Location = new System.Drawing.Point(62, 47);
            this.defaultComboBox.Name = "defaultComboBox";
            this.defaultComboBox.Size = new System.Drawing.Size(222, 21);
            this.defaultComboBox.TabIndex = 0;
            this.defaultComboBox.SelectedIndexChanged += new System.EventHandler(this.defaultComboBox_SelectedIndexChanged);
            // 
            // usedefaultRadioButton
            // 
            this.usedefaultRadioButton.AutoSize = true;
            this.usedefaultRadioButton.Checked = true;
            this.usedefaultRadioButton.ForeColor = System.Drawing.Color.Black;
            this.usedefaultRadioButton.Location = new System.Drawing.Point(22, 24);
            this.usedefaultRadioButton.Name = "usedefaultRadioButton";
            this.usedefaultRadioButton.Size = new System.Drawing.Size(105, 17);
            this.usedefaultRadioButton.TabIndex = 1;
            this.usedefaultRadioButton.TabStop = true;
            this.usedefaultRadioButton.Text = "Use from default:";
            this.usedefaultRadioButton.UseVisualStyleBackColor = true;
            this.usedefaultRadioButton.CheckedChanged += new System.EventHandler(this.usedefaultRadioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.statusLabel);
            this.groupBox1.Controls.Add(this.userTextBox);
            this.groupBox1.Controls.Add(this.userdefinedRadioButton);
            this.groupBox1.Controls.Add(this.usedefaultRadioButton);
            this.groupBox1.Controls.Add(this.defaultComboBox);
            this.groupBox1.ForeColor = System.Drawing.Color.Gray;
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(295, 139);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Date Format";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(62, 70);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 13);
            this.statusLabel.TabIndex = 4;
            // 
            // userTextBox
            // 
            this.userTextBox.ForeColor = System.Drawing.Color.Black;
            this.userTextBox.Location = new System.Drawing.Point(62, 107);
            this.userTextBox.Name = "userTextBox";
            this.userTextBox.Size = new System.Drawing.Size(222, 20);
            this.userTextBox.TabIndex = 3;
            this.userTextBox.TextChanged += new System.EventHandler(this.userTextBox_TextChanged);
            // 
            // userdefinedRadioButton
            // 
            this.userdefinedRadioButton.AutoSize = true;
            this.userdefinedRadioButton.ForeColor = System.Drawing.Color.Black;
            this.userdefinedRadioButton.Location = new System.Drawing.Point(22, 84);
            this.userdefinedRadioButton.Name = "userdefinedRadioButton";
            this.userdefinedRadioButton.Size = new System.Drawing.Size(88, 17);
            this.userdefinedRadioButton.TabIndex = 2;
            this.userdefinedRadioButton.Text = "User defined:";
            this.userdefinedRadioButton.UseVisualStyleBackColor = true;
            // 
            // timeformatComboBox
            // 
            this.timeformatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeformatComboBox.FormattingEnabled = true;
            this.timeformatComboBox.Location = new System.Drawing.Point(116, 155);
            this.timeformatComboBox.Name = "timeformatComboBox";
            this.timeformatComboBox.Size = new System.Drawing.Size(121, 21);
            this.timeformatComboBox.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 158);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Time format:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 192);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Week start:";
            // 
            // weekstartComboBox
            // 
            this.weekstartComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.weekstartComboBox.FormattingEnabled = true;
            this.weekstartComboBox.Location = new System.Drawing.Point(116, 189);
            this.weekstartComboBox.Name = "weekstartComboBox";
            this.weekstartComboBox.Size = new System.Drawing.Size(121, 21);
            this.weekstartComboBox.TabIndex = 6;
            // 
            // DateTimeFormatEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.weekstartComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.timeformatComboBox);
            this.Controls.Add(this.groupBox1);
            this.Name = "DateTimeFormatEditor";
            this.Size = new System.Drawing.Size(310, 220);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        IContainer components = null;
    }
}
