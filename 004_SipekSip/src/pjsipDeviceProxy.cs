/*
 * Exposes the audio functions of pjsipDll.dll to managed code through P/Invoke, as a single lazily
 * created instance implementing IpjsipDeviceInterface. Each method calls the native library on the
 * calling thread, logs the returned status and hands it back unchanged. Device lists and index
 * lookups are built in managed code: the methods read the device count, query each index in turn,
 * and either filter by capability bits or compare names. Text comes back through StringBuilder
 * buffers of fixed capacity, whose size is passed to the native side.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Sipek.Common;
using Brivevan.Cs.Lib.Data;

namespace Sipek.Sip
{
    /// <summary>
    /// The methods run on whatever thread calls them; pjsipAudio serializes its own calls by
    /// sending them through its worker.
    /// </summary>
    public class pjsipDeviceProxy : IpjsipDeviceInterface
    {
        private static pjsipDeviceProxy _instance = null;

        private static string logId = "pjsipDeviceProxy";

        /// <summary>
        /// Name of the native library that every import below binds to.
        /// </summary>
        internal const string PJSIP_DLL = "pjsipDll.dll";

        #region pjsipDll.dll pinvoke
        /// <summary>
        /// Every import uses the cdecl calling convention and returns an int status, which the
        /// callers treat as success when it is 0.
        /// </summary>
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "dll_pjmediaAudSubsysInit")]
        static extern int dll_pjmediaAudSubsysInit();

        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "dll_pjmediaAudSubsysShutdown")]
        static extern int dll_pjmediaAudSubsysShutdown();

        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "dll_getPjmediaAudDevCount")]
        static extern int dll_getPjmediaAudDevCount();

        /// <summary>
        /// The caller supplies two StringBuilder buffers and their capacity in length, and the
        /// native side fills them.
        /// </summary>
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "dll_getPjmediaAudDevInfo")]
        static extern int dll_getPjmediaAudDevInfo(int devIdx, int length, StringBuilder drvName, StringBuilder devName, out int devCap);

        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "dll_getDefaultCapturedeviceDevInfo")]
        static extern int dll_getDefaultCapturedeviceDevInfo(int length, StringBuilder drvName, StringBuilder devName);

        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "dll_getDefaultPlaybackdeviceDevInfo")]
        static extern int dll_getDefaultPlaybackdeviceDevInfo(int length, StringBuilder drvName, StringBuilder devName);

        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "dll_getPjmediaAudDevIndex")]
        static extern int dll_getPjmediaAudDevIndex(string drvName, string devName, out int devIx);

        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "dll_setSoundDevice")]
        static extern int dll_setSoundDevice(int playbackIx, int captureIx);

        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "dll_getSoundDevice")]
        static extern int dll_getSoundDevice(out int playbackIx, out int captureIx);

        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "dll_pjmediaAudDevRefresh")]
        static extern int dll_pjmediaAudDevRefresh();
        #endregion

        /// <summary>
        /// Capability bits reported for a device; each is a distinct power of two, so they combine
        /// with bitwise OR and are tested with bitwise AND in getDeviceList.
        /// </summary>
        public enum pjmedia_aud_dev_cap
        {
            PJMEDIA_AUD_DEV_CAP_EXT_FORMAT           =   1,      ///< Can get/set device's native format                     
            PJMEDIA_AUD_DEV_CAP_INPUT_LATENCY        =   2,      ///< Can get input latency                                  
            PJMEDIA_AUD_DEV_CAP_OUTPUT_LATENCY       =   4,      ///< Can get output latency                                 
            PJMEDIA_AUD_DEV_CAP_INPUT_VOLUME_SETTING =   8,      ///< Can adjust input level                                 
            PJMEDIA_AUD_DEV_CAP_OUTPUT_VOLUME_SETTING = 16,      ///< Can adjust output level                                
            PJMEDIA_AUD_DEV_CAP_INPUT_SIGNAL_METER   =  32,      ///< Can get input signal level                             
            PJMEDIA_AUD_DEV_CAP_OUTPUT_SIGNAL_METER  =  64,      ///< Can get output signal level                            
            PJMEDIA_AUD_DEV_CAP_INPUT_ROUTE          = 128,      ///< Can manipulate input routing                           
            PJMEDIA_AUD_DEV_CAP_OUTPUT_ROUTE         = 256,      ///< Can manipulate output routing                          
            PJMEDIA_AUD_DEV_CAP_EC                   = 512,      ///< Can enable/disable EC                                  
            PJMEDIA_AUD_DEV_CAP_EC_TAIL              = 1024,     ///< Can set/get EC tail                                    
            PJMEDIA_AUD_DEV_CAP_VAD                  = 2048,     ///< Can enable/disable VAD/silence detector                
            PJMEDIA_AUD_DEV_CAP_CNG                  = 4096,     ///< Can enable/disable CNG                                 
            PJMEDIA_AUD_DEV_CAP_PLC                  = 8192,     ///< Can enable/disable PLC                                 
            PJMEDIA_AUD_DEV_CAP_MAX                  = 16384     ///< Max value (for guarding)                               
        }

        /// <summary>
        /// Creates the single instance lazily on first access.
        /// </summary>
        public static pjsipDeviceProxy Instance
        {
            get
            {
                if (_instance == null)
                {
                    Log.LogOkLowLevel(logId, "pjsipDeviceProxy. creating instance");
                    _instance = new pjsipDeviceProxy();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Initializes the native audio subsystem and returns its status unchanged.
        /// </summary>
        public override int initAudio()
        {
            int status = dll_pjmediaAudSubsysInit();
            Log.LogOkLowLevel(logId, $"SipekSdk.pjsipAudioWrapper.dll_pjmediaAudSubsysInit, status = {status}");
            return status;
        }

        /// <summary>
        /// Shuts down the native audio subsystem and returns its status unchanged.
        /// </summary>
        public override int closeAudio()
        {
            int status = dll_pjmediaAudSubsysShutdown();
            Log.LogOkLowLevel(logId, $"SipekSdk.pjsipAudioWrapper.dll_pjmediaAudSubsysShutdown, status = {status}");
            return status;
        }

        /// <summary>
        /// Returns the native device count; getDeviceList and getDeviceIndex go through indexes 0
        /// to count minus one.
        /// </summary>
        public override int getNumberOfAudioDevices()
        {
            int numDevices = dll_getPjmediaAudDevCount();
            Log.LogOkLowLevel(logId, $"SipekSdk.pjsipAudioWrapper.dll_getPjmediaAudDevCount, numberOfDevices = {numDevices}");
            return numDevices;
        }

        /// <summary>
        /// Reads the driver name, device name and capability bits for one index into buffers of 100
        /// characters. If the native call throws, the exception is logged and the defaults remain:
        /// status -1, empty names and devCap -1.
        /// </summary>
        public override int getDeviceInfo(int devIdx, out string drvName, out string devName, out int devCap)
        {
            int status = -1;
            int length = 100;
            drvName = "";
            devName = "";
            devCap = -1;
            StringBuilder sDrvName = new StringBuilder(length);
            StringBuilder sDevName = new StringBuilder(length);

            try
            {
                status = dll_getPjmediaAudDevInfo(devIdx, length, sDrvName, sDevName, out devCap);
                drvName = sDrvName.ToString();
                devName = sDevName.ToString();
                Log.LogOkLowLevel(logId, $"SipekSdk.pjsipAudioWrapper.dll_getPjmediaAudDevInfo, status = {status}, drvName = {drvName}, devName = {devName}, devCap = {devCap}");
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, $"SipekSdk.pjsipAudioWrapper.dll_getPjmediaAudDevInfo error: ", ex);
            }
            return status;
        }

        /// <summary>
        /// Collects the names of the devices whose capability bits include every bit in cap.
        /// Example: playback asks for 16|1|4 = 21, so a device reporting 31 passes (31 &amp; 21 =
        /// 21) while one reporting 17 fails (17 &amp; 21 = 17). The statuses of all info calls are
        /// ORed, so one failing index makes the result nonzero while the list still holds the
        /// devices that passed.
        /// </summary>
        private int getDeviceList(int cap, out List<string> deviceInfoList)
        {
            List<string> deviceNames = new List<string>();
            int status = 0;

            int cnt = getNumberOfAudioDevices();
            for (int i = 0; i < cnt; i++)
            {
                string drvName = "";
                string devName = "";
                int devCap;
                status |= getDeviceInfo(i, out drvName, out devName, out devCap);
                Log.LogOkLowLevel(logId, $"SipekSdk.pjsipAudioWrapper.getDevicesInfo: device ix = {i}, drvName = {drvName}, devName = {devName}, devCap = {devCap}");
                if ((devCap & cap) == cap)
                {
                    deviceNames.Add(devName);
                }
            }
            deviceInfoList = deviceNames;
            return status;
        }

        /// <summary>
        /// Finds the first device whose name equals devName exactly, with case, and returns its
        /// index, or -1 when none does. The status reflects only the info calls made up to the
        /// match, so a name that is absent still returns 0.
        /// </summary>
        public override int getDeviceIndex(string devName, out int devIx)
        {
            devIx = -1;
            int status = 0;
            int devCap;
            string drvN = "";
            string devN = "";
            int cnt = getNumberOfAudioDevices();
            for (int i = 0; i < cnt; i++)
            {
                status |= getDeviceInfo(i, out drvN, out devN, out devCap);
                Log.LogOkLowLevel(logId, $"SipekSdk.pjsipAudioWrapper.getDeviceIndex: device ix = {i}, drvName = {drvN}, devName = {devN}, devCap = {devCap}");
                if (devName == devN)
                {
                    devIx = i;
                    break;
                }
            }
            return status;
        }

        public override int getPlayBackDeviceList(out List<string> playbackDevices)
        {
            // Playback devices must support output volume setting, native format and output
            // latency (16|1|4 = 21).
            int cap = (int)pjmedia_aud_dev_cap.PJMEDIA_AUD_DEV_CAP_OUTPUT_VOLUME_SETTING |
                (int)pjmedia_aud_dev_cap.PJMEDIA_AUD_DEV_CAP_EXT_FORMAT |
                (int)pjmedia_aud_dev_cap.PJMEDIA_AUD_DEV_CAP_OUTPUT_LATENCY;
            return getDeviceList(cap, out playbackDevices);
        }

        public override int getCaptureDeviceList(out List<string> captureDevices)
        {
            // Capture devices must support native format and input latency (1|2 = 3).
            int cap = (int)pjmedia_aud_dev_cap.PJMEDIA_AUD_DEV_CAP_EXT_FORMAT |
                (int)pjmedia_aud_dev_cap.PJMEDIA_AUD_DEV_CAP_INPUT_LATENCY;
            return getDeviceList(cap, out captureDevices);
        }

        /// <summary>
        /// Reads the default capture device's driver and device names into buffers of 100
        /// characters.
        /// </summary>
        public override int getDefaultCaptureDeviceInfo(out string drvName, out string devName)
        {
            int length = 100;
            StringBuilder sDrvName = new StringBuilder(length);
            StringBuilder sDevName = new StringBuilder(length);
            int status = dll_getDefaultCapturedeviceDevInfo(length, sDrvName, sDevName);
            drvName = sDrvName.ToString();
            devName = sDevName.ToString();
            Log.LogOkLowLevel(logId, $"SipekSdk.pjsipAudioWrapper.dll_getDefaultCapturedeviceDevInfo, status = {status}, drvName = {drvName}, devName = {devName}");
            return status;
        }

        /// <summary>
        /// Same as the capture variant, for the default playback device.
        /// </summary>
        public override int getDefaultPlaybackDeviceInfo(out string drvName, out string devName)
        {
            int length = 100;
            StringBuilder sDrvName = new StringBuilder(length);
            StringBuilder sDevName = new StringBuilder(length);
            int status = dll_getDefaultPlaybackdeviceDevInfo(length, sDrvName, sDevName);
            drvName = sDrvName.ToString();
            devName = sDevName.ToString();
            Log.LogOkLowLevel(logId, $"SipekSdk.pjsipAudioWrapper.dll_getDefaultPlaybackdeviceDevInfo, status = {status}, drvName = {drvName}, devName = {devName}");
            return status;
        }

        /// <summary>
        /// Overload that resolves the index from both driver and device name in the native layer,
        /// instead of scanning in managed code.
        /// </summary>
        public override int getDeviceIndex(string drvName, string devName, out int devIx)
        {
            int status = dll_getPjmediaAudDevIndex(drvName, devName, out devIx);
            Log.LogOkLowLevel(logId, $"SipekSdk.pjsipAudioWrapper.dll_getPjmediaAudDevIndex, status = {status}");
            return status;
        }

        /// <summary>
        /// Forwards both indexes unchanged to the native setter.
        /// </summary>
        public override int setSoundDevice(int playbackIx, int captureIx)
        {
            int status = dll_setSoundDevice(playbackIx, captureIx);
            Log.LogOkLowLevel(logId, $"SipekSdk.pjsipWrapper.dll_setSoundDevice, status = {status}, playbackIx = {playbackIx}, captureIx = {captureIx}");
            return status;
        }

        /// <summary>
        /// Reads the selected playback and capture indexes straight from the native layer.
        /// </summary>
        public override int getSoundDevice(out int playbackIx, out int captureIx)
        {
            int status = dll_getSoundDevice(out playbackIx, out captureIx);
            Log.LogOkLowLevel(logId, $"SipekSdk.pjsipWrapper.dll_getSoundDevice, status = {status}, playbackIx = {playbackIx}, captureIx = {captureIx}");
            return status;
        }

        /// <summary>
        /// Asks the native layer to rescan the audio devices and returns its status.
        /// </summary>
        public override int refreshAudioDeviceList()
        {
            int status = dll_pjmediaAudDevRefresh();
            Log.LogOkLowLevel(logId, $"SipekSdk.pjsipAudioWrapper.dll_pjmediaAudDevRefresh, status = {status}");
            return status;
        }
    }
}
