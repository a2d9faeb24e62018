namespace Brivevan.Cs.Mod.CallAction.configuration.controls
{
    partial class UrlDefaultBrowserControl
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
            this.urlLabel = new System.Windows.Forms.Label();
            this.urlTBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.onlyActivateOnMatchedCallerLookupCB = new System.Windows.Forms.CheckBox();
            this.activeCallOriginCBox = new Brivevan.Cs.Mod.CallAction.configuration.controls.NumberOriginComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.activeCallTypeCBox = new Brivevan.Cs.Mod.CallAction.configuration.controls.CallTypeComboBox();
            this.activeCallTypeLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.allowedParametersTextBox = new System.Windows.Forms.TextBox();
            this.askForConfirmation = new System.Windows.Forms.CheckBox();
            this.confirmationLabel = new System.Windows.Forms.Label();
            this.confirmationMessage = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // urlLabel
            // 
            this.urlLabel.AutoSize = true;
            this.urlLabel.Location = new System.Drawing.Point(15, 28);
            this.urlLabel.Name = "urlLabel";
            this.urlLabel.Size = new System.Drawing.Size(32, 13);
            this.urlLabel.TabIndex = 0;
            this.urlLabel.Text = "URL:";
            // 
            // urlTBox
            // 
            this.urlTBox.Location = new System.Drawing.Point(86, 25);
            this.urlTBox.Name = "urlTBox";
            this.urlTBox.Size = new System.Drawing.Size(495, 20);
            this.urlTBox.TabIndex = 1;
            this.urlTBox.Tag = "URL";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.confirmationLabel);
            this.groupBox1.Controls.Add(this.confirmationMessage);
            this.groupBox1.Controls.Add(this.askForConfirmation);
            this.groupBox1.Controls.Add(this.onlyActivateOnMatchedCallerLookupCB);
            this.groupBox1.Controls.Add(this.activeCallOriginCBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.activeCallTypeCBox);
            this.groupBox1.Controls.Add(this.activeCallTypeLabel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.urlLabel);
            this.groupBox1.Controls.Add(this.allowedParametersTextBox);
            this.groupBox1.Controls.Add(this.urlTBox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 288);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "URL in Default Browser Settings";
            // 
            // onlyActivateOnMatchedCallerLookupCB
            // 
            this.onlyActivateOnMatchedCallerLookupCB.AutoSize = true;
            this.onlyActivateOnMatchedCallerLookupCB.Location = new System.Drawing.Point(18, 148);
            this.onlyActivateOnMatchedCallerLookupCB.Name = "onlyActivateOnMatchedCallerLookupCB";
            this.onlyActivateOnMatchedCallerLookupCB.Size = new System.Drawing.Size(247, 17);
            this.onlyActivateOnMatchedCallerLookupCB.TabIndex = 20;
            this.onlyActivateOnMatchedCallerLookupCB.Text = "Only activate action for matched caller lookups";
            this.onlyActivateOnMatchedCallerLookupCB.UseVisualStyleBackColor = true;
            // 
            // activeCallOriginCBox
            // 
            this.activeCallOriginCBox.DisplayMember = "DisplayText";
            this.activeCallOriginCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.activeCallOriginCBox.FormattingEnabled = true;
            this.activeCallOriginCBox.Location = new System.Drawing.Point(206, 64);
            this.activeCallOriginCBox.Name = "activeCallOriginCBox";
            this.activeCallOriginCBox.Size = new System.Drawing.Size(223, 21);
            this.activeCallOriginCBox.TabIndex = 18;
            this.activeCallOriginCBox.Tag = "AllowedCallOrigin";
            this.activeCallOriginCBox.ValueMember = "Value";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Activate action for following call origins:";
            // 
            // activeCallTypeCBox
            // 
            this.activeCallTypeCBox.DisplayMember = "DisplayText";
            this.activeCallTypeCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.activeCallTypeCBox.FormattingEnabled = true;
            this.activeCallTypeCBox.Location = new System.Drawing.Point(206, 91);
            this.activeCallTypeCBox.Name = "activeCallTypeCBox";
            this.activeCallTypeCBox.Size = new System.Drawing.Size(223, 21);
            this.activeCallTypeCBox.TabIndex = 16;
            this.activeCallTypeCBox.Tag = "AllowedCallType";
            this.activeCallTypeCBox.ValueMember = "Value";
            // 
            // activeCallTypeLabel
            // 
            this.activeCallTypeLabel.AutoSize = true;
            this.activeCallTypeLabel.Location = new System.Drawing.Point(15, 94);
            this.activeCallTypeLabel.Name = "activeCallTypeLabel";
            this.activeCallTypeLabel.Size = new System.Drawing.Size(187, 13);
            this.activeCallTypeLabel.TabIndex = 14;
            this.activeCallTypeLabel.Text = "Activate action for following call types:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(438, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Allowed parameters:";
            // 
            // allowedParametersTextBox
            // 
            this.allowedParametersTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.allowedParametersTextBox.Location = new System.Drawing.Point(441, 64);
            this.allowedParametersTextBox.Multiline = true;
            this.allowedParametersTextBox.Name = "allowedParametersTextBox";
            this.allowedParametersTextBox.ReadOnly = true;
            this.allowedParametersTextBox.Size = new System.Drawing.Size(140, 209);
            this.allowedParametersTextBox.TabIndex = 8;
            // 
            // askForConfirmation
            // 
            this.askForConfirmation.AutoSize = true;
            this.askForConfirmation.Location = new System.Drawing.Point(18, 184);
            this.askForConfirmation.Name = "askForConfirmation";
            this.askForConfirmation.Size = new System.Drawing.Size(129, 17);
            this.askForConfirmation.TabIndex = 22;
            this.askForConfirmation.Text = "Ask For Confirmation?";
            this.askForConfirmation.UseVisualStyleBackColor = true;
            this.askForConfirmation.CheckedChanged += new System.EventHandler(this.askForConfirmation_CheckedChanged);
            // 
            // confirmationLabel
            // 
            this.confirmationLabel.AutoSize = true;
            this.confirmationLabel.Location = new System.Drawing.Point(15, 221);
            this.confirmationLabel.Name = "confirmationLabel";
            this.confirmationLabel.Size = new System.Drawing.Size(88, 13);
            this.confirmationLabel.TabIndex = 25;
            this.confirmationLabel.Text = "Confirmation text:";
            // 
            // confirmationMessage
            // 
            this.confirmationMessage.Location = new System.Drawing.Point(109, 218);
            this.confirmationMessage.Name = "confirmationMessage";
            this.confirmationMessage.Size = new System.Drawing.Size(320, 20);
            this.confirmationMessage.TabIndex = 24;
            // 
            // UrlDefaultBrowserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "UrlDefaultBrowserControl";
            this.Size = new System.Drawing.Size(600, 288);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label urlLabel;
        private System.Windows.Forms.TextBox urlTBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox allowedParametersTextBox;
        private System.Windows.Forms.Label activeCallTypeLabel;
        private NumberOriginComboBox activeCallOriginCBox;
        private System.Windows.Forms.Label label2;
        private CallTypeComboBox activeCallTypeCBox;
        private System.Windows.Forms.CheckBox onlyActivateOnMatchedCallerLookupCB;
        private System.Windows.Forms.CheckBox askForConfirmation;
        private System.Windows.Forms.Label confirmationLabel;
        private System.Windows.Forms.TextBox confirmationMessage;
    }
}
