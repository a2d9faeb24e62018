/*
 * Plays the softphone ringtone through a DirectSound device chosen by the audio configuration.
 * Init subscribes to ringtone changes, ringing device changes and application close, then picks
 * the player device. A device change rebuilds the player, and a ringtone change reloads the wave
 * on it. Callers must call InitSound before StartSound, because InitSound chooses Play or PlayLoop
 * into the player delegate that StartSound invokes. StopSound and application close both stop
 * playback. Play, PlayLoop and Stop all lock on this instance.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.DirectSound;

namespace Brivevan.Cs.Plugins.OperatorSoftphone.Components
{
    public class cSoftphoneSound : FeatureComponent<cSoftphoneSound>
    {
        private static string logId = "SoftphoneSound";

        private DirectSoundPlayer soundplayer;

        private AudioConfig audioconfig;

        private MethodInvoker player;

        private Form zydeskmainform;

        public cSoftphoneSound() : base()
        {
            RequireFeatureComponent<AudioConfig, cAudioConfig>();
            RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, cController>();
        }

        protected override bool AbortInit
        {
            get
            {
                return false;
            }
        }

        protected override void Init(out cSoftphoneSound data)
        {
            // The component hands itself out as its data, so users call InitSound, StartSound and
            // StopSound on it directly.
            data = this;
            audioconfig = GetArgument<AudioConfig>();
            audioconfig.ringtoneChanged += Audioconfig_ringtoneChanged;
            audioconfig.AudioDevices.SoundDeviceRingingChanged += AudioDevices_SoundDeviceRingingChanged;
            GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>().ApplicationClose += cSoftphoneSound_ApplicationClose;
            // The main form is captured before InitSoundDevice runs, because FromDescription needs
            // it.
            zydeskmainform = GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>().ApplicationForm;
            InitSoundDevice();
        }

        private void AudioDevices_SoundDeviceRingingChanged(object sender, EventArgs e)
        {
            InitSoundDevice();
        }

        private void InitSoundDevice()
        {
            try
            {
                // An empty device name, or any exception while resolving or logging the device,
                // falls back to DirectSoundPlayer.Empty. As a result soundplayer is set once this
                // method returns.
                if (!string.IsNullOrEmpty(audioconfig.AudioDevices.SoundDeviceRinging))
                {
                    soundplayer = DirectSoundPlayer.FromDescription(audioconfig.AudioDevices.SoundDeviceRinging, zydeskmainform);
                    Log.LogOkMiddleLevel(logId, string.Format("Soundplayer solved, using device: {0}", soundplayer.DeviceInformation));
                }
                else
                {
                    SetDefault();
                }
            }
            catch
            {
                SetDefault();
            }
        }

        private void SetDefault()
        {
            soundplayer = DirectSoundPlayer.Empty;
            // The empty argument array leaves the message text unchanged.
            Log.LogOkMiddleLevel(logId, string.Format("Soundplayer NOT solved, softphone ringtone on incomming calls not active", Array.Empty<object>()));
        }

        /// <summary>
        /// Only a leading "$APPDATA\" is expanded, e.g. "$APPDATA\ring.wav" becomes the roaming
        /// AppData folder plus "\Brivevan\Zydesk\Sound\ring.wav"; other names pass through unchanged.
        /// </summary>
        private string PrepareName(string name)
        {
            if (!string.IsNullOrEmpty(name) && name.IndexOf("$APPDATA\\") == 0)
            {
                // Once the prefix matches, Replace substitutes every occurrence of "$APPDATA" in
                // the name, not just the first.
                name = name.Replace("$APPDATA", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Brivevan\Zydesk\Sound");
            }
            return name;
        }

        private void Audioconfig_ringtoneChanged(object sender, EventArgs e)
        {
            Log.LogOkMiddleLevel(logId, "Audioconfig_ringtoneChanged");
            SetRingTone();
        }

        private void SetRingTone()
        {
            string wave = "";
            // Nothing is loaded while the Empty player is in use. Otherwise UseAutomaticRingtone
            // picks WavePhone and the queue setting picks WaveQueue.
            if (!soundplayer.IsEmpty)
            {
                if (audioconfig.UseAutomaticRingtone)
                {
                    wave = audioconfig.Ringtone.WavePhone;
                }
                else
                {
                    wave = audioconfig.Ringtone.WaveQueue;
                }
                if (!string.IsNullOrEmpty(wave))
                {
                    Log.LogOkMiddleLevel(logId, string.Format("SetRingTone. SetSound, using device: {0} and sound {1}", soundplayer.DeviceInformation, wave));
                }
                else
                {
                    Log.LogOkMiddleLevel(logId, string.Format("SetRingTone. SetSound, using device {0}, but no sound file was detected", soundplayer.DeviceInformation));
                }
                // An empty wave name is still passed to SetWave. Any SetWave exception is logged
                // and swallowed, so a bad file does not break ringtone setup.
                try
                {
                    soundplayer.SetWave(PrepareName(wave), false);
                }
                catch (Exception e)
                {
                    Log.LogExceptionTopLevel(logId, "SetRingTone. SetSound. Switch." + "Sound SetWave error", e);
                }
            }
        }

        private void SetSound()
        {
            player = null;
            // NotifyRingOnce chooses a single Play; otherwise PlayLoop repeats the sound, using
            // WavePhoneDelay.
            if (audioconfig.Ringtone.NotifyRingOnce)
            {
                player = new MethodInvoker(Play);
            }
            else
            {
                player = new MethodInvoker(PlayLoop);
            }
            SetRingTone();
        }

        public void InitSound()
        {
            // Playback is stopped first so nothing from the previous setup keeps running while the
            // delegate and wave are replaced.
            Stop();
            SetSound();
        }

        public void StartSound()
        {
            // player is null until InitSound has run, and invoking a null delegate throws
            // NullReferenceException.
            player();
        }

        public void StopSound()
        {
            Stop();
        }

        private void cSoftphoneSound_ApplicationClose(object sender, EventArgs e)
        {
            Log.LogOkTopLevel("CloseItem", "cSoftphoneSound.cSoftphoneSound_ApplicationClose (stop sound)");
            Stop();
        }

        private void Play()
        {
            // The lock keeps Play, PlayLoop and Stop from running on the player at the same time.
            using (ZyLock.Lock(this, "SoftphoneSound.Play"))
            {
                soundplayer.Play();
            }
        }

        private void PlayLoop()
        {
            using (ZyLock.Lock(this, "SoftphoneSound.PlayLoop"))
            {
                soundplayer.PlayLooping(audioconfig.Ringtone.WavePhoneDelay);
            }
        }

        private void Stop()
        {
            using (ZyLock.Lock(this, "SoftphoneSound.Stop"))
            {
                // soundplayer is null only before InitSoundDevice has first run, for example when
                // the application closes early.
                if (soundplayer != null)
                {
                    Log.LogOkTopLevel(logId, "Stop soundplayer");
                    soundplayer.Stop();
                }
            }
        }
    }
}
