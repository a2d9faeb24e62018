// Stand-in for Managed DirectX DirectSound (Microsoft.DirectX.DirectSound), as used by 051
// DirectSoundPlayer. It answers as a machine with no DirectSound output device: the device list is
// empty, so no device and no sound buffer can be created.
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal = 1, Priority = 2, WritePrimary = 3 }

    [Flags]
    public enum BufferPlayFlags { Default = 0, Looping = 1 }

    public class BufferLostException : Exception
    {
    }

    public class DeviceInformation
    {
        public string Description;
        public Guid DriverGuid;
        public string ModuleName;
    }

    public struct BufferStatus
    {
        public bool Playing;
        public bool BufferLost;
        public bool Looping;
        public bool LocatedInHardware;
        public bool LocatedInSoftware;
        public bool Terminated;
    }

    public class DevicesCollection : IEnumerable
    {
        /// <summary>
        /// The device list is fixed empty here, while DirectSound lists the machine's output
        /// devices, so Count is always 0 and enumerating it yields nothing.
        /// </summary>
        private readonly DeviceInformation[] devices = new DeviceInformation[0];

        public int Count
        {
            get { return devices.Length; }
        }

        public IEnumerator GetEnumerator()
        {
            return devices.GetEnumerator();
        }
    }

    public class Device
    {
        /// <summary>No driver is listed here, so every guid is unknown.</summary>
        public Device(Guid driverGuid)
        {
            throw new ArgumentException("no sound device " + driverGuid, nameof(driverGuid));
        }

        public void SetCooperativeLevel(Control owner, CooperativeLevel level)
        {
            if (owner == null)
                throw new ArgumentNullException(nameof(owner));
        }
    }

    public class BufferDescription
    {
        public bool DeferLocation { get; set; }
        public bool GlobalFocus { get; set; }
        public bool StickyFocus { get; set; }
    }

    /// <summary>A sound loaded for one device; playing it only moves its state here.</summary>
    public class SecondaryBuffer
    {
        private BufferStatus status;

        public SecondaryBuffer(string fileName, BufferDescription description, Device device)
            : this(device)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException(fileName);
        }

        public SecondaryBuffer(Stream source, BufferDescription description, Device device)
            : this(device)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
        }

        private SecondaryBuffer(Device device)
        {
            if (device == null)
                throw new ArgumentNullException(nameof(device));
        }

        public BufferStatus Status
        {
            get { return status; }
        }

        public int PlayPosition { get; private set; }

        public void Play(int priority, BufferPlayFlags flags)
        {
            status.Playing = true;
            status.Looping = (flags & BufferPlayFlags.Looping) != 0;
        }

        public void Stop()
        {
            status.Playing = false;
            status.Looping = false;
        }

        public void SetCurrentPosition(int position)
        {
            PlayPosition = position;
        }

        public void GetCurrentPosition(out int playPosition, out int writePosition)
        {
            // Both cursors give the last value set, and neither moves while playing; in
            // DirectSound the play cursor advances and the write cursor runs ahead of it.
            playPosition = writePosition = PlayPosition;
        }
    }
}
