/*
 * Borderless modal calendar popup that closes itself with OK as soon as the embedded DatePicker
 * reports a selection change. It closes with Cancel when the close button is clicked or a mouse
 * press lands outside its bounds. Outside presses are caught through the global Mouse.MouseDown
 * event subscribed in the constructor, and every exit path detaches that handler. Callers set
 * SelectedDate before ShowDialog and read Selected afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class DatePickerPopup : Form
    {
        private IContainer components = null;
        private Button closeButton;
        private DatePicker datePicker1;

        /// <summary>
        /// Returns the first entry of the picker's SelectedDates, or DateTime.MinValue when the
        /// collection is empty, so callers test against MinValue rather than null.
        /// </summary>
        public DateTime Selected
        {
            get
            {
                foreach(DateTime day in datePicker1.SelectedDates)
                {
                    return day;
                }
                return DateTime.MinValue;
            }
        }

        public DateTime SelectedDate
        {
            set
            {
                this.datePicker1.SelectedDates = new DateTime[] { value };
            }
        }

        public DatePicker DatePicker
        {
            get
            {
                return this.datePicker1;
            }
        }

        public DatePickerPopup()
        {
            this.InitializeComponent();
            datePicker1.DateSelectionChanged += new DatePickerEventHandler(this.datePicker1_DateSelectionChanged);
            this.Paint += new PaintEventHandler(this.FreetimeDatePicker_Paint);
            // Global mouse hook; it is removed in OnReturn, when the form closes and on dispose.
            Mouse.MouseDown += new EventHandler(Mouse_MouseDown);
        }

        public void Localize(params string[] daynames)
        {
            datePicker1.DayNames = daynames;
        }

        /// <summary>
        /// Converts the screen cursor position to client coordinates and cancels when it falls
        /// outside 0..Width and 0..Height; with no border, form size and client area coincide. A
        /// press at client X of -5 or Width + 1 closes the popup, while one exactly on the edge
        /// does not.
        /// </summary>
        void Mouse_MouseDown(object sender, EventArgs e)
        {
            Point location = PointToClient(MousePosition);
            if (location.X > Width || location.X < 0 || location.Y > Height || location.Y < 0)
            {
                OnReturn(DialogResult.Cancel);
            }
        }

        /// <summary>
        /// Draws a one-pixel black frame along the outermost pixel rows and columns (0 and Width -
        /// 1, 0 and Height - 1), since the form has no border of its own.
        /// </summary>
        private void FreetimeDatePicker_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int x = this.Width - 1;
            int y = this.Height - 1;
            g.DrawLine(Pens.Black, new Point(0, 0), new Point(x, 0));
            g.DrawLine(Pens.Black, new Point(0, y), new Point(x, y));
            g.DrawLine(Pens.Black, new Point(0, 0), new Point(0, y));
            g.DrawLine(Pens.Black, new Point(x, 0), new Point(x, y));
        }

        void datePicker1_DateSelectionChanged(object sender, DatePickerEventArgs e)
        {
            OnReturn(DialogResult.OK);
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it, so this both ends the
        /// dialog and detaches the global mouse handler.
        /// </summary>
        void OnReturn(DialogResult result)
        {
            Mouse.MouseDown -= new EventHandler(Mouse_MouseDown);
            this.DialogResult = result;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            OnReturn(DialogResult.Cancel);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Mouse.MouseDown -= new EventHandler(Mouse_MouseDown);
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            Mouse.MouseDown -= new EventHandler(Mouse_MouseDown);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DatePickerPopup));
            this.closeButton = new Button();
            this.datePicker1 = new DatePicker();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.closeButton.BackColor = Color.Transparent;
            this.closeButton.Cursor = Cursors.Hand;
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = FlatStyle.Flat;
            this.closeButton.Location = new Point(153, 2);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(20, 24);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "X";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // datePicker1
            // 
            this.datePicker1.BackColor = Color.White;
            this.datePicker1.BackColorSelected = Color.DarkGray;
            this.datePicker1.CanSelectWeekends = true;
            this.datePicker1.DaySize = new Size(18, 12);
            this.datePicker1.DaysSelection = 0;
            this.datePicker1.FontText = new Font("Arial", 8F);
            this.datePicker1.Location = new Point(7, 12);
            this.datePicker1.Name = "datePicker1";
            this.datePicker1.RectColorMouse = Color.DarkGray;
            this.datePicker1.SelectedDates = (IEnumerable<DateTime>)resources.GetObject("datePicker1.SelectedDates");
            this.datePicker1.SingleHorz = false;
            this.datePicker1.Size = new Size(151, 111);
            this.datePicker1.TabIndex = 2;
            this.datePicker1.CloseButtonWidth = this.closeButton.Size.Width;
            this.datePicker1.AutoSizeView = true;
            // 
            // DatePickerPopup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(172, 135);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.datePicker1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FreetimeDatePicker";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Calendar";
            this.ResumeLayout(false);
        }
    }
}
