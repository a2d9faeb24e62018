/*
 * Interface for the localized texts of the state machine's dialogs. It covers button captions,
 * logout and follow-me warnings, queue and call abandonment notices, login, multi login and
 * supervisor messages, dial failure texts, break-through prompts and queue monitoring warnings.
 * Each getter returns one string, so each language provides its own implementation.
 */
namespace StateMachine.StateMachineHelpers
{
    public interface IStateMachineMessageLang
    {
        /// <summary>
        /// These are the captions for the OK, Cancel, Yes and No dialog buttons.
        /// </summary>
        string DialogOk { get; }
        string DialogCancel { get; }
        string DialogYes { get; }
        string DialogNo { get; }
        /// <summary>
        /// WarningLogout and WarningLogoutReasons share WarningLogoutHeader as their header.
        /// </summary>
        string WarningLogoutHeader { get; }
        string WarningLogout { get; }
        string WarningLogoutReasons { get; }
        string FollowMeHeader { get; }
        string FollowMe { get; }
        string LeaveFollowMe { get; }
        string WillAbandonQueues { get; }
        string WillAbandonCalls { get; }
        string ActiveCalls { get; }
        string CallInPrivateQueue { get; }
        string CallOnHold { get; }
        string LoginTitle { get; }
        string LoginMessage { get; }
        string UnavailableTitle { get; }
        string UnavailableMessage { get; }
        string BroadcastTitle { get; }
        string MultiLoginTitle { get; }
        string MultiLoginMessage { get; }
        string SupervisorLoginTitle { get; }
        string SupervisorLoginMessage { get; }
        string SupervisorLogoutTitle { get; }
        string SupervisorLogoutMessage { get; }
        string DialFailedTitle { get; }
        string DialFailedMessage { get; }
        string DialFailedUnavailable { get; }
        string DailFailedBusy { get; }
        string DailFailedNoAnswer { get; }
        /// <summary>
        /// There is one label per kind of client or field listed when the same agent is logged in
        /// elsewhere.
        /// </summary>
        string MultiLoginTime { get; }
        string MultiLoginOperator { get; }
        string MultiLoginContactCenter { get; }
        string MultiLoginServiceCenter { get; }
        string MultiLoginAttendantConsole { get; }
        string MultiLoginServiceClient { get; }
        string MultiLoginMobile { get; }
        string MultiLoginWebOperator { get; }
        string MultiLoginWebAgent { get; }
        string MultiloginCallAction { get; }
        string BreakThrough { get; }
        string BreakThroughQuestion { get; }
        string TryingMessage { get; }
        string WarningLastUserQueue { get; }
        string AdministerQueueMessage { get; }
        string WarningQueuesUnmonitored { get; }
        string WarningQueuesUnmonitoredTitle { get; }
    }
}
