using Brivevan.Cs.Mod.Switch.IncomingChannelsOverview.Views;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// MDI child window that shows the incoming channels overview (WPF) of
    /// cIncomingChannelsOverview, in the manner of QueueOverviewHost.
    /// </summary>
    public class IncomingChannelsHost : Brivevan.Cs.Mod.Form.MdiChildForm
    {
        private readonly System.Windows.Forms.Integration.ElementHost elementHost = new System.Windows.Forms.Integration.ElementHost();

        public IncomingChannelsHost(IncomingChannelsMainView mainView) : base("IncomingChannelsHost")
        {
            Name = "IncomingChannelsHost";
            ClientSize = new System.Drawing.Size(400, 400);
            elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            elementHost.Child = mainView;
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(elementHost);
            AllowKeyboardRedirect = false;
        }
    }
}
