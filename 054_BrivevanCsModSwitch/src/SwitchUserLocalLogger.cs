using System;
using System.Linq;
using StateMachine;
using StateMachine.StateMachineEvents;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Registers the duration of answered incoming calls with a local log handler
    /// </summary>
    public class SwitchUserLocalLogger
    {
        /// <summary>
        /// Statemachine attached to this class
        /// </summary>
        private StateMachine.StateMachine newStateMachine;
        /// <summary>
        /// The handler that receives the registered calls
        /// </summary>
        private ILocalLoggerHandler loghandler;
        /// <summary>
        /// The incoming call that is currently being talked on
        /// </summary>
        private ChannelData activechannel = null;
        /// <summary>
        /// The moment the active call was picked up
        /// </summary>
        private DateTime activebegin = DateTime.MinValue;

        /// <summary>
        /// Constructor for the logger
        /// </summary>
        /// <param name="loghandler">The handler that receives the registered calls</param>
        /// <param name="newStateMachine">The statemachine attached to this class</param>
        public SwitchUserLocalLogger(ILocalLoggerHandler loghandler, StateMachine.StateMachine newStateMachine)
        {
            this.loghandler = loghandler;
            this.newStateMachine = newStateMachine;
            // The logger listens for the whole life of the state machine and never unsubscribes.
            this.newStateMachine.ChannelsChanged += OnChannelsChanged;
            this.newStateMachine.StateChanged += OnStateChanged;
        }

        /// <summary>
        /// Start tracking the talking call when no call is tracked yet
        /// </summary>
        private void OnStateChanged(object sender, StateChangedEventArgs e)
        {
            // When a call starts talking, this catches it if no channel event has done so yet.
            if (newStateMachine.HasCallTalking && activechannel == null)
            {
                TrackTalkingCall();
            }
        }

        /// <summary>
        /// Track new talking calls and register the duration of the tracked call when it is removed
        /// </summary>
        private void OnChannelsChanged(object sender, ChannelsChangedEventArgs e)
        {
            switch (e.EventType)
            {
                case ChannelEventType.Added:
                case ChannelEventType.Changed:
                    if (newStateMachine.HasCallTalking)
                    {
                        TrackTalkingCall();
                    }
                    break;
                case ChannelEventType.Removed:
                    // Only the removal of the tracked channel logs a duration. Removing other
                    // channels has no effect.
                    ChannelData removed = e.Channels.FirstOrDefault(x => x.Equals(activechannel));
                    if (removed != null)
                    {
                        // Wall-clock time is used, so a change to the system clock during the call
                        // shifts the duration logged.
                        TimeSpan duration = DateTime.Now - activebegin;
                        loghandler.RegisterCall(duration);
                        activechannel = null;
                    }
                    break;
            }
        }

        /// <summary>
        /// Make the current talking call the active one if it is a new incoming call
        /// </summary>
        private void TrackTalkingCall()
        {
            ChannelData talking = newStateMachine.CurrentTalkingCall;
            // Outgoing calls are never tracked. A different incoming talking call replaces the
            // tracked one without logging the first call's duration.
            if (talking != null && !talking.Equals(activechannel) && !talking.IsOutgoing)
            {
                activechannel = talking;
                activebegin = DateTime.Now;
            }
        }
    }
}
