/*
 * Drives a busylight device from the agent's state. Init logs any busylight entries found in the
 * machine's uninstall registry. Unless a process with "Busylight" in its name is already running,
 * it then creates the device wrapper and subscribes to state, channel and device changes and to
 * application close. Each change event funnels into SetBusylight, which maps the agent and work
 * state to a colour, and close terminates the device. When such a process is running, nothing is
 * subscribed and the component's data is null.
 */
using StateMachine;
using StateMachine.StateMachineEvents;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Mod.Devices.Kuando;
using Brivevan.Cs.Plugins.Switch.Components;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cKuandoBusylight : FeatureComponent<KuandoBusylight>
    {
        private StateMachine.StateMachine newStateMachine;
        private KuandoBusylight kuandoBusylight = null;
        private static string logId = "KuandoBusylight";

        public cKuandoBusylight() :
            base()
        {
            // Init needs access to NewStateMachine. 
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            // The Controller is needed so that Init can hook its BeforeApplicationClose event.
            RequirePreComponent<Controller, Brivevan.Cs.App.Zydesk.Controller.Components.cController>();
        }

        protected override void Init(out KuandoBusylight data)
        {
            newStateMachine = GetArgument<StateMachine.StateMachine>();

            BusylightInstalled();

            // If another busylight process is running, kuandoBusylight stays null and none of the
            // handlers that dereference it are attached, so they never run.
            if (IsBusylightActive() == false)
            {
                kuandoBusylight = new KuandoBusylight();
                newStateMachine.StateChanged += NewStateMachine_StateChanged;
                newStateMachine.ChannelsChanged += NewStateMachine_ChannelsChanged;
                kuandoBusylight.DeviceChanged += KuandoBusylight_DeviceChanged;
                GetArgument<Controller>().BeforeApplicationClose += CKuandoBusylight_BeforeApplicationClose;
            }

            data = kuandoBusylight;
        }

        /// <summary>
        /// Reads the 32-bit uninstall view of the registry and logs each subkey whose name starts
        /// with the busylight prefix. The result is used only for logging, and any failure is
        /// logged and swallowed so that Init continues; a missing key, for example, makes
        /// OpenSubKey return null.
        /// </summary>
        private static void BusylightInstalled()
        {
            try
            {
                var keys = Registry.LocalMachine.OpenSubKey(
                                    "SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall").GetSubKeyNames();

                foreach (string key in keys.Where(s => s.StartsWith("Kuando Busylight")))
                    Log.LogOkLowLevel(logId, "BusylightInstalled: " + key);
            }
            catch (Exception exc)
            {
                Log.LogExceptionLowLevel(logId, "BusylightInstalled error:", exc);
            }
        }

        private static bool IsBusylightActive()
        {
            bool result = false;

            // Each process name gets a case-sensitive substring test, and the loop stops at the
            // first hit, so at most one match is logged.
            foreach (Process p in Process.GetProcesses())
                if (p.ProcessName.Contains("Busylight"))
                {
                    result = true;
                    Log.LogWarningLowLevel(logId, "IsBusylightActive. Active Busylight = " + p.ProcessName +
                        ". Busylight disabled in AlriVik");

                    break;
                }

            return result;
        }

        private void CKuandoBusylight_BeforeApplicationClose(object sender, FormClosingEventArgs e)
        {
            kuandoBusylight.Terminate();
        }

        private void KuandoBusylight_DeviceChanged(object sender, EventArgs e)
        {
            SetBusylight();
        }

        private void NewStateMachine_ChannelsChanged(object sender, ChannelsChangedEventArgs e)
        {
            SetBusylight();
        }

        private void NewStateMachine_StateChanged(object sender, StateChangedEventArgs e)
        {
            SetBusylight();
        }

        private void SetBusylight()
        {
            // With no device connected the call does nothing, so the colour is next set on the
            // following device, state or channel change.
            if (kuandoBusylight.BusylightDeviceConnected())
                switch (newStateMachine.AgentState)
                {
                    case Agent.AgentState.ready:
                        // For a ready agent the colour depends on the work state: busy-not-ready
                        // and supervisor give purple, break-not-ready gives white, and any other
                        // work state gives green.
                        switch (newStateMachine.WorkState)
                        {
                            case Agent.WorkState.busynotready:
                            case Agent.WorkState.supervisor:
                                kuandoBusylight.SetBusylightColor(KuandoBusylight.BusyLigthColors.Purple);
                                break;

                            case Agent.WorkState.breaknotready:
                                kuandoBusylight.SetBusylightColor(KuandoBusylight.BusyLigthColors.White);
                                break;

                            default:
                                kuandoBusylight.SetBusylightColor(KuandoBusylight.BusyLigthColors.Green);
                                break;
                        }

                        break;

                    // Active and hold both show blue, selected shows orange and inbound shows
                    // purple; busy and every unlisted agent state turn the light off.
                    case Agent.AgentState.active:
                        kuandoBusylight.SetBusylightColor(KuandoBusylight.BusyLigthColors.Blue);
                        break;

                    case Agent.AgentState.hold:
                        kuandoBusylight.SetBusylightColor(KuandoBusylight.BusyLigthColors.Blue);
                        break;

                    case Agent.AgentState.selected:
                        kuandoBusylight.SetBusylightColor(KuandoBusylight.BusyLigthColors.Orange);
                        break;

                    case Agent.AgentState.inbound:
                        kuandoBusylight.SetBusylightColor(KuandoBusylight.BusyLigthColors.Purple);
                        break;

                    case Agent.AgentState.busy:
                        kuandoBusylight.SetBusylightColor(KuandoBusylight.BusyLigthColors.Off);
                        break;

                    default:
                        kuandoBusylight.SetBusylightColor(KuandoBusylight.BusyLigthColors.Off);
                        break;
                }
        }
    }
}
