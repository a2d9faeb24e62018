/*
 * External recorder that starts recording by notifying the server and sending DTMF digits into the
 * talking call. CanRecord in the base class depends only on a ready voice channel and IsRecording,
 * because RecordReady is always true here. Since CallRecordingAlways is fixed to true, the ternary
 * in DoRecord always selects keepDTMF.
 */
using System;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services;

namespace Brivevan.Cs.Mod.Switch
{
    public class CallRecorderRecordIt : CallRecorderExternal
    {
        private readonly String recordDTMF;
        private readonly String keepDTMF;

        /// <summary>
        /// Holds the same instance that the base class keeps in ct.
        /// </summary>
        private readonly StateMachine.StateMachine newStateMachine;
        private readonly GateKeeper gatekeeper;

        protected override bool RecordReady
        {
            get
            {
                return true;
            }
        }

        public override bool CallRecordingAlways
        {
            get
            {
                return true;
            }
        }

        public override bool RecordButtonShouldBeVisible
        {
            get
            {
                return true;
            }
        }

        public CallRecorderRecordIt(
            String recordDTMF,
            String keepDTMF,
            StateMachine.StateMachine newStateMachine,
            GateKeeper gatekeeper)
            : base(newStateMachine)
        {
            this.recordDTMF = recordDTMF;
            this.keepDTMF = keepDTMF;
            this.newStateMachine = newStateMachine;
            this.gatekeeper = gatekeeper;
        }

        /// <summary>
        /// Reads CurrentTalkingCall without a null check, so it relies on DoRecord having already
        /// checked HasCallTalking. An empty ZyTag skips the request.
        /// </summary>
        private void InformClientManager()
        {
            string callId = this.newStateMachine.CurrentTalkingCall.ZyTag;

            if (!String.IsNullOrEmpty(callId))
            {
                Log.LogOkLowLevel(nameof(CallRecorderRecordIt), "InformClientManager. callId = " + callId);
                this.gatekeeper.Call.Record(callId, delegate (GateKeeperResult result)
                {
                    if (!result.Ok)
                    {
                        Log.LogErrorLowLevel(nameof(CallRecorderRecordIt), String.Format("Cannot record call with id: {0}. Error: {1} - {2}", callId, result.Details, result.Result));
                    }
                });
            }
        }

        /// <summary>
        /// Needs a talking call that accepts DTMF. Otherwise it does nothing, although the base
        /// class's Record has already set IsRecording.
        /// </summary>
        protected override void DoRecord()
        {
            if (this.newStateMachine.HasCallTalking)
            {
                if (newStateMachine.CanDtmf)
                {
                    InformClientManager();
                    this.newStateMachine.SendDtmf(this.CallRecordingAlways ? this.keepDTMF : this.recordDTMF);
                }
            }
        }
    }
}
