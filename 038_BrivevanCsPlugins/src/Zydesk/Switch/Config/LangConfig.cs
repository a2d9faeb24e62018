/*
 * Supplies the switch plugin's user-facing texts through ILanguageConfig by reading each one from
 * a LanguageConfig passed to the constructor. Every getter calls EntryString again with a
 * LanguageIdentifiers member, and nothing is cached, so a result reflects whatever the wrapped
 * object holds at the moment it is read. Some getters pass only the identifier; others also pass
 * an English text as a second argument. Three properties skip the lookup and return fixed strings.
 * The wrapped LanguageConfig is the only state.
 */
using System;
using Brivevan.Cs.App.Zydesk;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;

using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config
{
    /// <summary>
    /// Language configuration class, contains language tags
    /// </summary>
    public class LangConfig : ILanguageConfig
    {
        /// <summary>
        /// The class's only state, assigned once in the constructor and read by every lookup
        /// getter; nothing in the class reassigns it afterwards.
        /// </summary>
        LanguageConfig langconf;

        /// <summary>
        /// Constructor
        /// </summary>
        public LangConfig(LanguageConfig langconf)
        {
            // There is no null check here. A null argument is stored as it is, and every getter
            // that calls EntryString then throws NullReferenceException. Only the three
            // fixed-string properties still return a value.
            this.langconf = langconf;
        }

        public string GroupBoxConnect
        {
            // Getters of this form pass only the identifier to EntryString. What an identifier
            // with no entry yields is decided inside LanguageConfig, not in this class.
            get { return langconf.EntryString(LanguageIdentifiers.GroupConnect); }
        }

        public string GroupBoxOwn
        {
            get { return langconf.EntryString(LanguageIdentifiers.GroupOwn); }
        }

        /// <summary>
        /// Returns the same constant whatever language is loaded and never touches langconf, so it
        /// keeps working even when the constructor was given null.
        /// </summary>
        public string GroupBoxOwnExtensionKey
        {
            get { return "Extension"; }
        }

        /// <summary>
        /// Fixed like GroupBoxOwnExtensionKey; the two differ only in their literal.
        /// </summary>
        public string GroupBoxOwnTrunkKey
        {
            get { return "Siptrunk"; }
        }

        public string GroupBoxLoggedIn
        {
            get { return langconf.EntryString(LanguageIdentifiers.WinCapLoggedin); }
        }

        public string ButtonConnectConnect
        {
            // The Connect and Disconnect captions come from separate entries and are read
            // independently; nothing here tracks which of the two currently applies.
            get { return langconf.EntryString(LanguageIdentifiers.WinCapConnect); }
        }

        public string ButtonConnectDisconnect
        {
            get { return langconf.EntryString(LanguageIdentifiers.WinCapDisconnect); }
        }

        public string ButtonPausePause
        {
            get { return langconf.EntryString(LanguageIdentifiers.WinCapPause); }
        }

        public string ButtonPauseResume
        {
            get { return langconf.EntryString(LanguageIdentifiers.WinCapResume); }
        }

        public string WarningLastUserLogout
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskstatMsgCononfOfflineLastuser); }
        }

        public string WarningLastUserLogoutCaption
        {
            // Form5Warning is read by four properties: this one,
            // WarningActiveCallsUserLogoutCaption, WarningServerConnectionTitle and Warning.
            // Changing that one entry changes all four captions together.
            get { return langconf.EntryString(LanguageIdentifiers.Form5Warning); }
        }

        public string WarningCallInPrivateQueue
        {
            // Unlike the getters above, this one hands EntryString an English text as a second
            // argument along with the identifier.
            get { return langconf.EntryString(LanguageIdentifiers.DeskmainCallInPrivateQueue, "Your private queue has a call! Do you still want to close?"); }
        }

        public string WarningLastUserAndPrivateQueueLogout
        {
            // The English text contains a newline followed by a space. When shown, the second
            // sentence starts on a new line with one leading space.
            get { return langconf.EntryString(LanguageIdentifiers.DeskmainCallInPrivateQueueAndLastUser, "Your private queue has a call and you are the last person monitoring a queue! \n Do you still want to close?"); }
        }

        public string WarningLastUserAndPrivateQueue
        {
            // The English text ends in a colon with no trailing space, so anything appended
            // directly after it needs its own separator.
            get { return langconf.EntryString(LanguageIdentifiers.DeskmainCallInPrivateQueueAndLastQueue, "Your private queue has a call and you are the last monitoring the queues:"); }
        }

        public string WarningLastUserExit
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskmainAreYouSureYouWantToExit, "Are you sure you want to exit?"); }
        }

        public string WarningLastUserOffline
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskmainAreYouSureYouWantToGoOffline, "Are you sure you want to go offline?"); }
        }

        public string WarningLastUserAnd
        {
            // This and WarningLastUserAdditionalQueues return fragments rather than sentences, and
            // neither has surrounding spaces. Any code that joins them with other text must supply
            // the spacing itself.
            get { return langconf.EntryString(LanguageIdentifiers.DeskmainAnd, "and"); }
        }

        public string WarningLastUserAdditionalQueues
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskmainAdditionalQueues, "additional queues"); }
        }

        public string WarningActiveCallsUserLogout
        {
            // Unlike the warnings around it, this getter passes no English text, only the
            // identifier.
            get { return langconf.EntryString(LanguageIdentifiers.ConfrmGoingOfflineWithActiveCallsLbl); }
        }

        public string WarningActiveCallsUserLogoutCaption
        {
            get { return langconf.EntryString(LanguageIdentifiers.Form5Warning); }
        }

        public string WarningServerConnectionReconnected
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskMainNotifyServerReconnected, "Server reconnected"); }
        }

        public string WarningServerConnectionDisconnected
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskMainNotifyServerDisconnected, "Connection to switch server lost. Contact administration"); }
        }

        public string WarningServerConnectionTitle
        {
            // Reads Form5Warning as well, so for a given langconf it returns the same string as
            // Warning and the two logout captions.
            get { return langconf.EntryString(LanguageIdentifiers.Form5Warning); }
        }

        public string WarningConnectionLost
        {
            get { return langconf.EntryString(LanguageIdentifiers.DlWinErrConnectionLost, "Connection lost"); }
        }

        public string DialTrying
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskstatDialtrying); }
        }

        public string DialFailed
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskstatCalfailed); }
        }

        public string DialSucceeded
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskstatCalconreq); }
        }

        public string UnknownNumber
        {
            // UnknownNumber, NotAnswered and Busy read RjtReason identifiers with English texts,
            // while the dial status getters just above read Deskstat identifiers without one.
            get { return langconf.EntryString(LanguageIdentifiers.RjtReasonUnknownOutgoingNumber, "Unknown number"); }
        }

        public string NotAnswered
        {
            get { return langconf.EntryString(LanguageIdentifiers.RjtReasonCalleeBusyNoAnswer, "Not answered"); }
        }

        public string Busy
        {
            get { return langconf.EntryString(LanguageIdentifiers.RjtReasonCalleeBusyBusy, "Busy"); }
        }

        public string TransferTrying
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskstatTransferTrying); }
        }

        public string TransferFailed
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskstatTransferFailed); }
        }

        public string TransferSucceeded
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskstatTransferSucceeded); }
        }

        public string Disconnected
        {
            get { return langconf.EntryString(LanguageIdentifiers.DeskstatDisconnected, "Disconnected"); }
        }

        public string Closed
        {
            get { return langconf.EntryString(LanguageIdentifiers.DlWinCapClosed); }
        }

        public string Connecting
        {
            get { return langconf.EntryString(LanguageIdentifiers.DlWinCapConnecting); }
        }

        public string Connected
        {
            get { return langconf.EntryString(LanguageIdentifiers.DlWinCapConnected); }
        }

        public string ConnectFailed
        {
            get { return langconf.EntryString(LanguageIdentifiers.DlWinCapError); }
        }

        public string ConnectTimeout
        {
            // Among the connection-state getters here, ConnectTimeout and LoggedOff are the only
            // ones that carry an English text; the rest pass the identifier alone.
            get { return langconf.EntryString(LanguageIdentifiers.DlWinCapErrTimeout, "Connection timeout"); }
        }

        public string Reconnecting
        {
            get { return langconf.EntryString(LanguageIdentifiers.DlWinCapReconnecting); }
        }

        public string LoginFailed
        {
            get { return langconf.EntryString(LanguageIdentifiers.DlWinCapLoginFailed); }
        }

        public string LoggedIn
        {
            get { return langconf.EntryString(LanguageIdentifiers.DlWinCapLoggedIn); }
        }

        public string LoggedOff
        {
            get { return langconf.EntryString(LanguageIdentifiers.DlWinCapLoggedOff, "Logged off"); }
        }

        public string InternalError
        {
            get { return langconf.EntryString(LanguageIdentifiers.DlWinCapInternalError); }
        }

        public string LoginDisabledNoValidExtension
        {
            get { return langconf.EntryString(LanguageIdentifiers.ZydeskMessageBoxTextNoValidExtension, "Login cancelled - no valid extension"); }
        }

        public string ContinueMultiLoginText
        {
            // ContinueMultiLoginText and ContinueMultiLoginTitle read ConLog identifiers without
            // an English text. The MultiLogin texts that follow, up to MultiLoginMobile, each pass
            // one.
            get { return langconf.EntryString(LanguageIdentifiers.ConLogAlreadyloggedints); }
        }

        public string ContinueMultiLoginTitle
        {
            get { return langconf.EntryString(LanguageIdentifiers.ConLogAlreadyloggedintsCaption); }
        }

        public string MultiLoginTextAnotherLogin
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginTextAnotherLogin, "You are already logged in somewhere else"); }
        }

        public string MultiLoginTextContinue
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginTextContinue, "Do you want to continue?"); }
        }

        public string MultiLoginContactCenter
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginContactCenter, "Contact Center"); }
        }

        public string MultiLoginServiceCenter
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginServiceCenter, "Service Center"); }
        }

        public string MultiLoginAttendantConsole
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginAttendantConsole, "Attendant Console"); }
        }

        public string MultiLoginMobile
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginMobile, "Mobile"); }
        }

        public string TerminateApplication
        {
            get { return langconf.EntryString(LanguageIdentifiers.MsgOnlyOneAppInstance); }
        }

        public string MultiLoginText
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginTitle); }
        }

        public string MultiLoginTitle
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginText); }
        }

        public string MultiLoginTerminateTitle
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginTerminateTitle); }
        }

        public string MultiLoginTerminateText
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginTerminateText); }
        }

        public string RemoteExitTerminateTitle
        {
            get { return langconf.EntryString(LanguageIdentifiers.RemoteExitTerminateTitle, "Closing down"); }
        }

        public string RemoteExitTerminateText
        {
            // The English text ends with "by " including its trailing space, so a word appended
            // directly after it is already separated.
            get { return langconf.EntryString(LanguageIdentifiers.RemoteExitTerminateText, "You have been logged out (Exit requested) by "); }
        }

        public string MultiLogoutTimedOut
        {
            // Returns a fixed English sentence with no lookup, so unlike its neighbours no loaded
            // language changes it; it is the third property that works without langconf.
            get { return "Multi logout message timed out. Cannot Login"; }
        }

        public string Warning
        {
            // Same Form5Warning lookup as the three caption properties; for one langconf all four
            // return equal strings.
            get { return langconf.EntryString(LanguageIdentifiers.Form5Warning); }
        }

        public string YouHaveBeenLoggedOff
        {
            get { return langconf.EntryString(LanguageIdentifiers.DlMainLoggedOff); }
        }

        public string ErrDescNotPossibleWithCallOnHold
        {
            get { return langconf.EntryString(LanguageIdentifiers.CapErrorNotPossibleWithCallOnHold, "Not possible with call on hold"); }
        }

        public string ErrDescNotPossibleWithIncomingTransferChannel
        {
            get { return langconf.EntryString(LanguageIdentifiers.CapErrorNotPossibleWithIncomingTransferchannel, "Not possible with incoming call"); }
        }

        public string ErrDescNotPossibleWithoutACall
        {
            get { return langconf.EntryString(LanguageIdentifiers.CapErrorNotPossibleWithoutACall, "Not possible without a call"); }
        }

        public string ErrDescNotPossibleWithoutACallOnHold
        {
            get { return langconf.EntryString(LanguageIdentifiers.CapErrorNotPossibleWithoutACallOnHold, "Not possible without a call on hold"); }
        }

        public string ErrDescNotPossibleWithOutgoingCall
        {
            get { return langconf.EntryString(LanguageIdentifiers.CapErrorNotPossibleWithOutgoingCall, "Not possible with outgoing call"); }
        }

        public string ErrDescNotPossibleWithOutgoingCallOnHold
        {
            get { return langconf.EntryString(LanguageIdentifiers.CapErrorNotPossibleWithOutgoingCallOnHold, "Not possible with outgoing call on hold"); }
        }

        public string ErrDescNotPossibleWithOutgoingTransferChannel
        {
            // Passes the same English text as ErrDescNotPossibleWithOutgoingCall but reads a
            // different identifier, so a language that defines both entries can word them
            // differently. ErrDescNotPossibleWithIncomingTransferChannel follows the same pattern
            // with its own identifier.
            get { return langconf.EntryString(LanguageIdentifiers.CapErrorNotPossibleWithOutgoingTransferchannel, "Not possible with outgoing call"); }
        }

        public string ErrDescNotLoggedIn
        {
            // The property name speaks of not being logged in, and the identifier it reads is
            // CapErrorNotPossibleWithoutLogin.
            get { return langconf.EntryString(LanguageIdentifiers.CapErrorNotPossibleWithoutLogin, "You are not logged in"); }
        }

        public string ErrDescNotPossibleWithNonTalkingCallback
        {
            get { return langconf.EntryString(LanguageIdentifiers.CapErrorNotPossibleWithNonTalkingCallback, "Not possible before you dial the callback"); }
        }

        public string FollowMe
        {
            get { return langconf.EntryString(LanguageIdentifiers.WinCapCall); }
        }

        public string ReturnToNormalMode
        {
            get { return langconf.EntryString(LanguageIdentifiers.ResetToActiveFromInactiveDuration, "Return to normal mode"); }
        }

        public string SetActiveFromInactive
        {
            // The English text holds two newlines, which split it into three lines: the
            // unanswered-call notice, how to get incoming calls again, and the closing question.
            get { return langconf.EntryString(LanguageIdentifiers.SetToInactiveMsg, "An incoming call was not answered. You have been set to unavailable.\nTo get incoming calls, change your status to active.\nChange state to active?"); }
        }

        public string Administrator
        {
            // Reads FormDownloadabout_Admin with "Administrator" as its English text. It is the
            // last getter and, like the rest, does a fresh lookup on every read.
            get { return langconf.EntryString(LanguageIdentifiers.FormDownloadabout_Admin, "Administrator"); }
        }
    }
}
