/*
 * Two event payloads: one carries an error of any type T, and the other, for pings, carries no
 * data.
 */
using System;
using StateMachine.StateMachineEvents;
using StateMachine.StateMachineHelpers;

namespace Brivevan.Cs.Mod.Switch
{
    public class StateMachineErrorEventArgs<T> : EventArgs
    {
        /// <summary>
        /// Public and writable, so handlers can change the value that Error returns.
        /// </summary>
        public T error;

        public T Error
        {
            get { return error; }
        }

        public StateMachineErrorEventArgs(T error)
        {
            this.error = error;
        }
    }

    public class StateMachinePingEventArgs : EventArgs
    {
        public StateMachinePingEventArgs()
        {

        }
    }
}
