namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls
{
    partial class AnswerButton
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.button = new Brivevan.Cs.Mod.Switch.ContactCenter.ContactCenterButton();
            this.SuspendLayout();
            // 
            // answerbutton
            // 
            this.button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button.BackColor = System.Drawing.Color.ForestGreen;
            this.button.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.button.BehindColor = System.Drawing.Color.White;
            this.button.CheckedColor = System.Drawing.Color.Snow;
            this.button.CheckedColor2 = System.Drawing.Color.Snow;
            this.button.ClickedFrameColor = System.Drawing.Color.Black;
            this.button.CornerRadius = 3;
            this.button.DisabledBackColor = System.Drawing.Color.White;
            this.button.DisabledBackColor2 = System.Drawing.Color.White;
            this.button.DisabledForeColor = System.Drawing.Color.DimGray;
            this.button.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.button.ForeColor = System.Drawing.Color.White;
            this.button.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
            this.button.HoverColor = System.Drawing.Color.LimeGreen;
            this.button.HoverColor2 = System.Drawing.Color.Green;
            this.button.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Answer_enabled;
            this.button.Info = "";
            this.button.Location = new System.Drawing.Point(0, 0);
            this.button.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.button.Name = "answerbutton";
            this.button.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.button.PressColor = System.Drawing.Color.ForestGreen;
            this.button.PressColor2 = System.Drawing.Color.LimeGreen;
            this.button.Size = new System.Drawing.Size(200, 30);
            this.button.TabIndex = 0;
            this.button.Text = "Answer";
            this.button.UseVisualStyleBackColor = false;
            this.button.EnabledChanged += new System.EventHandler(this.button_EnabledChanged);
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // AnswerButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.button);
            this.Name = "AnswerButton";
            this.Size = new System.Drawing.Size(200, 30);
            this.ResumeLayout(false);

        }

        #endregion

        private Brivevan.Cs.Mod.Switch.ContactCenter.ContactCenterButton button;
    }
}
