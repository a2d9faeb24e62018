/*
 * Event data carrying the new Agent.SpyMode value when a spy mode change is raised.
 */
using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace Brivevan.Cs.Mod.Switch.Supervisor.Models
{
    public class SpyModeChangedEventArgs : EventArgs
    {
        public Agent.SpyMode SpyMode { get; set; }

        public SpyModeChangedEventArgs(Agent.SpyMode spyMode)
        {
            SpyMode = spyMode;
        }
    }
}
