/*
 * Tracks whether a call can be recorded and whether recording is running, and leaves the actual
 * recording to subclasses through DoRecord. Three state machine events drive the flags: a voice
 * channel reaching the Ready state arms recording, logout or the removal of the last active
 * channel disarms it, and EndCallRecording stops it. Record sets IsRecording, calls DoRecord and
 * notifies listeners. While recording, every later Added or Updated channel event calls DoRecord
 * again, so a newly ready call is covered as well.
 */
using System;
using System.Linq;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using StateMachine;
using StateMachine.StateMachineEvents;
using ChannelState = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.ChannelState;

namespace Brivevan.Cs.Mod.Switch
{
    public abstract class CallRecorderExternal : ICallRecorder
    {
        /// <summary>
        /// Set by an Added or Updated event that carries a voice channel in the Ready state. It is
        /// cleared on logout, or when a removal leaves no active channel.
        /// </summary>
        private bool somethingToRecord;

        /// <summary>
        /// The state machine whose events drive this class; subclasses can also read it.
        /// </summary>
        protected readonly StateMachine.StateMachine ct;

        /// <summary>
        /// Subclass condition, combined with AND into CanRecord.
        /// </summary>
        protected abstract bool RecordReady { get; }

        public event EventHandler RecordingChanged;

        public bool IsRecording { get; private set; }

        public bool IsFunctional
        {
            get
            {
                return true;
            }
        }

        public bool CanRecord
        {
            get
            {
                // True once a ready voice channel has been seen, the recorder is ready and no recording is running.
                return somethingToRecord && !IsRecording && RecordReady;
            }
        }

        public abstract bool CallRecordingAlways { get; }

        public abstract bool RecordButtonShouldBeVisible { get; }

        public bool DisabledBecauseNoSoftphone
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The handlers are attached here and are not detached anywhere in this class.
        /// </summary>
        protected CallRecorderExternal(StateMachine.StateMachine newStateMachine)
        {
            ct = newStateMachine;
            ct.StateChanged += OnStateChanged;
            ct.ChannelsChanged += OnChannelsChanged;
            ct.EndCallRecording += OnEndCallRecoding;
        }

        /// <summary>
        /// Only a change to a logged-out state resets the flags, and no RecordingChanged event is
        /// raised on this path.
        /// </summary>
        private void OnStateChanged(object sender, StateChangedEventArgs e)
        {
            if (!e.State.LoggedIn)
            {
                IsRecording = false;
                somethingToRecord = false;
            }
        }

        private void OnChannelsChanged(object sender, ChannelsChangedEventArgs e)
        {
            switch (e.EventType)
            {
                case ChannelEventType.Added:
                case ChannelEventType.Updated:

                    // Only the existence of a matching channel matters; the channel itself is not
                    // used further.
                    var data = e.Channels.FirstOrDefault(x => x.IsVoice && x.InState(ChannelState.Ready));
                    if (data != null)
                    {
                        somethingToRecord = true;
                        // Re-issues the recording for a channel added or updated during a running
                        // recording.
                        if (IsRecording)
                        {
                            DoRecord();
                        }
                    }
                    break;

                case ChannelEventType.Removed:

                    // With two calls open, removing one keeps the recording going; only the
                    // removal that leaves no active channel resets it.
                    if (!ct.HasActiveChannel)
                    {
                        IsRecording = false;
                        somethingToRecord = false;
                        OnRecordingChanged();
                    }
                    break;
            }
        }

        /// <summary>
        /// Raised by the state machine. The flag is cleared before listeners are told, so handlers
        /// of RecordingChanged see IsRecording as false.
        /// </summary>
        private void OnEndCallRecoding(object sender, EventArgs e)
        {
            IsRecording = false;
            ct.CallRecordingEnded();
            OnRecordingChanged();
        }

        /// <summary>
        /// Does not check CanRecord itself; callers are expected to do that.
        /// </summary>
        public void Record()
        {
            IsRecording = true;
            DoRecord();
            OnRecordingChanged();
        }

        public void ClearTempRecordings()
        {
        }

        protected abstract void DoRecord();

        /// <summary>
        /// Virtual so subclasses can add to the notification; the null check covers the case with
        /// no subscribers.
        /// </summary>
        protected virtual void OnRecordingChanged()
        {
            if (RecordingChanged != null)
            {
                RecordingChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The value is discarded, because this recorder shows no dialogs.
        /// </summary>
        public MdiForm Owner
        {
            set { }
        }
    }
}
