/*
 * Mirrors the agent's state onto the application's taskbar button as an overlay icon. The
 * constructor turns seven resource bitmaps into icons once and subscribes to the state machine's
 * StateChanged event. Each later state change picks one of those icons by agent state, and, when
 * the agent is Available, by work state as well. Errors while setting the overlay are logged
 * rather than passed back to the event's raiser.
 */
using System;
using StateMachine;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Data;
using StateMachine.StateMachineEvents;
using System.Drawing;
using Microsoft.WindowsAPICodePack.Taskbar;
using Brivevan.Cs.App.Zydesk;
using System.Diagnostics;
using Brivevan.Cs.Plugins.Switch.Properties;

namespace Brivevan.Cs.Plugins.Switch
{
    public class TaskbarAgentStatus
    {
        const string LogId = "TaskbarAgentStatus";
        private StateMachine.StateMachine newStateMachine;
        /// <summary>
        /// The shared TaskbarManager instance is captured when the object is created and reused for
        /// every overlay change.
        /// </summary>
        private TaskbarManager taskbarHelper = TaskbarManager.Instance;
        Icon agentBusy;
        Icon agentIdle;
        Icon agentWrapup;
        Icon agentInactive;
        Icon agentUnavailable;
        Icon agentStandby;
        Icon agentOffline;


        public TaskbarAgentStatus(StateMachine.StateMachine newStateMachine, IZydeskForm zydeskMainForm)
        {
            this.newStateMachine = newStateMachine;
            // GetHicon creates a native icon handle from each bitmap, and Icon.FromHandle wraps
            // it. All seven icons are built once here, not on every state change.
            agentBusy = Icon.FromHandle(Resources.agent_busy.GetHicon());
            agentIdle = Icon.FromHandle(Resources.agent_idle.GetHicon());
            agentWrapup = Icon.FromHandle(Resources.agent_wrapup.GetHicon());
            agentInactive = Icon.FromHandle(Resources.agent_inactive.GetHicon());
            agentUnavailable = Icon.FromHandle(Resources.agent_unavailable.GetHicon());
            agentStandby = Icon.FromHandle(Resources.agent_standby.GetHicon());
            agentOffline = Icon.FromHandle(Resources.agent_offline.GetHicon());

            // Subscribing last means the handler runs only after every icon field is set.
            this.newStateMachine.StateChanged += NewStateMachine_StateChanged;
        }

        private void NewStateMachine_StateChanged(object sender, StateChangedEventArgs e)
        {
            try
            {
                // Load a new icon
                switch (e.State.AgentState)
                {
                    // Available covers three overlays: either of the two inactive work states
                    // shows the inactive icon, Standby shows standby, and any other work state
                    // shows idle.
                    case Agent.AgentState.Available:
                        if (e.State.WorkState == Agent.WorkState.InactivePressToStart || e.State.WorkState == Agent.WorkState.InactiveStopPressed)
                            taskbarHelper.SetOverlayIcon(agentInactive, "Inactive");
                        else if (e.State.WorkState == Agent.WorkState.Standby)
                            taskbarHelper.SetOverlayIcon(agentStandby, "Standby");
                        else
                            taskbarHelper.SetOverlayIcon(agentIdle, "idle");
                        break;
                    // Inbound and outbound busy share one icon, so the overlay does not tell them
                    // apart.
                    case Agent.AgentState.Busy:
                    case Agent.AgentState.OutboundBusy:
                        taskbarHelper.SetOverlayIcon(agentBusy, "busy");
                        break;
                    case Agent.AgentState.Wrapup:
                        taskbarHelper.SetOverlayIcon(agentWrapup, "wrapup");
                        break;
                    case Agent.AgentState.Unavailable:
                        taskbarHelper.SetOverlayIcon(agentUnavailable, "unavailavble");
                        break;
                    // LoggedOut and any state not listed in this switch both fall through to the
                    // offline icon.
                    case Agent.AgentState.LoggedOut:
                        taskbarHelper.SetOverlayIcon(agentOffline, "offline");
                        break;
                    default:
                        taskbarHelper.SetOverlayIcon(agentOffline, "offline");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures are swallowed after logging, so a taskbar problem never propagates out
                // of the StateChanged event.
                Log.LogExceptionLowLevel(LogId, "Failed to set taskbar overlay icon!", ex);
            }
        }
    }
}
