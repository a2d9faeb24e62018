/*
 * Pairs one Label with one TextBox as a labeled input field. The constructor gives both the shared
 * Verdana 9 pt font and gives the box a fixed 170x22 size. Callers then name, caption, position,
 * fill, clear or enable the pair. Location puts the box 100 px to the right of the label and 3 px
 * above it, and chooses the anchors. LabelText cuts captions that would not fit in about 100 px,
 * adds "..." and puts the full caption in a tooltip on the label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    internal class ControlContainer
    {
        private const int xTextBoxSize = 170;
        private const int yTextBoxSize = 22;
        private const int xTextBoxOffset = 100;
        private const int yTextBoxOffset = -3;

        /// <summary>
        /// Each pair has its own tooltip; only EllipsisString sets it, and only when it cuts a
        /// caption.
        /// </summary>
        private ToolTip toolTip;

        private Label _label;
        public Label Label
        {
            get { return _label; }
        }
        private TextBox _textBox;
        public TextBox TextBox
        {
            get { return _textBox; }
        }

        private System.Drawing.Font font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

        /// <summary>
        /// The label and text box must be assigned before InitControls runs, because InitControls
        /// styles them.
        /// </summary>
        public ControlContainer(Label label, TextBox textBox)
        {
            _label = label;
            _textBox = textBox;

            toolTip = new ToolTip();

            InitControls();
        }

        public void Name(string name)
        {
            // A null or empty name leaves the controls unchanged; this check also guarantees that
            // a[0] exists below.
            if (!string.IsNullOrEmpty(name))
            {
                _label.Name = name + "Label";
                _textBox.Name = name + "TextBox";

                //Capitalize first letter
                char[] a = name.ToCharArray();
                // For example "phone" gives the names "phoneLabel" and "phoneTextBox" and the
                // caption "Phone".
                a[0] = Char.ToUpper(a[0]);
                _label.Text = new string(a);
            }
        }

        public void LabelText(string labelText)
        {
            if (!string.IsNullOrEmpty(labelText))
            {
                // The 100 px limit equals xTextBoxOffset, the gap between the label and the text
                // box.
                _label.Text = EllipsisString(labelText, font, 100F);
            }
        }

        public void SetEnable (bool enable)
        {
            _textBox.Enabled = enable;
        }

        public void Clear()
        {
            TextBox.Text = "";
        }

        /// <summary>
        /// Sets the text of the text box and selects it.
        /// </summary>
        /// <param name="s"></param>
        public void SetTextBox(string s)
        {
            if (s == null)
            {
                _textBox.Text = "";
            }
            else
            {
                _textBox.Text = s;
            }
            // Because the text is selected, typing into the box replaces the filled-in value.
            _textBox.SelectAll();
        }

        public void Location(int xPos, int yPos, bool newRow)
        {
            // A pair that does not start a new row stretches with all four edges; a newRow pair is
            // anchored only at the top and bottom.
            if (!newRow)
            {
                _label.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
                _textBox.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            }
            else
            {
                _label.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom));
                _textBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom));
            }

            _label.Location = new Point(xPos, yPos);
            _textBox.Location = new Point(xPos + xTextBoxOffset, yPos + yTextBoxOffset);
        }

        private void InitControls ()
        {
            _label.AutoSize = true;
            _label.Font = font;
            _label.ForeColor = Color.Black;

            _textBox.AutoSize = true;
            _textBox.Font = font;
            _textBox.Size = new System.Drawing.Size(xTextBoxSize, yTextBoxSize);
        }

        private string EllipsisString(string s, Font f, float maxWidth)
        {
            String result = "";

            if (!String.IsNullOrEmpty(s))
            {
                result = s;

                int numberOfChars;
                // The 1x1 bitmap exists only to supply a Graphics object for measuring text.
                using (Bitmap b = new Bitmap(1, 1))
                {
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        SizeF stringSize = g.MeasureString("a", f, new PointF(0, 0), StringFormat.GenericTypographic);

                        // The width is estimated from a single "a": if "a" measures 7 px, 100 / 7
                        // truncates to 14 characters.
                        numberOfChars = (int)(maxWidth / stringSize.Width);
                    }
                }

                int strLength = s.Length;

                // The test is strict, so with 14 characters allowed a 14-character caption is
                // still cut to 11 characters plus "...".
                if (strLength < numberOfChars)
                {
                    result = s;
                }
                else if (numberOfChars > 3)
                {
                    result = s.Substring(0, numberOfChars - 3) + "...";
                    toolTip.SetToolTip(_label, s);
                }
                else
                {
                    // When 3 or fewer characters are allowed there is no room for text plus "...",
                    // so the caption is blanked.
                    result = "";
                }
            }
            return result;
        }
    }
}
