/*
 * Puts the agent into the Busy state with the reason "Computer Locked" when the Windows session
 * locks, unless the state machine is in follow-me. The behaviour depends on the
 * SetInactiveWhenWindowsisLocked setting. The constructor watches that setting for changes, and it
 * attaches the session-switch handler only if the setting is already on. After that, the change
 * handler attaches or detaches the session-switch handler to match each new value of the setting.
 */
using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;

namespace Brivevan.Cs.Plugins.Switch
{
    /// <summary>
    /// Changes the agent state automatically when Windows is locked
    /// </summary>
    public class Automation
    {
        private SwitchConfig conf;
        private StateMachine.StateMachine newStateMachine;

        public Automation(StateMachine.StateMachine newStateMachine, SwitchConfig conf)
        {
            this.newStateMachine = newStateMachine;
            this.conf = conf;

            // This subscription stays for the whole life of the object, so turning the setting on
            // or off later takes effect without building a new Automation.
            this.conf.Behaviour.SetInactiveWhenWindowsisLocked.ValueChanged += this.Automation_OnUpdateChangeStateOnWindowsLocked;

            //Handle automatic enter of inactive state
            if (conf.Behaviour.SetInactiveWhenWindowsisLocked.Value)
                Microsoft.Win32.SystemEvents.SessionSwitch += new Microsoft.Win32.SessionSwitchEventHandler(SystemEvents_SessionSwitch);
        }

        private void Automation_OnUpdateChangeStateOnWindowsLocked(object sender, EventArgs e)
        {
            if (conf.Behaviour.SetInactiveWhenWindowsisLocked.Value)
            {
                // The handler is removed before it is added so that repeated notifications while
                // the setting is true do not stack several copies, which would call SetState more
                // than once per lock.
                Microsoft.Win32.SystemEvents.SessionSwitch -= this.SystemEvents_SessionSwitch;
                Microsoft.Win32.SystemEvents.SessionSwitch += this.SystemEvents_SessionSwitch;
            }
            else
            {
                Microsoft.Win32.SystemEvents.SessionSwitch -= this.SystemEvents_SessionSwitch;
            }
        }

        /// <summary>
        /// Change to inactive when computer locks if that setting is set
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemEvents_SessionSwitch(object sender, Microsoft.Win32.SessionSwitchEventArgs e)
        {
            // Only a lock reacts here, and unlock or other switch reasons are ignored, so
            // unlocking does not restore the earlier state.
            if (e.Reason == Microsoft.Win32.SessionSwitchReason.SessionLock)
            {
                // While the state machine is in follow-me, a lock leaves the agent state
                // unchanged.
                if (!newStateMachine.InFollowMe)
                {
                    newStateMachine.SetState(Agent.WorkState.Busy, "Computer Locked");
                }
            }
        }
    }
}
