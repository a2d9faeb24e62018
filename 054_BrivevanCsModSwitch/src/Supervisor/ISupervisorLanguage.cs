/*
 * Text for the supervisor window: filter choices, column headers, spying and listen, whisper or
 * barge-in buttons, agent status labels, and login and logout messages. Every member is a
 * read-only string.
 */
namespace Brivevan.Cs.Mod.Switch.Supervisor {
    public interface ISupervisorLanguage {
        string WindowTitle { get; }
        string DefaultFilterString { get; }
        string FilterAllAgents { get; }
        string FilterActiveAgents { get; }
        string FilterSameQueueAgents { get; }
        string FilterInactiveAgents { get; }
        string ColumnHeaderName { get; }
        string ColumnHeaderStatus { get; }
        string ColumnHeaderTalkTime { get; }
        string ColumnHeaderChannelInfo { get; }
        /// <summary>
        /// Spying controls, then the warnings shown when the agent can or cannot hear the
        /// supervisor.
        /// </summary>
        string StartSpyingButton { get; }
        string StopSpyingButton { get; }
        string ListenButton { get; }
        string WhisperButton { get; }
        string BargeInButton { get; }
        string AgentViewTitle { get; }
        string ActiveChannelViewTitle { get; }
        string CannotHearYouWaring { get; }
        string CanHearYouWaring { get; }
        /// <summary>
        /// One label for each agent status, including talking.
        /// </summary>
        string Idle { get; }
        string Active { get; }
        string Standby { get; }
        string WrapUp { get; }
        string Offline { get; }
        string Busy { get; }
        string Inactive { get; }
        string Unavailable { get; }
        string Talking { get; }
        string ShowOfflineAgents { get; }
        string LoginText { get; }
        string LogoutText { get; }
        string CannotLogOutActiveChannel { get; }
        string NotAllowed { get; }
    }
}
