using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Mod.Switch.Supervisor.Models;

namespace Brivevan.Cs.Mod.Switch.Supervisor.ViewModels
{
    /// <summary>
    /// The supervisor's monitoring of one contact: changes how the supervisor takes part
    /// (listen, whisper, barge) and leaves.
    /// </summary>
    public class OngoingMonitoringViewModel
    {
        private readonly StateMachine.StateMachine statemachine;
        private readonly string zyTag;

        public event EventHandler<SpyModeChangedEventArgs> SpyModeChanged;

        public OngoingMonitoringViewModel(StateMachine.StateMachine statemachine, string zyTag, Agent.SpyMode spyMode)
        {
            this.statemachine = statemachine;
            this.zyTag = zyTag;
            SpyMode = spyMode;
        }

        public Agent.SpyMode SpyMode { get; private set; }

        /// <summary>
        /// The mode comes as the button's text ("Listen", "Whisper", "Barge"); another text
        /// changes nothing.
        /// </summary>
        public void ChangeSpyMode(string spyMode)
        {
            Agent.SpyMode mode = ParseSpyMode(spyMode);
            if (mode == Agent.SpyMode.Unknown || mode == SpyMode)
                return;
            SpyMode = mode;
            statemachine.SetSpyMode(zyTag, mode);
            SpyModeChanged?.Invoke(this, new SpyModeChangedEventArgs(mode));
        }

        public static Agent.SpyMode ParseSpyMode(string spyMode)
        {
            return Enum.TryParse(spyMode, true, out Agent.SpyMode mode) ? mode : Agent.SpyMode.Unknown;
        }

        public void Leave()
        {
            statemachine.EndSpy();
        }
    }
}
