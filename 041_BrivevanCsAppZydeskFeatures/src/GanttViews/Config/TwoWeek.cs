/*
 * Holds Gantt view settings as a panel with start and end hour pickers and three checkboxes, and
 * converts them to and from a text of five fields separated by semicolons. ToString writes start
 * hour, end hour, subject in bars, hour lines and weekends in that order, and fromString reads
 * them back in that same order, so both must change together. The public properties return the
 * child controls themselves, so callers can change their captions or values directly.
 * InitializeComponent must run before any other member, because every field is null until it does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.GanttViews.Config
{
    public class TwoWeek : UserControl
    {
        private GroupBox timeIntervalContainer;
        private Label hourEndLabel;
        private NumericUpDown hourEndNumeric;
        private Label hourStartLabel;
        private NumericUpDown hourStartNumeric;
        private GroupBox optionsContainer;
        private CheckBox weekendsCheckBox;
        private CheckBox subjectInBarsCheckBox;
        private CheckBox hourLinesCheckBox;
        private IContainer components = null;

        public GroupBox TimeIntervalContainer { get { return this.timeIntervalContainer; } }
        public GroupBox OptionsContainer { get { return this.optionsContainer; } }
        public Label HourStartLabel { get { return this.hourStartLabel; } }
        public Label HourEndLabel { get { return this.hourEndLabel; } }
        public NumericUpDown HourStartNumeric { get { return this.hourStartNumeric; } }
        public NumericUpDown HourEndNumeric { get { return this.hourEndNumeric; } }
        public CheckBox HourLinesCheckBox { get { return this.hourLinesCheckBox; } }
        public CheckBox SubjectInBarsCheckBox { get { return this.subjectInBarsCheckBox; } }
        public CheckBox WeekendsCheckBox { get { return this.weekendsCheckBox; } }

        public TwoWeek()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On a fresh control the pickers hold 8 and 16 and every box is clear, so the result is
        /// "8;16;0;0;0".
        /// </summary>
        public override string ToString()
        {
            string hourStart = this.hourStartNumeric.Value.ToString();
            string hourEnd = this.hourEndNumeric.Value.ToString();
            string subjectInBars = this.subjectInBarsCheckBox.Checked ? "1" : "0";
            string hourLines = this.hourLinesCheckBox.Checked ? "1" : "0";
            string weekends = this.weekendsCheckBox.Checked ? "1" : "0";
            return hourStart + ";" + hourEnd + ";" + subjectInBars + ";" + hourLines + ";" + weekends;
        }

        public void fromString(string values)
        {
            char[] split = { ';' };
            string[] splitString = values.Split(split);
            // A string with any other number of fields, such as "8;16" or six fields, is ignored
            // and leaves every control unchanged.
            if (splitString.Length != 5) return;
            string hourStart = splitString[0];
            string hourEnd = splitString[1];
            string subjectInBars = splitString[2];
            string hourLines = splitString[3];
            string weekends = splitString[4];
            // decimal.Parse throws on text that is not a number, and the NumericUpDown setter
            // throws for a number outside 0 to 23; any field set before the failure keeps its new
            // value.
            this.hourStartNumeric.Value = decimal.Parse(hourStart);
            this.hourEndNumeric.Value = decimal.Parse(hourEnd);
            // Only the exact text "1" checks a box; "0", "true" or any other value clears it.
            this.hourLinesCheckBox.Checked = (hourLines.Equals("1")) ? true : false;
            this.subjectInBarsCheckBox.Checked = (subjectInBars.Equals("1")) ? true : false;
            this.weekendsCheckBox.Checked = (weekends.Equals("1")) ? true : false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.timeIntervalContainer = new GroupBox();
            this.hourEndLabel = new Label();
            this.hourEndNumeric = new NumericUpDown();
            this.hourStartLabel = new Label();
            this.hourStartNumeric = new NumericUpDown();
            this.optionsContainer = new GroupBox();
            this.weekendsCheckBox = new CheckBox();
            this.hourLinesCheckBox = new CheckBox();
            this.subjectInBarsCheckBox = new CheckBox();
            this.timeIntervalContainer.SuspendLayout();
            ((ISupportInitialize)(this.hourEndNumeric)).BeginInit();
            ((ISupportInitialize)(this.hourStartNumeric)).BeginInit();
            this.optionsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // timeIntervalContainer
            // 
            this.timeIntervalContainer.Controls.Add(this.hourEndLabel);
            this.timeIntervalContainer.Controls.Add(this.hourEndNumeric);
            this.timeIntervalContainer.Controls.Add(this.hourStartLabel);
            this.timeIntervalContainer.Controls.Add(this.hourStartNumeric);
            this.timeIntervalContainer.Location = new Point(3, 3);
            this.timeIntervalContainer.Name = "timeIntervalContainer";
            this.timeIntervalContainer.Size = new Size(211, 94);
            this.timeIntervalContainer.TabIndex = 0;
            this.timeIntervalContainer.TabStop = false;
            this.timeIntervalContainer.Text = "Time interval";
            // 
            // hourEndLabel
            // 
            this.hourEndLabel.AutoSize = true;
            this.hourEndLabel.Location = new Point(6, 68);
            this.hourEndLabel.Name = "hourEndLabel";
            this.hourEndLabel.Size = new Size(52, 13);
            this.hourEndLabel.TabIndex = 3;
            this.hourEndLabel.Text = "Hour End";
            // 
            // hourEndNumeric
            // 
            this.hourEndNumeric.Location = new Point(112, 66);
            this.hourEndNumeric.Maximum = 23m;
            this.hourEndNumeric.Name = "hourEndNumeric";
            this.hourEndNumeric.Size = new Size(43, 20);
            this.hourEndNumeric.TabIndex = 2;
            this.hourEndNumeric.Value = 16m;
            // 
            // hourStartLabel
            // 
            this.hourStartLabel.AutoSize = true;
            this.hourStartLabel.Location = new Point(6, 26);
            this.hourStartLabel.Name = "hourStartLabel";
            this.hourStartLabel.Size = new Size(55, 13);
            this.hourStartLabel.TabIndex = 1;
            this.hourStartLabel.Text = "Hour Start";
            // 
            // hourStartNumeric
            // 
            this.hourStartNumeric.Location = new Point(112, 22);
            this.hourStartNumeric.Maximum = 23m;
            this.hourStartNumeric.Name = "hourStartNumeric";
            this.hourStartNumeric.Size = new Size(43, 20);
            this.hourStartNumeric.TabIndex = 0;
            this.hourStartNumeric.Value = 8m;
            // 
            // optionsContainer
            // 
            this.optionsContainer.Controls.Add(this.subjectInBarsCheckBox);
            this.optionsContainer.Controls.Add(this.hourLinesCheckBox);
            this.optionsContainer.Controls.Add(this.weekendsCheckBox);
            this.optionsContainer.Location = new Point(220, 3);
            this.optionsContainer.Name = "optionsContainer";
            this.optionsContainer.Size = new Size(211, 94);
            this.optionsContainer.TabIndex = 4;
            this.optionsContainer.TabStop = false;
            this.optionsContainer.Text = "Options";
            // 
            // weekendsCheckBox
            // 
            this.weekendsCheckBox.AutoSize = true;
            this.weekendsCheckBox.Location = new Point(6, 68);
            this.weekendsCheckBox.Name = "weekendCheckBox";
            this.weekendsCheckBox.Size = new Size(78, 17);
            this.weekendsCheckBox.TabIndex = 2;
            this.weekendsCheckBox.Text = "Weekends";
            this.weekendsCheckBox.UseVisualStyleBackColor = true;
            // 
            // hourLinesCheckBox
            // 
            this.hourLinesCheckBox.AutoSize = true;
            this.hourLinesCheckBox.Location = new Point(6, 45);
            this.hourLinesCheckBox.Name = "hourLinesCheckBox";
            this.hourLinesCheckBox.Size = new Size(73, 17);
            this.hourLinesCheckBox.TabIndex = 3;
            this.hourLinesCheckBox.Text = "Hour lines";
            this.hourLinesCheckBox.UseVisualStyleBackColor = true;
            // 
            // subjectInBarsCheckBox
            // 
            this.subjectInBarsCheckBox.AutoSize = true;
            this.subjectInBarsCheckBox.Location = new Point(6, 22);
            this.subjectInBarsCheckBox.Name = "subjectInBarsCheckBox";
            this.subjectInBarsCheckBox.Size = new Size(96, 17);
            this.subjectInBarsCheckBox.TabIndex = 4;
            this.subjectInBarsCheckBox.Text = "Subject in bars";
            this.subjectInBarsCheckBox.UseVisualStyleBackColor = true;
            // 
            // TwoWeek
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.optionsContainer);
            this.Controls.Add(this.timeIntervalContainer);
            this.Name = "Day";
            this.Size = new Size(438, 108);
            this.timeIntervalContainer.ResumeLayout(false);
            this.timeIntervalContainer.PerformLayout();
            ((ISupportInitialize)(this.hourEndNumeric)).EndInit();
            ((ISupportInitialize)(this.hourStartNumeric)).EndInit();
            this.optionsContainer.ResumeLayout(false);
            this.optionsContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
