/*
 * Records calls locally by harvesting a wave file that appears at waveFileLocation; this class
 * only moves that file and never writes it. Each time a channel enters the Recording state,
 * waitMove runs on a pool thread and renames the file to part_N.wav. When a channel completes or
 * EndCallRecording fires, EndRecording waits for a running move and queues a final waitMove with a
 * send flag. SendRecording then runs on the owner's UI thread, zips the wave directory and mails
 * it: automatically in always mode, otherwise after asking the user for a message. The flags
 * curFiles, recordPressed, sendrecording and waitMoveRunning are shared by the event handlers,
 * pool threads and the UI thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.Form;
using StateMachine;
using StateMachine.StateMachineEvents;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using ChannelState = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.ChannelState;

namespace Brivevan.Cs.Mod.Switch
{
    public class CallRecorderInternal : ICallRecorder
    {
        /// <summary>
        /// Log source tag used by every log call in this class.
        /// </summary>
        const string logId = "CallRecorderInternal";

        /// <summary>
        /// MessageRecorded, WhyWasMessageRecorded, DiscardRecording and Save label the dialog.
        /// MailSubject and SendingRecording go to SendRecordingTask. Receptionist and Callback go
        /// into callInfoString.
        /// </summary>
        public interface LanguageConfig
        {
            string MessageRecorded { get; }
            string WhyWasMessageRecorded { get; }
            string DiscardRecording { get; }
            string Save { get; }
            string MailSubject { get; }
            string SendingRecording { get; }
            string Receptionist { get; }
            string Callback { get; }
        }

        /// <summary>
        /// Number of parts already moved, and also the index of the next part name. For example,
        /// after two moves it is 2 and the files part_0.wav and part_1.wav exist.
        /// </summary>
        private int curFiles = 0;
        /// <summary>
        /// Directory of waveFileLocation, including its trailing backslash, so file names can be
        /// appended directly.
        /// </summary>
        private String waveFileDir;
        private String waveFileLocation;
        private StateMachine.StateMachine newStateMachine;
        /// <summary>
        /// Backs IsRecording; set by Record and cleared by SendRecording.
        /// </summary>
        private bool recordPressed = false;
        private IMailClient mailClient;
        private string recordingReceiver;
        private string notificationReceiver;
        private BackgroundScheduler scheduler;
        private LanguageConfig langconf;
        /// <summary>
        /// One-shot guard for sending. EndRecording sets it so that repeated end signals return
        /// early, and RemoveCurFiles keeps the parts while it is true. Record clears it, and so
        /// does SendRecording after a send that had parts.
        /// </summary>
        private bool sendrecording = false;

        /// <summary>
        /// Set by EndRecording before it queues the final move; every waitMove clears it when
        /// finished. EndRecording polls this flag to wait for a running move.
        /// </summary>
        private bool waitMoveRunning = false;

        /// <summary>
        /// Built by Record and appended to the mail text as the description of the call.
        /// </summary>
        private string callInfoString;

        /// <summary>
        /// Fixed by the constructor. When false, CanRecord is false, the button is hidden and
        /// ClearTempRecordings does nothing.
        /// </summary>
        private bool isFunctional;
        /// <summary>
        /// Cached result of CheckCanRecord. Its change from false to true is what starts recording
        /// automatically in always mode.
        /// </summary>
        private bool canRecord;

        public event EventHandler RecordingChanged;

        /// <summary>
        /// Passes null as the event args, so handlers must not read them.
        /// </summary>
        private void OnRecordingChanged()
        {
            if (RecordingChanged != null)
            {
                RecordingChanged(this, null);
            }
        }

        public bool CanRecord
        {
            get
            {
                // CheckCanRecord has side effects: in always mode it can start a recording, and it
                // can clear RecordingChannels.
                return isFunctional && CheckCanRecord() && !IsRecording;
            }
        }

        public bool IsRecording
        {
            get
            {
                return recordPressed;
            }
        }

        public bool IsFunctional
        {
            get
            {
                return isFunctional;
            }
        }

        private Boolean callRecordingAlways = false;

        public bool CallRecordingAlways
        {
            get
            {
                return callRecordingAlways;
            }
        }

        public bool RecordButtonShouldBeVisible
        {
            get
            {
                // In always mode recording starts by itself, so no button is offered.
                return isFunctional && !(callRecordingAlways);
            }
        }

        /// <summary>
        /// Only stored and returned by this class.
        /// </summary>
        private bool disabledBecauseNoSoftphone;
        public bool DisabledBecauseNoSoftphone
        {
            get
            {
                return disabledBecauseNoSoftphone;
            }
            set
            {
                disabledBecauseNoSoftphone = value;
            }
        }

        private readonly GateKeeper gatekeeper;

        /// <summary>
        /// Latest snapshot of each channel in the Ready, Recording or Completed state, keyed by
        /// ZyTag. Entries are dropped when an owned channel is removed, and the whole map is
        /// cleared when no call is talking.
        /// </summary>
        private ConcurrentDictionary<string, ChannelData> RecordingChannels { get; set; }

        /// <summary>
        /// Parent of the dialog and target for marshalling SendRecording. It stays a fresh MdiForm
        /// until Owner is assigned.
        /// </summary>
        private MdiForm owner = new MdiForm();
        public MdiForm Owner
        {
            set
            {
                this.owner = value;
            }
        }

        public CallRecorderInternal(
            String waveFile,
            StateMachine.StateMachine newStateMachine,
            IMailClient mailClient,
            String recordingReceiver,
            String notificationReceiver,
            BackgroundScheduler backgroundScheduler,
            LanguageConfig langconf,
            bool isFunctional,
            bool callRecordingAlways,
            GateKeeper gatekeeper)
        {
            this.curFiles = 0;
            this.waveFileLocation = waveFile;
            // For example, "C:\rec\call.wav" gives "C:\rec\". A path without a backslash gives an
            // empty string, and the CreateDirectory call below then throws ArgumentException.
            this.waveFileDir = this.waveFileLocation.Substring(0, this.waveFileLocation.LastIndexOf('\\') + 1);
            this.langconf = langconf;
            this.isFunctional = isFunctional;
            this.callRecordingAlways = callRecordingAlways;
            this.RecordingChannels = new ConcurrentDictionary<string, ChannelData>();
            // Every file in the directory is deleted at startup, because SendRecording zips the
            // whole directory. The directory must therefore hold nothing but recordings.
            Directory.CreateDirectory(this.waveFileDir);
            foreach (string file in Directory.GetFiles(this.waveFileDir))
            {
                File.Delete(file);
            }
            this.newStateMachine = newStateMachine;
            this.mailClient = mailClient;
            this.scheduler = backgroundScheduler;
            this.recordingReceiver = recordingReceiver;
            this.notificationReceiver = notificationReceiver;
            this.gatekeeper = gatekeeper;

            // All three handlers can call into the recording flow, so the recorder is live as soon
            // as it is constructed.
            newStateMachine.StateChanged += new EventHandler<StateMachine.StateMachineEvents.StateChangedEventArgs>(OnStateChanged);
            newStateMachine.ChannelsChanged += new EventHandler<StateMachine.StateMachineEvents.ChannelsChangedEventArgs>(OnChannelsChanged);
            newStateMachine.EndCallRecording += new EventHandler(OnEndRecording);
        }

        /// <summary>
        /// Discards finished parts, unless a send is pending, and in always mode immediately starts
        /// recording the current call again.
        /// </summary>
        public void ClearTempRecordings()
        {
            if (IsFunctional)
            {
                RemoveCurFiles();

                if (CallRecordingAlways)
                {
                    Record();
                }
            }
        }

        /// <summary>
        /// Deletes part_0.wav through part_{curFiles-1}.wav and resets the counter. This is skipped
        /// while sendrecording is true, because those parts still have to be zipped.
        /// </summary>
        void RemoveCurFiles()
        {
            if(sendrecording)
            {
                Log.LogOkLowLevel(logId, "RemoveCurFiles - files not removed (sendrecording = true)");
                return;
            }
            Log.LogOkLowLevel(logId, "RemoveCurFiles - files removed");
            for (int i = 0; i < this.curFiles; i++)
            {
                // File.Delete does not throw for a missing file, so gaps in the part numbering are
                // harmless.
                File.Delete(this.waveFileDir + "part_" + i + ".wav");
            }
            this.curFiles = 0;
        }

        /// <summary>
        /// A channel in the Recording state moves a part without sending it, and a channel in the
        /// Completed state forces the final send. CheckCanRecord runs afterwards for every event
        /// type.
        /// </summary>
        private void OnChannelsChanged(object sender, ChannelsChangedEventArgs e)
        {
            switch (e.EventType)
            {
                case ChannelEventType.Added:
                case ChannelEventType.Updated:

                    foreach (ChannelData channel in e.Channels)
                    {
                        Log.LogOkLowLevel(logId, String.Format("OnChannelsChanged. ZyTag = {0}, State = {1}", channel.ZyTag, channel.State));

                        if (channel.InState(ChannelState.Ready) || 
                            channel.InState(ChannelState.Recording) || 
                            channel.InState(ChannelState.Completed))
                        {
                            // Stores the newest channel snapshot; TryGetValue below finds it
                            // unless another thread removed it in between.
                            RecordingChannels.AddOrUpdate(channel.ZyTag, channel, (key, value) => channel);
                            if (RecordingChannels.TryGetValue(channel.ZyTag, out ChannelData data))
                            {
                                if (channel.InState(ChannelState.Recording))
                                {
                                    // Passing false means only the move happens; no send follows.
                                    ThreadPool.QueueUserWorkItem(new WaitCallback(waitMove), false);
                                }
                                else if (channel.InState(ChannelState.Completed))
                                {
                                    // Runs synchronously on the event thread. Because of the
                                    // waiting in EndRecording, this can block for up to about 1.7
                                    // seconds.
                                    EndRecording(true);
                                }
                            }
                        }
                    }

                    break;

                case ChannelEventType.Removed:

                    foreach (ChannelData channel in e.Channels)
                    {
                        // Only removals of channels this agent owns drop entries.
                        if (!channel.IsOwner)
                        {
                            continue;
                        }
                        RecordingChannels.TryRemove(channel.ZyTag, out _);
                    }

                    break;
            }

            // The result is discarded; the call is made for its side effects on canRecord,
            // automatic recording and clearing the map.
            CheckCanRecord();
        }

        /// <summary>
        /// Waits up to 15 × 100 ms for a running move, then adds 200 ms if the move has finished.
        /// With forceSend it queues waitMove(true), which moves the last part and sends. Without
        /// forceSend it only queues when no channel is active, and passes !CallOnHold, so a call on
        /// hold is moved but not sent. If a move is still running after the wait, nothing is queued
        /// and sendrecording stays true.
        /// </summary>
        private void EndRecording(bool forceSend = false)
        {
            if(sendrecording)
            {
                Log.LogOkLowLevel(logId, string.Format("CallManager_WaitingForCallRecording. Send recording already done"));
                return;
            }
            sendrecording = true;

            //wait for last (move) operation to complete
            int i = 0;
            while (i < 15 && waitMoveRunning)
            {
                Thread.Sleep(100);
                i++;
            }
            // For example, three polls are logged as 300 msec.
            Log.LogOkLowLevel(logId, string.Format("CallManager_WaitingForCallRecording. waited {0} msec", (i)*100));
            if (!waitMoveRunning)
            {
                Thread.Sleep(200);
            }

            //if forceSend or not waitMove running OR not on hold then call sending -> otherwise it will happen automatically
            if (!waitMoveRunning & forceSend)
            {
                waitMoveRunning = true;
                Log.LogOkLowLevel(logId, "- Queue sending recordings");
                ThreadPool.QueueUserWorkItem(new WaitCallback(waitMove), forceSend);
            }
            else if (!waitMoveRunning && !newStateMachine.HasActiveChannel)
            {
                waitMoveRunning = true;
                bool callOnHold = newStateMachine.CurrentState.CallOnHold;
                Log.LogOkLowLevel(logId, string.Format("- Queue sending recordings. callOnHold = {0}", callOnHold));
                ThreadPool.QueueUserWorkItem(new WaitCallback(waitMove), !callOnHold);
            }
        }

        /// <summary>
        /// Reacts to the state machine's EndCallRecording event and never forces the send.
        /// </summary>
        private void OnEndRecording(object sender, EventArgs e)
        {
            EndRecording(false);
        }

        private void OnStateChanged(object sender, StateMachine.StateMachineEvents.StateChangedEventArgs e)
        {
            CheckCanRecord();
        }

        /// <summary>
        /// No talking call, or a talking call that is not voice, gives false. With a talking voice
        /// call, the recorder functional and a state present, the result is true, and in always
        /// mode the first such check, while canRecord is still false, also calls Record. Without a
        /// talking call the channel map is cleared. An exception is logged and gives false, leaving
        /// canRecord as it was.
        /// </summary>
        private bool CheckCanRecord()
        {
            try
            {
                if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, $"CheckCanRecord. CurrentTalkingCall. Channel Type = {newStateMachine?.CurrentTalkingCall?.Type}");

                if ((newStateMachine?.CurrentTalkingCall == null) || (newStateMachine?.CurrentTalkingCall != null && !newStateMachine.CurrentTalkingCall.IsVoice))
                {
                    canRecord = false;
                    return false;
                }

                State state = newStateMachine.CurrentState;
                if (IsFunctional && state != null)
                {
                    if (newStateMachine.HasCallTalking)
                    {
                        // Because canRecord is reset whenever there is no talking voice call, each
                        // new call gets its own automatic Record.
                        if (!canRecord && this.CallRecordingAlways)
                        {
                            canRecord = true;
                            Record();
                        }
                        else
                        {
                            canRecord = true;
                        }
                    }
                    else
                    {
                        if (RecordingChannels.Any())
                        {
                            RecordingChannels.Clear();
                        }
                        canRecord = false;
                    }
                }
                else
                {
                    canRecord = false;
                }

                return canRecord;
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "Unable to calculate ability to record", ex);
                return false;
            }
        }

        private void InformClientManager()
        {
            // The server request is skipped unless the talking call is voice.
            if ((newStateMachine?.CurrentTalkingCall == null) || (newStateMachine?.CurrentTalkingCall != null && !newStateMachine.CurrentTalkingCall.IsVoice))
            {
                Log.LogOkLowLevel(logId, "InformClientManager called. Not a pnone call!");
                return;
            }

            Log.LogOkLowLevel(logId, "InformClientManager called");
            // An empty ZyTag sends no request at all.
            string callId = this.newStateMachine.CurrentTalkingCall.ZyTag;

            if (!String.IsNullOrEmpty(callId))
            {
                Log.LogOkLowLevel(logId, "InformClientManager. callId = " + callId);
                // The request is asynchronous; its callback only logs failures and does not change
                // any state here.
                this.gatekeeper.Call.Record(callId, delegate (GateKeeperResult result)
                {
                    if (!result.Ok)
                    {
                        Log.LogErrorLowLevel(logId, String.Format("Cannot record call with id: {0}. Error: {1} - {2}", callId, result.Details, result.Result));
                    }
                });
            }
        }

        /// <summary>
        /// Does nothing unless a call is talking. It re-arms sending and tells the server and the
        /// state machine only if the state machine is not already recording. It then builds
        /// callInfoString: outgoing calls give "agent-&gt;extension"; callbacks give "extension
        /// (Callback text)"; other incoming calls give "extension-&gt;queue(number)", or
        /// "extension-&gt;queue" when the queue is unknown. A line "Receptionist: agent" is
        /// appended. RecordingChanged is raised only when a talking channel exists.
        /// </summary>
        public void Record()
        {
            if (this.newStateMachine.HasCallTalking)
            {
                this.recordPressed = true;
                this.sendrecording = false;
                if (!newStateMachine.IsRecording)
                {
                    InformClientManager();
                    newStateMachine.CallRecordingStarted();
                }

                ChannelData channel = this.newStateMachine.CurrentTalkingCall;
                if (channel != null)
                {
                    string agentName = this.newStateMachine.AgentName;
                    if (channel.IsOutgoing)
                    {
                        callInfoString = agentName + "->" + channel.ToExtension;
                    }
                    else
                    {
                        if (channel.IsCallbackCall)
                        {
                            callInfoString = channel.Extension + " (" + langconf.Callback + ")";
                        }
                        else
                        {
                            if (newStateMachine.GetQueue(channel.FirstQueueId, out QueueData queue))
                            {
                                callInfoString = channel.Extension + "->" + channel.FirstQueue + "(" + queue.Number + ")";
                            }
                            else
                            {
                                callInfoString = channel.Extension + "->" + channel.FirstQueue;
                            }
                        }
                    }

                    callInfoString += Environment.NewLine + langconf.Receptionist + ": " + agentName;
                    OnRecordingChanged();
                }
            }
        }

        /// <summary>
        /// Runs on the owner's UI thread, re-posting itself with BeginInvoke if needed, because it
        /// may show a modal dialog. It proceeds only for a pressed or always-on recording whose
        /// send is armed. With no parts it sends nothing and leaves sendrecording set, but it still
        /// reports the end of recording to the state machine.
        /// </summary>
        private void SendRecording()
        {
            if (this.owner.InvokeRequired)
            {
                this.owner.BeginInvoke(new MethodInvoker(SendRecording));
            }
            else
            {
                Log.LogOkLowLevel(logId, string.Format("SendRecording. recordPressed = {0}, callRecordingAlways = {1}, curFiles = {2}, sendrecording = {3}", recordPressed, callRecordingAlways, curFiles, sendrecording));
                if (this.recordPressed || this.callRecordingAlways)
                {
                    using (ZyLock.Lock(this, "-"))
                    {
                        if (sendrecording)
                        {
                            try
                            {
                                // Listeners are told that recording stopped before any zipping or
                                // dialog takes place.
                                this.recordPressed = false;
                                this.canRecord = false;
                                this.OnRecordingChanged();
                                if (this.curFiles > 0)
                                {
                                    // Every send reuses the same temp archive name, so any
                                    // previous archive is deleted first.
                                    String filePath = GetTempZipFile();
                                    File.Delete(filePath);
                                    ZipFile zip = new ZipFile(filePath);
                                    // Adds every file in the directory, not only the counted
                                    // parts.
                                    zip.AddDirectory(this.waveFileDir);
                                    zip.Save();
                                    if (this.callRecordingAlways)
                                    {
                                        // The timestamp uses the current culture's default format.
                                        string msg = DateTime.Now.ToString() + Environment.NewLine + this.callInfoString;
                                        Log.LogOkLowLevel(logId, String.Format("SendRecording. Sending (auto): file = {0}, call info = {1}", filePath, this.callInfoString));
                                        this.scheduler.RunTask(new SendRecordingTask(this.recordingReceiver, this.notificationReceiver, msg, this.langconf.MailSubject, this.langconf.SendingRecording, filePath, this.mailClient));
                                    }
                                    else
                                    {
                                        CallRecorderUserMessageForm callRecorderForm = new CallRecorderUserMessageForm();
                                        callRecorderForm.AlwaysOnTop();
                                        callRecorderForm.Localize(langconf.MessageRecorded, langconf.WhyWasMessageRecorded, langconf.DiscardRecording, langconf.Save);
                                        string recordingMessage = DateTime.Now.ToString();
                                        // Cancel sends no mail, but the parts are still deleted
                                        // below.
                                        if (callRecorderForm.ShowDialog(this.owner) == DialogResult.OK)
                                        {
                                            string msg = callRecorderForm.UserMessage;
                                            msg += Environment.NewLine + "----------" + Environment.NewLine + recordingMessage + Environment.NewLine + this.callInfoString;
                                            Log.LogOkLowLevel(logId, String.Format("SendRecording. Sending: file = {0}, call info = {1}", filePath, this.callInfoString));
                                            this.scheduler.RunTask(new SendRecordingTask(this.recordingReceiver, this.notificationReceiver, msg, this.langconf.MailSubject, this.langconf.SendingRecording, filePath, this.mailClient));
                                        }
                                    }
                                    // Cleared before RemoveCurFiles, because that method skips
                                    // deletion while a send is pending.
                                    this.sendrecording = false;

                                    this.RemoveCurFiles();
                                }
                                newStateMachine.CallRecordingEnded();
                            }
                            catch (Exception ex)
                            {
                                Log.LogExceptionLowLevel(logId, "SendRecording. Error: ", ex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes up to 15 attempts, sleeping 100 ms after each exception, to rename the wave file
        /// to the next part name; a file locked by its writer causes such retries. A missing file
        /// ends the loop at once without retrying. SendRecording follows if requested; when it only
        /// posts to the UI thread, waitMoveRunning can clear before the dialog is shown.
        /// </summary>
        private void waitMove(object state)
        {
            bool callSend = (bool)state;
            Log.LogWarningLowLevel(logId, string.Format("waitMove. callSend = {0}", callSend));
            int retries = 0;
            //rename file as new part
            while (true)
            {
                retries++;
                if (retries > 15)
                {
                    Log.LogErrorLowLevel(logId, string.Format("waitMove. Could not rename wave file: {0}, giving up!", waveFileLocation));
                    break;
                }

                try
                {
                    if (File.Exists(this.waveFileLocation))
                    {
                        string newfile = this.waveFileDir + "part_" + this.curFiles + ".wav";
                        File.Move(this.waveFileLocation, newfile); //changes path and name of file
                        Log.LogOkLowLevel(logId, string.Format("waitMove. File {0} moved to {1}", waveFileLocation, newfile));
                        this.curFiles++;
                        break;
                    }
                    else
                    {
                        Log.LogWarningLowLevel(logId, string.Format("waitMove. No file ({0}) to move", waveFileLocation));
                    }
                }
                catch
                {
                    Thread.Sleep(100);
                    continue;
                }

                //normal exit
                break;
            }

            if (callSend)
            {
                Log.LogOkLowLevel(logId, "waitMove, calling SendRecording");
                SendRecording();
            }

            waitMoveRunning = false;
        }

        /// <summary>
        /// Tries TMP, then TEMP, then the roaming application data folder, and appends the fixed
        /// name recording.zip.
        /// </summary>
        public static String GetTempZipFile()
        {
            String filePath = Environment.GetEnvironmentVariable("TMP");
            if (String.IsNullOrEmpty(filePath))
            {
                filePath = Environment.GetEnvironmentVariable("TEMP");
                if (String.IsNullOrEmpty(filePath))
                {
                    filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                }
            }
            return filePath + "\\recording.zip";
        }
    }
}
