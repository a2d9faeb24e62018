/*
 * Hosts one tab per handled XMPP chat. Each tab keeps its ChannelData in Tag, and ActiveChat reads
 * it from the selected tab, so every button acts on the chat in front. State machine channel
 * events are moved onto the dispatcher before tabs are added, updated or removed, and each batch
 * ends by refreshing the info panel. The constructor localizes the child controls, loads the
 * standard messages and hooks the lookup, ban and channel events. Transfer targets are fetched
 * fresh each time the target list opens.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Brivevan.Common.Chat.Interface;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch;
using StateMachine.StateMachineEvents;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;

namespace Brivevan.Cs.Mod.SwitchChat
{
    /// <summary>
    /// The agent's XMPP chats, one tab each while the chat is handled, with the customer's details,
    /// standard messages, transfer, end, lookup and ban for the chat in front.
    /// </summary>
    public partial class ChatWindowControl : UserControl, INotifyPropertyChanged
    {
        public interface ILanguage
        {
            string NoActiveChat { get; }
            string LookupTooltip { get; }
            string Send { get; }
            string FindStandardMessage { get; }
            string ContextMenuTextInsert { get; }
            string ContextMenuTextCopy { get; }
            string ChooseTransferTarget { get; }
            string Transfer { get; }
            string End { get; }
            string BanTitle { get; }
            string BanMessage { get; }
            string BanSuccess { get; }
            string BanFailed { get; }
        }

        const string logId = "ChatWindowControl";
        private readonly ChatWindow host;
        private readonly StateMachine.StateMachine stateMachine;
        private readonly StandardChatMessageManager standardchatmessagemanager;
        private readonly ILanguage lang;
        private readonly ChatUserProxy chatUserProxy;
        private readonly GateKeeper gatekeeper;
        private readonly ICallerLookup callerLookup;
        /// <summary>
        /// Replaced as a whole by the setter, which raises the property change so bindings pick up
        /// the new list.
        /// </summary>
        private ObservableCollection<TransferTarget> transfertargets = new ObservableCollection<TransferTarget>();

        public event PropertyChangedEventHandler PropertyChanged;

        public ChatWindowControl(ChatWindow host, StateMachine.StateMachine stateMachine,
            StandardChatMessageManager standardchatmessagemanager, ILanguage langconf, ChatUserProxy chatUserProxy,
            GateKeeper gatekeeper, ICallerLookup callerLookup)
        {
            InitializeComponent();
            this.host = host;
            this.stateMachine = stateMachine;
            this.standardchatmessagemanager = standardchatmessagemanager;
            lang = langconf;
            this.chatUserProxy = chatUserProxy;
            this.gatekeeper = gatekeeper;
            this.callerLookup = callerLookup;

            // Set as resources so the XAML can show the localized button texts.
            Resources["EndButtonText"] = lang.End;
            Resources["TransferButtonText"] = lang.Transfer;
            Resources["ChooseTransferTarget"] = lang.ChooseTransferTarget;
            ChatInfo.Localize(lang.NoActiveChat, lang.LookupTooltip);
            StandardChatMessage.Localize(lang.Send, lang.FindStandardMessage, lang.ContextMenuTextInsert, lang.ContextMenuTextCopy);
            // The messages are copied into an array here and copied again whenever the manager
            // reports a change.
            StandardChatMessage.Messages = standardchatmessagemanager.Messages.ToArray();
            StandardChatMessage.MessageSeparator = standardchatmessagemanager.MessageSeparator;
            StandardChatMessage.InsertMessage += StandardChatMessage_InsertMessage;
            // The refresh runs through the dispatcher so the control is updated on its UI thread.
            standardchatmessagemanager.MessagesChanged += (s, e) => Dispatcher.BeginInvoke(new Action(() =>
                StandardChatMessage.Messages = standardchatmessagemanager.Messages.ToArray()));

            // A click with no chat in front does nothing.
            ChatInfo.LookupButton.Click += (s, e) => { if (ActiveChat != null) callerLookup.ClickLookup(ActiveChat); };
            ChatInfo.BanButton.Click += BanButton_Click;
            stateMachine.ChannelsChanged += ChannelsChanged;
        }

        /// <summary>
        /// Dispatcher.Invoke lets callers on other threads, such as ChatWindow.RestoreChatWindow,
        /// read the tab count. The call waits for the UI thread.
        /// </summary>
        internal bool HasChats => Dispatcher.Invoke(() => ChatTabs.Items.Count > 0);

        public ObservableCollection<TransferTarget> TransferTargets
        {
            get { return transfertargets; }
            set
            {
                transfertargets = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("TransferTargets"));
            }
        }

        /// <summary>
        /// Null when no tab is selected or the selected tab's Tag is not a ChannelData.
        /// </summary>
        private ChannelData ActiveChat => (ChatTabs.SelectedItem as TabItem)?.Tag as ChannelData;

        /// <summary>
        /// An XMPP chat gets its tab when it is handled and loses it when it is removed; a removal
        /// carries only the ZyTag. The window is shown with the first tab.
        /// </summary>
        private void ChannelsChanged(object sender, ChannelsChangedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                foreach (var channel in e.Channels)
                {
                    // The tab is found through the channel's Equals against the stored
                    // ChannelData.
                    var tab = ChatTabs.Items.OfType<TabItem>().FirstOrDefault(t => channel.Equals(t.Tag as ChannelData));
                    if (e.EventType == ChannelEventType.Removed)
                    {
                        if (tab != null)
                            ChatTabs.Items.Remove(tab);
                    }
                    else if (channel.Type == ChannelType.Xmpp && channel.State == ChannelState.Handling && tab == null)
                    {
                        Log.LogOkLowLevel(logId, $"New chat {channel.ZyTag} from {channel.Extension}");
                        tab = new TabItem
                        {
                            Header = string.IsNullOrEmpty(channel.Name) ? channel.Extension : channel.Name,
                            Tag = channel,
                            Content = new ZyChatWindow(channel, chatUserProxy)
                        };
                        ChatTabs.Items.Add(tab);
                        // A new chat is brought to the front, and the host window is shown on
                        // every new tab.
                        ChatTabs.SelectedItem = tab;
                        host.Show();
                    }
                    else if (tab != null)
                    {
                        // The stored channel is replaced so ActiveChat and the info panel use its
                        // latest state.
                        tab.Tag = channel;
                    }
                }
                // Runs once per batch, after all the channels in the event are applied.
                ShowInformation();
            }));
        }

        private void ChatTabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from selectors inside the tabs, so only the tab
            // control's own changes refresh the info panel.
            if (e.OriginalSource == ChatTabs)
                ShowInformation();
        }

        private void ShowInformation()
        {
            var chat = ActiveChat;
            // With no chat in front, only Channel is cleared; the other info fields and buttons
            // are not touched.
            ChatInfo.Channel = chat;
            if (chat != null)
            {
                ChatInfo.SetInformation(chat.GetFullChannelInfo());
                ChatInfo.LookupButton.IsEnabled = callerLookup.HasLookup(chat);
                ChatInfo.BanButton.Visibility = Visibility.Visible;
            }
        }

        /// <summary>Sends the chosen standard message in the chat in front.</summary>
        private void StandardChatMessage_InsertMessage(object sender, StandardMessageEventArgs e)
        {
            // With no chat in front, no tab content is found and nothing is sent.
            var chat = ActiveChat;
            ((ChatTabs.SelectedItem as TabItem)?.Content as ZyChatWindow)?.InsertMessage(e.Messsage, chat?.ZyTag);
        }

        /// <summary>Offers the active agents who take XMPP chats and the public chat queues but the chat's own.</summary>
        private void TransferTargetBox_DropDownOpened(object sender, EventArgs e)
        {
            // The queue is read before the asynchronous calls, so the filter uses the chat that
            // was in front when the list opened.
            var queueName = ActiveChat?.Queue;
            // Queues are requested only after the agents have been returned, and the list is built
            // from both answers together.
            stateMachine.GetAllAgents(delegate (GateKeeperResult agentsResult, List<AgentData> agents)
            {
                stateMachine.GetAllQueues(delegate (GateKeeperResult queuesResult, QueuesAdded queues)
                {
                    // Only active agents with XMPP chat enabled are offered, and the own agent is
                    // excluded.
                    var targets = agents
                        .Where(a => a.Workstate == WorkState.Active && a.XmppChatEnabled && a.AgentId != stateMachine.OwnAgentId)
                        .Select(a => new TransferTarget(a))
                        .Concat(queues.Queues.Where(q => q.IsChatQueue && q.IsPublic && q.Name != queueName).Select(q => new TransferTarget(q)));
                    // OrderBy on a bool puts false before true, so queues come first and agents
                    // after them, each group sorted by display name.
                    TransferTargets = new ObservableCollection<TransferTarget>(
                        targets.OrderBy(t => t.TransferType == TransferTarget.TransferTargetType.Agent).ThenBy(t => t.DisplayName));
                });
            });
        }

        private void TransferButton_Click(object sender, RoutedEventArgs e)
        {
            var chat = ActiveChat;
            var target = TransferTargetBox.SelectedItem as TransferTarget;
            // Without both a chat and a target, nothing is transferred.
            if (chat == null || target == null)
                return;
            if (target.TransferType == TransferTarget.TransferTargetType.Agent)
                stateMachine.TransferChatToAgent(target.Agent, chat);
            else
                stateMachine.TransferChatToQueue(target.Queue, chat);
            // The choice is cleared after each transfer, so the next transfer needs a new
            // selection.
            TransferTargetBox.SelectedIndex = -1;
        }

        private void EndButton_Click(object sender, RoutedEventArgs e)
        {
            // Ends whichever chat is in front when the button is clicked.
            stateMachine.EndChat(ActiveChat);
        }

        /// <summary>After the agent confirms, bans the customer of the chat in front from web chat.</summary>
        private void BanButton_Click(object sender, RoutedEventArgs e)
        {
            var chat = ActiveChat;
            if (chat == null)
                return;
            // The dialog is modal and anything other than Yes cancels the ban.
            var dialog = new MdiMessageBoxDialog(lang.BanMessage, lang.BanTitle, System.Windows.Forms.MessageBoxButtons.YesNo);
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                return;
            // The ban is made by the chat's extension, and the result arrives in a callback.
            gatekeeper.WebChat.Ban(chat.Extension, result =>
            {
                Log.LogOkLowLevel(logId, $"Ban {chat.Extension}: {result}");
                // The result text is set through the dispatcher so the label is updated on the UI
                // thread.
                Dispatcher.BeginInvoke(new Action(() => ChatInfo.ErrorText1.Text = result.Ok ? lang.BanSuccess : lang.BanFailed));
            });
        }
    }
}
