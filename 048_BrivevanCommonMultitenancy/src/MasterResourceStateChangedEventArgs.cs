/*
 * Event payload for a master state transition, holding the previous and current state, both fixed
 * at construction.
 */
using System;

namespace Brivevan.Common.Multitenancy
{
    public class MasterResourceStateChangedEventArgs : EventArgs
    {
        public readonly MasterState CurrentState;
        public readonly MasterState PreviousState;

        public MasterResourceStateChangedEventArgs(MasterState previousState, MasterState currentState)
        {
            this.PreviousState = previousState;
            this.CurrentState = currentState;
        }

        public override string ToString()
        {
            // Renders both states on one line as "Previous=… | Current=…".
            return string.Format("Previous={0} | Current={1}", this.PreviousState, this.CurrentState);
        }
    }
}
