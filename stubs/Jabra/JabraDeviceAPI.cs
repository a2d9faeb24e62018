// Stand-in for the older Jabra Device Service API (namespace JabraDeviceAPI), as used by 032
// ValmeRen. It answers as a machine with no Jabra device attached: Connect succeeds, no device is
// reported attached, and no device handle can be opened.
using System;
using System.Collections.Generic;

namespace JabraDeviceAPI
{
    public class ParameterEventArgs : EventArgs
    {
        public int parameterId;
        public string parameterName;
        public object newValue;
        public bool isAbsolute;
        public bool deviceAvailable;
    }

    public class DeviceAttachedEventArgs : EventArgs
    {
        public int deviceHandle;
        public string productId;
    }

    /// <summary>An opened device: its HID parameters, read and written by id.</summary>
    public class Device
    {
        private readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        private Action<ParameterEventArgs> listener;
        private bool locked;

        internal Device(int handle, string productId, string productName, string firmwareVersion)
        {
            DeviceHandle = handle;
            ProductId = productId;
            ProductName = productName;
            FirmwareVersion = firmwareVersion;
        }

        public int DeviceHandle { get; private set; }
        public string ProductId { get; private set; }
        public string ProductName { get; private set; }
        public string FirmwareVersion { get; private set; }

        public bool IsParameterSupported(int parameterId) { return parameters.ContainsKey(parameterId); }
        public void SetParameter(int parameterId, bool value) { parameters[parameterId] = value; }
        public void SetParameter(int parameterId, string value) { parameters[parameterId] = value; }
        public bool GetBooleanParameter(int parameterId) { return (bool)parameters[parameterId]; }
        public string GetStringParameter(int parameterId) { return (string)parameters[parameterId]; }
        public void SetParameterEventListener(Action<ParameterEventArgs> listener) { this.listener = listener; }

        public bool Lock()
        {
            if (locked)
                return false;
            return locked = true;
        }

        public void Unlock() { locked = false; }

        public void Close()
        {
            listener = null;
            locked = false;
        }
    }

    public static class JabraDeviceService
    {
        public static void Connect(Guid clientId, string softphoneName, Version clientVersion, bool isSoftphone, bool startServer,
            Func<bool> isSoftphoneAvailable, Action<bool> shutdownHandler, Action<DeviceAttachedEventArgs> deviceAttachedHandler,
            Action<int> deviceDetachedHandler)
        {
        }

        public static void Disconnect()
        {
        }

        public static Version GetVersion()
        {
            return typeof(JabraDeviceService).Assembly.GetName().Version;
        }

        public static void SetSoftphoneAvailable(bool available)
        {
        }

        /// <summary>No device is attached here, so no handle is valid.</summary>
        public static Device OpenDevice(int deviceHandle)
        {
            throw new ArgumentException("no device with handle " + deviceHandle, nameof(deviceHandle));
        }
    }
}
