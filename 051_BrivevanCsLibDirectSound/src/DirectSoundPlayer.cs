/*
 * Wraps Managed DirectX DirectSound to list output devices and to play one wave sound, once or
 * repeatedly, on a chosen device. The static Devices property enumerates devices on a background
 * task, waiting one second per attempt for up to three attempts. The constructors pick a device by
 * exact or substring description match, and Init opens it at Priority cooperative level. SetWave
 * loads a file or stream into a single SecondaryBuffer. Play and PlayLooping queue Start on the
 * thread pool, and Start replays that buffer until Stop clears run or a newer Start raises
 * startGeneration. A lost buffer is tracked in secondarybuffLost and rebuilt from currentWave when
 * a file path is known.
 */
using Microsoft.DirectX.DirectSound;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.WpfControls;
using Task = System.Threading.Tasks.Task;

namespace Brivevan.Cs.Lib.DirectSound
{
    /// <summary>
    /// Read-only view of one enumerated DirectSound device, so callers never hold the DirectX type;
    /// only code in this assembly can create it.
    /// </summary>
    public class DeviceInformation
    {
        /// <summary>
        /// Every property reads straight through this wrapped record.
        /// </summary>
        private Microsoft.DirectX.DirectSound.DeviceInformation info = null;

        public string Description
        {
            get { return info.Description; }
        }

        public Guid DriverGuid
        {
            get { return info.DriverGuid; }
        }

        public string ModuleName
        {
            get { return info.ModuleName; }
        }

        internal DeviceInformation(Microsoft.DirectX.DirectSound.DeviceInformation info)
        {
            this.info = info;
        }

