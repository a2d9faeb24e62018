/*
 * Recording control: state flags, a RecordingChanged event, an owning MdiForm that can only be
 * set, and Record and ClearTempRecordings actions.
 */
using System;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch {
    public interface ICallRecorder {
        event EventHandler RecordingChanged;

        bool IsRecording { get; }

        bool IsFunctional { get; }

        bool CanRecord { get; }

        bool CallRecordingAlways { get; }

        bool RecordButtonShouldBeVisible { get; }

        bool DisabledBecauseNoSoftphone { get; }

        MdiForm Owner { set; }

        void Record();

        void ClearTempRecordings();
    }
}
