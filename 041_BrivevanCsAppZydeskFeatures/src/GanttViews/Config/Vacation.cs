/*
 * Holds Gantt view settings as start and end hour pickers, a weekends checkbox and a picker for
 * the number of weeks, and converts them to and from a text of four fields separated by
 * semicolons. ToString writes start hour, end hour, weekends and number of weeks in that order,
 * and fromString expects the same order. The hour pickers and the week picker are exposed through
 * public properties that return the controls themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.GanttViews.Config
{
    public class Vacation : UserControl
    {
        private GroupBox timeIntervalContainer;
        private Label hourEndLabel;
        private NumericUpDown hourEndNumeric;
        private Label hourStartLabel;
        private NumericUpDown hourStartNumeric;
        private GroupBox optionsContainer;
        private CheckBox weekendsCheckBox;
        private GroupBox vacationContainer;
        /// <summary>
        /// This picker starts at 16 and accepts 1 to 100, because only its minimum is changed from
        /// the NumericUpDown defaults.
        /// </summary>
        private NumericUpDown numberOfWeeksNumeric;
        private Label numberOfWeeksLabel;
        private IContainer components = null;

        public GroupBox TimeIntervalContainer { get { return this.timeIntervalContainer; } }
        public GroupBox OptionsContainer { get { return this.optionsContainer; } }
        public Label HourStartLabel { get { return this.hourStartLabel; } }
        public Label HourEndLabel { get { return this.hourEndLabel; } }
        public NumericUpDown HourStartNumeric { get { return this.hourStartNumeric; } }
        public NumericUpDown HourEndNumeric { get { return this.hourEndNumeric; } }
        public NumericUpDown NumberOfWeeksNumeric { get { return this.numberOfWeeksNumeric; } }

        public Vacation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With the default values the result is "8;16;0;16": hours 8 and 16, weekends clear and 16
        /// weeks.
        /// </summary>
        public override string ToString()
        {
            string hourStart = this.hourStartNumeric.Value.ToString();
            string hourEnd = this.hourEndNumeric.Value.ToString();
            string weekends = this.weekendsCheckBox.Checked ? "1" : "0";
            string numberOfWeeks = this.numberOfWeeksNumeric.Value.ToString();
            return hourStart + ";" + hourEnd + ";" + weekends + ";" + numberOfWeeks;
        }

        public void fromString(string values)
        {
            char[] split = { ';' };
            string[] splitString = values.Split(split);
            // Text that does not split into exactly four fields, such as a five-field string, is
            // ignored.
            if (splitString.Length != 4) return;
            string hourStart = splitString[0];
            string hourEnd = splitString[1];
            string weekends = splitString[2];
            string numberOfWeeks = splitString[3];
            // The hours must parse and lie in 0 to 23, and the week count must lie in 1 to 100, or
            // the setter throws. Any field set before the failure keeps its new value.
            this.hourStartNumeric.Value = decimal.Parse(hourStart);
            this.hourEndNumeric.Value = decimal.Parse(hourEnd);
            this.weekendsCheckBox.Checked = (weekends.Equals("1")) ? true : false;
            this.numberOfWeeksNumeric.Value = decimal.Parse(numberOfWeeks);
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
            this.vacationContainer = new GroupBox();
            this.numberOfWeeksLabel = new Label();
            this.numberOfWeeksNumeric = new NumericUpDown();
            this.timeIntervalContainer.SuspendLayout();
            ((ISupportInitialize)(this.hourEndNumeric)).BeginInit();
            ((ISupportInitialize)(this.hourStartNumeric)).BeginInit();
            this.optionsContainer.SuspendLayout();
            this.vacationContainer.SuspendLayout();
            ((ISupportInitialize)(this.numberOfWeeksNumeric)).BeginInit();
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
            this.weekendsCheckBox.Name = "weekendsCheckBox";
            this.weekendsCheckBox.Size = new Size(78, 17);
            this.weekendsCheckBox.TabIndex = 2;
            this.weekendsCheckBox.Text = "Weekends";
            this.weekendsCheckBox.UseVisualStyleBackColor = true;
            // 
            // vacationContainer
            // 
            this.vacationContainer.Controls.Add(this.numberOfWeeksLabel);
            this.vacationContainer.Controls.Add(this.numberOfWeeksNumeric);
            this.vacationContainer.Location = new Point(3, 103);
            this.vacationContainer.Name = "vacationContainer";
            this.vacationContainer.Size = new Size(211, 55);
            this.vacationContainer.TabIndex = 4;
            this.vacationContainer.TabStop = false;
            this.vacationContainer.Text = "Vacation";
            // 
            // numberOfWeeksLabel
            // 
            this.numberOfWeeksLabel.AutoSize = true;
            this.numberOfWeeksLabel.Location = new Point(6, 28);
            this.numberOfWeeksLabel.Name = "numberOfWeeksLabel";
            this.numberOfWeeksLabel.Size = new Size(90, 13);
            this.numberOfWeeksLabel.TabIndex = 4;
            this.numberOfWeeksLabel.Text = "Number of weeks";
            // 
            // numberOfWeeksNumeric
            // 
            this.numberOfWeeksNumeric.Location = new Point(112, 26);
            this.numberOfWeeksNumeric.Minimum = 1m;
            this.numberOfWeeksNumeric.Name = "numberOfWeeksNumeric";
            this.numberOfWeeksNumeric.Size = new Size(43, 20);
            this.numberOfWeeksNumeric.TabIndex = 4;
            this.numberOfWeeksNumeric.Value = 16m;
            // 
            // Vacation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.vacationContainer);
            this.Controls.Add(this.optionsContainer);
            this.Controls.Add(this.timeIntervalContainer);
            this.Name = "Vacation";
            this.Size = new Size(438, 166);
            this.timeIntervalContainer.ResumeLayout(false);
            this.timeIntervalContainer.PerformLayout();
            ((ISupportInitialize)(this.hourEndNumeric)).EndInit();
            ((ISupportInitialize)(this.hourStartNumeric)).EndInit();
            this.optionsContainer.ResumeLayout(false);
            this.optionsContainer.PerformLayout();
            this.vacationContainer.ResumeLayout(false);
            this.vacationContainer.PerformLayout();
            ((ISupportInitialize)(this.numberOfWeeksNumeric)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
