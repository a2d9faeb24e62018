/*
 * Date entry control that pairs a text box with a button opening a DatePickerPopup just below it.
 * Every path that changes the date goes through UpdateDate: leaving the text box, setting
 * SelectedDate or Text, or confirming the popup. Text input is parsed by DateStringFormatter, and
 * UpdateDate then rewrites the box in normalized form and raises DateChanged with the difference
 * from the previous date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class DateTextBox : UserControl
    {
        public delegate void DateChangedHandler(DateTextBox sender, TimeSpan change);
        public event DateChangedHandler DateChanged;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first DateChanged carries the whole span from
        /// MinValue to the new date.
        /// </summary>
        private DateTime date = DateTime.MinValue;
        private string[] dayNames = new string[7] { "So", "Mo", "Tu", "We", "Th", "Fr", "Sa" };
        private IContainer components = null;
        private Button button;
        private TextBox textBox;

        public DateTextBox()
        {
            this.InitializeComponent();
            this.textBox.Leave += new EventHandler(this.textBox_Leave);
        }

        public new bool Enabled
        {
            get
            {
                return textBox.Enabled;
            }
            set
            {
                textBox.Enabled = value;
                button.Enabled = value;
            }
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            DateTime other = DateStringFormatter.ParseDate(this.textBox.Text);
            this.UpdateDate(other);
        }

        /// <summary>
        /// The event fires on every call, even when the span is zero. Moving three days forward
        /// gives a change of +3 days, and moving back gives a negative span.
        /// </summary>
        private void UpdateDate(DateTime newDate)
        {
            TimeSpan change = newDate - this.date;
            this.date = newDate;
            this.textBox.Text = DateStringFormatter.ToDateInputString(this.date);
            this.OnDateChanged(change);
        }

        private void OnDateChanged(TimeSpan change)
        {
            if (DateChanged != null)
            {
                DateChanged(this, change);
            }
        }

        public DateTime SelectedDate
        {
            get
            {
                return date;
            }
            set
            {
                UpdateDate(value);
            }
        }

        /// <summary>
        /// The getter returns the raw box text, which may be unparsed input, while the setter
        /// parses it and reformats it through UpdateDate.
        /// </summary>
        public override string Text
        {
            get
            {
                return textBox.Text;
            }
            set
            {
                UpdateDate(DateStringFormatter.ParseDate(value));
            }
        }

        /// <summary>
        /// Empties only the text box: the stored date stays and no DateChanged is raised.
        /// </summary>
        public void Clear()
        {
            textBox.Text = "";
        }

        public void Localize(string[] dayNames)
        {
            this.dayNames = dayNames;
        }

        /// <summary>
        /// Opens the popup 2 pixels below the text box in screen coordinates, preselecting the
        /// parsed date, or now when parsing gives MinValue. Only an OK result with a non-MinValue
        /// selection updates the date, and the using block disposes the popup either way.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            // parse current text, use that or DateTime.MinValue
            DateTime selected = Brivevan.Cs.Lib.Data.DateStringFormatter.ParseDate(this.textBox.Text);

            Point loc = new Point(this.textBox.Location.X, this.textBox.Location.Y + this.textBox.Height + 2);

            if(selected == DateTime.MinValue)
            {
                selected = DateTime.Now;
            }
            using(DatePickerPopup picker = new DatePickerPopup())
            {
                picker.SelectedDate = selected;
                picker.Location = this.PointToScreen(loc);
                // Localize it
                picker.Localize(this.dayNames);
                if(picker.ShowDialog() == DialogResult.OK)
                {
                    DateTime newDate = picker.Selected;
                    if(newDate != DateTime.MinValue)
                    {
                        UpdateDate(newDate);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DateTextBox));
            this.button = new Button();
            this.textBox = new TextBox();
            this.SuspendLayout();
            // 
            // button
            // 
            this.button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button.BackColor = SystemColors.GradientActiveCaption;
            this.button.BackgroundImage = (Image)resources.GetObject("button.BackgroundImage");
            this.button.BackgroundImageLayout = ImageLayout.Stretch;
            this.button.FlatStyle = FlatStyle.Popup;
            this.button.Location = new Point(96, 0);
            this.button.Name = "button";
            this.button.Size = new Size(20, 20);
            this.button.TabIndex = 40;
            this.button.TabStop = false;
            this.button.UseVisualStyleBackColor = false;
            this.button.Click += new EventHandler(this.button_Click);
            // 
            // textBox
            // 
            this.textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox.Location = new Point(0, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(100, 20);
            this.textBox.TabIndex = 39;
            // 
            // DateTextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.button);
            this.Controls.Add(this.textBox);
            this.Name = "DateTextBox";
            this.Size = new Size(116, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
