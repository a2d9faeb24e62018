using StateMachine.StateMachineEvents;
using StateMachine.RegulatorHelpers;

namespace StateMachine.StateMachineHelpers
{
    /// <summary>
    /// Target manager for channels; the only thing it adds to TargetManager is its own log
    /// identifier.
    /// </summary>
    public class ChannelTargetManager : TargetManager
    {
        #region Constructor
        public ChannelTargetManager() : base() { }
        #endregion

        #region Properties
        /// <summary>
        /// Identifier to use when logging with the Log functions in Brivevan.Cs.Lib
        /// </summary>
        public override string LogId { get { return "ChannelTargetSetter"; } }
        #endregion
    }
}
