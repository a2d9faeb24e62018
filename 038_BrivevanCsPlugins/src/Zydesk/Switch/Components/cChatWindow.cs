/*
 * Builds the switch chat window: Init gathers its dependencies, creates the ChatWindow and passes
 * this component in as its ILanguage text source. The window is then registered with the layout
 * handler under a fixed key and owned by the main form. Each ILanguage property reads the language
 * config on every access, paired with an English default, and some turn escaped \n sequences into
 * line breaks.
 */
using System.Windows.Forms;
using Brivevan.Common.Chat.Interface;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.SwitchChat;
using static Brivevan.Cs.Mod.SwitchChat.ChatWindowControl;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// Acts both as the component that produces the ChatWindow and as that window's text provider.
    /// langconf must therefore be set in Init before any text property is read.
    /// </summary>
    public class cChatWindow : FeatureComponent<ChatWindow>, ILanguage
    {
        private StateMachine.StateMachine newStateMachine;
        private Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconf;

        /// <summary>
        /// Requiring these components makes them available to GetArgument in Init. The feature is
        /// tied to the SwitchChat license.
        /// </summary>
        public cChatWindow() : base(FeatureLicense.SwitchChat)
        {
            RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, App.Zydesk.Features.Layout.Components.cLayoutHandler>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireBackendComponent<App.Zydesk.Features.Language.Config.LanguageConfig, App.Zydesk.Features.Language.Components.cLanguageConfig>();
            RequireFeatureComponent<StandardChatMessageManager, cStandardChatMessageManager>();
            RequireFeatureComponent<ChatUserProxy, cXMPPChatHandler>();
            RequireBackendComponent<Lib.Net.GateKeeper.GateKeeper, App.Zydesk.Components.cGateKeeperPersistent>();
            RequireFeatureComponent<SwitchConfig, cSwitchConfig>();
            // cCallerLookup is required as itself, so the component instance is what the window
            // receives.
            RequireFeatureComponent<cCallerLookup, cCallerLookup>();
        }

        protected override void Init(out ChatWindow data)
        {
            newStateMachine = GetArgument<StateMachine.StateMachine>();
            var messagemgr = GetArgument<StandardChatMessageManager>();
            langconf = GetArgument<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig>();
            var chatuserproxy = GetArgument<ChatUserProxy>();
            var gatekeeper = GetArgument<Lib.Net.GateKeeper.GateKeeper>();
            var lookup = GetArgument<cCallerLookup>();
            var confgi = GetArgument<SwitchConfig>();
            // Text = Chat reads a language entry, which works only because langconf was assigned
            // above. The state machine is given both to the constructor and to NewStateMachine.
            data = new ChatWindow(newStateMachine, messagemgr, this, chatuserproxy, gatekeeper, confgi.IConfig, lookup)
            {
                NewStateMachine = newStateMachine,
                Text = Chat
            };

            var zydeskform = GetArgument<IZydeskForm>();
            var layout = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();
            // The layout handler tracks this window under the fixed key
            // "mdiform_switch_chatwindow".
            layout.Register(new MdiChildNonComponentLayoutHandler(data, zydeskform as MdiMainForm, "mdiform_switch_chatwindow"));

            // The as cast makes Owner null if the form is not an MdiMainForm.
            data.Owner = zydeskform as MdiMainForm;

        }

        #region ILanguage

        /// <summary>
        /// No text is cached, so each read returns the current language entry.
        /// </summary>
        public string Chat => langconf.EntryString(LanguageIdentifiers.IdSwitchChat, "Chat");
        public string NoChat => langconf.EntryString(LanguageIdentifiers.IdChatNoChat, "No Chat");
        public string NoActiveChat => langconf.EntryString(LanguageIdentifiers.IdChatNoActiveChat, "No active chat");
        public string ChatEnded => langconf.EntryString(LanguageIdentifiers.IdChatEnded, "Chat ended");
        public string Lookup => langconf.EntryString(LanguageIdentifiers.IdChatLookup, "Lookup");
        public string History => langconf.EntryString(LanguageIdentifiers.IdChatHistory, "History");
        public string FindStandardMessage => langconf.EntryString(LanguageIdentifiers.IdChatFindStandardMessage, "Find standard message...");
        public string Send => langconf.EntryString(LanguageIdentifiers.IdChatSend, "Send");
        public string ChooseTransferTarget => langconf.EntryString(LanguageIdentifiers.IdChatTransferTarget, "Choose transfer target...");
        public string Transfer => langconf.EntryString(LanguageIdentifiers.IdChatTransfer, "Transfer");
        public string End => langconf.EntryString(LanguageIdentifiers.IdChatEnd, "End");
        /// <summary>
        /// Replace turns a stored two-character backslash-n into a real newline. The default text
        /// already contains real newlines and is unchanged by it.
        /// </summary>
        public string UndockedText => langconf.EntryString(LanguageIdentifiers.IdChatUndockedText, "Lync Client undocked due to media change. \nPlease continue dialog in undocked window").Replace("\\n", "\n");
        public string LyncConnectionSeveredText => langconf.EntryString(LanguageIdentifiers.IdChatLyncConnectionSevered, "Because a connection to Lync / Skype could not be established you have been unsubscribed from your chat queues.\n\nPlease restart your Lync / Skype client.").Replace("\\n", "\n");
        public string Warning => langconf.EntryString(LanguageIdentifiers.IdChatWarning, "Warning");
        public string ReceiveMoreChatsText => langconf.EntryString(LanguageIdentifiers.IdChatReceiveMoreChats, "Receive more chats");
        public string BanTitle => langconf.EntryString(LanguageIdentifiers.IdChatBanTitle, "Ban User");
        public string BanMessage => langconf.EntryString(LanguageIdentifiers.IdChatBanMessage, "Are you sure you want to ban the current user from chatting?\nThe user will be unable to use the webchat feature for a period of time.").Replace("\\n", "\n");
        public string BanSuccess => langconf.EntryString(LanguageIdentifiers.IdChatBanSuccess, "User Banned");
        public string BanFailed => langconf.EntryString(LanguageIdentifiers.IdChatBanFailed, "Failed to Ban User");
        public string ContextMenuTextInsert => langconf.EntryString(LanguageIdentifiers.IdChatStandardTextContextMenuInsertText, "Insert message");
        public string ContextMenuTextCopy => langconf.EntryString(LanguageIdentifiers.IdChatStandardTextContextMenuCopyText, "Copy message");
        /// <summary>
        /// Uses a desktop identifier rather than a chat one, though its default text matches
        /// Lookup.
        /// </summary>
        public string LookupTooltip => langconf.EntryString(LanguageIdentifiers.IdDesktopQTILookup, "Lookup");
        #endregion
    }
}
