namespace Brivevan.Cs.Mod.SwitchChat
{
    partial class ChatWindow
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
            this.ChatElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ChatElementHost);
            // 
            // ChatElementHost
            // 
            this.ChatElementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChatElementHost.Name = "ChatElementHost";
            this.ChatElementHost.Child = null;
            // 
            // ChatWindow
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.DesignablesSizes = new int[0];
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "ChatWindow";
            this.Text = "ChatWindow";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Integration.ElementHost ChatElementHost;
    }
}
