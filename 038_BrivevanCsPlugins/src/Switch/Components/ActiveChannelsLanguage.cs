/*
 * Supplies the text shown by the active-channels view, keeping one identifier and one English
 * default per string. The view reads each string through the IActiveChannelLanguage interface, and
 * every getter asks the language config at the moment it is read. The class keeps only the config
 * reference and stores no strings of its own.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.Mod.Switch.ActiveChannelView;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Each property calls languageConfig.EntryString with a LanguageIdentifiers key and an English
    /// default text. The getters do no other work, so adding a string means adding one line of the
    /// same form, plus the matching member on IActiveChannelLanguage.
    /// </summary>
    public class ActiveChannelsLanguage : IActiveChannelLanguage
    {
        /// <summary>
        /// Set once by the constructor and read by every getter. If a null config is passed in, the
        /// first property read will throw.
        /// </summary>
        App.Zydesk.Features.Language.Config.LanguageConfig languageConfig;

        /// <summary>
        /// Receives the config from its creator. In this program, cActiveChannels.Init passes in
        /// the LanguageConfig it got through GetArgument.
        /// </summary>
        public ActiveChannelsLanguage(App.Zydesk.Features.Language.Config.LanguageConfig languageConfig)
        {
            this.languageConfig = languageConfig;
        }

        /// <summary>
        /// The header text and the three texts shown when there is nothing to list: disconnected,
        /// not logged in, and no channels.
        /// </summary>
        public string Header { get => languageConfig.EntryString(LanguageIdentifiers.Channels, "Channels"); }
        public string Disconnected { get => languageConfig.EntryString(LanguageIdentifiers.ActiveChannelDisconnected, "Disconnected from ClientManager"); }
        public string NotLoggedIn { get => languageConfig.EntryString(LanguageIdentifiers.ActiveChannelNotLoggedIn, "Not logged in"); }
        public string NoChannels { get => languageConfig.EntryString(LanguageIdentifiers.NoChannels, "No channels"); }
        /// <summary>
        /// Button captions for taking each kind of channel. Voice, chat, mail, callback and dialout
        /// each have their own identifier, so each can be translated on its own.
        /// </summary>
        public string AnswerVoiceText { get => languageConfig.EntryString(LanguageIdentifiers.Answer, "Answer"); }
        public string AnswerChatText { get => languageConfig.EntryString(LanguageIdentifiers.AnswerChat, "Accept Chat"); }
        public string AnswerMailText { get => languageConfig.EntryString(LanguageIdentifiers.AnswerMail, "Accept Mail"); }
        public string AcceptCallbackText { get => languageConfig.EntryString(LanguageIdentifiers.AcceptCallback, "Accept"); }
        public string DialCallbackText { get => languageConfig.EntryString(LanguageIdentifiers.DialCallback, "Dial Callback"); }
        public string CallDialout { get => languageConfig.EntryString(LanguageIdentifiers.CallDialout, "Call Dialout"); }
        /// <summary>
        /// Tooltips and labels for callback-message playback and for custom callback numbers. The
        /// two custom-number texts include the literal token [number], and no code here replaces
        /// it.
        /// </summary>
        public string CallbackMessagePlayToolTip { get => languageConfig.EntryString(LanguageIdentifiers.CallbackMessagePlayToolTip, "Play Callback Message"); }
        public string CallbackMessageStopToolTip { get => languageConfig.EntryString(LanguageIdentifiers.CallbackMessageStopToolTip, "Stop Callback Message"); }
        public string DialoutOueue { get => languageConfig.EntryString(LanguageIdentifiers.DialoutQueue, "Dialout Queue"); }
        public string CustomCallbackNumberToolTip { get => languageConfig.EntryString(LanguageIdentifiers.CustomCallbackNumberToolTip, "Dial Custom Callback Number"); }
        public string CustomCallbackNumberOriginalToolTip { get => languageConfig.EntryString(LanguageIdentifiers.CustomCallbackNumberOriginalToolTip, "Original Number: [number]"); }
        /// <summary>
        /// Labels for the channel states. Each property name pairs with the LanguageIdentifiers key
        /// of the same name. ChannelStateSpying is the exception in wording: its default text is
        /// "Supervising".
        /// </summary>
        public string ChannelStateQueued { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateQueued, "Queued"); }
        public string ChannelStateRinging { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateRinging, "Ringing"); }
        public string ChannelStateTransferring { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateTransferring, "Transferring"); }
        public string ChannelStateAnnouncing { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateAnnouncing, "Announcing"); }
        public string ChannelStateAccepted { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateAccepted, "Accepted"); }
        public string ChannelStateCallbackAccepted { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateCallbackAccepted, "Callback Accepted"); }
        public string ChannelStateDialoutAccepted { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateDialoutAccepted, "Dialout Accepted"); }
        public string ChannelStateSpying { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateSpying, "Supervising"); }
        public string ChannelStateOnHold { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateOnHold, "On Hold"); }
        public string ChannelStateParked { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateParked, "Parked"); }
        public string ChannelStateCamped { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateCamped, "Camped"); }
        public string ChannelStateEnded { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateEnded, "Ended"); }
        public string ChannelStateHandled { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateHandled, "Handled"); }
        public string ChannelStateHandling { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateHandling, "Handling"); }
        public string ChannelStateOffering { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateOffering, "Offering"); }
        public string ChannelStateCallbackOffering { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateCallbackOffering, "Callback Offering"); }
        public string ChannelStateDialoutOffering { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateDialoutOffering, "Dialout Offering"); }
        public string ChannelStateCallbackMessagePlaying { get => languageConfig.EntryString(LanguageIdentifiers.ChannelStateCallbackMessagePlaying, "Message Playing"); }
        /// <summary>
        /// The labels for the two call directions.
        /// </summary>
        public string ChannelDirectionIncoming { get => languageConfig.EntryString(LanguageIdentifiers.ChannelDirectionIncoming, "Incoming"); }
        public string ChannelDirectionOutgoing { get => languageConfig.EntryString(LanguageIdentifiers.ChannelDirectionOutgoing, "Outgoing"); }
        /// <summary>
        /// This tooltip carries the same [number] token as CustomCallbackNumberOriginalToolTip, but
        /// it has its own identifier and its own default wording.
        /// </summary>
        public string CustomCallbackTooltip { get => languageConfig.EntryString(LanguageIdentifiers.CustomCallbackTooltip, "Custom Callback Number. Original Number: [number]"); }
        /// <summary>
        /// Tooltips for the history and lookup actions, and the caption for choosing reason codes,
        /// each under an identifier with the ActiveChannel prefix.
        /// </summary>
        public string HistoryTooltip { get => languageConfig.EntryString(LanguageIdentifiers.ActiveChannelHistoryTooltip, "History"); }
        public string LookupTooltip { get => languageConfig.EntryString(LanguageIdentifiers.ActiveChannelLookupTooltip, "Lookup"); }
        public string SelectReasonCodes { get => languageConfig.EntryString(LanguageIdentifiers.ActiveChannelSelectReasonCodes, "Select Reason Codes"); }
        /// <summary>
        /// Dialog button texts. They use the shared DialogCancel, DialogYes and DialogNo
        /// identifiers rather than identifiers tied to active channels.
        /// </summary>
        public string DialogCancel { get => languageConfig.EntryString(LanguageIdentifiers.DialogCancel, "Cancel"); }
        public string DialogYes { get => languageConfig.EntryString(LanguageIdentifiers.DialogYes, "Yes"); }
        public string DialogNo { get => languageConfig.EntryString(LanguageIdentifiers.DialogNo, "No"); }
        /// <summary>
        /// The prompt asking whether to listen to a recorded callback message now, followed by the
        /// texts for entering a custom callback number and calling it.
        /// </summary>
        public string MessageHearNow { get => languageConfig.EntryString(LanguageIdentifiers.MessageHearNow, "A message has been recorded. Do you wish to listen to the message now?"); }
        public string CallBackMessage { get => languageConfig.EntryString(LanguageIdentifiers.CallBackMessage, "Callback Message"); }
        public string EnterCallCustomNumber { get => languageConfig.EntryString(LanguageIdentifiers.EnterCallCustomNumber, "Enter custom callback number"); }
        public string Number { get => languageConfig.EntryString(LanguageIdentifiers.Number, "Number"); }
        public string Call { get => languageConfig.EntryString(LanguageIdentifiers.Call, "Call"); }
        /// <summary>
        /// Tooltips for the channel details: original queue, priority, queue weight, IVR digits,
        /// company, email and note.
        /// </summary>
        public string OriginalQueueToolTip { get => languageConfig.EntryString(LanguageIdentifiers.OriginalQueueToolTip, "Original Queue"); }
        public string PriorityToolTip { get => languageConfig.EntryString(LanguageIdentifiers.PriorityToolTip, "Priority"); }
        public string QueueWeightToolTip { get => languageConfig.EntryString(LanguageIdentifiers.QueueWeightToolTip, "Queue Weight"); }
        public string IvrToolTip { get => languageConfig.EntryString(LanguageIdentifiers.IvrToolTip, "IVR Digits"); }
        public string CompanyToolTip { get => languageConfig.EntryString(LanguageIdentifiers.CompanyToolTip, "Company"); }
        public string EmailToolTip { get => languageConfig.EntryString(LanguageIdentifiers.EmailToolTip, "Email"); }
        public string NoteToolTip { get => languageConfig.EntryString(LanguageIdentifiers.NoteToolTip, "Note"); }


    }
}
