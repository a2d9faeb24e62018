using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;
using GateKeeper = Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper;

namespace Brivevan.Cs.Mod.Switch.Supervisor
{
    /// <summary>
    /// The supervisor's window of cSupervisor: the agents who share a queue with the operator,
    /// with their state and the channel they are on, and the buttons to listen in on an agent's
    /// channel, change to whisper or barge-in, and leave. The list follows the state machine's
    /// agent changes. IsSupervisor follows the listen-in and barge-in rights of the security
    /// provider. Closing only hides the window, so the menu can show it again.
    /// </summary>
    public class SupervisorMainWindow : Window, INotifyPropertyChanged
    {
        private readonly StateMachine.StateMachine stateMachine;
        private readonly List<UserBase> users;
        private readonly ISupervisorLanguage lang;
        private readonly ListView list = new ListView();
        /// <summary>
        /// Both start false, so IsSupervisor stays false until the security provider answers.
        /// </summary>
        private bool listenIn, bargeIn;

        public event PropertyChangedEventHandler PropertyChanged;

        public SupervisorMainWindow(StateMachine.StateMachine stateMachine, MsSqlHandler sqlHandler, UserBaseProvider userBaseProvider, GateKeeper gateKeeper, List<UserBase> users, ISupervisorLanguage lang, ISecurityProvider securityProvider)
        {
            this.stateMachine = stateMachine;
            this.users = users;
            this.lang = lang;
            Title = lang.WindowTitle;
            Width = 420;
            Height = 320;
            GridView columns = new GridView();
            columns.Columns.Add(new GridViewColumn { Header = lang.ColumnHeaderName, DisplayMemberBinding = new System.Windows.Data.Binding("[0]") });
            columns.Columns.Add(new GridViewColumn { Header = lang.ColumnHeaderStatus, DisplayMemberBinding = new System.Windows.Data.Binding("[1]") });
            columns.Columns.Add(new GridViewColumn { Header = lang.ColumnHeaderChannelInfo, DisplayMemberBinding = new System.Windows.Data.Binding("[2]") });
            list.View = columns;
            list.SelectionMode = SelectionMode.Single;
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(SpyButton(lang.ListenButton, Agent.SpyMode.Listen));
            buttons.Children.Add(SpyButton(lang.WhisperButton, Agent.SpyMode.Whisper));
            buttons.Children.Add(SpyButton(lang.BargeInButton, Agent.SpyMode.Barge));
            Button leave = new Button { Content = lang.StopSpyingButton };
            leave.Click += (s, e) => stateMachine.EndSpy();
            buttons.Children.Add(leave);
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Bottom);
            panel.Children.Add(buttons);
            panel.Children.Add(list);
            Content = panel;
            // Every close is cancelled, so the window and its event subscriptions live on for the
            // next show.
            Closing += (s, e) =>
            {
                e.Cancel = true;
                Hide();
            };
            // Agent changes may come off the UI thread, so the rebuild is queued on the
            // dispatcher.
            stateMachine.AgentChanged += (s, e) => Dispatcher.BeginInvoke(new System.Action(Reload));
            // Each answer keeps the other right as stored at the moment it arrives, so the two
            // answers may come in either order.
            securityProvider.HasAccess(AccessAspect.SupervisorListenIn, allowed => SetRights(allowed, bargeIn));
            securityProvider.HasAccess(AccessAspect.SupervisorBargeIn, allowed => SetRights(listenIn, allowed));
            Reload();
        }

        public bool IsSupervisor
        {
            get { return listenIn || bargeIn; }
        }

        private void SetRights(bool listen, bool barge)
        {
            // PropertyChanged fires only when the combined result flips, not for every right that
            // arrives.
            bool was = IsSupervisor;
            listenIn = listen;
            bargeIn = barge;
            if (was != IsSupervisor)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSupervisor)));
        }

        private Button SpyButton(string text, Agent.SpyMode mode)
        {
            Button button = new Button { Content = text };
            button.Click += (s, e) => Spy(mode);
            return button;
        }

        /// <summary>
        /// Listens in on the selected agent's channel, or changes the mode of the spy session
        /// that runs already.
        /// </summary>
        private void Spy(Agent.SpyMode mode)
        {
            // Rows are object arrays of name, status, channel info and channel. With no selection,
            // or a row without a channel, nothing happens.
            ChannelData channel = (list.SelectedItem as object[])?[3] as ChannelData;
            if (channel == null)
                return;
            // With no session running a new one is linked; otherwise only the mode of the running
            // session changes.
            if (stateMachine.SpyMode == Agent.SpyMode.None)
                stateMachine.LinkSpy(channel.ZyTag, mode);
            else
                stateMachine.SetSpyMode(channel.ZyTag, mode);
        }

        private void Reload()
        {
            List<ChannelData> channels = stateMachine.Channels;
            List<object[]> rows = new List<object[]>();
            foreach (UserBase user in users)
            {
                AgentData agent;
                bool known = stateMachine.GetAgent(user.Dn, out agent);
                // An agent's channel is the first one it owns; a user the state machine does not
                // know gets no channel and the offline text.
                ChannelData channel = known ? channels.FirstOrDefault(c => c.Owner == agent.AgentId) : null;
                string status = known ? agent.State.ToString() : lang.Offline;
                // The channel's name, or its extension when the name is empty.
                string info = channel == null ? "" : string.IsNullOrEmpty(channel.Name) ? channel.Extension : channel.Name;
                rows.Add(new object[] { user.DisplayName, status, info, channel });
            }
            // A new list every time, so the selection is reset on each reload.
            list.ItemsSource = rows;
        }
    }
}
