using Brivevan.Cs.Mod.Switch.AgentOverview.Views;

namespace Brivevan.Cs.Plugins.Zydesk.Switch
{
    /// <summary>
    /// MDI child window that shows the agent overview (WPF) of cAgentOverview, in the manner of
    /// QueueOverviewHost. The name is the one the main window's Gantt checks for.
    /// </summary>
    public class AgentOverviewHost : Brivevan.Cs.Mod.Form.MdiChildForm
    {
        private readonly System.Windows.Forms.Integration.ElementHost elementHost = new System.Windows.Forms.Integration.ElementHost();

        public AgentOverviewHost(AgentOverviewMainView agentOverview) : base("AgentOverviewHost")
        {
            Name = "AgentOverviewHost";
            Text = "AgentOverviewHost";
            ClientSize = new System.Drawing.Size(400, 400);
            elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            elementHost.Child = agentOverview;
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(elementHost);
            AllowKeyboardRedirect = false;
        }
    }
}
