/*
 * Wraps one DirectSound device entry so callers outside the library can read its description, GUID
 * and module name, and shows it as "description (module)".
 */
using NAudio.Wave;
using System;

namespace Brivevan.Cs.Lib.NAudioManager
{
    public class DeviceInformation
    {
        private DirectSoundDeviceInfo info;
        public string Description { get => info.Description; }
        public Guid DriverGuid { get => info.Guid; }
        public string ModuleName { get => info.ModuleName; }
        internal DeviceInformation(DirectSoundDeviceInfo info)
        {
            this.info = info;
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", Description, ModuleName);
        }
    }
}
