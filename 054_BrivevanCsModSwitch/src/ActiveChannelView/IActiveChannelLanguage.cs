/*
 * Read-only display strings for the active channel view: headers, empty-state messages, answer and
 * callback button texts, a text for each channel state and direction, dialog buttons and tooltips.
 * Every member is a getter only, so an implementation just returns text. Adding a member here
 * means every implementing language class has to supply it as well.
 */
namespace Brivevan.Cs.Mod.Switch.ActiveChannelView {
    public interface IActiveChannelLanguage {
        string Header {
            get;
        }
        string Disconnected {
            get;
        }
        string NotLoggedIn {
            get;
        }
        string NoChannels {
            get;
        }
        /// <summary>
        /// Button labels, one for each way a channel can be taken: answering voice, chat or mail,
        /// or accepting and dialling a callback.
        /// </summary>
        string AnswerVoiceText {
            get;
        }
        string AnswerChatText {
            get;
        }
        string AnswerMailText {
            get;
        }
        string AcceptCallbackText {
            get;
        }
        string DialCallbackText {
            get;
        }
        string CallDialout {
            get;
        }
        string CallbackMessagePlayToolTip {
            get;
        }
        string CallbackMessageStopToolTip {
            get;
        }
        /// <summary>
        /// The member name is spelt as declared here, and implementers have to match that spelling
        /// exactly.
        /// </summary>
        string DialoutOueue {
            get;
        }
        string CustomCallbackNumberToolTip {
            get;
        }
        string CustomCallbackNumberOriginalToolTip {
            get;
        }
        /// <summary>
        /// One label for each channel state the view can show. The list includes separate callback
        /// and dialout variants of the accepted and offering states.
        /// </summary>
        string ChannelStateQueued {
            get;
        }
        string ChannelStateRinging {
            get;
        }
        string ChannelStateTransferring {
            get;
        }
        string ChannelStateAnnouncing {
            get;
        }
        string ChannelStateAccepted {
            get;
        }
        string ChannelStateCallbackAccepted {
            get;
        }
        string ChannelStateDialoutAccepted {
            get;
        }
        string ChannelStateSpying {
            get;
        }
        string ChannelStateOnHold {
            get;
        }
        string ChannelStateParked {
            get;
        }
        string ChannelStateCamped {
            get;
        }
        string ChannelStateEnded {
            get;
        }
        string ChannelStateHandled {
            get;
        }
        string ChannelStateHandling {
            get;
        }
        string ChannelStateOffering {
            get;
        }
        string ChannelStateCallbackOffering {
            get;
        }
        string ChannelStateDialoutOffering {
            get;
        }
        string ChannelStateCallbackMessagePlaying {
            get;
        }
        /// <summary>
        /// Two direction labels, so a channel is shown as either incoming or outgoing.
        /// </summary>
        string ChannelDirectionIncoming {
            get;
        }
        string ChannelDirectionOutgoing {
            get;
        }
        string CustomCallbackTooltip {
            get;
        }
        string HistoryTooltip {
            get;
        }
        string LookupTooltip {
            get;
        }
        /// <summary>
        /// Shared texts for the reason-code prompt, the cancel, yes and no dialog buttons, and the
        /// custom callback number entry.
        /// </summary>
        string SelectReasonCodes {
            get;
        }
        string DialogCancel {
            get;
        }
        string DialogYes {
            get;
        }
        string DialogNo {
            get;
        }
        string MessageHearNow {
            get;
        }
        string CallBackMessage {
            get;
        }
        string EnterCallCustomNumber {
            get;
        }
        string Number {
            get;
        }
        string Call {
            get;
        }
        /// <summary>
        /// Tooltips for the detail fields shown on a channel.
        /// </summary>
        string OriginalQueueToolTip {
            get;
        }
        string PriorityToolTip {
            get;
        }
        string QueueWeightToolTip {
            get;
        }
        string IvrToolTip {
            get;
        }
        string CompanyToolTip {
            get;
        }
        string EmailToolTip {
            get;
        }
        string NoteToolTip {
            get;
        }
    }
}
