using System;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Switch {
    /// <summary>
    /// Settings the switch module reads for the logged-on agent; every member is read-only, so
    /// changes arrive only through the paired update events.
    /// </summary>
    public interface IConfig {
        /// <summary>
        /// Check caller number when asterisk server pick a channel for this agent.
        /// </summary>
        bool CheckCallerNumberPick { get; }

        /// <summary>
        /// IP of proxy
        /// </summary>
        string AmiProxyIP {
            get;
        }

        /// <summary>
        /// Port number of proxy
        /// </summary>
        int AmiProxyPort {
            get;
        }

        /// <summary>
        /// Automatic caller lookup
        /// </summary>
        bool AutoLookup {
            get;
        }

        /// <summary>
        /// Show popup window when a channel is incomming
        /// </summary>
        bool ActivateOnCall {
            get;
        }

        /// <summary>
        /// Set the local lync status, source should be either Asterisk or Lync QueueData state
        /// </summary>
        bool FedarateAgentStateToLync { get; }

        /// <summary>
        /// Show warning banner on queue overview window due to certain states (forced at logon)
        /// </summary>
        bool ShowQueueWarning { get; }

        /// <summary>
        /// Should we offer admin queues in the filtering? (forced at logon)
        /// </summary>
        bool ShowAllQueuesFilter { get; }
        /// <summary>
        /// Raised when ShowAllQueuesFilter changes, so filter lists built at logon can be rebuilt.
        /// </summary>
        event System.EventHandler ShowAllQueuesFilterOnUpdate;

        /// <summary>
        /// Should we show only agent monitored queues, is any filtering... (forced at logon)
        /// </summary>
        bool ShowSameQueuesOnly { get; }
        /// <summary>
        /// Raised when ShowSameQueuesOnly changes; views that narrowed their queue list at logon
        /// must re-read it.
        /// </summary>
        event System.EventHandler ShowSameQueuesOnlyOnUpdate;

        /// <summary>
        /// Read-only flag with no paired update event, so a change is not signalled through this
        /// interface.
        /// </summary>
        bool RemoveAdministrateQueues { get; }

        /// <summary>
        /// Listen greetings
        /// </summary>
        event EventHandler ListenGreetingsUpdated;

        /// <summary>
        /// Raised when the queue warning setting is updated
        /// </summary>
        event EventHandler ShowQueueWarningOnUpdate;

        /// <summary>
        /// Agent username
        /// </summary>
        string UserName {
            get;
        }

        /// <summary>
        /// Agent displayname
        /// </summary>
        string DisplayName {
            get;
        }

        /// <summary>
        /// SipTrunk to connect phone
        /// </summary>
        string SipTrunk {
            get;
        }

        /// <summary>
        /// Extension provided by config
        /// </summary>
        string Extension {
            get;
        }

        /// <summary>
        /// Extension prefix, This is used when target is not on same site depending on site settings
        /// </summary>
        string ExtensionPrefix {
            get;
        }
        /// <summary>
        /// Mobile Siptrunk
        /// </summary>
        string MobileSiptrunk {
            get;
        }

        /// <summary>
        /// Mobile Siptrunk for extension
        /// </summary>
        string MobileExtension {
            get;
        }

        /// <summary>
        /// Agent smtp address
        /// </summary>
        string SmtpAddress {
            get;
        }

        /// <summary>
        /// SIP URI for the agent's Lync presence; empty when the agent has none.
        /// </summary>
        string LyncSipUri {
            get;
        }

        string XmppAddress {
            get;
        }

        /// <summary>
        /// Always show all of phone number when dialing inside
        /// </summary>
        bool InternAlwaysUseANumber {
            get;
        }

        /// <summary>
        /// Siptrunk that should be used when calling internal calls
        /// </summary>
        string InternalSiptrunk {
            get;
        }

        /// <summary>
        /// Siptrunk for local Lync end user
        /// </summary>
        string ExternalSiptrunk {
            get;
        }

        string LyncVoicemailSipstrunk {
            get;
        }

        /// <summary>
        /// Internal prefix that would be replacing localcode
        /// </summary>
        string InternalPrefix {
            get;
        }

        /// <summary>
        /// External prefix used when dialing external calls
        /// </summary>
        string ExternalPrefix {
            get;
        }

        /// <summary>
        /// Always show fullnumber instead of shotened dialnumber
        /// </summary>
        bool ExternAlwaysUseANumber {
            get;
        }

        /// <summary>
        /// External number to be shown
        /// </summary>
        string DialCallerNumber {
            get;
        }

        /// <summary>
        /// Internal number to be shown
        /// </summary>
        string DialCallerNumberIntern {
            get;
        }

        /// <summary>
        /// External display name to se shown
        /// </summary>
        string DialDisplayName {
            get;
        }

        /// <summary>
        /// Internal display name to be shown
        /// </summary>
        string DialDisplayNameIntern {
            get;
        }

        /// <summary>
        /// Is client using internal phone
        /// </summary>
        bool IsUsingInternalPhone {
            get;
        }

        /// <summary>
        /// Is client using Lync phone
        /// </summary>
        bool IsUsingLyncPhone {
            get;
        }

        /// <summary>
        /// Is client using BroadTouch phone
        /// </summary>
        bool IsUsingBroadTouchPhone {
            get;
        }

        /// <summary>
        /// Phonemode to determin what kind of status client should send to gatekeeper
        /// </summary>
        SwitchUserMode UserMode {
            get;
        }

        /// <summary>
        /// How can the agent redirect incoming calls.
        /// </summary>
        bool AllowForwardTo {
            get;
        }

        /// <summary>
        /// Available LogoutReasonCodes for end user
        /// </summary>
        string[] LogoutReasonCodes {
            get;
        }

        /// <summary>
        /// Available StandbyReasonCodes for end user
        /// </summary>
        string[] StandbyReasonCodes {
            get;
        }

        /// <summary>
        /// Reasoncode to be used upon standby while phonemode is forced to headset status
        /// </summary>
        string StandbyHeadsetReasoncode {
            get;
        }

        /// <summary>
        /// Prompt for reasoncode when standby while phonemode is forced to headset status
        /// </summary>
        bool StandbyHeadsetAlwaysUseHeadsetReasonCode {
            get;
        }

        /// <summary>
        /// Use notifying when a new channel is incomming
        /// </summary>
        bool NotifyIncommingChannel {
            get;
        }

        /// <summary>
        /// Visualize notifying channels internal
        /// </summary>
        bool VisualizeNotifyingChannels {
            get;
        }

        /// <summary>
        /// Should noanswer timeout be set to default or custom time
        /// </summary>
        int NoAnswerTimeout {
            // Read as an int; the comment above suggests a default or custom value, so the meaning
            // of a particular number is left to the implementation.
            get;
        }

        /// <summary>
        /// Number of seconds before a call offer is rejected
        /// </summary>
        int CallOfferTimeout {
            // Whole seconds; a value of zero gives no offer window.
            get;
        }

        /// <summary>
        /// Number of seconds a callback offer will be available to the agent.
        /// </summary>
        int CallbackOfferTimeout {
            get;
        }

        /// <summary>
        /// Number of seconds a callback in backoff list will be available to the agent when set on hold.
        /// </summary>
        int ReasonCodesTimeout {
            // Whole seconds, despite the name; the summary above describes the callback backoff
            // hold time.
            get;
        }

        /// <summary>
        /// Always mulitply extension with a formatted dialnumber to be used with siptrunks.
        /// </summary>
        bool ForceTargetFormatterOnSiptrunkExtension {
            get;
        }

        /// <summary>
        /// Use forward suspend at level three.
        /// </summary>
        FwdBreakthroughMethod ForwardBreakthroughMethod {
            // Chosen break-through method; see FwdBreakthroughMethod for how each option treats
            // incoming calls.
            get;
        }

        /// <summary>
        /// Use same region as client as prefix when the extension is a native extension (6 or 9 chars)
        /// </summary>
        bool UseExtensionAsNonPrimaryPBX {
            get;
        }

        /// <summary>
        /// To allow callback redials through the contact center
        /// </summary>
        bool ContactCenterAllowCallbackRedial {
            get;
        }

        /// <summary>
        /// Custom greeting - path possibly including filename if record is false
        /// </summary>
        string GreetingFile {
            get;
        }

        /// <summary>
        /// True if you have recorded a greeting
        /// </summary>
        bool GreetingListen {
            get;
        }

        /// <summary>
        /// Allow the channel state callback offer
        /// </summary>
        bool DoCallOffer {
            get;
        }

        /// <summary>
        /// Number of chats the user are to have when set to idle state. This is used when chat is availabe.
        /// </summary>
        int MaxChatsOnIdle {
            get;
        }

        /// <summary>
        /// Number of chats the user are to have when set to busy state (during discussion). This is used when chat is availabe.
        /// </summary>
        int MaxChatsOnBusy {
            get;
        }

        /// <summary>
        /// The text representing agent's emailsignature, to be used when sending emails.
        /// </summary>
        string EmailSignature {
            get;
        }

        /// <summary>
        /// Dial the destination in given language
        /// This is to be used in combination with the Announc action.
        /// </summary>
        string DialLanguage {
            get;
        }
        /// <summary>
        /// Dial the destination with background music or song
        /// </summary>
        string DialMOH {
            get;
        }

        string ClientVersion {
            get;
        }

        /// <summary>
        /// Profile ID / RouteToProfile
        /// </summary>
        string ProfileID {
            get;
        }

        /// <summary>
        /// Profile identifier stored as an int, unlike ProfileID, which is a string.
        /// </summary>
        int ClientTimerProfileID {
            get;
        }

        string PersonalQueueName {
            get;
        }

        string PersonalQueueNumber {
            get;
        }

        bool RedirectPersonal {
            get;
        }

        /// <summary>
        /// Tells whether PersonalQueueName and PersonalQueueNumber apply to this agent.
        /// </summary>
        bool HasPersonalQueue {
            get;
        }

        bool HeadsetMuteHoldsCall {
            get;
        }

        bool NotifyRingOnEnqueueud {
            get;
        }

        bool PlayIfMoreCallsInQueue {
            get;
        }

        bool PlayWheneverNewCall {
            get;
        }

        /// <summary>
        /// Selects which attribute chooses the SIP trunk; see SipTrunkMode.
        /// </summary>
        SipTrunkMode SiptrunkModeID {
            get;
        }

        PhoneTypeId PhoneTypeId {
            get;
        }

        VoiceType VoiceType {
            get;
        }

        string BroadworksExtension {
            get;
        }

        string LyncVoiceExtension {
            get;
        }

        string LyncChatExtension {
            get;
        }

        string XmppExtension {
            get;
        }
        /// <summary>
        /// Exposed as plain text through this interface, so callers should not log or display it.
        /// </summary>
        string XmppPassword {
            get;
        }

        string SwitchExtension {
            get;
        }

    }
}
