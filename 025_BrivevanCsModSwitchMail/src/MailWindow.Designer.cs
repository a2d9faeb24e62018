namespace Brivevan.Cs.Mod.SwitchMail
{
    partial class MailWindow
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
            this.MailElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MailElementHost);
            // 
            // MailElementHost
            // 
            this.MailElementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MailElementHost.Name = "MailElementHost";
            this.MailElementHost.Child = null;
            // 
            // MailWindow
            // 
            this.ClientSize = new System.Drawing.Size(1083, 637);
            this.DesignablesSizes = new int[0];
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "MailWindow";
            this.Text = "MailWindow";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Integration.ElementHost MailElementHost;
    }
}
