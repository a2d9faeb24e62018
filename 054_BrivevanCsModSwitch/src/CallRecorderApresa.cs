/*
 * Records calls through the gatekeeper. Whether the record button is shown is fixed at
 * construction from the gatekeeper's ApresaRecord capability. Recording counts as ready only while
 * the gatekeeper is connected, and it is never automatic. DoRecord sends a record request for the
 * ZyTag of ct.CurrentTalkingCall and logs a failure when the result callback reports one.
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using StateMachine;

namespace Brivevan.Cs.Mod.Switch
{
    public class CallRecorderApresa : CallRecorderExternal
    {
        private const string LOG = "CallRecorderApresa";

        private readonly GateKeeper gatekeeper;
        private readonly bool showRecordButton;

        private StateMachine.StateMachine newStataMachine = null;

        public CallRecorderApresa(StateMachine.StateMachine newStataMachine, GateKeeper gatekeeper)
            : base(newStataMachine)
        {
            this.gatekeeper = gatekeeper;
            showRecordButton = gatekeeper.Config.HasCapability(Lib.Net.GateKeeper.services.Capability.ApresaRecord);

            this.newStataMachine = newStataMachine;
            Log.LogOkLowLevel(LOG, String.Format("CallRecorderApresa. showRecordButton = {0}", showRecordButton));
        }

        protected override bool RecordReady
        {
            get { return gatekeeper.Connected; }
        }

        public override bool CallRecordingAlways
        {
            get { return false; }
        }
        
        public override bool RecordButtonShouldBeVisible
        {
            get { return showRecordButton; }
        }

        protected override void DoRecord()
        {
            string callId = ct.CurrentTalkingCall.ZyTag;
            // An empty or missing ZyTag sends no request.
            if (!string.IsNullOrEmpty(callId))
            {
                Log.LogOkLowLevel(LOG, "DoRecord. callId = " + callId);
                // The result arrives through the callback. Only failures are logged, with the call
                // id, details and result code.
                gatekeeper.Call.Record(callId, delegate(Lib.Net.GateKeeper.GateKeeperResult result)
                {
                    if (!result.Ok)
                        Log.LogErrorLowLevel(LOG, string.Format("Cannot record call with id: {0}. Error: {1} - {2}", callId, result.Details, result.Result));
                });
            }
        }
    }
}
