/*
 * Lists the reasons a switch action can be refused, along with the strings that describe some of
 * them. It also declares handler delegates for the state machine's error and ping events.
 */
using StateMachine;

namespace Brivevan.Cs.Mod.Switch {
    public enum StateActionDesc {
        /// <summary>
        /// None is 0, the default, so an uninitialised value reads as no restriction.
        /// </summary>
        None,
        NotLoggedIn,
        NotPossibleWithIncomingTransferChannel,
        NotPossibleWithOutgoingTransferChannel,
        NotPossibleWithOutgoingCallOnHold,
        NotPossibleWithOutgoingCall,
        NotPossibleWithoutACall,
        NotPossibleWithoutACallOnHold,
        NotPossibleWithCallOnHold,
        NotPossibleWithNonTalkingCallback,
        NotPossibleWithChat,
        NotPossibleWithSupervisorMode,
        NotPossibleWhenPromptedForReasoncodes
    }

    /// <summary>
    /// Has text for nine of the enum's reasons; None, chat, supervisor mode and reason-code prompts
    /// have none.
    /// </summary>
    public interface IStateActionDescString {
        string NotPossibleWithCallOnHold { get; }
        string NotPossibleWithIncomingTransferChannel { get; }
        string NotPossibleWithoutACall { get; }
        string NotPossibleWithoutACallOnHold { get; }
        string NotPossibleWithOutgoingCall { get; }
        string NotPossibleWithOutgoingCallOnHold { get; }
        string NotPossibleWithOutgoingTransferChannel { get; }
        string NotLoggedIn { get; }
        string NotPossibleWithNonTalkingCallback { get; }
    }

    /// <summary>
    /// Generic over the payload type of the error event args.
    /// </summary>
    public delegate void StateMachineEventHandler<T>(object sender, StateMachineErrorEventArgs<T> e);

    public delegate void StateMachinePingEventHandler(object sender, StateMachinePingEventArgs e);
}
