namespace SwitchSocial
{
    partial class SocialWindow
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SocialElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SocialElementHost);
            this.panel1.Size = new System.Drawing.Size(1081, 617);
            // 
            // SocialElementHost
            // 
            this.SocialElementHost.BackColor = System.Drawing.Color.White;
            this.SocialElementHost.Location = new System.Drawing.Point(11, 6);
            this.SocialElementHost.MinimumSize = new System.Drawing.Size(1059, 604);
            this.SocialElementHost.Name = "SocialElementHost";
            this.SocialElementHost.Size = new System.Drawing.Size(1059, 604);
            this.SocialElementHost.TabIndex = 1;
            this.SocialElementHost.Child = null;
            // 
            // SocialWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1083, 637);
            this.DesignablesSizes = new int[0];
            this.MinimumSize = new System.Drawing.Size(1083, 637);
            this.Name = "SocialWindow";
            this.Text = "SocialWindow";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost SocialElementHost;
    }
}