        /// <summary>
        /// For example, Description "Speakers" with ModuleName "drv.dll" gives "Speakers
        /// (drv.dll)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", Description, ModuleName);
        }
    }

    public class DirectSoundPlayer
    {
        private const string logId = "DirectSoundPlayer";
        /// <summary>
        /// Stays null when no description matched; every SecondaryBuffer is created against it.
        /// </summary>
        private Microsoft.DirectX.DirectSound.Device device = null;
        /// <summary>
        /// One description shared by every buffer this player creates; Init sets its placement and
        /// focus flags.
        /// </summary>
        private Microsoft.DirectX.DirectSound.BufferDescription bufferdesc = new Microsoft.DirectX.DirectSound.BufferDescription();
        private Microsoft.DirectX.DirectSound.SecondaryBuffer secondarybuff = null;
        /// <summary>
        /// Set when reading Status throws BufferLostException and cleared only when SetWave builds
        /// a new buffer. While it is set, Stop and IsSoundbufferPlaying leave the buffer alone and
        /// Start tries to reload it.
        /// </summary>
        private bool secondarybuffLost = false;
        private string deviceDesc = "";
        private DeviceInformation deviceinfo = null;
        /// <summary>
        /// True while a Start loop is active; cleared by Stop, by a one-shot pass, by a missing
        /// buffer or by an exception, and reported by IsPlaying.
        /// </summary>
        private bool run = false;
        /// <summary>
        /// Path last passed to the file SetWave, used to skip reloading the same file and to
        /// rebuild a lost buffer; null after the stream overload.
        /// </summary>
        private string currentWave = null;
        /// <summary>
        /// -1 means play once; zero or a positive value means replay, sleeping that many
        /// milliseconds between passes.
        /// </summary>
        private int playinterval = -1;
        /// <summary>
        /// Incremented each time a Start loop begins; a loop exits once its captured value no
        /// longer matches, so only the newest loop keeps replaying.
        /// </summary>
        private int startGeneration = 0;

        /// <summary>
        /// Builds fresh wrappers on each call and returns an empty list, with a warning, when no
        /// device is found.
        /// </summary>
        private static List<DeviceInformation> GetDevices()
        {
            List<DeviceInformation> devices = new List<DeviceInformation>();
            Log.LogOkLowLevel(logId, "GetDevices invoking DeviceCollection");
            // This enumeration is the slow call that the Devices property bounds with a timeout.
            DevicesCollection directsounddevices = new DevicesCollection();
            if (directsounddevices.Count > 0)
            {
                Log.LogOkLowLevel(logId, "Adding devices");
                foreach (Microsoft.DirectX.DirectSound.DeviceInformation info in directsounddevices)
                {
                    Log.LogOkLowLevel(logId, string.Format("Devices, get {0}, {1}", info.DriverGuid, info.Description));
                    devices.Add(new DeviceInformation(info));
                }
                Log.LogOkLowLevel(logId, string.Format("{0} devices were added", devices.Count));
            }
            else
            {
                Log.LogWarningLowLevel(logId, "No DirectSound devices found!");
            }
            return devices;
        }

        /// <summary>
        /// Each read enumerates again. Running GetDevices on a Task lets a hang be bounded, so the
        /// worst case is about three seconds before giving up.
        /// </summary>
        public static DeviceInformation[] Devices
        {
            get
            {
                Log.LogOkLowLevel(logId, "Getting devices collection");
                var devices = new List<DeviceInformation>();
                var task = new Task(() => devices = GetDevices());
                Log.LogOkLowLevel(logId, "Starting first GetDevices Task");
                var time = TimeSpan.FromMilliseconds(1000);
                task.Start();
                if (!task.Wait(time))
                {
                    Log.LogWarningLowLevel(logId, "Timeout while loading DirectSound devices trying again");

                    Task secondTask = new Task(() => devices = GetDevices());
                    secondTask.Start();
                    if (!secondTask.Wait(time))
                    {
                        Log.LogWarningLowLevel(logId, "Timeout again while loading DirectSound devices trying one more time");

                        Task thirdTask = new Task(() => devices = GetDevices());
                        thirdTask.Start();
                        if (!thirdTask.Wait(time))
                        {
                            // After the third timeout a modal warning is shown and an exit is
                            // requested, but the getter still goes on to return the current
                            // devices list.
                            WarningControl ed = new WarningControl("Close ZyDesk", "", "");
                            ed.SetControl(Brivevan.Cs.Lib.WpfControls.WarningControl.MessageBoxType.Standard,
                                "Critical Error While Reading Sound Devices",
                                "Failed to access sound devices on the PC. \nShutting down ZyDesk",
                                false, false, true);
                            ed.ShowDialog();

                            Log.LogErrorLowLevel(logId, "Timeout again while loading DirectSound devices starting shutdown of ZyDesk due to failure to load sound devices");
                            // Application.Exit returns to its caller, so execution falls through
                            // to the return below.
                            System.Windows.Forms.Application.Exit();
                        }
                    }
                }
                Log.LogOkLowLevel(logId, string.Format("Returning {0} devices", devices.Count));
                return devices.ToArray();
            }
        }

        public static DirectSoundPlayer FromDescription(string desc, System.Windows.Forms.Form form)
        {
            return new DirectSoundPlayer(desc, form);
        }

        /// <summary>
        /// Substring match, so "USB" selects the first device whose Description contains "USB".
        /// </summary>
        public static DirectSoundPlayer FromStartDescription(string desc, System.Windows.Forms.Form form)
        {
            return new DirectSoundPlayer(desc, form, false);
        }

        public DeviceInformation DeviceInformation
        {
            get { return deviceinfo; }
        }

        public bool IsPlaying
        {
            get { return run; }
        }

        public bool IsEmpty
        {
            // True when no device matched or when Init failed, because Init clears deviceinfo in
            // that case.
            get { return deviceinfo == null; }
        }

        /// <summary>
        /// Reports Status.Playing. An exception yields true, which still makes Stop clear run.
        /// </summary>
        public bool IsSoundbufferPlaying
        {
            get
            {
                // Once the buffer is marked lost, this reports false and skips Status until
                // SetWave clears the flag.
                if (!secondarybuffLost && secondarybuff != null)
                {
                    try
                    {
                        BufferStatus status = secondarybuff.Status;
                        return status.Playing;
                    }
                    catch (BufferLostException ex)
                    {
                        Log.LogExceptionLowLevel(logId, "IsSoundbufferPlaying", ex);
                        secondarybuffLost = true;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.LogExceptionLowLevel(logId, "IsSoundbufferPlaying", ex);
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The empty description skips the device lookup, so this player is always empty and its
        /// Form is never used.
        /// </summary>
        public static DirectSoundPlayer Empty { get; } = new DirectSoundPlayer("", new System.Windows.Forms.Form());

        /// <summary>
        /// Reads Devices and so may block for about three seconds. A full match uses string.Equals,
        /// which is ordinal and case-sensitive; otherwise Contains is used. The first match wins,
        /// and with no match Init never runs and device stays null.
        /// </summary>
        internal DirectSoundPlayer(string desc, System.Windows.Forms.Form form, bool fullMatch = true)
        {
            if (!string.IsNullOrEmpty(desc))
            {
                foreach (DeviceInformation info in Devices)
                {
                    if (fullMatch)
                    {
                        if (info.Description.Equals(desc))
                        {
                            Log.LogOkLowLevel(logId, "DirectSoundPlayer. pjsip desc equal to info = " + desc + ", form.Name = " + form.Name);
                            this.deviceinfo = info;
                            Init(info.DriverGuid, info.Description, form);
                            break;
                        }
                        // With fullMatch set, this skips the Contains branch for non-matching
                        // devices.
                        continue;
                    }
                    else if (info.Description.Contains(desc))
                    {
                        Log.LogOkLowLevel(logId, "DirectSoundPlayer. pjsip desc contained in info. pjsip desc = " + desc + ", info = " + info.Description + ", form.Name = " + form.Name);
                        this.deviceinfo = info;
                        Init(info.DriverGuid, info.Description, form);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Priority cooperative level needs a window, hence the form parameter. On failure
        /// deviceinfo is cleared, so IsEmpty turns true and Play, PlayLooping and the file SetWave
        /// do nothing.
        /// </summary>
        private void Init(Guid guid, string desc, System.Windows.Forms.Form form)
        {
            Log.LogOkLowLevel(logId, string.Format("Init device ({0})", guid));
            try
            {
                device = new Device(guid);
                device.SetCooperativeLevel(form, CooperativeLevel.Priority);
                this.deviceDesc = desc;
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, string.Format("Init device ({0}) failed. Sound will not work!\n", guid), e);
                this.deviceinfo = null;
            }
            // These flags are set whether or not the device opened. DeferLocation picks hardware
            // or software placement when Play is called, and the focus flags keep the sound
            // audible while other windows have focus.
            bufferdesc.DeferLocation = true;
            bufferdesc.GlobalFocus = true;
            bufferdesc.StickyFocus = true;
        }

        /// <summary>
        /// Reloads only when the path changes, no buffer exists, or forced is set; for example, a
        /// second call with the same path keeps the current buffer. The filename must not be null,
        /// because Equals is called on it.
        /// </summary>
        public void SetWave(string filename, bool forced = false)
        {
            Log.LogOkLowLevel(logId, string.Format("SetWave, CurrentWave = {0}, filename = {1}, direct soundplayer is empty = {2}, forced = {3}", currentWave, filename, IsEmpty, forced));
            if ((!filename.Equals(currentWave) || secondarybuff == null) | forced)
            {
                // Recorded before the existence check, so a missing file still becomes current and
                // a later recovery tries it again.
                currentWave = filename;
                // Stopping first ensures no loop keeps replaying the buffer that is about to be
                // replaced.
                Stop();
                if (!IsEmpty && File.Exists(filename))
                {
                    Log.LogOkLowLevel(logId, "SetWave, Creating new DirectX SecondaryBuffer, device = " + deviceDesc);
                    // Exceptions from this constructor are not caught here; they reach the caller,
                    // or Start's catch during recovery.
                    secondarybuff = new SecondaryBuffer(filename, bufferdesc, device);
                    secondarybuffLost = false;
                }
                else
                {
                    Log.LogWarningLowLevel(logId, "SetWave, sound buffer set to null!");
                    secondarybuff = null;
                }
            }
        }

        /// <summary>
        /// Always rebuilds the buffer. Failures are logged and leave secondarybuff null.
        /// </summary>
        public void SetWave(Stream waveStream)
        {
            // This overload clears currentWave, so lost-buffer recovery cannot reload a previous
            // file over the stream sound.
            Stop();
            secondarybuff = null;
            currentWave = null;
            try
            {
                if (waveStream.CanRead)
                {
                    // Rewinds so a stream that was already read is loaded from its start.
                    waveStream.Position = 0;
                    Log.LogOkLowLevel(logId, "SetWave (Stream), Creating new DirectX SecondaryBuffer, device = " + deviceDesc);
                    secondarybuff = new SecondaryBuffer(waveStream, bufferdesc, device);
                    secondarybuffLost = false;
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, string.Format("Setwave (MemoryStream) error: "), e);
            }
        }

        /// <summary>
        /// Forces a reload of the last file path, and returns false when there is none, such as
        /// after the stream overload.
        /// </summary>
        private bool SetCurrentWave()
        {
            if (!string.IsNullOrWhiteSpace(currentWave))
            {
                Log.LogOkLowLevel(logId, "SetCurrentWave, currentWave = " + currentWave);
                // SetWave calls Stop, which clears run while Start is active, so after a recovery
                // the loop plays one more pass and then exits.
                SetWave(currentWave, true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing when a loop is already running, the player is empty, or no buffer is
        /// loaded.
        /// </summary>
        public void Play()
        {
            if (IsPlaying || IsEmpty)
            {
                if (Log.EnableExtendedLog)
                {
                    Log.LogOkLowLevel(logId, string.Format("Play returned without starting sound: IsPlaying = {0}, IsEmpty = {1}", IsPlaying, IsEmpty));
                }
                return;
            }
            if (secondarybuff != null)
            {
                playinterval = -1;
                // run is set only inside Start, so two quick calls can both queue Start; the run
                // check there drops the second once the first has set it.
                ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(this.Start));
            }
            else if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel(logId, string.Format("Play returned without starting sound: secondarybuff = null"));
            }
        }

        /// <summary>
        /// An interval of 2000 restarts the sound about every two seconds, cutting off anything
        /// longer. Zero, or any negative value other than -1, replays without sleeping.
        /// </summary>
        public void PlayLooping(int interval)
        {
            if (IsPlaying || IsEmpty)
            {
                if (Log.EnableExtendedLog)
                {
                    Log.LogOkLowLevel(logId, string.Format("PlayLooping returned without starting sound: IsPlaying = {0}, IsEmpty = {1}", IsPlaying, IsEmpty));
                }
                return;
            }
            if (secondarybuff != null)
            {
                playinterval = interval;
                ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(this.Start));
            }
            else if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel(logId, string.Format("Play returned without starting sound: secondarybuff = null"));
            }
        }

        private void Start(object state)
        {
            Log.LogOkLowLevel(logId, string.Format("Start"));
            int generation;
            using (ZyLock.Lock(this, "DirectSoundPlayer.Start"))
            {
                if (run)
                {
                    if (Log.EnableExtendedLog)
                    {
                        Log.LogOkLowLevel(logId, string.Format("Start. Already started: run = true"));
                    }
                    return;
                }
                run = true;
                // Taken in the same locked scope as the run check, so the check, the flag and the
                // counter change together.
                generation = ++startGeneration;
            }
            while (run && generation == startGeneration)
            {
                try
                {
                    // A missing buffer is handled the same way as a lost one, by reloading the
                    // current file.
                    if (secondarybuffLost || secondarybuff == null || secondarybuff.Status.BufferLost)
                    {
                        if (SetCurrentWave())
                        {
                            Log.LogWarningLowLevel(logId, string.Format("Start, bufferLost! Recreated"));
                        }
                        else
                        {
                            Log.LogWarningLowLevel(logId, string.Format("Start, bufferLost! Could NOT recreate. NO sound played"));
                        }
                    }
                    if (secondarybuff != null && !secondarybuffLost)
                    {
                        if (Log.EnableExtendedLog)
                        {
                            int playPos, writePos;
                            secondarybuff.GetCurrentPosition(out playPos, out writePos);
                            Log.LogOkLowLevel(logId, string.Format("Start, terminated = {0}, bufferlost = {1},  playing = {2}, looping = {3}, playinterval = {4}, playPos = {5}, writePos = {6}",
                                secondarybuff.Status.Terminated, secondarybuff.Status.BufferLost, secondarybuff.Status.Playing,
                                secondarybuff.Status.Looping, playinterval, playPos, writePos));
                        }

                        // A still-playing pass is stopped without rewinding, so the rewind to zero
                        // only happens when the previous pass had finished.
                        if (secondarybuff.Status.Playing)
                        {
                            secondarybuff.Stop();
                        }
                        else
                        {
                            secondarybuff.SetCurrentPosition(0);
                        }

                        if (Log.EnableExtendedLog)
                        {
                            Log.LogOkLowLevel(logId, string.Format("Start, starting directX sound"));
                        }
                        // Default flags play the buffer once, and repetition comes from this while
                        // loop. The priority argument only counts for deferred-location buffers.
                        secondarybuff.Play(int.MaxValue, BufferPlayFlags.Default);

                        if (Log.EnableExtendedLog)
                        {
                            Log.LogOkLowLevel(logId, string.Format("Start, LocatedInHardware = {0}, LocatedInSoftware = {1}, PlayPosition = {2}, Playing = {3}",
                                secondarybuff.Status.LocatedInHardware, secondarybuff.Status.LocatedInSoftware,
                                secondarybuff.PlayPosition, secondarybuff.Status.Playing));
                        }
                    }
                    else
                    {
                        Log.LogWarningLowLevel(logId, string.Format("Start returned without calling Play: secondarybuff = null."));
                        run = false;
                    }
                    // A one-shot play ends after its first pass.
                    if (playinterval == -1)
                    {
                        run = false;
                    }
                    else
                    {
                        if (run && playinterval > 0)
                        {
                            // A Stop during this sleep takes effect when the while condition is
                            // checked again.
                            Thread.Sleep(playinterval);
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.LogExceptionLowLevel(logId, "Start", e);
                    // Any failure ends the loop instead of retrying.
                    run = false;
                }
            }
        }

        /// <summary>
        /// Clearing run ends any Start loop at its next condition check. Checking
        /// IsSoundbufferPlaying as well means a one-shot sound still audible after its loop has
        /// ended is stopped too.
        /// </summary>
        public void Stop()
        {
            Log.LogOkLowLevel(logId, string.Format("Stop. IsPlaying = {0}, IsSoundbufferPlaying = {1}", IsPlaying, IsSoundbufferPlaying));
            if (IsPlaying || IsSoundbufferPlaying)
            {
                try
                {
                    run = false;
                    if (secondarybuff != null && !secondarybuffLost)
                    {
                        secondarybuff.Stop();
                        // Rewinds so the next Start, which only rewinds finished buffers, begins
                        // from the start.
                        secondarybuff.SetCurrentPosition(0);
                    }
                }
                catch (Exception e)
                {
                    Log.LogExceptionLowLevel(logId, "Stop", e);
                }
            }
        }

    }
}
