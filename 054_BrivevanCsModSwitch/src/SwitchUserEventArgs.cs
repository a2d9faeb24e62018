/*
 * Event argument types for user creation and user notifications. The creation arguments hold a
 * ZapUser and a state machine until ToSwitchUser builds a new SwitchUser from them; each call
 * yields a distinct instance that is equal to the others only by username. The other arguments
 * carry an existing SwitchUser.
 */
using System;
using Zap;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Switch
{
    public class SwitchUserCreateEventArgs : EventArgs
    {
        private ZapUser zapuser;
        private IStateMachine statemachine;

        public string Username { get { return this.zapuser.Username; } }

        public SwitchUserCreateEventArgs(ZapUser zapuser, IStateMachine statemachine)
        {
            this.zapuser = zapuser;
            this.statemachine = statemachine;
        }

        internal SwitchUser ToSwitchUser()
        {
            return new SwitchUser(this.zapuser, this.statemachine);
        }
    }

    public class SwitchUserEventArgs : EventArgs
    {
        private SwitchUser switchuser;

        public SwitchUser SwitchUser { get { return this.switchuser; } }

        public SwitchUserEventArgs(SwitchUser switchuser)
        {
            this.switchuser = switchuser;
        }
    }
}
