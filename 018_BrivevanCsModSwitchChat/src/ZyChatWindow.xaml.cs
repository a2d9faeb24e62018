/*
 * WPF control for one chat channel. It subscribes to the shared chat handler's events, filters
 * them by its channel id, and keeps a timestamp-ordered observable list of messages that the view
 * binds to. Handler callbacks pass their list and control changes through Dispatcher.BeginInvoke,
 * while outgoing keyboard messages are sent on the thread pool. Subscription waits until the proxy
 * is logged in. Closing the chat unsubscribes once, disables input and appends a system line; a
 * close event, the own state becoming Left, or removal of the own user each trigger it. Owners are
 * told about readiness and new messages through ConversationReadyEvent and MessageReceivedEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using Brivevan.Cs.Lib.Data;
using Brivevan.Common.Chat.Interface;
using EventArguments = Brivevan.Common.Chat.Interface.EventArguments;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;
using Message = Brivevan.Common.Domain.Model.Infrastructure.Chat.Response.Message;
using System.Windows.Input;
using System.Windows.Media.Animation;
using MessageReceived = Brivevan.Common.Domain.Model.Infrastructure.Chat.Event.MessageReceived;


namespace Brivevan.Cs.Mod.SwitchChat
{
    /// <summary>
    /// Interaction logic for ZyChatWindow.xaml
    /// </summary>
    public partial class ZyChatWindow : UserControl
    {
        #region logging
        private const string logid = "xmppChatWindow";
        #endregion

        private readonly string chatId;
        private readonly string customerChatUri;
        private readonly ChatUserProxy chatUserProxy;
        /// <summary>
        /// Name and role of each participant added to this chat. getSource reads it to tell
        /// moderators and known participants from unknown senders, and both reading and writing
        /// happen in dispatched code.
        /// </summary>
        private readonly List<Tuple<string, ParticipantRole>> participantRoles;

        // event for message received
        public event MessageReceivedDelegate MessageReceivedEvent;
        // event for new conversations
        public event NewConversationDelegate ConversationReadyEvent;

        /// <summary>
        /// Stays Channel until an invite for this chat sets it. It is used for every send and for
        /// the closing system message.
        /// </summary>
        private ChatType chatType = ChatType.Channel;

        public ObservableCollection<ChatMessage> Messages { get; set; }
        /// <summary>
        /// Guards OnChatClosed so that teardown runs only once per subscription.
        /// </summary>
        bool chatClosed = false;

        public ZyChatWindow(ChannelData chat, ChatUserProxy chatUserProxy)
        {
            InitializeComponent();
            // Binding to itself lets the XAML reach Messages directly.
            this.DataContext = this;
            chatId = chat.ChannelId;
            customerChatUri = chat.Extension;
            Messages = new ObservableCollection<ChatMessage>();
            participantRoles = new List<Tuple<string, ParticipantRole>>(3);
            this.chatUserProxy = chatUserProxy;

            InputTextBox.KeyDown += InputTextBox_KeyDown;

            Loaded += ZyChatWindow_Loaded;

            // If the proxy is not logged in yet, subscription waits for a ConnectionChanged that
            // reports a login.
            if (chatUserProxy.LoggedIn)
            {
                SubscribeToEvents();
            }
            else
            {
                chatUserProxy.ConnectionChanged += chatUserProxy_ConnectionChanged;
            }

            // Every add, replace or insert scrolls the view.
            Messages.CollectionChanged += Messages_CollectionChanged;
        }


        /// <summary>
        /// Stays attached after subscribing, so each later login subscribes again. Only
        /// OnChatClosed removes it.
        /// </summary>
        private void chatUserProxy_ConnectionChanged(object sender, EventArgs e)
        {
            if (chatUserProxy.LoggedIn)
            {
                SubscribeToEvents();
            }
        }

        private void SubscribeToEvents()
        {
            // Reopening the guard lets OnChatClosed tear down this new subscription.
            chatClosed = false;
            // Removing before adding keeps repeated calls from attaching handlers twice.
            chatUserProxy.ChatUserHandler.MessageReceived -= chatUserHandler_MessageReceived;
            chatUserProxy.ChatUserHandler.ChatInvite -= chatUserHandler_ChatInvite;
            chatUserProxy.ChatUserHandler.ParticipantChanged -= ChatUserHandler_ParticipantChanged;
            chatUserProxy.ChatUserHandler.ChatClosed -= ChatUserHandler_ChatClosed;
            chatUserProxy.ChatUserHandler.OwnChatStateChanged -= ChatUserHandler_OwnChatStateChanged;

            chatUserProxy.ChatUserHandler.MessageReceived += chatUserHandler_MessageReceived;
            chatUserProxy.ChatUserHandler.ChatInvite += chatUserHandler_ChatInvite;
            chatUserProxy.ChatUserHandler.ParticipantChanged += ChatUserHandler_ParticipantChanged;
            chatUserProxy.ChatUserHandler.ChatClosed += ChatUserHandler_ChatClosed;

            chatUserProxy.ChatUserHandler.OwnChatStateChanged += ChatUserHandler_OwnChatStateChanged;
        }

        private void ChatUserHandler_OwnChatStateChanged(object sender, EventArguments.ChatEventArgs<OwnChatStateChanged> e)
        {    
            // Only this chat's state changes count, and only the Left state closes the window's
            // chat.
            if (e.Body.Target == this.chatId)
            {
                // if the endpoint left the chat
                if (e.Body.UserChatState == UserChatState.Left)
                {
                    OnChatClosed();
                }
            }
        }

        private void ChatUserHandler_ChatClosed(object sender, EventArguments.ChatEventArgs<ChatClosed> e)
        {
            if (e.Body.Target == this.chatId)
            {
                OnChatClosed();
            }
        }

        /// <summary>
        /// May be called from handler threads. The flag makes repeated calls return early.
        /// Detaching ConnectionChanged means a later login no longer resubscribes this window. The
        /// UI changes are dispatched because they touch controls and the bound list.
        /// </summary>
        private void OnChatClosed()
        {
            if (chatClosed) return;
            chatClosed = true;

            chatUserProxy.ChatUserHandler.MessageReceived -= chatUserHandler_MessageReceived;
            chatUserProxy.ChatUserHandler.ChatInvite -= chatUserHandler_ChatInvite;
            chatUserProxy.ChatUserHandler.ParticipantChanged -= ChatUserHandler_ParticipantChanged;
            chatUserProxy.ChatUserHandler.ChatClosed -= ChatUserHandler_ChatClosed;
            chatUserProxy.ChatUserHandler.OwnChatStateChanged -= ChatUserHandler_OwnChatStateChanged;

            chatUserProxy.ConnectionChanged -= chatUserProxy_ConnectionChanged;

            Dispatcher.BeginInvoke(new Action(() =>
            {
                InputTextBox.Text = "";
                InputTextBox.IsEnabled = false;
                // The closing line is appended directly instead of going through InsertMessage. It
                // therefore skips timestamp ordering, hides the name and raises no
                // MessageReceivedEvent.
                Messages.Add(new ChatMessage(new Message() { Text = "Chat ended", Timestamp = DateTime.Now, Type = chatType }, ChatMessage.Source.System) { ShowName = false });
            }));
        }

        private void Messages_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ChatView.ScrollIntoView(ChatView.Items.Count - 1);
        }



        private void ChatUserHandler_ParticipantChanged(object sender, EventArguments.ChatEventArgs<ParticipantChanged> e)
        {
            if (e.Body.Target == this.chatId)
            {
                // Dispatched so participantRoles changes only on the same dispatcher where
                // getSource reads it.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    var ev = e.Body;
                    switch (ev.Action)
                    {
                        case ParticipantChangedAction.Add:
                            // Adding the same participant twice leaves two entries. Removal below
                            // drops every entry with that name.
                            participantRoles.Add(new Tuple<string, ParticipantRole>(ev.Participant, ev.Role));
                            break;
                        case ParticipantChangedAction.Remove:
                            participantRoles.RemoveAll(part => part.Item1 == ev.Participant);
                            // Removing the logged-in user from this chat ends it for this window.
                            if (ev.Participant == chatUserProxy.ChatUserHandler.UserName)
                            {
                                OnChatClosed();
                            }
                            break;
                        default:
                            break;
                    }
                }));
            }
        }

        private void chatUserHandler_ChatInvite(object sender, EventArguments.ChatEventArgs<ChatInvite> e)
        {
            if (e.Body.Target == this.chatId)
            {
                // The accept runs on the thread pool so this handler returns at once. The invite's
                // chat type is stored immediately, so sends made after this use it even if the
                // accept has not finished.
                ThreadPool.QueueUserWorkItem(o => chatUserProxy.ChatUserHandler.AcceptChatInvite(chatId, e.Body.Type));
                chatType = e.Body.Type;
            }

        }


        // from user
        private void InputTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+Return inserts a line break at the caret. Return alone clears the box and
            // sends its previous text, unless that text is empty or whitespace only.
            if (e.Key == Key.Return)
            {
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    int caretIndex = InputTextBox.CaretIndex;
                    var text = InputTextBox.Text.Insert(caretIndex, Environment.NewLine);
                    InputTextBox.Text = text;
                    InputTextBox.CaretIndex = caretIndex + 1;
                }
                else
                {
                    var text = InputTextBox.Text;

                    InputTextBox.Clear();

                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        // Sent on the thread pool so the UI thread does not wait on the handler.
                        // The lambda captures the text read before Clear.
                        ThreadPool.QueueUserWorkItem(o => SendMessage(text));
                    }
                }
            }
        }

        private void SendMessage(string text)
        {
            // When not logged in, the text is dropped without a log entry. On success the returned
            // message is inserted on the dispatcher as the user's own, and send errors are only
            // logged.
            if (chatUserProxy.LoggedIn)
            {
                Log.LogOkLowLevel(logid, string.Format("SendMessage. chatId = {0}, chatType = {1}, text = {2}", chatId, chatType, text));
                try
                {
                    var message = chatUserProxy.ChatUserHandler.SendMessage(chatId, text, chatType);
                    Dispatcher.BeginInvoke(new Action(() => InsertMessage(new ChatMessage(message, ChatMessage.Source.Me))));
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logid, "SendMessage. Error:", ex);
                }
            }
        }

        #region Chat Handler Events
        private void chatUserHandler_MessageReceived(object sender, EventArguments.ChatEventArgs<MessageReceived> e)
        {
            Dispatcher.BeginInvoke(new Action(() => MessageReceived(e.Body)));
        }

        private void MessageReceived(MessageReceived message)
        {
            // The source is computed before the chat filter, so it is worked out for messages of
            // other chats as well.
            var chatMessage = new ChatMessage(message, getSource(message));

            // Messages addressed to other chats are discarded here.
            if (message.Target == chatId)
            {
                InsertMessage(chatMessage);
            }
        }

        private ChatMessage.Source getSource(MessageReceived msg)
        {
            // The checks run in order. The own user name gives Me. A moderator gives System. The
            // customer's URI gives Customer. A sender missing from participantRoles gives Other.
            // Any remaining known participant also gives Customer.
            if (msg.Sender == chatUserProxy.ChatUserHandler.UserName)
            {
                return ChatMessage.Source.Me;
            }
            // supervisor/system messages
            else if (participantRoles.Any(pr => pr.Item1 == msg.Sender && pr.Item2 == ParticipantRole.Moderator))
            {
                return ChatMessage.Source.System;
            }
            // messages from the customer
            else if (msg.Sender == customerChatUri)
            {
                return ChatMessage.Source.Customer;
            }
            // transfer messages
            else if (participantRoles.All(pr => pr.Item1 != msg.Sender))
            {
                return ChatMessage.Source.Other;
            }
            else
                return ChatMessage.Source.Customer;
        }
        #endregion



        /// <summary>
        /// Keeps Messages in timestamp order by scanning back from the newest entry. An entry with
        /// an equal timestamp is replaced and its ShowName is kept. Otherwise the message goes
        /// after the last older entry and shows its name only if that entry's sender differs.
        /// Example: for timestamps 1, 3, 5 and a new 4, index 2 (5) is skipped and index 1 (3) is
        /// older, so the message is inserted at 2, giving 1, 3, 4, 5. Every path raises
        /// MessageReceivedEvent, flagged true when the sender is the logged-in user.
        /// </summary>
        private void InsertMessage(ChatMessage msg)
        {
            var timestamp = msg.Timestamp;
            for (int i = Messages.Count - 1; i >= 0; i--)
            {
                var item = Messages[i];
                var ts = item.Timestamp;
                if (ts == timestamp)
                {
                    msg.ShowName = item.ShowName;
                    Messages[i] = msg;

                    int lastIndex = ChatView.Items.Count - 1;
                    // Scrolling is skipped when the view holds one item or none. Scroll failures
                    // are logged, not rethrown.
                    if (lastIndex > 0)
                    {
                        try
                        {
                            ChatView.ScrollIntoView(ChatView.Items[lastIndex]);
                        }
                        catch (Exception ex)
                        {
                            Log.LogExceptionTopLevel(logid, "Exception caught scrolling to last index (" + lastIndex.ToString() + ")", ex);
                        }
                    }
                    OnMessageReceivedEvent(chatId, msg.Sender.Equals(chatUserProxy.ChatUserHandler.UserName));
                    return;
                }
                else if (ts < timestamp)
                {
                    msg.ShowName = item.Sender != msg.Sender;
                    Messages.Insert(i + 1, msg);

                    int lastIndex = ChatView.Items.Count - 1;
                    // Same scroll handling as in the replace branch.
                    if (lastIndex > 0)
                    {
                        try
                        {
                            ChatView.ScrollIntoView(ChatView.Items[lastIndex]);
                        }
                        catch (Exception ex)
                        {
                            Log.LogExceptionTopLevel(logid, "Exception caught scrolling to last index (" + lastIndex.ToString() + ")", ex);
                        }
                    }
                    OnMessageReceivedEvent(chatId, msg.Sender.Equals(chatUserProxy.ChatUserHandler.UserName));
                    return;
                }
            }
            // Reached when the list is empty or every entry is newer. The message becomes first
            // and always shows its name.
            msg.ShowName = true;
            Messages.Insert(0, msg);
            OnMessageReceivedEvent(chatId, msg.Sender.Equals(chatUserProxy.ChatUserHandler.UserName));
        }

        // this method sends a message on behalf of the user and inserts it into the chat
        public void InsertMessage(string message, string zapChannelId)
        {
            // Sends only while input is still enabled, meaning before OnChatClosed has run.
            // Reading InputTextBox requires the UI thread, and the send runs on the caller's
            // thread without the LoggedIn check that the keyboard path makes.
            if (InputTextBox.IsEnabled)
            {
                try
                {
                    Message sentmessage = chatUserProxy.ChatUserHandler.SendMessage(chatId, message, chatType);
                    Dispatcher.BeginInvoke(new Action(() => InsertMessage(new ChatMessage(sentmessage, ChatMessage.Source.Me))));
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logid, "InsertMessage. SendMessage. Error:", ex);
                }
            }
        }


        private void ZyChatWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Raised on each Loaded, and WPF can raise Loaded again when the control re-enters the
            // visual tree.
            if (ConversationReadyEvent != null)
            {
                ConversationReadyEvent(chatId);
            }
        }

        protected virtual void OnMessageReceivedEvent(string conversationid, bool ownmessage)
        {
            // The delegate is copied first so that an unsubscribe between the check and the call
            // cannot null it.
            var emc = MessageReceivedEvent;
            if (emc != null)
                emc(conversationid, ownmessage);
        }




        #region Copy

        /// <summary>
        /// Builds clipboard text from the selected ChatMessage items in the order SelectedItems
        /// yields them. Each item is skipped if it is not a ChatMessage. A name line comes before
        /// the first message and before any message with ShowName set, and every line ends with a
        /// newline. Example: two selected messages from one sender, the second with ShowName false,
        /// give the name, the first text, then the second text.
        /// </summary>
        private string SelectedToString()
        {
            var text = "";
            var indices = ChatView.SelectedItems;
            bool first = true;
            foreach (var item in indices)
            {
                var chatmsg = item as ChatMessage;
                if (chatmsg != null)
                {
                    if (chatmsg.ShowName || first)
                    {
                        text += chatmsg.Name + Environment.NewLine;
                        first = false;
                    }
                    text += chatmsg.Text + Environment.NewLine;
                }
            }
            return text;
        }

        private void CtrlCCopyCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Copy stays enabled whatever is selected.
            e.CanExecute = true;
        }

        private void CtrlCCopyCmdExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Clipboard.SetText(SelectedToString());
        }

        private void RightClickCopyCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// The context-menu copy produces the same text as Ctrl+C.
        /// </summary>
        private void RightClickCopyCmdExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Clipboard.SetText(SelectedToString());
        }


        #endregion
    }
}
