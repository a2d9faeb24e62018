/*
 * Event payload for a tenant resource state transition, holding the state before and after, both
 * fixed at construction.
 */
using System;

namespace Brivevan.Common.Multitenancy
{
    public class TenantResourceStateChangedEventArgs : EventArgs
    {
        public readonly TenantResourceState PreviousState;
        public readonly TenantResourceState CurrentState;

        public TenantResourceStateChangedEventArgs(TenantResourceState previousState, TenantResourceState currentState)
        {
            PreviousState = previousState;
            CurrentState = currentState;
        }
    }
}
