using System;
using Brivevan.Common.Chat.Interface;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Mod.SwitchChat
{
    /// <summary>
    /// The docked window around the chat control. The control shows it when a chat is taken; it
    /// is hidden, not closed.
    /// </summary>
    public partial class ChatWindow : MdiChildForm
    {
        private readonly ChatWindowControl chatwindowcontrol;

        public StateMachine.StateMachine NewStateMachine { get; set; }

        public ChatWindow(StateMachine.StateMachine newStateMachine, StandardChatMessageManager standardchatmessagemanager,
            ChatWindowControl.ILanguage langconf, ChatUserProxy chatUserProxy, GateKeeper gatekeeper, IConfig config,
            ICallerLookup callerLookup)
            : base("ChatWindow")
        {
            NewStateMachine = newStateMachine;
            // ChatElementHost exists only after InitializeComponent.
            InitializeComponent();
            chatwindowcontrol = new ChatWindowControl(this, newStateMachine, standardchatmessagemanager, langconf,
                chatUserProxy, gatekeeper, callerLookup);
            ChatElementHost.Child = chatwindowcontrol;
            UseShortCuts = false;
            AllowKeyboardRedirect = false;
            IsDockable = false;
            MaximizeButton = true;
            CloseButton = false;
            CloseClicked += ChatWindow_CloseClicked;
        }

        /// <summary>Brings the window back with the main form while chats are open.</summary>
        public void RestoreChatWindow()
        {
            if (chatwindowcontrol.HasChats)
            {
                BeginShowAndActivate();
            }
        }

        private void ChatWindow_CloseClicked(object sender, EventArgs e)
        {
            if (CloseButton)
            {
                Hide();
            }
        }
    }
}
