/*
 * Builds a three-by-four keypad of 65-pixel buttons and raises DigitClicked with the pressed
 * button's text. A close by the user is turned into a hide, so the same instance and its
 * subscribers stay in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Plugins.Zydesk.Switch
{
    /// <summary>
    /// Keypad shown beside the contact-center form: each key raises DigitClicked with its digit
    /// (0 to 9, '*' or '#'). Closing it only hides it, so it can be shown again.
    /// </summary>
    public class DTMFPopup : Form
    {
        public class DTMFEventArgs : EventArgs
        {
            public readonly string Digits;
            public DTMFEventArgs(string digits)
            {
                Digits = digits;
            }
        }

        public event EventHandler<DTMFEventArgs> DigitClicked;

        public DTMFPopup()
        {
            const int key = 65;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "DTMF";
            // Three keys wide and four high, plus 8 pixels of margin on each side, gives a 211 by
            // 276 client area.
            ClientSize = new Size(3 * key + 16, 4 * key + 16);
            string[] digits = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "*", "0", "#" };
            for (int i = 0; i < digits.Length; i++)
            {
                // Buttons fill row by row: i % 3 gives the column and i / 3 the row. So index 10
                // ("0") sits at column 1, row 3, at point (73, 203).
                Button button = new Button { Text = digits[i], Size = new Size(key, key), Location = new Point(8 + (i % 3) * key, 8 + (i / 3) * key) };
                // The digit is read from the sender's Text, so subscribers receive exactly the
                // label shown on the key.
                button.Click += (s, e) => DigitClicked?.Invoke(this, new DTMFEventArgs(((Button)s).Text));
                Controls.Add(button);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled. Closes from code, from the application
            // exiting or from Windows shutting down go through as normal.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
