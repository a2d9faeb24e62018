/*
 * Wraps the WPF active-channels view in a Windows Forms MDI child. The designer setup creates an
 * ElementHost inside the inherited panel. The constructor then places the supplied view into that
 * host, filling the panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Switch.AgentOverview.Models;
using Brivevan.Cs.Mod.Switch.Properties;
using Brivevan.Cs.Mod.Switch.Supervisor;

namespace Brivevan.Cs.Mod.Switch.ActiveChannelView.Views
{
    public class ActiveChannelsHost : MdiChildForm
    {
        private ActiveChannelsMainView ActiceChannels;
        private System.Windows.Forms.Integration.ElementHost ActiveChannelsElementHost;
        private System.ComponentModel.IContainer components = null;

        public ActiveChannelsHost(ActiveChannelsMainView activeChannels)
            : base("ActiveChannels")
        {
            // The inherited flag is raised only while the designer setup runs. The element host
            // must exist before SetElementHost uses it.
            InInitializeComponent = true;
            InitializeComponent();
            InInitializeComponent = false;

            ActiceChannels = activeChannels;

            SetElementHost();
            

        }

        public void SetElementHost()
        {
            ActiveChannelsElementHost.Dock = DockStyle.Fill;
            ActiveChannelsElementHost.BackColorTransparent = false;
            // This replaces the null child left by InitializeComponent, so ActiceChannels must
            // already be assigned when this runs.
            ActiveChannelsElementHost.Child = ActiceChannels;
            ActiveChannelsElementHost.AutoSize = true;
        }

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
            ActiveChannelsElementHost = new System.Windows.Forms.Integration.ElementHost();
            panel1.SuspendLayout();
            SuspendLayout();
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(ActiveChannelsElementHost);
            
            panel1.Size = new System.Drawing.Size(398, 380);
            ActiveChannelsElementHost.BackColor = System.Drawing.Color.White;
            ActiveChannelsElementHost.Location = new System.Drawing.Point(0, 0);
            ActiveChannelsElementHost.Name = "AgentViewElementHost";
            ActiveChannelsElementHost.Size = new System.Drawing.Size(300, 300);
            ActiveChannelsElementHost.TabIndex = 0;
            ActiveChannelsElementHost.Child = null;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 400);
            DesignablesSizes = new int[0];

            Name = "ActiveChannelsHost";
            Text = "ActiveChannelsHost";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
