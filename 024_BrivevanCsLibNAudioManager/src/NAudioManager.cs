/*
 * Plays WAV files or raw PCM streams through NAudio's WaveOut on a chosen output device, and lists
 * DirectSound devices for selection. The output index is set by SetPlaybackDeviceFromDescription,
 * a sound is loaded with SetWave or SetWaveSteam, and Play, PlayLooping or PlayAudioStream then
 * start it. File playback runs on a thread-pool worker in Start, which uses the run flag and a
 * generation counter so that an older loop exits once a newer one has started. Stop clears that
 * flag, disposes the current WaveOut and rewinds the file reader, and loading a new sound calls
 * Stop first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.NAudioManager
{
    public class NAudioManager
    {
        /// <summary>
        /// Name of the file last passed to SetWave, kept even when that file did not exist, so a
        /// repeated call with the same name returns without reloading.
        /// </summary>
        private string currentWave;
        private const string logId = "NAudioManager";
        /// <summary>
        /// Replaced by a new instance on each play and in SetPlaybackDeviceFromGuid; Stop disposes
        /// whichever instance is current, and IsPlaying reads its state.
        /// </summary>
        private WaveOut waveOut = new WaveOut();

        public List<DeviceInformation> GetDevices()
        {
            List<DeviceInformation> deviceInformationList = new List<DeviceInformation>();

            Log.LogOkLowLevel(logId, "GetDevices invoking DeviceCollection");

            // With no devices an empty list is returned, not null.
            if (DirectSoundOut.Devices.Count() <= 0)
            {
                Log.LogWarningLowLevel(logId, "No DirectSound devices found!");
            }
            else
            {
                Log.LogOkLowLevel(logId, "Adding devices");

                foreach (DirectSoundDeviceInfo di in DirectSoundOut.Devices)
                {
                    Log.LogOkLowLevel(logId, string.Format("Devices, get {0}, {1}", di.Guid, di.Description));
                    deviceInformationList.Add(new DeviceInformation(di));
                }

                Log.LogOkLowLevel(logId, string.Format("{0} devices were added", deviceInformationList.Count));
            }

            return deviceInformationList;
        }

        /// <summary>
        /// Reflects only the most recently created WaveOut; instances made by earlier passes of a
        /// looping run are not consulted.
        /// </summary>
        public bool IsPlaying => waveOut?.PlaybackState == PlaybackState.Playing;
        public Guid CurrentPlaybackDeviceGuid { get; set; }
        /// <summary>
        /// Device index used by every playback path; it stays 0 until a description match sets it.
        /// </summary>
        public int CurrentPlaybackDeviceId { get; set; }
        public string CurrentPlaybackDeviceDescription { get; set; }

        public void SetPlaybackDeviceFromGuid(Guid guid, string description)
        {
            Log.LogOkLowLevel(logId, string.Format("SetPlaybackDeviceFromGuid ({0})", guid));
            try
            {
                // Stores the GUID and description and makes a fresh WaveOut;
                // CurrentPlaybackDeviceId, which the playback methods use, is not changed here.
                waveOut = new WaveOut();
                CurrentPlaybackDeviceGuid = guid;
                CurrentPlaybackDeviceDescription = description;
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, string.Format("Init device ({0}) failed. Sound will not work!\n", guid), e);
            }
        }

        public void SetPlaybackDeviceFromDescription(string description, Form form)
        {
            Log.LogOkLowLevel(logId, "SetPlaybackDeviceFromDescription (" + description + ")");
            mainForm = form;
            // A null description leaves the device index and description as they were; only the
            // form is stored.
            if (description != null)
            {
                try
                {
                    int lDeviceId = 0;
                    bool match = false;
                    for (int i = 0; i < WaveOut.DeviceCount; i++)
                    {
                        var lWaveOutCapabilities = WaveOut.GetCapabilities(i);
                        Log.LogOkLowLevel(logId, string.Format("{0} {1} {2} {3} {4}", lWaveOutCapabilities.NameGuid,
                            lWaveOutCapabilities.ProductGuid, lWaveOutCapabilities.ProductName, lWaveOutCapabilities.ManufacturerGuid, lWaveOutCapabilities.ToString()));


                        // Takes the first device whose ProductName occurs inside the description,
                        // e.g. "Speakers (USB Headset)" matches a device named "Speakers"; if
                        // several names fit, the lowest index wins.
                        if (description.Contains(lWaveOutCapabilities.ProductName))
                        {
                            lDeviceId = i;
                            match = true;
                            break;
                        }
                    }
                    if (match)
                    {
                        Log.LogOkLowLevel(logId, string.Format("SetPlaybackDeviceFromDescription found device with {0}) with Id {1}", description, lDeviceId));
                    }
                    else
                    {
                        Log.LogOkLowLevel(logId, "SetPlaybackDeviceFromDescription device not found using default");
                    }

                    // With no match the index stays 0, the first WaveOut device, and the given
                    // description is stored anyway.
                    CurrentPlaybackDeviceId = lDeviceId;
                    CurrentPlaybackDeviceDescription = description;
                }
                catch (Exception e)
                {
                    Log.LogExceptionLowLevel(logId, "SetPlaybackDeviceFromDescription device (" + description + ") failed. Sound will not work!\n", e);
                }
            }
        }

        public void SetWave(string filename)
        {
            Log.LogOkLowLevel(logId, "SetWave, CurrentWave = " + currentWave + ", filename = " + filename);
            // filename must be non-null because Equals is called on it; currentWave starts null,
            // so the first call always loads.
            if (!filename.Equals(currentWave))
            {
                // Disposes the current output and clears run before the reader is swapped.
                Stop();
                currentWave = filename;

                // A missing file leaves no reader, so Play and PlayLooping only log and return.
                if (File.Exists(filename))
                {
                    Log.LogOkLowLevel(logId, "SetWave, Creating new audioFileReader device = " + deviceDesc);
                    audioFileReader = new WaveFileReader(filename);
                }
                else
                {
                    Log.LogOkLowLevel(logId, "SetWave, Setting audioFileReader to null");
                    audioFileReader = null;
                }
            }
        }

        public void SetWaveSteam(Stream waveStream)
        {
            Stop();
            try
            {
                // The stream is rewound and read as headerless PCM at 44100 Hz, 16-bit, mono; an
                // unreadable stream keeps the previous audioStream, and seek errors are logged and
                // swallowed.
                if (waveStream.CanRead)
                {
                    waveStream.Position = 0;
                    waveStream.Seek(0, SeekOrigin.Begin);
                    audioStream = new RawSourceWaveStream(waveStream, new WaveFormat(44100, 16, 1));
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, string.Format("Setwave (MemoryStream) error: "), e);
            }
        }

        public void PlayAudioStream()
        {
            if (audioStream != null)
            {
                // Bypasses the worker loop and the run flag; Stop still halts it by disposing this
                // WaveOut.
                waveOut = new WaveOut();
                waveOut.DeviceNumber = CurrentPlaybackDeviceId;
                waveOut.Init(audioStream);
                waveOut.Play();
                Log.LogOkLowLevel(logId, string.Format("PlayAudioStream playing stream audio"));
            }
            else
            {
                Log.LogOkLowLevel(logId, string.Format("PlayAudioStream returned without starting audio stream: strean = null"));
            }
        }

        public void Play()
        {
            if (audioFileReader != null)
            {
                // -1 marks a single play: Start clears run after its first pass.
                playinterval = -1;
                // If a loop is already running, Start returns at once, so this call then plays
                // nothing.
                ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(Start));
            }
            else
            {
                if (Log.EnableExtendedLog)
                {
                    Log.LogOkLowLevel(logId, string.Format("Play returned without starting sound: audioFileReader = null"));
                }
            }
        }

        private string deviceDesc = "";
        private RawSourceWaveStream audioStream;

        public NAudioManager()
        {
        }

        private bool run;
        private int playGeneration;

        public void PlayLooping(int interval)
        {
            // Returns without starting when output is already playing or the system has no WaveOut
            // devices.
            if (IsPlaying || WaveOut.DeviceCount == 0)
            {
                return;
            }

            if (audioFileReader != null)
            {
                // Milliseconds to wait between restarts; 0 skips the sleep, so each pass
                // re-initialises playback immediately.
                playinterval = interval;
                ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(Start));
            }
            else
            {
                if (Log.EnableExtendedLog)
                {
                    Log.LogOkLowLevel(logId, string.Format("Play returned without starting sound: audioFileReader = null"));
                }
            }
        }

        private WaveFileReader audioFileReader;
        private Form mainForm;

        private void Start(object state)
        {
            Log.LogOkLowLevel(logId, string.Format("Start"));
            int gen;
            // run is checked and set under the lock so two queued Starts cannot both begin a loop;
            // gen ties this loop to the start that created it.
            using (ZyLock.Lock(this, "DirectSoundPlayer.Start"))
            {
                if (run)
                {
                    if (Log.EnableExtendedLog)
                    {
                        Log.LogOkLowLevel(logId, "Start. Already started: run = true");
                    }
                    return;
                }
                run = true;
                gen = ++playGeneration;
            }

            // Example: Stop clears run while a loop sleeps, then PlayLooping starts a new loop
            // that sets run again and raises playGeneration to 2; the old loop, holding gen 1,
            // wakes, sees the mismatch and exits.
            while (run && gen == playGeneration)
            {
                try
                {
                    if (audioFileReader != null)
                    {
                        // The reader rewinds only when the previous output has finished; if it is
                        // still playing, the new WaveOut continues from the reader's current
                        // position.
                        if (IsPlaying == false)
                        {
                            audioFileReader.Position = 0;
                        }

                        // A fresh WaveOut per pass binds to CurrentPlaybackDeviceId as it is at
                        // that moment, so a device change takes effect on the next pass.
                        waveOut = new WaveOut();
                        waveOut.DeviceNumber = CurrentPlaybackDeviceId;
                        waveOut.Init(audioFileReader);
                        waveOut.Play();
                    }
                    else
                    {
                        Log.LogWarningLowLevel(logId, "Start returned without starting playback no audio file selected");
                        run = false;
                    }
                    // Checked after playback starts: a single play ends the loop here while the
                    // sound keeps playing asynchronously.
                    if (playinterval == -1)
                    {
                        run = false;
                    }
                    else if (run && playinterval > 0)
                    {
                        Thread.Sleep(playinterval);
                    }
                }
                catch (Exception e)
                {
                    // A failure in any pass ends the loop instead of retrying.
                    Log.LogExceptionLowLevel(logId, "Start", e);
                    run = false;
                }
            }
        }

        private int playinterval = -1;

        /// <summary>
        /// The attribute lets the catch below receive corrupted-state exceptions, such as access
        /// violations, on .NET Framework.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void Stop()
        {
            Log.LogOkLowLevel(logId, string.Format("Stop. IsPlaying = {0}, DirectSoundOutState = {1}", IsPlaying, waveOut?.PlaybackState));
            try
            {
                // Clearing run makes a looping worker exit at its next check, after any sleep in
                // progress.
                run = false;
                waveOut?.Dispose();
                // Rewinding makes the next Play start from the beginning.
                if (audioFileReader != null)
                {
                    audioFileReader.Position = 0;
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, "Stop", e);
            }
        }
    }
}
