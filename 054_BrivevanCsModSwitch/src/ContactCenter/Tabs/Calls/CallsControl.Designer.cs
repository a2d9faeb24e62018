namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls
{
    partial class CallsControl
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
            this.outnamevalueLabel = new System.Windows.Forms.Label();
            this.outnumbervalueLabel = new System.Windows.Forms.Label();
            this.outnumberkeyLabel = new System.Windows.Forms.Label();
            this.outnamekeyLabel = new System.Windows.Forms.Label();
            this.historyLabel = new System.Windows.Forms.Label();
            this.lookupLabel = new System.Windows.Forms.Label();
            this.callInfoLocalLogger1 = new Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls.CallInfoLocalLogger();
            this.offeredCallControl = new Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls.OfferedCallControl();
            this.SuspendLayout();
            // 
            // outnamevalueLabel
            // 
            this.outnamevalueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.outnamevalueLabel.AutoEllipsis = true;
            this.outnamevalueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outnamevalueLabel.Location = new System.Drawing.Point(158, 186);
            this.outnamevalueLabel.Name = "outnamevalueLabel";
            this.outnamevalueLabel.Size = new System.Drawing.Size(113, 13);
            this.outnamevalueLabel.TabIndex = 20;
            this.outnamevalueLabel.Text = "label15";
            this.outnamevalueLabel.Visible = false;
            // 
            // outnumbervalueLabel
            // 
            this.outnumbervalueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.outnumbervalueLabel.AutoEllipsis = true;
            this.outnumbervalueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outnumbervalueLabel.Location = new System.Drawing.Point(158, 204);
            this.outnumbervalueLabel.Name = "outnumbervalueLabel";
            this.outnumbervalueLabel.Size = new System.Drawing.Size(113, 13);
            this.outnumbervalueLabel.TabIndex = 21;
            this.outnumbervalueLabel.Text = "label16";
            this.outnumbervalueLabel.Visible = false;
            // 
            // outnumberkeyLabel
            // 
            this.outnumberkeyLabel.AutoSize = true;
            this.outnumberkeyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outnumberkeyLabel.Location = new System.Drawing.Point(14, 204);
            this.outnumberkeyLabel.Name = "outnumberkeyLabel";
            this.outnumberkeyLabel.Size = new System.Drawing.Size(50, 13);
            this.outnumberkeyLabel.TabIndex = 19;
            this.outnumberkeyLabel.Text = "Number";
            this.outnumberkeyLabel.Visible = false;
            // 
            // outnamekeyLabel
            // 
            this.outnamekeyLabel.AutoSize = true;
            this.outnamekeyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outnamekeyLabel.Location = new System.Drawing.Point(14, 186);
            this.outnamekeyLabel.Name = "outnamekeyLabel";
            this.outnamekeyLabel.Size = new System.Drawing.Size(39, 13);
            this.outnamekeyLabel.TabIndex = 18;
            this.outnamekeyLabel.Text = "Name";
            this.outnamekeyLabel.Visible = false;
            // 
            // historyLabel
            // 
            this.historyLabel.AutoSize = true;
            this.historyLabel.BackColor = System.Drawing.Color.Black;
            this.historyLabel.ForeColor = System.Drawing.Color.White;
            this.historyLabel.Location = new System.Drawing.Point(140, 164);
            this.historyLabel.Name = "historyLabel";
            this.historyLabel.Size = new System.Drawing.Size(79, 13);
            this.historyLabel.TabIndex = 24;
            this.historyLabel.Text = "HistoryShortcut";
            // 
            // lookupLabel
            // 
            this.lookupLabel.AutoSize = true;
            this.lookupLabel.BackColor = System.Drawing.Color.Black;
            this.lookupLabel.ForeColor = System.Drawing.Color.White;
            this.lookupLabel.Location = new System.Drawing.Point(14, 164);
            this.lookupLabel.Name = "lookupLabel";
            this.lookupLabel.Size = new System.Drawing.Size(83, 13);
            this.lookupLabel.TabIndex = 23;
            this.lookupLabel.Text = "LookupShortcut";
            // 
            // callInfoLocalLogger1
            // 
            this.callInfoLocalLogger1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.callInfoLocalLogger1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.callInfoLocalLogger1.Location = new System.Drawing.Point(7, 228);
            this.callInfoLocalLogger1.Name = "callInfoLocalLogger1";
            this.callInfoLocalLogger1.Size = new System.Drawing.Size(264, 41);
            this.callInfoLocalLogger1.TabIndex = 22;
            // 
            // offeredCallControl
            // 
            this.offeredCallControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.offeredCallControl.AnswerShortcut = "AnswerShortcut";
            this.offeredCallControl.Location = new System.Drawing.Point(0, 0);
            this.offeredCallControl.LoggedIn = false;
            this.offeredCallControl.Name = "offeredCallControl";
            this.offeredCallControl.PlaybackShortcut = "PlaybackShortcut";
            this.offeredCallControl.PromptForReasonCodeCallback = false;
            this.offeredCallControl.Size = new System.Drawing.Size(276, 5);
            this.offeredCallControl.TabIndex = 17;
            // 
            // CallsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.historyLabel);
            this.Controls.Add(this.lookupLabel);
            this.Controls.Add(this.callInfoLocalLogger1);
            this.Controls.Add(this.outnamevalueLabel);
            this.Controls.Add(this.offeredCallControl);
            this.Controls.Add(this.outnumbervalueLabel);
            this.Controls.Add(this.outnumberkeyLabel);
            this.Controls.Add(this.outnamekeyLabel);
            this.Name = "CallsControl";
            this.Size = new System.Drawing.Size(279, 274);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label outnamevalueLabel;
        private OfferedCallControl offeredCallControl;
        private System.Windows.Forms.Label outnumbervalueLabel;
        private System.Windows.Forms.Label outnumberkeyLabel;
        private System.Windows.Forms.Label outnamekeyLabel;
        private CallInfoLocalLogger callInfoLocalLogger1;
        private System.Windows.Forms.Label historyLabel;
        private System.Windows.Forms.Label lookupLabel;
    }
}
