/*
 * Two user controls, Days and Month, expose their designer-built group boxes, labels, numeric
 * boxes and check boxes through read-only properties. Each turns its settings into a
 * semicolon-separated string and back. ToString writes the control values in a fixed field order
 * and fromString reads the same order by index, so the two must be changed together. Check boxes
 * are stored as "1" or "0".
 */
using System.Windows.Forms;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System;

namespace Brivevan.Cs.App.Zydesk.Features.GanttViews.Config
{
    public partial class Days : UserControl
    {
        /// <summary>
        /// Returns the designer-created control; the field is assigned only inside
        /// InitializeComponent, which the constructor runs.
        /// </summary>
        public GroupBox TimeIntervalContainer
        {
            get { return timeIntervalContainer; }
        }
        public GroupBox OptionsContainer
        {
            get { return optionsContainer; }
        }
        public GroupBox DaysIntervalContainer
        {
            get { return daysIntervalContainer; }
        }
        public Label HourStartLabel
        {
            get { return hourStartLabel; }
        }
        public Label HourEndLabel
        {
            get { return hourEndLabel; }
        }
        public Label DaysBackLabel
        {
            get { return daysBackLabel; }
        }
        public Label DaysAheadLabel
        {
            get { return daysAheadLabel; }
        }
        public NumericUpDown HourStartNumeric
        {
            get { return hourStartNumeric; }
        }
        public NumericUpDown HourEndNumeric
        {
            get { return hourEndNumeric; }
        }
        public NumericUpDown DaysBackNumeric
        {
            get { return daysBackNumeric; }
        }
        public NumericUpDown DaysAheadNumeric
        {
            get { return daysAheadNumeric; }
        }

        /// <summary>
        /// InitializeComponent must run first; it creates every control that the properties and
        /// serializing methods use.
        /// </summary>
        public Days()
        {
            InitializeComponent();
        }
        public CheckBox HourLinesCheckBox
        {
            get { return hourLinesCheckBox; }
        }
        public CheckBox SubjectInBarsCheckBox
        {
            get { return subjectInBarsCheckBox; }
        }
        public CheckBox WeekendsCheckBox
        {
            get { return weekendsCheckBox; }
        }
        /// <summary>
        /// Field order is hour start, hour end, subject-in-bars, hour lines, weekends, days back,
        /// days ahead, which differs from the on-screen grouping; with designer defaults the result
        /// is "8;16;0;0;0;8;8".
        /// </summary>
        public override string ToString()
        {
            string hStart = hourStartNumeric.Value.ToString();
            string hEnd = hourEndNumeric.Value.ToString();
            string daysback = daysBackNumeric.Value.ToString();
            string daysahead = daysAheadNumeric.Value.ToString();
            string subject = subjectInBarsCheckBox.Checked ? "1" : "0";
            string lines = hourLinesCheckBox.Checked ? "1" : "0";
            string weekends = weekendsCheckBox.Checked ? "1" : "0";
            return string.Format("{0};{1};{2};{3};{4};{5};{6}",
                                 hStart, hEnd,
                                 subject, lines, weekends,
                                 daysback, daysahead);
        }


        /// <summary>
        /// Restores values written by ToString; a string without exactly seven fields is ignored
        /// and the controls keep their current values.
        /// </summary>
        public void fromString(string values)
        {
            string[] ar = values.Split(char.Parse(";"));
            if (ar.Length == 7)
            {
                string hStart = ar[0];
                string hEnd = ar[1];
                string subject = ar[2];
                string lines = ar[3];
                string weekends = ar[4];
                string daysback = ar[5];
                string daysahead = ar[6];

                // decimal.Parse throws on non-numeric text, and the NumericUpDown Value setter
                // throws ArgumentOutOfRangeException outside Minimum to Maximum, so hours must be
                // 0 to 23; a throw partway leaves earlier fields already set.
                hourStartNumeric.Value = decimal.Parse(hStart);
                hourEndNumeric.Value = decimal.Parse(hEnd);
                // Any text other than exactly "1" clears the box, so "true" or " 1" read as
                // unchecked.
                hourLinesCheckBox.Checked = lines.Equals("1");
                subjectInBarsCheckBox.Checked = subject.Equals("1");
                weekendsCheckBox.Checked = weekends.Equals("1");
                // The day boxes keep the NumericUpDown default range of 0 to 100, so a value such
                // as "120" throws.
                daysBackNumeric.Value = decimal.Parse(daysback);
                daysAheadNumeric.Value = decimal.Parse(daysahead);
            }
        }
    }

    public partial class Month : UserControl
    {
        public GroupBox TimeIntervalContainer
        {
            get { return timeIntervalContainer; }
        }
        public GroupBox OptionsContainer
        {
            get { return optionsContainer; }
        }
        public Label HourStartLabel
        {
            get { return hourStartLabel; }
        }
        public Label HourEndLabel
        {
            get { return hourEndLabel; }
        }
        public NumericUpDown HourStartNumeric
        {
            get { return hourStartNumeric; }
        }
        public NumericUpDown HourEndNumeric
        {
            get { return hourEndNumeric; }
        }
        public Month()
        {
            InitializeComponent();
        }
        public CheckBox WeekendsCheckBox
        {
            get { return weekendsCheckBox; }
        }
        /// <summary>
        /// Same scheme as Days with three fields (hour start, hour end, weekends); designer
        /// defaults give "8;16;0".
        /// </summary>
        public override string ToString()
        {
            string hStart = hourStartNumeric.Value.ToString();
            string hEnd = hourEndNumeric.Value.ToString();
            string weekends = weekendsCheckBox.Checked ? "1" : "0";
            return string.Format("{0};{1};{2}", hStart, hEnd, weekends);
        }
        public void fromString(string values)
        {
            string[] ar = values.Split(char.Parse(";"));
            // A string with any other field count, such as a seven-field Days string, is ignored
            // rather than partly applied.
            if (ar.Length == 3)
            {
                string hStart = ar[0];
                string hEnd = ar[1];
                string weekends = ar[2];
                // Parsing and range rules match Days: both hours must lie in 0 to 23.
                hourStartNumeric.Value = decimal.Parse(hStart);
                hourEndNumeric.Value = decimal.Parse(hEnd);
                weekendsCheckBox.Checked = weekends.Equals("1");
            }
        }
    }
}
