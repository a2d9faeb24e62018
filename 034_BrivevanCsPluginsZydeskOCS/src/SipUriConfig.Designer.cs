namespace Brivevan.Cs.Plugins.Zydesk.OCS
{
    partial class SipUriConfig
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.adRadioButton = new System.Windows.Forms.RadioButton();
            this.usernameRadioButton = new System.Windows.Forms.RadioButton();
            this.manualRadioButton = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // adRadioButton
            // 
            this.adRadioButton.AutoSize = true;
            this.adRadioButton.Checked = true;
            this.adRadioButton.Location = new System.Drawing.Point(6, 19);
            this.adRadioButton.Name = "adRadioButton";
            this.adRadioButton.Size = new System.Drawing.Size(114, 17);
            this.adRadioButton.TabIndex = 0;
            this.adRadioButton.TabStop = true;
            this.adRadioButton.Text = "Use value from AD";
            this.adRadioButton.UseVisualStyleBackColor = true;
            // 
            // usernameRadioButton
            // 
            this.usernameRadioButton.AutoSize = true;
            this.usernameRadioButton.Location = new System.Drawing.Point(6, 42);
            this.usernameRadioButton.Name = "usernameRadioButton";
            this.usernameRadioButton.Size = new System.Drawing.Size(93, 17);
            this.usernameRadioButton.TabIndex = 1;
            this.usernameRadioButton.TabStop = true;
            this.usernameRadioButton.Text = "Use username";
            this.usernameRadioButton.UseVisualStyleBackColor = true;
            // 
            // manualRadioButton
            // 
            this.manualRadioButton.AutoSize = true;
            this.manualRadioButton.Location = new System.Drawing.Point(6, 65);
            this.manualRadioButton.Name = "manualRadioButton";
            this.manualRadioButton.Size = new System.Drawing.Size(97, 17);
            this.manualRadioButton.TabIndex = 2;
            this.manualRadioButton.TabStop = true;
            this.manualRadioButton.Text = "Enter manually:";
            this.manualRadioButton.UseVisualStyleBackColor = true;
            this.manualRadioButton.CheckedChanged += new System.EventHandler(this.manualRadioButton_CheckedChanged);
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(141, 62);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(184, 20);
            this.textBox1.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.adRadioButton);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.usernameRadioButton);
            this.groupBox1.Controls.Add(this.manualRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(364, 91);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // SipUriConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "SipUriConfig";
            this.Size = new System.Drawing.Size(370, 97);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton adRadioButton;
        private System.Windows.Forms.RadioButton usernameRadioButton;
        private System.Windows.Forms.RadioButton manualRadioButton;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
