namespace Brivevan.Cs.Mod.Calendar
{
    partial class ColorLegendRowControl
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

        private void InitializeComponent()
        {
            this.backColorDialogControl = new Brivevan.Cs.Lib.Windows.Forms.ColorDialogControl();
            this.foreColorDialogControl = new Brivevan.Cs.Lib.Windows.Forms.ColorDialogControl();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.keyComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // backColorDialogControl
            // 
            this.backColorDialogControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.backColorDialogControl.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.backColorDialogControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.backColorDialogControl.Color = 0;
            this.backColorDialogControl.Location = new System.Drawing.Point(354, 3);
            this.backColorDialogControl.Name = "backColorDialogControl";
            this.backColorDialogControl.Size = new System.Drawing.Size(69, 19);
            this.backColorDialogControl.TabIndex = 3;
            this.backColorDialogControl.Click += new System.EventHandler(this.backColorDialogControl_Click);
            // 
            // foreColorDialogControl
            // 
            this.foreColorDialogControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.foreColorDialogControl.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.foreColorDialogControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.foreColorDialogControl.Color = 0;
            this.foreColorDialogControl.Location = new System.Drawing.Point(429, 3);
            this.foreColorDialogControl.Name = "foreColorDialogControl";
            this.foreColorDialogControl.Size = new System.Drawing.Size(69, 19);
            this.foreColorDialogControl.TabIndex = 4;
            this.foreColorDialogControl.Click += new System.EventHandler(this.foreColorDialogControl_Click);
            // 
            // keyTextBox
            // 
            this.keyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.keyTextBox.Location = new System.Drawing.Point(108, 3);
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.Size = new System.Drawing.Size(92, 20);
            this.keyTextBox.TabIndex = 1;
            this.keyTextBox.Click += new System.EventHandler(this.keyTextBox_Click);
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.descriptionTextBox.Location = new System.Drawing.Point(206, 3);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(142, 20);
            this.descriptionTextBox.TabIndex = 2;
            this.descriptionTextBox.Click += new System.EventHandler(this.descriptionTextBox_Click);
            // 
            // keyComboBox
            // 
            this.keyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.keyComboBox.FormattingEnabled = true;
            this.keyComboBox.Location = new System.Drawing.Point(2, 2);
            this.keyComboBox.Name = "keyComboBox";
            this.keyComboBox.Size = new System.Drawing.Size(100, 21);
            this.keyComboBox.TabIndex = 0;
            this.keyComboBox.SelectedIndexChanged += new System.EventHandler(this.keyComboBox_SelectedIndexChanged);
            this.keyComboBox.Click += new System.EventHandler(this.keyComboBox_Click);
            // 
            // ColorLegendRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.keyComboBox);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.foreColorDialogControl);
            this.Controls.Add(this.backColorDialogControl);
            this.Name = "ColorLegendRow";
            this.Size = new System.Drawing.Size(503, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Brivevan.Cs.Lib.Windows.Forms.ColorDialogControl backColorDialogControl;
        private Brivevan.Cs.Lib.Windows.Forms.ColorDialogControl foreColorDialogControl;
        private System.Windows.Forms.TextBox keyTextBox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.ComboBox keyComboBox;
    }
}
