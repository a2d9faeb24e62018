/*
 * Windows Forms MDI child window that embeds the WPF queue overview view. The designer code places
 * an ElementHost inside the inherited panel1 with no child. The constructor then puts the given
 * view into that host and docks it to fill.
 */
using Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels;

namespace Brivevan.Cs.Mod.Switch.QueueOverview.Views
{
    public class QueueOverviewHost : Brivevan.Cs.Mod.Form.MdiChildForm
    {
        private System.ComponentModel.IContainer components = null;
        private QueueOverviewMainView QueueOverview;
        private System.Windows.Forms.Integration.ElementHost QueueViewElementHost;

        public QueueOverviewHost(QueueOverviewMainView queueOverview) : base("QueueOverviewHost")
        {
            // The flag is raised only while InitializeComponent runs and is lowered right after
            // it.
            InInitializeComponent = true;
            InitializeComponent();
            InInitializeComponent = false;
            QueueOverview = queueOverview;
            // Must run after the view is assigned, because it puts that view into the host, which
            // InitializeComponent left empty.
            SetElementHost();
            AllowKeyboardRedirect = false;
        }

        private void SetElementHost()
        {
            QueueViewElementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            QueueViewElementHost.BackColorTransparent = false;
            QueueViewElementHost.Child = QueueOverview;
            QueueViewElementHost.AutoSize = true;
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            this.QueueViewElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.QueueViewElementHost);
            this.panel1.Size = new System.Drawing.Size(398, 380);
            // 
            // AgentViewElementHost
            // 
            this.QueueViewElementHost.BackColor = System.Drawing.Color.White;
            this.QueueViewElementHost.Location = new System.Drawing.Point(0, 0);
            this.QueueViewElementHost.Name = "AgentViewElementHost";
            this.QueueViewElementHost.Size = new System.Drawing.Size(300, 300);
            this.QueueViewElementHost.TabIndex = 0;
            this.QueueViewElementHost.Child = null;
            // 
            // QueueOverviewHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.DesignablesSizes = new int[0];
            this.Name = "QueueOverviewHost";
            this.Text = "QueueOverviewHost";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
