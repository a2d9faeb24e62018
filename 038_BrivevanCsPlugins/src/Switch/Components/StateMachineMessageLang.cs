/*
 * Supplies the localized titles, messages and button texts for the state machine's login, logout,
 * follow-me, dial-failure, multi-login and queue warnings by implementing IStateMachineMessageLang
 * over a LanguageConfig. Every property is one or two EntryString lookups, each given a language
 * identifier and an English default, and nothing is cached, so each read goes back to the
 * configuration. Some defaults contain bracketed tokens such as [otherlogin], [supervisor] and
 * [number] and literal line breaks; this class hands them back as they are and replaces none of
 * them.
 */
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Like ReasonCodeLang, the class's only state is the language configuration it was given.
    /// </summary>
    public class StateMachineMessageLang : IStateMachineMessageLang
    {
        private LanguageConfig langconf;

        public StateMachineMessageLang(LanguageConfig langconf)
        {
            this.langconf = langconf;
        }

        public string LoginTitle
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.StateMachineEntryLogin, "Login"); }
        }

        /// <summary>
        /// Joins two entries with the literal " [otherlogin] " between them, so the token sits in
        /// the result in every language; with no translations it reads "You are already logged in
        /// somewhere else [otherlogin] Do you want to continue?".
        /// </summary>
        public string LoginMessage
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.StateMachineEntryLoginAlreadyLoggedIn, "You are already logged in somewhere else") + " [otherlogin] " + langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.StateMachineEntryLoginAlreadyLoggedInToo, "Do you want to continue?"); }
        }

        public string DialogOk
        {
            get { return langconf.EntryString(LanguageIdentifiers.Ok, "Ok"); }
        }

        /// <summary>
        /// Reads the lowercase cancel identifier, distinct from the Cancel entry that
        /// ReasonCodeLang uses.
        /// </summary>
        public string DialogCancel
        {
            get { return langconf.EntryString(LanguageIdentifiers.cancel, "Cancel"); }
        }

        /// <summary>
        /// Yes and No come from the YesInteractionState and NoInteractionState entries, so they
        /// share wording with those interaction-state texts.
        /// </summary>
        public string DialogYes
        {
            get { return langconf.EntryString(LanguageIdentifiers.YesInteractionState, "Yes"); }
        }

        public string DialogNo
        {
            get { return langconf.EntryString(LanguageIdentifiers.NoInteractionState, "No"); }
        }

        /// <summary>
        /// The three logout texts are separate entries; WarningLogoutReasons ends in a colon by
        /// default.
        /// </summary>
        public string WarningLogoutHeader
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineWarningLogoutHeader, "Logout Warning!"); }
        }

        public string WarningLogout
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineWarningLogout, "Logging out?"); }
        }

        public string WarningLogoutReasons
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineWarningLogoutReasons, "Reasons not to logout:"); }
        }

        public string FollowMeHeader
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineFollowMeHeader, "Follow Me"); }
        }

        public string FollowMe
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineFollowMe, "You are currently in follow me. Do you wish to leave follow me?"); }
        }

        public string LeaveFollowMe
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineLeaveFollowMe, "Leave Follow Me"); }
        }

        /// <summary>
        /// The abandon and active-call texts read queue-related StateMachine identifiers;
        /// ActiveCalls in particular reads StateMachineActiveQueueCall.
        /// </summary>
        public string WillAbandonQueues
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineWillAbandonQueues, "Queues will be abandoned"); }
        }

        public string WillAbandonCalls
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineWillAbandonCalls, "Call will be abandoned"); }
        }

        public string ActiveCalls
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineActiveQueueCall, "Active calls"); }
        }

        public string CallInPrivateQueue
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineCallInPrivateQueue, "Call in private queue"); }
        }

        public string CallOnHold
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineCallOnHold, "Call on hold"); }
        }

        /// <summary>
        /// Reads the general Attention entry, so the title follows that shared translation instead
        /// of an entry of its own.
        /// </summary>
        public string UnavailableTitle
        {
            get { return langconf.EntryString(LanguageIdentifiers.Attention, "Unavailble Warning"); }
        }

        /// <summary>
        /// Reads the MissedCall entry; its default spans three lines through embedded \n characters
        /// and ends in a question, matching the Yes/No texts above.
        /// </summary>
        public string UnavailableMessage
        {
            get { return langconf.EntryString(LanguageIdentifiers.MissedCall, "An incoming call was not answered. You have been set to unavailable.\nTo get incoming calls, change your status to active.\nChange state to active?"); }
        }

        /// <summary>
        /// Reads the shared Broadcast entry.
        /// </summary>
        public string BroadcastTitle
        {
            get { return langconf.EntryString(LanguageIdentifiers.Broadcast, "Broadcast"); }
        }

        public string MultiLoginTitle
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineMultiLoginTitle, "Logout"); }
        }

        /// <summary>
        /// The default carries a [otherlogin] token as text, the same token LoginMessage builds in;
        /// nothing in this class fills it in.
        /// </summary>
        public string MultiLoginMessage
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineMultiLoginMessage, "You have been logged in somewhere else [otherlogin]"); }
        }

        public string SupervisorLoginTitle
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineSupervisorLoginTitle, "Supervisor Login"); }
        }

        /// <summary>
        /// The supervisor login and logout message defaults both carry a [supervisor] token,
        /// returned unreplaced.
        /// </summary>
        public string SupervisorLoginMessage
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineSupervisorLoginMessage, "You have been logged in by supervisor [supervisor]"); }
        }

        public string SupervisorLogoutTitle
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineSupervisorLogoutTitle, "Supervisor Logout"); }
        }

        public string SupervisorLogoutMessage
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineSupervisorLogoutMessage, "You have been logged out by supervisor [supervisor]"); }
        }

        public string DialFailedTitle
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineDialFailedTitle, "Dial Failed"); }
        }

        /// <summary>
        /// Default carries a [number] token; the three entries below give the individual failure
        /// texts under their StateMachineDialFailed identifiers.
        /// </summary>
        public string DialFailedMessage
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineDialFailedMessage, "Dial to [number] failed."); }
        }

        public string DialFailedUnavailable
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineDialFailedUnavailable, "Number not found"); }
        }

        /// <summary>
        /// The member names DailFailedBusy and DailFailedNoAnswer are spelled this way and must
        /// match the interface as they stand.
        /// </summary>
        public string DailFailedBusy
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineDialFailedBusy, "Number busy"); }
        }

        public string DailFailedNoAnswer
        {
            get { return langconf.EntryString(LanguageIdentifiers.StateMachineDialFailedNoAnswer, "Call not answered"); }
        }

        /// <summary>
        /// These column and client-type labels each read their own MultiLogin identifier, one per
        /// kind of client that can hold a login.
        /// </summary>
        public string MultiLoginTime
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginTime, "Time"); }
        }

        public string MultiLoginOperator
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginOperator, "Operator"); }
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

        public string MultiLoginServiceClient
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginServiceClient, "Service Client"); }
        }

        public string MultiLoginMobile
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginMobile, "Mobile"); }
        }

        public string MultiLoginWebOperator
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginWebOperator, "Web Operator"); }
        }

        public string MultiLoginWebAgent
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginWebAgent, "Web Agent"); }
        }

        public string MultiLoginWeb
        {
            get { return langconf.EntryString(LanguageIdentifiers.MultiLoginWeb, "Web"); }
        }

        /// <summary>
        /// Reads the general CallAction entry rather than a MultiLogin one.
        /// </summary>
        public string MultiloginCallAction
        {
            get { return langconf.EntryString(LanguageIdentifiers.CallAction, "Call Action"); }
        }


        /// <summary>
        /// The break-through texts read ForwardBreakthrough and two SwitchToolBarPage entries, so
        /// they share translations with that toolbar page.
        /// </summary>
        public string BreakThrough
        {
            get { return langconf.EntryString(LanguageIdentifiers.ForwardBreakthrough, "Forward Break Through"); }
        }

        public string BreakThroughQuestion
        {
            get { return langconf.EntryString(LanguageIdentifiers.SwitchToolBarPageBreakThroughQuestionBreakForward, "Do you wish to break through user forward?"); }
        }

        public string TryingMessage
        {
            get { return langconf.EntryString(LanguageIdentifiers.SwitchToolBarPageBreakThroughTryingToBreak, "Breaking through.."); }
        }

        /// <summary>
        /// Default ends in a colon, as does the unmonitored-queues message below.
        /// </summary>
        public string WarningLastUserQueue
        {
            get { return langconf.EntryString(LanguageIdentifiers.SwitchWarningLastUserOnQueue, "You are the last monitoring the queues:"); }
        }

        /// <summary>
        /// Reads the administer-queues entry of the switch toolbar page.
        /// </summary>
        public string AdministerQueueMessage
        {
            get { return langconf.EntryString(LanguageIdentifiers.SwitchToolBarPageAdministerQueueAdministerQueues, "Administer Queues"); }
        }

        public string WarningQueuesUnmonitored
        {
            // Default holds embedded \n breaks and ends in "Queue(s):".
            get { return langconf.EntryString(LanguageIdentifiers.SwitchWarningQueueBecameUnmonitored, "Queue(s) you are subscribed to became unmonitored! \nDo you want to go active? \nQueue(s):"); }            
        }

        public string WarningQueuesUnmonitoredTitle
        {
            get { return langconf.EntryString(LanguageIdentifiers.SwitchWarningQueueBecameUnmonitoredTitle, "Unmonitored Queues Warning"); }
        }
    }
}
