/*
 * A control that shows an ARGB color as its background. Double-clicking opens a ColorDialog, and
 * OK stores the pick through the Color setter. The setter updates BackColor and raises
 * ColorChanged. Gaining and losing focus switch the border between single and 3D.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// Choose color control
    /// </summary>
    public class ColorDialogControl : UserControl
    {
        /// <summary>
        /// One dialog, created in the static constructor, is shared by every instance of the
        /// control.
        /// </summary>
        private static ColorDialog colorDialog;

		/// <summary>
		/// Changed Color Event
		/// </summary>
        public event EventHandler ColorChanged;

        private int color;

		static ColorDialogControl()
        {
            colorDialog = new ColorDialog();
        }

		/// <summary>
		/// Color ARGB
		/// </summary>
		public int Color
        {
            get
            {
                return color;
            }
            set
            {
                // ColorChanged fires on every assignment, even when the value is unchanged.
                color = value;
                BackColor = System.Drawing.Color.FromArgb(value);
                OnColorChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Control Constructor
        /// </summary>
        public ColorDialogControl()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            GotFocus += new EventHandler(ColorDialogPanel_GotFocus);
            LostFocus += new EventHandler(ColorDialogPanel_LostFocus);
            DoubleClick += new EventHandler(ColorDialogPanel_Click);
            Size = new Size(100, 20);
        }

        private void ColorDialogPanel_LostFocus(object sender, EventArgs e)
        {
            BorderStyle = BorderStyle.Fixed3D;
        }

        private void ColorDialogPanel_GotFocus(object sender, EventArgs e)
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        private void ColorDialogPanel_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves Color as it was and raises no event.
            if (colorDialog.ShowDialog() == DialogResult.OK)
                Color = colorDialog.Color.ToArgb();
        }

        private void OnColorChanged(EventArgs e)
        {
            // Without subscribers the event is null, so nothing is raised.
            if (ColorChanged != null)
                ColorChanged(this, e);
        }
    }
}
