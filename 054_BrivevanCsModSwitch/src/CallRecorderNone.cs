/*
 * Null-object recorder: every status property is false, Owner ignores its value, Record and
 * ClearTempRecordings do nothing, and RecordingChanged is never raised. It lets callers use the
 * recorder interface without null checks when recording is unavailable.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch
{
    public class CallRecorderNone : ICallRecorder
    {
        public event EventHandler RecordingChanged;

        public bool IsRecording
        {
            get
            {
                return false;
            }
        }

        public bool IsFunctional
        {
            get
            {
                return false;
            }
        }

        public bool CanRecord
        {
            get
            {
                return false;
            }
        }

        public bool CallRecordingAlways
        {
            get
            {
                return false;
            }
        }

        public bool RecordButtonShouldBeVisible
        {
            get
            {
                return false;
            }
        }

        public bool DisabledBecauseNoSoftphone
        {
            get
            {
                return false;
            }
        }

        public MdiForm Owner
        {
            set
            {
            }
        }

        public void Record()
        {
        }

        public void ClearTempRecordings()
        {
        }
    }
}
