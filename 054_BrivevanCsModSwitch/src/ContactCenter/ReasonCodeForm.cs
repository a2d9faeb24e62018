/*
 * A borderless modal dialog that lets the user pick a reason code from a list. The caller fills
 * the list with SetReasonCodes, may set the prompt with SetLabelText, then calls ShowDialog with
 * the button that was pressed. The dialog covers the login button's parent and leaves a
 * see-through hole over the other of the two buttons. It closes on Accept, Cancel, double-click,
 * Enter or Escape, after which the chosen text is read from ReasonCode.
 */
namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ReasonCodeForm : Form
    {
        private ContactCenterButton loginbutton;
        private ContactCenterButton standbybutton;
        /// <summary>
        /// Area in form client coordinates that OnPaint fills with the transparency key;
        /// SetTransRect sets it before each showing.
        /// </summary>
        private Rectangle transrect;
        private Label reasonLabel;
        private ListBox reasoncodelistBox;
        private ContactCenterButton contactCenterButton1;
        private ContactCenterButton contactCenterButton2;
        private IContainer components = null;

        public ReasonCodeForm(ContactCenterButton loginbutton, ContactCenterButton standbybutton, string accept, string cancel)
        {
            this.loginbutton = loginbutton;
            this.standbybutton = standbybutton;

            this.InitializeComponent();

            this.contactCenterButton1.Text = accept;
            this.contactCenterButton2.Text = cancel;
        }

        /// <summary>
        /// Returns the selected item as a string, or an empty string when nothing is selected or
        /// the item is not a string and the cast throws.
        /// </summary>
        public string ReasonCode
        {
            get
            {
                try
                {
                    if (this.reasoncodelistBox.SelectedIndex > -1)
                        return (string)this.reasoncodelistBox.SelectedItem;
                }
                catch
                {
                    ;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Replaces any earlier list, adding items in array order.
        /// </summary>
        public void SetReasonCodes(string[] codes)
        {
            this.reasoncodelistBox.Items.Clear();
            for (int i = 0; i < codes.Length; i++)
            {
                this.reasoncodelistBox.Items.Add(codes[i]);
            }
        }

        public void SetLabelText(string text)
        {
            this.reasonLabel.Text = text;
        }

        public DialogResult ShowDialog(ContactCenterButton button)
        {
            // Positioning uses the login button's parent no matter which button is passed.
            Control control = this.loginbutton.Parent;
            if (control != null)
            {
                // Placing the borderless form at the parent's client origin lines up the two
                // coordinate spaces, so SetTransRect can reuse button locations as form
                // coordinates.
                Point point = control.PointToScreen(control.ClientRectangle.Location);
                this.Location = new Point(point.X, point.Y);
                this.Width = control.ClientRectangle.Width;
                this.Height = 195;
            }

            this.reasoncodelistBox.ClearSelected();
            // Splits the list width between the two buttons with a 6-pixel gap: at the designed
            // width of 229, each button is 229/2-3 = 111 wide and Cancel moves to X = 10+111+6 =
            // 127.
            this.contactCenterButton1.Width = this.reasoncodelistBox.Width / 2 - 3;
            this.contactCenterButton2.Width = this.contactCenterButton1.Width;
            this.contactCenterButton2.Location = new Point(this.contactCenterButton1.Location.X + this.contactCenterButton1.Width + 6, this.contactCenterButton2.Location.Y);
            // Accept stays disabled until a selection exists, since ClearSelected has just emptied
            // it.
            this.contactCenterButton1.Enabled = false;

            this.SetTransRect(button);
            return base.ShowDialog();
        }

        private void SetTransRect(ContactCenterButton clickedbutton)
        {
            // The hole goes over the button that was not clicked, so that button shows through the
            // dialog.
            if (clickedbutton == this.loginbutton)
                this.transrect = new Rectangle(this.standbybutton.Location, this.standbybutton.Size);
            else
                this.transrect = new Rectangle(this.loginbutton.Location, this.loginbutton.Size);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Paints the chosen rectangle with the transparency key after the normal paint.
            using (SolidBrush solidBrush = new SolidBrush(this.TransparencyKey))
                e.Graphics.FillRectangle(solidBrush, this.transrect);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes ShowDialog return that value; a
        /// double-click with no item selected does nothing.
        /// </summary>
        private void reasoncodelistBox_DoubleClick(object sender, EventArgs e)
        {
            ListBox listBox = sender as ListBox;
            if (listBox.SelectedItem != null)
                this.DialogResult = DialogResult.OK;
        }

        private void reasoncodelistBox_KeyDown(object sender, KeyEventArgs e)
        {
            ListBox listBox = sender as ListBox;
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (listBox.SelectedItem != null)
                        this.DialogResult = DialogResult.OK;
                    break;

                case Keys.Escape:
                    // Escape cancels even when nothing is selected.
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        private void contactCenterButton1_Click(object sender, EventArgs e)
        {
            if (this.reasoncodelistBox.SelectedItem != null)
                this.DialogResult = DialogResult.OK;
        }

        private void contactCenterButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void reasoncodelistBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.reasoncodelistBox.SelectedIndex > -1)
            {
                this.contactCenterButton1.Enabled = true;
            }
            else
            {
                this.contactCenterButton1.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.reasonLabel = new System.Windows.Forms.Label();
            this.reasoncodelistBox = new System.Windows.Forms.ListBox();
            this.contactCenterButton2 = new Brivevan.Cs.Mod.Switch.ContactCenter.ContactCenterButton();
            this.contactCenterButton1 = new Brivevan.Cs.Mod.Switch.ContactCenter.ContactCenterButton();
            this.SuspendLayout();
            // 
            // reasonLabel
            // 
            this.reasonLabel.AutoSize = true;
            this.reasonLabel.Location = new System.Drawing.Point(9, 9);
            this.reasonLabel.Name = "reasonLabel";
            this.reasonLabel.Size = new System.Drawing.Size(81, 13);
            this.reasonLabel.TabIndex = 0;
            this.reasonLabel.Text = "Choose reason:";
            // 
            // reasoncodelistBox
            // 
            this.reasoncodelistBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reasoncodelistBox.FormattingEnabled = true;
            this.reasoncodelistBox.Location = new System.Drawing.Point(10, 25);
            this.reasoncodelistBox.Name = "reasoncodelistBox";
            this.reasoncodelistBox.Size = new System.Drawing.Size(229, 121);
            this.reasoncodelistBox.TabIndex = 1;
            this.reasoncodelistBox.SelectedIndexChanged += new System.EventHandler(this.reasoncodelistBox_SelectedIndexChanged);
            this.reasoncodelistBox.DoubleClick += new System.EventHandler(this.reasoncodelistBox_DoubleClick);
            this.reasoncodelistBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.reasoncodelistBox_KeyDown);
            // 
            // contactCenterButton2
            // 
            this.contactCenterButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.contactCenterButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
            this.contactCenterButton2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
            this.contactCenterButton2.BehindColor = System.Drawing.Color.White;
            this.contactCenterButton2.CheckedColor = System.Drawing.Color.Snow;
            this.contactCenterButton2.CheckedColor2 = System.Drawing.Color.Snow;
            this.contactCenterButton2.ClickedFrameColor = System.Drawing.Color.Black;
            this.contactCenterButton2.CornerRadius = 3;
            this.contactCenterButton2.DisabledBackColor = System.Drawing.Color.White;
            this.contactCenterButton2.DisabledBackColor2 = System.Drawing.Color.White;
            this.contactCenterButton2.DisabledForeColor = System.Drawing.Color.DimGray;
            this.contactCenterButton2.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.contactCenterButton2.EnableToggleShowImage = false;
            this.contactCenterButton2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
            this.contactCenterButton2.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
            this.contactCenterButton2.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
            this.contactCenterButton2.ImageDisabled = null;
            this.contactCenterButton2.ImageEnabled = null;
            this.contactCenterButton2.Info = "";
            this.contactCenterButton2.Location = new System.Drawing.Point(129, 150);
            this.contactCenterButton2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.contactCenterButton2.Name = "contactCenterButton2";
            this.contactCenterButton2.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.contactCenterButton2.PressColor = System.Drawing.Color.Silver;
            this.contactCenterButton2.PressColor2 = System.Drawing.Color.LightGray;
            this.contactCenterButton2.ShowImage = true;
            this.contactCenterButton2.Size = new System.Drawing.Size(112, 23);
            this.contactCenterButton2.TabIndex = 2;
            this.contactCenterButton2.Text = "Cancel";
            this.contactCenterButton2.UseGradientAtCornerRadius0 = false;
            this.contactCenterButton2.UseVisualStyleBackColor = false;
            this.contactCenterButton2.Click += new System.EventHandler(this.contactCenterButton2_Click);
            // 
            // contactCenterButton1
            // 
            this.contactCenterButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.contactCenterButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
            this.contactCenterButton1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
            this.contactCenterButton1.BehindColor = System.Drawing.Color.White;
            this.contactCenterButton1.CheckedColor = System.Drawing.Color.Snow;
            this.contactCenterButton1.CheckedColor2 = System.Drawing.Color.Snow;
            this.contactCenterButton1.ClickedFrameColor = System.Drawing.Color.Black;
            this.contactCenterButton1.CornerRadius = 3;
            this.contactCenterButton1.DisabledBackColor = System.Drawing.Color.White;
            this.contactCenterButton1.DisabledBackColor2 = System.Drawing.Color.White;
            this.contactCenterButton1.DisabledForeColor = System.Drawing.Color.DimGray;
            this.contactCenterButton1.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.contactCenterButton1.EnableToggleShowImage = false;
            this.contactCenterButton1.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
            this.contactCenterButton1.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
            this.contactCenterButton1.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
            this.contactCenterButton1.ImageDisabled = null;
            this.contactCenterButton1.ImageEnabled = null;
            this.contactCenterButton1.Info = "";
            this.contactCenterButton1.Location = new System.Drawing.Point(10, 150);
            this.contactCenterButton1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.contactCenterButton1.Name = "contactCenterButton1";
            this.contactCenterButton1.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.contactCenterButton1.PressColor = System.Drawing.Color.Silver;
            this.contactCenterButton1.PressColor2 = System.Drawing.Color.LightGray;
            this.contactCenterButton1.ShowImage = true;
            this.contactCenterButton1.Size = new System.Drawing.Size(112, 23);
            this.contactCenterButton1.TabIndex = 2;
            this.contactCenterButton1.Text = "Accept";
            this.contactCenterButton1.UseGradientAtCornerRadius0 = false;
            this.contactCenterButton1.UseVisualStyleBackColor = false;
            this.contactCenterButton1.Click += new System.EventHandler(this.contactCenterButton1_Click);
            // 
            // ReasonCodeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(253, 178);
            this.ControlBox = false;
            this.Controls.Add(this.contactCenterButton2);
            this.Controls.Add(this.contactCenterButton1);
            this.Controls.Add(this.reasoncodelistBox);
            this.Controls.Add(this.reasonLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReasonCodeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ReasonCodeForm";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
