/*
 * Declares the audio device operations that a native stack binding implements. They start and
 * close audio, count and list devices, and give a device's driver and device names. They also find
 * an index from names, and read or set the playback and capture pair. Results come back through
 * out parameters, while the return value carries the status.
 */
using System.Collections.Generic;

namespace Sipek.Common
{
    /// <summary>
    /// The audio device calls of the native stack. Every method returns the native status, 0 for
    /// success.
    /// </summary>
    public abstract class IpjsipDeviceInterface
    {
        public abstract int initAudio();
        public abstract int closeAudio();
        public abstract int getNumberOfAudioDevices();
        public abstract int getDeviceInfo(int devIdx, out string drvName, out string devName, out int devCap);
        public abstract int getDeviceIndex(string devName, out int devIx);
        public abstract int getDeviceIndex(string drvName, string devName, out int devIx);
        public abstract int getPlayBackDeviceList(out List<string> playbackDevices);
        public abstract int getCaptureDeviceList(out List<string> captureDevices);
        public abstract int getDefaultCaptureDeviceInfo(out string drvName, out string devName);
        public abstract int getDefaultPlaybackDeviceInfo(out string drvName, out string devName);
        /// <summary>
        /// Takes device indices as getDeviceIndex returns them, playback first, then capture.
        /// </summary>
        public abstract int setSoundDevice(int playbackIx, int captureIx);
        public abstract int getSoundDevice(out int playbackIx, out int captureIx);
        public abstract int refreshAudioDeviceList();
    }
}
