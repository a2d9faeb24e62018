namespace Brivevan.Cs.Mod.CallAction.configuration.controls
{
    partial class UrlLocalBrowserControl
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
            this.urlTBox = new System.Windows.Forms.TextBox();
            this.urlLabel = new System.Windows.Forms.Label();
            this.hideBrowserChkBox = new System.Windows.Forms.CheckBox();
            this.reuseCallBrowserChkBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.onlyActivateOnMatchedCallerLookupCB = new System.Windows.Forms.CheckBox();
            this.activeCallOriginCBox = new Brivevan.Cs.Mod.CallAction.configuration.controls.NumberOriginComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.activeCallTypeCBox = new Brivevan.Cs.Mod.CallAction.configuration.controls.CallTypeComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.activeCallTypeLabel = new System.Windows.Forms.Label();
            this.allowedParametersTextBox = new System.Windows.Forms.TextBox();
            this.confirmationLabel = new System.Windows.Forms.Label();
            this.confirmationMessage = new System.Windows.Forms.TextBox();
            this.askForConfirmation = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // urlTBox
            // 
            this.urlTBox.Location = new System.Drawing.Point(88, 19);
            this.urlTBox.Name = "urlTBox";
            this.urlTBox.Size = new System.Drawing.Size(495, 20);
            this.urlTBox.TabIndex = 3;
            this.urlTBox.Tag = "URL";
            // 
            // urlLabel
            // 
            this.urlLabel.AutoSize = true;
            this.urlLabel.Location = new System.Drawing.Point(17, 22);
            this.urlLabel.Name = "urlLabel";
            this.urlLabel.Size = new System.Drawing.Size(29, 13);
            this.urlLabel.TabIndex = 2;
            this.urlLabel.Text = "URL";
            // 
            // hideBrowserChkBox
            // 
            this.hideBrowserChkBox.AutoSize = true;
            this.hideBrowserChkBox.Location = new System.Drawing.Point(46, 80);
            this.hideBrowserChkBox.Name = "hideBrowserChkBox";
            this.hideBrowserChkBox.Size = new System.Drawing.Size(113, 17);
            this.hideBrowserChkBox.TabIndex = 4;
            this.hideBrowserChkBox.Tag = "HideBrowser";
            this.hideBrowserChkBox.Text = "Hide local browser";
            this.hideBrowserChkBox.UseVisualStyleBackColor = true;
            // 
            // reuseCallBrowserChkBox
            // 
            this.reuseCallBrowserChkBox.AutoSize = true;
            this.reuseCallBrowserChkBox.Location = new System.Drawing.Point(20, 57);
            this.reuseCallBrowserChkBox.Name = "reuseCallBrowserChkBox";
            this.reuseCallBrowserChkBox.Size = new System.Drawing.Size(170, 17);
            this.reuseCallBrowserChkBox.TabIndex = 5;
            this.reuseCallBrowserChkBox.Tag = "ReuseBrowser";
            this.reuseCallBrowserChkBox.Text = "Reuse browser for same call id";
            this.reuseCallBrowserChkBox.UseVisualStyleBackColor = true;
            this.reuseCallBrowserChkBox.CheckedChanged += new System.EventHandler(this.ReuseBrowserChkBox_Changed);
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
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.activeCallTypeLabel);
            this.groupBox1.Controls.Add(this.allowedParametersTextBox);
            this.groupBox1.Controls.Add(this.reuseCallBrowserChkBox);
            this.groupBox1.Controls.Add(this.urlLabel);
            this.groupBox1.Controls.Add(this.hideBrowserChkBox);
            this.groupBox1.Controls.Add(this.urlTBox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 288);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "URL in Local Browser Settings";
            // 
            // onlyActivateOnMatchedCallerLookupCB
            // 
            this.onlyActivateOnMatchedCallerLookupCB.AutoSize = true;
            this.onlyActivateOnMatchedCallerLookupCB.Location = new System.Drawing.Point(20, 174);
            this.onlyActivateOnMatchedCallerLookupCB.Name = "onlyActivateOnMatchedCallerLookupCB";
            this.onlyActivateOnMatchedCallerLookupCB.Size = new System.Drawing.Size(247, 17);
            this.onlyActivateOnMatchedCallerLookupCB.TabIndex = 21;
            this.onlyActivateOnMatchedCallerLookupCB.Text = "Only activate action for matched caller lookups";
            this.onlyActivateOnMatchedCallerLookupCB.UseVisualStyleBackColor = true;
            // 
            // activeCallOriginCBox
            // 
            this.activeCallOriginCBox.DisplayMember = "DisplayText";
            this.activeCallOriginCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.activeCallOriginCBox.FormattingEnabled = true;
            this.activeCallOriginCBox.Location = new System.Drawing.Point(208, 106);
            this.activeCallOriginCBox.Name = "activeCallOriginCBox";
            this.activeCallOriginCBox.Size = new System.Drawing.Size(223, 21);
            this.activeCallOriginCBox.TabIndex = 18;
            this.activeCallOriginCBox.Tag = "AllowedCallOrigin";
            this.activeCallOriginCBox.ValueMember = "Value";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 109);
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
            this.activeCallTypeCBox.Location = new System.Drawing.Point(208, 134);
            this.activeCallTypeCBox.Name = "activeCallTypeCBox";
            this.activeCallTypeCBox.Size = new System.Drawing.Size(223, 21);
            this.activeCallTypeCBox.TabIndex = 16;
            this.activeCallTypeCBox.Tag = "AllowedCallType";
            this.activeCallTypeCBox.ValueMember = "Value";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(440, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Allowed parameters:";
            // 
            // activeCallTypeLabel
            // 
            this.activeCallTypeLabel.AutoSize = true;
            this.activeCallTypeLabel.Location = new System.Drawing.Point(17, 137);
            this.activeCallTypeLabel.Name = "activeCallTypeLabel";
            this.activeCallTypeLabel.Size = new System.Drawing.Size(187, 13);
            this.activeCallTypeLabel.TabIndex = 14;
            this.activeCallTypeLabel.Text = "Activate action for following call types:";
            // 
            // allowedParametersTextBox
            // 
            this.allowedParametersTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.allowedParametersTextBox.Location = new System.Drawing.Point(443, 62);
            this.allowedParametersTextBox.Multiline = true;
            this.allowedParametersTextBox.Name = "allowedParametersTextBox";
            this.allowedParametersTextBox.ReadOnly = true;
            this.allowedParametersTextBox.Size = new System.Drawing.Size(140, 209);
            this.allowedParametersTextBox.TabIndex = 6;
            // 
            // confirmationLabel
            // 
            this.confirmationLabel.AutoSize = true;
            this.confirmationLabel.Location = new System.Drawing.Point(17, 245);
            this.confirmationLabel.Name = "confirmationLabel";
            this.confirmationLabel.Size = new System.Drawing.Size(88, 13);
            this.confirmationLabel.TabIndex = 26;
            this.confirmationLabel.Text = "Confirmation text:";
            // 
            // confirmationMessage
            // 
            this.confirmationMessage.Location = new System.Drawing.Point(111, 242);
            this.confirmationMessage.Name = "confirmationMessage";
            this.confirmationMessage.Size = new System.Drawing.Size(320, 20);
            this.confirmationMessage.TabIndex = 25;
            // 
            // askForConfirmation
            // 
            this.askForConfirmation.AutoSize = true;
            this.askForConfirmation.Location = new System.Drawing.Point(20, 208);
            this.askForConfirmation.Name = "askForConfirmation";
            this.askForConfirmation.Size = new System.Drawing.Size(129, 17);
            this.askForConfirmation.TabIndex = 24;
            this.askForConfirmation.Text = "Ask For Confirmation?";
            this.askForConfirmation.UseVisualStyleBackColor = true;
            this.askForConfirmation.CheckedChanged += new System.EventHandler(this.askForConfirmation_CheckedChanged);
            // 
            // UrlLocalBrowserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "UrlLocalBrowserControl";
            this.Size = new System.Drawing.Size(600, 288);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        
        #endregion

        private System.Windows.Forms.TextBox urlTBox;
        private System.Windows.Forms.Label urlLabel;
        private System.Windows.Forms.CheckBox hideBrowserChkBox;
        private System.Windows.Forms.CheckBox reuseCallBrowserChkBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox allowedParametersTextBox;
        private System.Windows.Forms.Label activeCallTypeLabel;
        private NumberOriginComboBox activeCallOriginCBox;
        private System.Windows.Forms.Label label2;
        private CallTypeComboBox activeCallTypeCBox;
        private System.Windows.Forms.CheckBox onlyActivateOnMatchedCallerLookupCB;
        private System.Windows.Forms.Label confirmationLabel;
        private System.Windows.Forms.TextBox confirmationMessage;
        private System.Windows.Forms.CheckBox askForConfirmation;
    }
}
