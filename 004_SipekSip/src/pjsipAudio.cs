/*
 * Manages the pjsip audio subsystem from managed code: a lazily created single instance starts a
 * shared worker thread, initializes or shuts down the native audio layer, and sends device queries
 * and selection to pjsipDeviceProxy. Most native queries run on the worker with AddWorkWait, after
 * WaitForReady claims a simple busy flag, and each query is followed by Release, which hands the
 * flag back. Selecting a device by name refreshes the native list, fetches the capture and
 * playback name lists, matches the requested name word by word against each entry, and passes the
 * two indexes found to the native setter. WaitForReady refuses while the static initialized flag
 * is false, so InitializeAudio has to succeed before the queries return data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sipek.Common;
using Brivevan.Cs.Lib.Data;

namespace Sipek.Sip
{
    public class pjsipAudio
    {
         private static string logId = "pjsipAudio";
        /// <summary>
        /// The worker thread is shared with pjsipStackProxy.Instance and is taken once, when the
        /// static fields are initialized; every native query that waits for a result runs on it.
        /// </summary>
        private static PrivateWorkerThread worker = pjsipStackProxy.Instance.worker;
        /// <summary>
        /// Busy flag: WaitForReady claims it by setting it to false and Release hands it back by
        /// setting it to true, so true means no query is in progress.
        /// </summary>
        private bool ready = true;
        /// <summary>
        /// Only used as the lock object inside WaitForReady; its value is never changed.
        /// </summary>
        private bool pjsipAudioReady = true;

        private static pjsipAudio _instance = null;

        /// <summary>
        /// Set by a successful InitializeAudio and cleared by a successful CloseAudio; being
        /// static, it is shared by every instance.
        /// </summary>
        private static bool pjsipDeviceproxyInitialized = false; // pjsipDll initialized
        /// <summary>
        /// Creates the single instance on first use and, on every access, starts the shared worker
        /// if it is not running, so callers get a live worker without calling InitializeAudio
        /// first.
        /// </summary>
        public static pjsipAudio Instance
        {
            get
            {
                if (_instance == null)
                {
                    Log.LogOkLowLevel(logId, $@"Creating new pjsipAudio Instance");
                    _instance = new pjsipAudio();
                }
                if (!worker.IsStarted())
                {
                    worker.Start();
                    Log.LogOkLowLevel(logId, $"Instance. pjsip worker thread started, Name = {worker.Name}");
                }
                return _instance;
            }
        }

        /// <summary>
        /// Shuts down the native audio subsystem if it was initialized; returns 0 without doing
        /// anything when the worker is not running or nothing was initialized.
        /// </summary>
        public int CloseAudio()
        {
            Log.LogOkLowLevel(logId, $"CloseAudio");
            int status = 0;
            {
                if (!worker.IsStarted())
                {
                    return status; 
                }
                if (pjsipDeviceproxyInitialized)
                {
                    status = pjsipDeviceProxy.Instance.closeAudio();
                    // The flag stays set when shutdown returns a nonzero status, so a later
                    // CloseAudio tries the shutdown again.
                    pjsipDeviceproxyInitialized = (status != 0);
                    if (status != 0)
                    {
                        Log.LogWarningLowLevel(logId, $"CloseAudio failed, status = {status}");
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Starts the worker if needed and initializes the native audio subsystem once; after a
        /// success, further calls do nothing and return 0. The native init runs on the calling
        /// thread, not on the worker.
        /// </summary>
        public int InitializeAudio()
        {
            Log.LogOkLowLevel(logId, $"InitializeAudio");

            int status = 0;
            if (!worker.IsStarted())
            {
                worker.Start();
                Log.LogOkLowLevel(logId, $"InitializeAudio. pjsip worker thread started, Name = {worker.Name}");
            }
            if (!pjsipDeviceproxyInitialized)
            {
                status = pjsipDeviceProxy.Instance.initAudio();
                // Only a 0 status marks the subsystem as initialized, so a failed init is tried
                // again on the next call.
                pjsipDeviceproxyInitialized = (status == 0);
                if (status != 0)
                {
                    Log.LogWarningLowLevel(logId, $"InitializeAudio failed, status = {status}");
                }
                else
                {
                    Log.LogOkLowLevel(logId, $"InitializeAudio succeeded, status = {status}");
                }
            }
            return status;
        }

        /// <summary>
        /// Passes the two device indexes to the native setter through the worker; a playback index
        /// of -1 is passed on as -2, and the capture index is passed as given.
        /// </summary>
        public int SetSoundDevices(int playbackIx, int captureIx)
        {
            if (playbackIx == -1)
            {
                playbackIx = -2;
            }
            Log.LogOkLowLevel(logId, $"SetSoundDevices, pjsip setSoundDevice: playbackIx = {playbackIx}, captureIx = {captureIx}");

            int status = 0;
            worker.AddWork(() =>
            {
                status = pjsipDeviceProxy.Instance.setSoundDevice(playbackIx, captureIx);

            });
            Log.LogOkLowLevel(logId, $"SetSoundDevices, pjsip setSoundDevice: playbackIx = {playbackIx}, captureIx = {captureIx} DONE, status = {status}");
            return status;
        }

        /// <summary>
        /// Matches a requested device name against a list of pjsip device names and, on the first
        /// match, looks up that entry's native index; returns 1 with index 0 when nothing matches
        /// or the list is empty. Entries are tried from the end backwards, so a later entry wins
        /// when several match.
        /// </summary>
        private int GetDeviceIx(string deviceName, List<string> deviceList, out int index)
        {
            index = 0;
            int status = 1;
            string devName = deviceName.ToLower();
            // search from the last
            Log.LogOkLowLevel(logId, $"GetDeviceIx, deviceName = {deviceName}");

            for (int i = deviceList.Count - 1; i >= 0; i--)
            {
                string pjsipDevName = deviceList[i];
                Log.LogOkLowLevel(logId, "GetDeviceIx. Look for devName = " + pjsipDevName);
                // Remove host api com device driver t.ex. Mme:
                int pos = pjsipDevName.IndexOf('(');
                if (pos >= 0)
                {
                    pos++;
                    pjsipDevName = pjsipDevName.Substring(pos, pjsipDevName.Length - pos);
                }
                // Keeps only the text before the closing parenthesis. Example: "Microphone (USB
                // Audio)" becomes "USB Audio)" after the opening step and then "USB Audio"; a name
                // without parentheses is left whole.
                pos = pjsipDevName.IndexOf(')');
                if (pos >= 0)
                {
                    pos++;
                    pjsipDevName = pjsipDevName.Substring(0, pos-1);
                }
                string[] words;
                // Two special cases replace the word list with one fixed word when the pjsip name
                // holds a given fragment and the requested name holds that word; these checks on
                // deviceName are case sensitive, unlike the word test below.
                if (pjsipDevName.Contains("Black") && deviceName.Contains("Plantronics"))
                {
                    words = new string[] {"Plantronics"};
                    Log.LogOkLowLevel(logId, $"--GetDeviceIx, Plantronics assumed. pjsip DevName = {pjsipDevName}");
                }
                else if (pjsipDevName.Contains("Sennheis") && deviceName.Contains("Sennheiser"))
                {
                    words = new string[] { "Sennheiser" };
                    Log.LogOkLowLevel(logId, $"--GetDeviceIx, Sennheiser assumed. pjsip DevName = {pjsipDevName}");
                }
                else
                {
                    // Otherwise the cleaned name is split on spaces and slashes into words.
                    words = pjsipDevName.Split(new char[] { ' ', '/' });
                    Log.LogOkLowLevel(logId, $"--GetDeviceIx. pjsip DevName = {pjsipDevName}");
                }
                bool found = true;
                // Every word longer than two characters must occur, ignoring case, in the
                // requested name; shorter words and empty pieces are skipped. Example: the words
                // "USB" and "Audio" both occur in "Headset USB Audio Device". If every word is
                // short, the entry counts as a match.
                for (int j = 0; j < words.Length; j++)
                {
                    if (words[j].Length > 2 && !devName.Contains(words[j].ToLower()))
                    {
                        found = false;
                        Log.LogOkLowLevel(logId, "--GetDeviceIx, Device NOT found. DevName = " + pjsipDevName);
                        break;
                    }
                }
                if (found)
                {
                    // The index is resolved from the full list entry, not the cleaned name, and
                    // that lookup's status becomes the result.
                    status = pjsipDeviceProxy.Instance.getDeviceIndex(deviceList[i], out index);
                    Log.LogOkLowLevel(logId, $"--GetDeviceIx, Device found. index = {index}, status = {status}");
                    return status;
                }
            }
            return status;
        }

        /// <summary>
        /// Tells whether a pjsip device name and a driver device name refer to the same device by
        /// running the word match on a one-entry list; a null or empty name gives false. A match
        /// also needs the native index lookup that follows it to return status 0.
        /// </summary>
        public bool IsSameDevice(string pjsipDevName, string drvDeviceName)
        {
            if (string.IsNullOrEmpty(pjsipDevName) || string.IsNullOrEmpty(drvDeviceName))
            {
                return false;
            }

            int index = 0;
            List<string> deviceList = new List<string>();
            deviceList.Add(pjsipDevName);
            return GetDeviceIx(drvDeviceName, deviceList, out index) == 0;
        }

        /// <summary>
        /// Selects one device for both capture and playback by name: refreshes the native list,
        /// finds the name in the capture list and then in the playback list, and passes both
        /// indexes on only when every step returned 0. Statuses are combined with bitwise OR, so
        /// any nonzero step, including a failed match that returns 1, prevents the change.
        /// </summary>
        public int SetSoundDevices(string deviceName)
        {
            int status = 0;

            // Refresh phone device list
            status = RefreshAudioDeviceList();

            List<string> deviceList = new List<string>();
            status |= GetCaptureDeviceList(out deviceList);

            int captureIx = 0;
            status |= GetDeviceIx(deviceName, deviceList, out captureIx);

            status |= GetPlaybackDeviceList(out deviceList);
            int playbackIx = 0;
            status |= GetDeviceIx(deviceName, deviceList, out playbackIx);

            if (status == 0)
            {
                Log.LogOkLowLevel(logId, $"SetSoundDevices, pjsip device found for: {deviceName}, playbackIx = {playbackIx}, captureIx = {captureIx}");
                status = SetSoundDevices( playbackIx, captureIx);
            }
            else
            {

                Log.LogWarningLowLevel(logId, $"SetSoundDevices, NO pjsip device found for: {deviceName}, status = {status}");
            }
            return status;
        }

        /// <summary>
        /// Claims the busy flag for one native query, polling up to 10 times at 200 ms (2 s in all)
        /// for an earlier holder to release it. Returns false at once when the audio subsystem is
        /// not initialized, and false after the timeout; on success it sets ready to false.
        /// </summary>
        private bool WaitForReady()
        {
            if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel(logId, $"WaitForReady. ready = {ready}");
            }
            if (!pjsipDeviceproxyInitialized)
            {
                Log.LogWarningLowLevel(logId, $"WaitForReady. pjsipDeviceproxyInitialized NOT initialized! Waiting for connection??");
                return false;
            }
            using (ZyLock.Lock(pjsipAudioReady, "pjsipAudioReady"))
            {
                int cnt = 0;
                while (!ready && cnt < 10)
                {
                    System.Threading.Thread.Sleep(200);
                    cnt++;
                }
                // Max 2 sec tot
                if (cnt > 0)
                {
                    if (ready)
                    {
                        Log.LogOkLowLevel(logId, $"WaitForReady. {cnt * 200} ms");
                    }
                    else
                    {
                        Log.LogWarningLowLevel(logId, $"WaitForReady. Timed out. Waited {cnt * 200} ms");
                        return false;
                    }
                }
                ready = false;
                return true;
            }
        }

        /// <summary>
        /// Hands the busy flag back; the callers below call it whether or not WaitForReady
        /// succeeded, so ready ends up true either way.
        /// </summary>
        private void Release()
        {
            if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel(logId, $"Release");
            }
            ready = true; ;
        }

        /// <summary>
        /// Reads the currently selected playback and capture indexes from the native layer. It
        /// first polls up to 30 times at 200 ms (6 s) for the audio subsystem to be initialized; if
        /// the native call never runs, the status and both indexes stay -1.
        /// </summary>
        public int GetSoundDevices(out int playbackIx, out int captureIx)
        {
            Log.LogOkLowLevel(logId, $"GetSoundDevices. pjsip Deviceproxy Initialized = {pjsipDeviceproxyInitialized}");
            int status = -1;
            int playbackix = -1;
            int captureix = -1;
                int timeout = 0;
                while (!pjsipDeviceproxyInitialized && timeout < 30)
                {
                    System.Threading.Thread.Sleep(200);
                    timeout++;
                }
                if (timeout > 0)
                {
                    Log.LogWarningLowLevel(logId, $"GetSoundDevices. Waiting for initialized pjsip Deviceproxy. waited {timeout * 200} ms");
                }

                if (WaitForReady())
                {
                    // Out parameters cannot be used inside a lambda, so the results go to locals
                    // and are copied to the out parameters afterwards.
                    worker.AddWorkWait(() =>
                    {
                        status = pjsipDeviceProxy.Instance.getSoundDevice(out playbackix, out captureix);
                    });
                }
                else
                {
                    Log.LogWarningLowLevel(logId, $"GetSoundDevices. pjsip Deviceproxy not initialized (gave up waiting). Sound devices not found! (Probably waiting for pjsip connection - slow ZyDesk startup)");
                }
                Release();
                Log.LogOkLowLevel(logId, $"GetSoundDevices. pjsip Deviceproxy DONE. status = {status}");
            playbackIx = playbackix;
            captureIx = captureix;
            return status;
        }

        // Must be invoked to detect new devises after BT ear-phone detecion
        public int RefreshAudioDeviceList()
        {
            Log.LogOkLowLevel(logId, $"RefreshAudioDeviceList");
            int status = 0;
                // When the flag cannot be claimed, the refresh is skipped and the status stays 0.
                if (WaitForReady())
                {
                   worker.AddWorkWait(() =>
                   {
                        status = pjsipDeviceProxy.Instance.refreshAudioDeviceList();
                     });
                }
                Release();
                Log.LogOkLowLevel(logId, $"RefreshAudioDeviceList DONE. status = {status}");
            return status;
        }

        /// <summary>
        /// Returns the capture device names from the native layer; when WaitForReady fails, the
        /// list is empty and the status is 0.
        /// </summary>
        public int GetCaptureDeviceList(out List<string> devList)
        {
            Log.LogOkLowLevel(logId, $"GetCaptureDeviceList");
            int status = 0;
            List<string> deviceList = new List<string>();
            {
                if (WaitForReady())
                {
                    worker.AddWorkWait(() =>
                    {
                        status = pjsipDeviceProxy.Instance.getCaptureDeviceList(out deviceList);
                    });
                }
                Release();
                devList = deviceList;
                Log.LogOkLowLevel(logId, $"GetCaptureDeviceList DONE. status = {status}. Number of devises found = {devList.Count}");
            }
            return status;
        }

        /// <summary>
        /// Same pattern as GetCaptureDeviceList, for playback devices.
        /// </summary>
        public int GetPlaybackDeviceList(out List<string> devList)
        {
            Log.LogOkLowLevel(logId, $"GetPlaybackDeviceList");

            int status = 0;
            List<string> deviceList = new List<string>(); 
            {
                if (WaitForReady())
                {
                    worker.AddWorkWait(() =>
                    {
                        status = pjsipDeviceProxy.Instance.getPlayBackDeviceList(out deviceList);
                    });
                }
                devList = deviceList;
                Release();
           }
            Log.LogOkLowLevel(logId, $"GetPlaybackDeviceList DONE. status = {status}. Number of devises found = {devList.Count}");
            return status;
        }

        /// <summary>
        /// Looks up a device's native index by exact name on the worker; devIx is -1 when the name
        /// is not found or the lookup did not run, while the status can still be 0.
        /// </summary>
        public int GetDeviceIndex(string devName, out int devIx)
        {
            Log.LogOkLowLevel(logId, $"GetDeviceIndex. devName = {devName}");
            int status = 0;
            int deviceIx = -1;
            {
                if (WaitForReady())
                {
                    worker.AddWorkWait(() =>
                    {
                        status = pjsipDeviceProxy.Instance.getDeviceIndex(devName, out deviceIx);
                    });
                }
                devIx = deviceIx;
                Release();
                Log.LogOkLowLevel(logId, $"GetDeviceIndex. devName = {devName} DONE, status = {status}");;
            }
            return status;
        }

        /// <summary>
        /// Fetches the driver name, device name and capability bits for one native index; when the
        /// query does not run, the names are empty, the capability is 0 and the status is 0.
        /// </summary>
        public int GetDeviceInfo(int devIdx, out string drvName, out string devName, out int devCap)
        {
            Log.LogOkLowLevel(logId, $"GetDeviceInfo. devIdx = {devIdx}");
            int status = 0;
            int deviceCap = 0;
            string deviceName = "";
            string driverName = "";
            {
                if (WaitForReady())
                {
                    worker.AddWorkWait(() =>
                    {
                        status = pjsipDeviceProxy.Instance.getDeviceInfo(devIdx, out driverName, out deviceName, out deviceCap);
                    });
                }
                devCap = deviceCap;
                drvName = driverName;
                devName = deviceName;
                Release();
                Log.LogOkLowLevel(logId, $"GetDeviceInfo. devIdx = {devIdx}, devName = {devName} DONE, status = {status}");;
            }
            return status;
        }
    }
}
