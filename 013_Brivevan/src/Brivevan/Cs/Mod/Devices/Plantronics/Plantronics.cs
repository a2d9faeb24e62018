/*
 * Wraps a native headset library reached through P/Invoke. The constructor creates a native object
 * whose pointer every later call passes in, and the finalizer disconnects and deletes it. Connect
 * registers managed callbacks with that object, keeps the delegates in a list for the wrapper's
 * lifetime, then connects to the service. Native events come back through the private callbacks,
 * which filter, log and convert raw integers to enums before raising one of the public events. The
 * call-state methods log a line and forward a call id or flag to the native object.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Devices.Plantronics
{
    class Plantronics
    {
        /// <summary>
        /// Tag for most log lines here; the exception logs inside the callbacks use "Plantronics"
        /// instead.
        /// </summary>
        private const string LOG = "Plantronics/wrapper";

        #region import methods
        /// <summary>
        /// Every import except createPlantronics takes the pointer that createPlantronics returned
        /// as its first argument.
        /// </summary>
        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr createPlantronics();

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void deletePlantronics(IntPtr obj);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool connectToService(IntPtr obj);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void disconnectFromService(IntPtr obj);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void incoming(IntPtr obj, [MarshalAs(UnmanagedType.I4)] int callId, [MarshalAs(UnmanagedType.LPTStr)] string display);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void outgoing(IntPtr obj, [MarshalAs(UnmanagedType.I4)] int callId, [MarshalAs(UnmanagedType.LPTStr)] string display);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void terminated(IntPtr obj, [MarshalAs(UnmanagedType.I4)] int callId);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void answered(IntPtr obj, [MarshalAs(UnmanagedType.I4)] int callId);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void hold(IntPtr obj, [MarshalAs(UnmanagedType.I4)] int callId);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void resume(IntPtr obj, [MarshalAs(UnmanagedType.I4)] int callId);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void audioOn(IntPtr obj);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void muteOn(IntPtr obj);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void muteOff(IntPtr obj);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ringOn(IntPtr obj);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ringOff(IntPtr obj);

        /// <summary>
        /// The marshaler hands the native side a function pointer that stays valid only while the
        /// managed delegate is reachable, which is why Connect stores each registered delegate in
        /// safe.
        /// </summary>
        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void registerHeadsetButtonPressedListener(IntPtr obj, intCallback callback);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void registerBaseStateChangedListener(IntPtr obj, intCallback callback);
        
        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void registerMuteStateChangedListener(IntPtr obj, boolCallback callback);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void registerDeviceAttachedListener(IntPtr obj, deviceCallback callback);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void registerCallerIDListener(IntPtr obj, stringCallback callback);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void registerDeviceDetachedListener(IntPtr obj, deviceCallback callback);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void registerHeadsetStateChangedListener(IntPtr obj, intCallback callback);

        [DllImport("PlantronicsCpp.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void registerLogListener(IntPtr obj, logCallback callback);

        #endregion

        #region protected types
        /// <summary>
        /// These describe how the native side invokes the callbacks; device names and string values
        /// arrive as wide strings (LPWStr).
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void deviceCallback(int id, [MarshalAs(UnmanagedType.LPWStr)] string name);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void intCallback(int value);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void boolCallback(bool value);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void stringCallback([MarshalAs(UnmanagedType.LPWStr)] string value);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void voidCallback();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void logCallback(int level, string msg);
        #endregion

        #region public types
        /// <summary>
        /// The public delegates carry converted values: enums instead of raw ints, and for device
        /// events the name before the id.
        /// </summary>
        public delegate void BaseStateChangedDelegate(BaseState state);

        public delegate void CallerIDDelegate(string id);

        public delegate void DeviceAttachedDelegate(string name, int id);

        public delegate void DeviceDetachedDelegate(string name, int id);

        public delegate void HeadsetButtonPressedDelegate(HeadsetButton button);

        public delegate void HeadsetStateChangedDelegate(HeadsetState state);
        #endregion

        #region public events
        public event HeadsetButtonPressedDelegate HeadsetButtonPressed;

        public event BaseStateChangedDelegate BaseStateChanged;

        public event HeadsetStateChangedDelegate HeadsetStateChanged;

        public event CallerIDDelegate CallerID;

        public event DeviceAttachedDelegate DeviceAttached;

        public event DeviceDetachedDelegate DeviceDetached;
        #endregion

        public static bool IsPlantronicsInstalled
        {
            get
            {
                // Registry.GetValue yields null here both when the Run key is absent and when it
                // has no PlantronicsURE.exe value, so the result is true only when that value
                // exists; a non-string value would make the cast throw.
                return (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Run", "PlantronicsURE.exe", null) != null;
            }
        }

        /// <summary>
        /// Creating the wrapper does not connect; Connect must be called before any native events
        /// reach subscribers.
        /// </summary>
        public Plantronics()
        {
            try
            {
                // If the native library cannot be loaded or the export is missing, nativeHandle stays
                // IntPtr.Zero. The finalizer then skips cleanup, but the call methods still pass
                // the zero handle through.
                nativeHandle = createPlantronics();
            }
            catch (Exception ex)
            {
                // Load and entry-point failures are logged at top level and not rethrown, so
                // construction always succeeds.
                Log.LogExceptionTopLevel(LOG, "Could not create Plantronics object", ex);
                nativeHandle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// The native object is deleted only here, on the garbage collector's finalizer thread,
        /// after one last disconnect.
        /// </summary>
        ~Plantronics()
        {
            if (nativeHandle != IntPtr.Zero)
            {
                try
                {
                    // Disconnect comes first because the pointer must not be used once
                    // deletePlantronics has freed it.
                    disconnectFromService(nativeHandle);
                    deletePlantronics(nativeHandle);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionTopLevel(LOG, "Could not destroy Plantronics object", ex);
                }
            }
        }

        /// <summary>
        /// Returns false without registering anything when the registry check fails; otherwise
        /// registers five listeners and reports whether the service connection succeeded.
        /// </summary>
        public bool Connect()
        {
            if (IsPlantronicsInstalled)
            {
                // These delegates are locals, so without the safe list they could be collected
                // while native code still holds their pointers.
                deviceCallback deviceAttachedCB = new deviceCallback(DeviceAttachedCallback);
                deviceCallback deviceDetachedCB = new deviceCallback(DeviceDetachedCallback);
                intCallback headsetButtonPressedCB = new intCallback(HeadsetButtonPressedCallback);
                intCallback baseStateChangedCB = new intCallback(BaseStateChangedCallback);
                intCallback headsetStateChangedCB = new intCallback(HeadsetStateChangedCallback);

                registerDeviceAttachedListener(nativeHandle, deviceAttachedCB);
                registerDeviceDetachedListener(nativeHandle, deviceDetachedCB);
                registerHeadsetButtonPressedListener(nativeHandle, headsetButtonPressedCB);
                registerBaseStateChangedListener(nativeHandle, baseStateChangedCB);
                registerHeadsetStateChangedListener(nativeHandle, headsetStateChangedCB);

                // Each Connect call registers again and adds five more delegates; none are removed
                // while the wrapper lives.
                safe.Add(deviceAttachedCB);
                safe.Add(deviceDetachedCB);
                safe.Add(headsetButtonPressedCB);
                safe.Add(baseStateChangedCB);
                safe.Add(headsetStateChangedCB);

                // A false result from the service still leaves the listeners registered and the
                // delegates kept.
                if (connectToService(nativeHandle))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Leaves the native object alive; exceptions are logged at low level and swallowed, and
        /// the finalizer disconnects again before deleting.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                disconnectFromService(nativeHandle);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOG, "Exception when closing connection", ex);
            }
        }

        /// <summary>
        /// Unlike Disconnect, the call-state methods catch nothing, so a failure to load the native
        /// library surfaces to the caller here.
        /// </summary>
        public void Incoming(int callId, string display)
        {
            Log.LogOkLowLevel(LOG, "Incoming: CallId" + callId);
            incoming(nativeHandle, callId, display);
        }

        public void Outgoing(int callId, string display)
        {
            Log.LogOkLowLevel(LOG, "Outgoing: CallId" + callId);
            outgoing(nativeHandle, callId, display);
        }

        public void Terminated(int callId)
        {
            Log.LogOkLowLevel(LOG, "Terminated: CallId" + callId);
            terminated(nativeHandle, callId);
        }

        public void Answered(int callId)
        {
            Log.LogOkLowLevel(LOG, "Answered : CallId" + callId);
            answered(nativeHandle, callId);
        }

        public void Hold(int callId)
        {
            Log.LogOkLowLevel(LOG, "Hold : CallId" + callId);
            hold(nativeHandle, callId);
        }

        public void Resume(int callId)
        {
            Log.LogOkLowLevel(LOG, "Resume : CallId" + callId);
            resume(nativeHandle, callId);
        }

        public void AudioOn()
        {
            Log.LogOkLowLevel(LOG, "Audio on");
            audioOn(nativeHandle);
        }

        public void MuteOn()
        {
            Log.LogOkLowLevel(LOG, "Mute on");
            muteOn(nativeHandle);
        }

        public void MuteOff()
        {
            Log.LogOkLowLevel(LOG, "Mute off");
            muteOff(nativeHandle);
        }

        /// <summary>
        /// ringOn(nativeHandle) binds to the extern overload by its IntPtr argument, so this method
        /// does not call itself; ringOff below works the same way.
        /// </summary>
        public void ringOn()
        {
            Log.LogOkLowLevel(LOG, "Ring on");
            ringOn(nativeHandle);
        }

        public void ringOff()
        {
            Log.LogOkLowLevel(LOG, "Ring off");
            ringOff(nativeHandle);
        }

        #region protected methods

        /// <summary>
        /// A button value of 0, or no subscriber, is ignored without logging.
        /// </summary>
        private void HeadsetButtonPressedCallback(int button)
        {
            if (button != 0 && HeadsetButtonPressed != null)
            {
                try
                {
                    Log.LogOkLowLevel(LOG, String.Format("HeadsetButtonPressedCallback, button pressed = {0}", button));
                    // Enum.Parse accepts the decimal text of the number, so a button value of 2
                    // becomes "2" and then the HeadsetButton member whose value is 2.
                    HeadsetButton val = (HeadsetButton)Enum.Parse(typeof(HeadsetButton), button.ToString());
                    // The subscriber runs inside the try, so an exception from its handler is
                    // logged as an unknown button and does not propagate back into native code.
                    HeadsetButtonPressed(val);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel("Plantronics", "Unknown button pressed: " + button, ex);
                }
            }
        }

        /// <summary>
        /// Same pattern as the button callback: state 0 or no subscriber is skipped, and the number
        /// is parsed into a BaseState.
        /// </summary>
        private void BaseStateChangedCallback(int state)
        {
            if (state != 0 && BaseStateChanged != null)
            {
                try
                {
                    Log.LogOkLowLevel(LOG, String.Format("BaseStateChangedCallback, state = {0}", state));
                    BaseState val = (BaseState)Enum.Parse(typeof(BaseState), state.ToString());
                    BaseStateChanged(val);
                }
                catch (Exception ex)
                {
                    // Also catches exceptions thrown by BaseStateChanged subscribers, logged under
                    // the same message.
                    Log.LogExceptionLowLevel("Plantronics", "Base reached unknown state: " + state, ex);
                }
            }
        }

        /// <summary>
        /// Same pattern again for HeadsetState; state 0 is skipped.
        /// </summary>
        private void HeadsetStateChangedCallback(int state)
        {
            if (state != 0 && HeadsetStateChanged != null)
            {
                try
                {
                    Log.LogOkLowLevel(LOG, String.Format("HeadsetStateChangedCallback, state = {0}", state));
                    HeadsetState val = (HeadsetState)Enum.Parse(typeof(HeadsetState), state.ToString());
                    HeadsetStateChanged(val);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel("Plantronics", "Headset reached unknown state: " + state, ex);
                }
            }
        }

        /// <summary>
        /// A null or empty id is dropped; unlike the other callbacks there is no logging and no
        /// try, so a subscriber's exception is not caught here.
        /// </summary>
        private void CallerIDCallback(string id)
        {
            if (!String.IsNullOrEmpty(id) && CallerID != null)
            {
                CallerID(id);
            }
        }

        /// <summary>
        /// Maps the native level to a log severity: 0 error, 1 warning, 2 ok; any other level is
        /// dropped without logging.
        /// </summary>
        private void PlantronicsLogCallback(int level, string msg)
        {
            switch (level)
            {
                case 0:
                    Log.LogErrorLowLevel(LOG, msg);
                    break;
                case 1:
                    Log.LogWarningLowLevel(LOG, msg);
                    break;
                case 2:
                    Log.LogOkLowLevel(LOG, msg);
                    break;
            }
        }

        /// <summary>
        /// Logs and raises only when someone is subscribed, swapping the native (id, name) order to
        /// (name, id); id 3 with name "X" logs "Device attached: X(3)".
        /// </summary>
        private void DeviceAttachedCallback(int ID, string name)
        {
            if (DeviceAttached != null)
            {
                Log.LogOkLowLevel(LOG, String.Concat("Device attached: ", name, "(", ID, ")"));
                DeviceAttached(name, ID);
            }
        }

        /// <summary>
        /// Mirror of DeviceAttachedCallback for removal, with the same argument swap and subscriber
        /// check.
        /// </summary>
        private void DeviceDetachedCallback(int ID, string name)
        {
            if (DeviceDetached != null)
            {
                Log.LogOkLowLevel(LOG, String.Concat("Device detached: ", name, "(", ID, ")"));
                DeviceDetached(name, ID);
            }
        }
        #endregion

        /// <summary>
        /// Holds the native object pointer from the constructor, or IntPtr.Zero when creation
        /// failed.
        /// </summary>
        private IntPtr nativeHandle;
        /// <summary>
        /// Keeps registered callback delegates reachable for as long as this wrapper is, so their
        /// native function pointers stay valid.
        /// </summary>
        private List<Delegate> safe = new List<Delegate>();
    }
}
