using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Switch.Supervisor;
using Brivevan.Cs.Mod.User;
using GateKeeper = Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper;

namespace Brivevan.Cs.Plugins.Switch
{
    /// <summary>
    /// The supervisor's window of cSupervisor: the agents who share a queue with the operator,
    /// with their state and the channel they are on, and the buttons to listen in on an agent's
    /// channel, change to whisper or barge-in, and leave. The list follows the state machine's
    /// agent changes.
    /// </summary>
    public class SupervisorMainWindow : Brivevan.Cs.Mod.Form.MdiChildForm
    {
        private readonly StateMachine.StateMachine stateMachine;
        private readonly List<UserBase> users;
        private readonly ISupervisorLanguage lang;
        private readonly ListView list = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, Dock = DockStyle.Fill };

        public SupervisorMainWindow(StateMachine.StateMachine stateMachine, MsSqlHandler sqlHandler, UserBaseProvider userBaseProvider, GateKeeper gateKeeper, List<UserBase> users, ISupervisorLanguage lang, ISecurityProvider securityProvider)
            : base("SupervisorMainWindow")
        {
            this.stateMachine = stateMachine;
            this.users = users;
            this.lang = lang;
            Name = "SupervisorMainWindow";
            Text = lang.WindowTitle;
            ClientSize = new System.Drawing.Size(420, 320);
            list.Columns.Add(lang.ColumnHeaderName, 150);
            list.Columns.Add(lang.ColumnHeaderStatus, 100);
            list.Columns.Add(lang.ColumnHeaderChannelInfo, 150);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.Add(SpyButton(lang.ListenButton, Agent.SpyMode.Listen));
            buttons.Controls.Add(SpyButton(lang.WhisperButton, Agent.SpyMode.Whisper));
            buttons.Controls.Add(SpyButton(lang.BargeInButton, Agent.SpyMode.Barge));
            Button leave = new Button { Text = lang.StopSpyingButton, AutoSize = true };
            leave.Click += (s, e) => stateMachine.EndSpy();
            buttons.Controls.Add(leave);
            panel1.Controls.Add(list);
            panel1.Controls.Add(buttons);
            stateMachine.AgentChanged += (s, e) => Reload();
            Reload();
        }

        private Button SpyButton(string text, Agent.SpyMode mode)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) => Spy(mode);
            return button;
        }

        /// <summary>
        /// Listens in on the selected agent's channel, or changes the mode of the spy session
        /// that runs already.
        /// </summary>
        private void Spy(Agent.SpyMode mode)
        {
            ChannelData channel = list.SelectedItems.Count == 1 ? list.SelectedItems[0].Tag as ChannelData : null;
            if (channel == null)
                return;
            if (stateMachine.SpyMode == Agent.SpyMode.None)
                stateMachine.LinkSpy(channel.ZyTag, mode);
            else
                stateMachine.SetSpyMode(channel.ZyTag, mode);
        }

        private void Reload()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Reload));
                return;
            }
            List<ChannelData> channels = stateMachine.Channels;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (UserBase user in users)
            {
                AgentData agent;
                bool known = stateMachine.GetAgent(user.Dn, out agent);
                ChannelData channel = known ? channels.FirstOrDefault(c => c.Owner == agent.AgentId) : null;
                string status = known ? agent.State.ToString() : lang.Offline;
                string info = channel == null ? "" : string.IsNullOrEmpty(channel.Name) ? channel.Extension : channel.Name;
                list.Items.Add(new ListViewItem(new[] { user.DisplayName, status, info }) { Tag = channel });
            }
            list.EndUpdate();
        }
    }
}
