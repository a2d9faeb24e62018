/*
 * Counts calls and total talk time, raising Updated as calls register.
 */
using System;

namespace Brivevan.Cs.Mod.Switch {
    public interface ILocalLoggerHandler {
        event EventHandler Updated;

        int CallsToday { get; }

        TimeSpan TotalDuration { get; }

        void RegisterCall(TimeSpan duration);
        
    }
}
