/*
 * Wraps the call center and the BroadTouch presence in a target-device handler and exposes it. It
 * also answers ringing softphone calls automatically, but only when the configured phone type is
 * BroadTouch. After a qualifying state-machine action, a call that is already ringing is picked at
 * once. If none is ringing yet, the handler listens to CallsChanged and picks the first ringing
 * call that appears within two seconds of that action.
 */
using System;
using System.Linq;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.Plugins.Switch.Config;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;

namespace Brivevan.Cs.Plugins.Switch.Components {
    /// <summary>
    /// Functionality: Auto answers softphone calls if the user has chosen BroadTouch as their phone in Zydesk Manager
    /// </summary>
    public class cBroadTouchDeviceHandler : FeatureComponent<ITargetDeviceHandler> {

        /// <summary>
        /// Set in Init and used only to subscribe to PerformedAction.
        /// </summary>
        StateMachine.StateMachine newStateMachine;
        BroadTouchTargetDeviceHandler deviceHandler;

        /// <summary>
        /// The time of the last qualifying action, in UTC. Its starting value, MinValue, puts any
        /// CallsChanged event outside the two-second window, so the listener removes itself.
        /// </summary>
        private DateTime AnswerRingingCall = DateTime.MinValue;

        /// <summary>
        /// Unlike the other components in this folder, it passes no license to the base
        /// constructor.
        /// </summary>
        public cBroadTouchDeviceHandler() : base() {
            RequireFeatureComponent<Brivevan.Cs.Mod.Devices.DevicesAdaptor, Brivevan.Cs.Plugins.Zydesk.Switch.Components.cDevicesManager>();
            RequireFeatureComponent<App.Zydesk.Features.Operator.CallCenter, App.Zydesk.Features.Operator.Components.cCallCenter>();
            RequireFeatureComponent<BroadTouch, App.Zydesk.Features.Presence.Components.cBroadTouch>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireFeatureComponent<Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig, Brivevan.Cs.Plugins.Zydesk.Switch.Components.cSwitchConfig>();
        }

        /// <summary>
        /// The handler is always handed out as data. Only the automatic answering depends on the
        /// phone type.
        /// </summary>
        protected override void Init(out ITargetDeviceHandler data) {
            this.newStateMachine = GetArgument<StateMachine.StateMachine>();
            var callcenter = GetArgument<App.Zydesk.Features.Operator.CallCenter>();
            var broadtouch = GetArgument<BroadTouch>();
            var switchconf = GetArgument<Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig>();

            deviceHandler = new BroadTouchTargetDeviceHandler(callcenter, broadtouch);

            data = deviceHandler;
            var phonetype = switchconf.IConfig.PhoneTypeId;
            if (phonetype == PhoneTypeId.BroadTouch) {
                newStateMachine.PerformedAction += NewStateMachine_PerformedAction;
            }
            else {
                Log.LogOkTopLevel("BroadTouch", "Phone type ID = " + phonetype + ", broadtouch disabled");
            }
        }

        /// <summary>
        /// The action names are matched by exact, case-sensitive string comparison. Any other
        /// action is ignored.
        /// </summary>
        private void NewStateMachine_PerformedAction(object sender, StateMachine.StateMachineEvents.PerformedActionEventArgs e) {
            if (e.Action.Equals("Answer") || e.Action.Equals("Resume") || e.Action.Equals("Toggle") || e.Action.Equals("Dial") || e.Action.Equals("CallbackListen")) {
                var devicehandler = TData;
                // The timestamp is set before the ringing check, so the two-second window counts
                // from the action itself.
                AnswerRingingCall = DateTime.UtcNow;

                // If more than one call is ringing, only the first one in the Calls list is
                // picked.
                var device = devicehandler.Calls.FirstOrDefault(c => c.State == DeviceState.Ringing);
                if (device != null) {
                    Log.LogOkLowLevel("BroadTouch", "Auto answering softphone call: " + device.CallID);
					devicehandler.Pick (device);
                }
                else {
                    // Removing the handler before adding it keeps at most one subscription from
                    // this component, even when several actions arrive close together.
                    devicehandler.CallsChanged -= CallControl_CallsChanged;
                    devicehandler.CallsChanged += CallControl_CallsChanged;
                }
            }
		}

		private void CallControl_CallsChanged (object sender, EventArgs e)
		{
			var devicehandler = TData;

			// Example: after an action at time t, a change at t+1.5 s picks a ringing call and
			// unsubscribes, while a change at t+3 s only unsubscribes. A change inside the window
			// that finds no ringing call leaves the subscription in place for the next event.
			if ((DateTime.UtcNow - AnswerRingingCall).TotalSeconds < 2) {
				DeviceCall device = devicehandler.Calls.FirstOrDefault (c => c.State == DeviceState.Ringing);
				if (device != null) {
                    Log.LogOkLowLevel("BroadTouch", "Auto answering softphone call: " + device.CallID);
					devicehandler.Pick (device);
					devicehandler.CallsChanged -= CallControl_CallsChanged;
				}
			} else {
				devicehandler.CallsChanged -= CallControl_CallsChanged;
			}
			
		}
	}
}
