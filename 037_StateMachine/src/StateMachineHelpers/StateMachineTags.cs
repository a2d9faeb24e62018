/*
 * String keys for state machine values, grouped into login and connection state, agent and work
 * state, Can flags for allowed call actions, target names and action names. Most values match
 * their member names. Since the members are const, their values are compiled into each caller, so
 * a changed value only reaches callers that are rebuilt.
 */
namespace StateMachine.StateMachineHelpers
{
    public static class StateMachineTags
    {
        /// <summary>
        /// Login, connection and agent state keys come first, covering identity, extension,
        /// distribution mode, scopes and whether reason codes are required.
        /// </summary>
        public const string IsLoggedIn = "IsLoggedIn";

        public const string Connected = "Connected";
        public const string State = "State";
        public const string OwnAgentId = "OwnAgentId";
        public const string Extension = "Extension";
        public const string DistributionMode = "DistributionMode";
        public const string AgentState = "AgentState";
        public const string WorkState = "WorkState";
        public const string WorkStateReason = "WorkStateReason";
        public const string AgentScope = "AgentScope";
        public const string QueueScope = "QueueScope";
        public const string RequireReasonCodes = "RequireReasonCodes";
        public const string IsSpying = "IsSpying";
        public const string HasCallTalking = "HasCallTalking";

        /// <summary>
        /// Each Can key names one action that can be allowed or not at the moment, such as
        /// answering, dialing, transferring or handling callbacks, follow-me and wrapup.
        /// </summary>
        public const string CanAnswer = "CanAnswer";
        public const string CanAnswerCC = "CanAnswerCC";
        public const string CanDial = "CanDial";
        public const string CanEnd = "CanEnd";
        public const string CanCloseChat = "CanCloseChat";
        public const string CanCallbackListen = "CanCallbackListen";
        public const string CanCallbackListenEnd = "CanCallbackListenEnd";
        public const string CanDialCallback = "CanDialCallback";
        public const string CanRedirectCallback = "CanRedirectCallback";
        public const string CanFinishCallback = "CanFinishCallback";
        public const string CanHold = "CanHold";
        public const string CanResume = "CanResume";
        public const string CanToggle = "CanToggle";
        public const string CanTransferAttended = "CanTransferAttended";
        public const string CanExtendOffer = "CanExtendOffer";
        public const string CanTransferUnattended = "CanTransferUnattended";
        public const string CanTransferMailToAgent = "CanTransferMailToAgent";
        public const string CanTransferToVoicemail = "CanTransferToVoicemail";
        public const string CanWithdraw = "CanWithdraw";
        public const string CanRetrieve = "CanRetrieve";
        public const string CanCamp = "CanCamp";
        public const string CanPark = "CanPark";
        public const string CanFollowMe = "CanFollowMe";
        public const string CanEnterFollowMe = "CanEnterFollowMe";
        public const string CanExitFollowMe = "CanExitFollowMe";
        public const string CanExtendWrapup = "CanExtendWrapup";
        public const string CanSkipWrapup = "CanSkipWrapup";

        /// <summary>
        /// These cover DTMF, opening the supervisor, client busy toggling and creating a dialout.
        /// </summary>
        public const string CanDtmf = "CanDtmf";

        public const string CanOpenSupervisor = "CanOpenSupervisor";

        public const string CanToggleClientBusy = "CanToggleClientBusy";
        public const string CanCreateDialout = "CanCreateDialout";

        /// <summary>
        /// These are keys for the names of the current destination and channel targets.
        /// </summary>
        public const string DestinationTargetName = "DestinationTargetName";
        public const string ChannelTargetName = "ChannelTargetName";

        /// <summary>
        /// The keys from here down name actions rather than permissions.
        /// </summary>
        public const string Answer = "Answer";
        public const string Toggle = "Toggle";
        public const string Resume = "Resume";
        public const string Dial = "Dial";
        public const string End = "End";
        public const string Hold = "Hold";
        public const string Transfer = "Transfer";
        public const string Bridge = "Bridge";
        public const string Park = "Park";
        public const string Camp = "Camp";
        /// <summary>
        /// CallBackListen and Unknown carry values spelled differently from their names, so compare
        /// against the constants rather than retyped names.
        /// </summary>
        public const string CallBackListen = "CallbackListen";
        public const string XmppAnswer = "XmppAnswer";
        public const string Unknown = "Unkwown";
    }
}
