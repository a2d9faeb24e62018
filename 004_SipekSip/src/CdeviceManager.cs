using Sipek.Sip;

namespace Sipek.Common.CallControl
{
    /// <summary>
    /// The device side of the softphone call control: one shared instance that hands out the
    /// audio device front (pjsipAudio) the softphone settings list and select devices through.
    /// </summary>
    public class CdeviceManager
    {
        private static readonly CdeviceManager instance = new CdeviceManager();

        public static CdeviceManager Instance
        {
            get { return instance; }
        }

        /// <summary>The audio device front; created, with the pjsip worker, on first use.</summary>
        public pjsipAudio PjsipAudio
        {
            get { return pjsipAudio.Instance; }
        }

        /// <summary>Selects the playback and capture devices by index; 0 on success.</summary>
        public int SetSoundDevices(int playbackIx, int captureIx)
        {
            return pjsipAudio.Instance.SetSoundDevices(playbackIx, captureIx);
        }
    }
}
