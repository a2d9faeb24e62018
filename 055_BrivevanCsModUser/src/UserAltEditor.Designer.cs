namespace Brivevan.Cs.Mod.User
{
    partial class UserAltEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.altusrComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textTextBox = new System.Windows.Forms.TextBox();
            this.keywordGroupBox = new System.Windows.Forms.GroupBox();
            this.keywordTextBox = new System.Windows.Forms.TextBox();
            this.adkeywordGroupBox = new System.Windows.Forms.GroupBox();
            this.adkeywordstextBox = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.keywordGroupBox.SuspendLayout();
            this.adkeywordGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // altusrComboBox
            // 
            this.altusrComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.altusrComboBox.Enabled = false;
            this.altusrComboBox.ForeColor = System.Drawing.Color.Black;
            this.altusrComboBox.FormattingEnabled = true;
            this.altusrComboBox.Location = new System.Drawing.Point(33, 67);
            this.altusrComboBox.Name = "altusrComboBox";
            this.altusrComboBox.Size = new System.Drawing.Size(161, 21);
            this.altusrComboBox.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.altusrComboBox);
            this.groupBox1.ForeColor = System.Drawing.Color.Gray;
            this.groupBox1.Location = new System.Drawing.Point(186, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 99);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Alternative Contact";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.Black;
            this.radioButton2.Location = new System.Drawing.Point(7, 44);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(90, 17);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Text = "Use selected:";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.ForeColor = System.Drawing.Color.Black;
            this.radioButton1.Location = new System.Drawing.Point(7, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(59, 17);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Not set";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.textTextBox);
            this.groupBox2.ForeColor = System.Drawing.Color.Gray;
            this.groupBox2.Location = new System.Drawing.Point(186, 111);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 98);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Info";
            // 
            // textTextBox
            // 
            this.textTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textTextBox.ForeColor = System.Drawing.Color.Black;
            this.textTextBox.Location = new System.Drawing.Point(7, 20);
            this.textTextBox.MaxLength = 512;
            this.textTextBox.Multiline = true;
            this.textTextBox.Name = "textTextBox";
            this.textTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textTextBox.Size = new System.Drawing.Size(187, 67);
            this.textTextBox.TabIndex = 5;
            // 
            // keywordGroupBox
            // 
            this.keywordGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.keywordGroupBox.Controls.Add(this.keywordTextBox);
            this.keywordGroupBox.ForeColor = System.Drawing.Color.Gray;
            this.keywordGroupBox.Location = new System.Drawing.Point(4, 111);
            this.keywordGroupBox.Name = "keywordGroupBox";
            this.keywordGroupBox.Size = new System.Drawing.Size(173, 98);
            this.keywordGroupBox.TabIndex = 0;
            this.keywordGroupBox.TabStop = false;
            this.keywordGroupBox.Text = "Keywords (one each line)";
            // 
            // keywordTextBox
            // 
            this.keywordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.keywordTextBox.Location = new System.Drawing.Point(7, 19);
            this.keywordTextBox.Multiline = true;
            this.keywordTextBox.Name = "keywordTextBox";
            this.keywordTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.keywordTextBox.Size = new System.Drawing.Size(160, 68);
            this.keywordTextBox.TabIndex = 1;
            // 
            // adkeywordGroupBox
            // 
            this.adkeywordGroupBox.Controls.Add(this.adkeywordstextBox);
            this.adkeywordGroupBox.ForeColor = System.Drawing.Color.Gray;
            this.adkeywordGroupBox.Location = new System.Drawing.Point(4, 4);
            this.adkeywordGroupBox.Name = "adkeywordGroupBox";
            this.adkeywordGroupBox.Size = new System.Drawing.Size(173, 98);
            this.adkeywordGroupBox.TabIndex = 2;
            this.adkeywordGroupBox.TabStop = false;
            this.adkeywordGroupBox.Text = "AD Description";
            // 
            // adkeywordstextBox
            // 
            this.adkeywordstextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.adkeywordstextBox.Location = new System.Drawing.Point(7, 19);
            this.adkeywordstextBox.Multiline = true;
            this.adkeywordstextBox.Name = "adkeywordstextBox";
            this.adkeywordstextBox.ReadOnly = true;
            this.adkeywordstextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.adkeywordstextBox.Size = new System.Drawing.Size(160, 68);
            this.adkeywordstextBox.TabIndex = 1;
            // 
            // UserAltEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.adkeywordGroupBox);
            this.Controls.Add(this.keywordGroupBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(390, 218);
            this.Name = "UserAltEditor";
            this.Size = new System.Drawing.Size(390, 218);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.keywordGroupBox.ResumeLayout(false);
            this.keywordGroupBox.PerformLayout();
            this.adkeywordGroupBox.ResumeLayout(false);
            this.adkeywordGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox altusrComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textTextBox;
        private System.Windows.Forms.GroupBox keywordGroupBox;
        private System.Windows.Forms.TextBox keywordTextBox;
        private System.Windows.Forms.GroupBox adkeywordGroupBox;
        private System.Windows.Forms.TextBox adkeywordstextBox;
    }
}
