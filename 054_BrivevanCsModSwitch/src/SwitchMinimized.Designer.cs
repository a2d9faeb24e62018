namespace Brivevan.Cs.Mod.Switch
{
    partial class SwitchMinimized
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwitchMinimized));
            this.channelCard = new Brivevan.Cs.Mod.Switch.ActiveChannelView.Views.ChannelCard();
            this.wpfHost = new System.Windows.Forms.Integration.ElementHost();
            this.topPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.restoreButton = new System.Windows.Forms.Button();
            this.flavorText = new System.Windows.Forms.Label();
            this.helpLabel = new System.Windows.Forms.Label();
            this.activateButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Size = new System.Drawing.Size(350, 210);
            this.panel1.Controls.Add(this.topPanel);
            this.panel1.Controls.Add(this.bottomPanel);
            // 
            // wpfHost
            // 
            this.wpfHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wpfHost.Name = "wpfHost";
            this.wpfHost.Size = new System.Drawing.Size(350, 135);
            this.wpfHost.TabStop = false;
            this.wpfHost.Text = "ChannelCard";
            this.wpfHost.Child = this.channelCard;
            // 
            // flavorText
            // 
            this.flavorText.BackColor = System.Drawing.Color.Transparent;
            this.flavorText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flavorText.ForeColor = System.Drawing.Color.Gray;
            this.flavorText.Location = new System.Drawing.Point(0, 90);
            this.flavorText.Name = "flavaFlav";
            this.flavorText.Size = new System.Drawing.Size(350, 14);
            this.flavorText.TabStop = false;
            this.flavorText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.flavorText.Visible = false;
            this.flavorText.Text = "No calls";
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.Transparent;
            this.topPanel.Controls.Add(this.wpfHost);
            this.topPanel.Controls.Add(this.flavorText);
            this.topPanel.Padding = new System.Windows.Forms.Padding(30, 30, 20, 20);
            this.topPanel.Size = new System.Drawing.Size(350, 135);
            this.topPanel.Name = "topPanel";
            this.topPanel.TabStop = false;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.restoreButton);
            this.bottomPanel.Controls.Add(this.helpLabel);
            this.bottomPanel.Controls.Add(this.activateButton);
            this.bottomPanel.Location = new System.Drawing.Point(13, 65);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(350, 50);
            this.bottomPanel.TabStop = false;
            // 
            // restoreButton
            // 
            this.restoreButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Location = new System.Drawing.Point(254, 4);
            this.restoreButton.Size = new System.Drawing.Size(96, 23);
            this.restoreButton.Text = "Restore Switch";
            this.restoreButton.UseVisualStyleBackColor = true;
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            this.restoreButton.TabStop = false;
            // 
            // helpLabel
            // 
            this.helpLabel.AutoSize = true;
            this.helpLabel.BackColor = System.Drawing.Color.Transparent;
            this.helpLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpLabel.ForeColor = System.Drawing.Color.Gray;
            this.helpLabel.Location = new System.Drawing.Point(1, 32);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new System.Drawing.Size(278, 14);
            this.helpLabel.TabStop = false;
            this.helpLabel.Text = "Choose \"Pick\" to restore the window and handle the call";
            // 
            // activateButton
            // 
            this.activateButton.BackColor = System.Drawing.Color.Transparent;
            this.activateButton.Location = new System.Drawing.Point(0, 4);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new System.Drawing.Size(96, 23);
            this.activateButton.Text = "Open";
            this.activateButton.TabStop = false;
            this.activateButton.UseVisualStyleBackColor = false;
            this.activateButton.Click += new System.EventHandler(this.activateButton_Click);
            // 
            // SwitchMinimized
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CloseButton = false;
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.HideToolStrip = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximizeButton = false;
            this.MinimizeBox = false;
            this.MinimizeButton = false;
            this.Name = "SwitchMinimized";
            this.Resizeable = false;
            this.ShowInTaskbar = false;
            this.Text = "Brivevan Attendant Console";
            this.TopMost = true;
            this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.WindowIcon")));
            this.panel1.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button activateButton;
        private System.Windows.Forms.Integration.ElementHost wpfHost;
        private Brivevan.Cs.Mod.Switch.ActiveChannelView.Views.ChannelCard channelCard;
        private System.Windows.Forms.Label flavorText;
        private System.Windows.Forms.Label helpLabel;
        private System.Windows.Forms.Button restoreButton;
    }
}
