/*
 * Rings a configured ringtone on a chosen playback device while an incoming-call notification from
 * the device adaptor is active, and silences it when the notification ends, when mute is pressed,
 * or when the application closes. Init wires handlers to the audio config, state machine, device
 * adaptor and controller, then picks the playback device (InitSoundDevice) and the sound and
 * playback style (SetSound). Start and Stop do not drive the player directly: RequestSoundChange
 * records the wanted SoundType and restarts a 500 ms one-shot timer, and the timer callback then
 * runs the chosen player delegate or stops playback. Stop also silences the player at once, before
 * the timer fires.
 */
using StateMachine;
using System;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.NAudioManager;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Switch.Components;
using MethodInvoker = System.Windows.Forms.MethodInvoker;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cSound : FeatureComponent<cSound>
    {
        /// <summary>
        /// Used as the log source for nearly every message here; the application-close handler logs
        /// under its own source instead.
        /// </summary>
        private static string logId = "Sound-";

        private IConfig config;
        private AudioConfig audioconfig;
        /// <summary>
        /// Set by SetSound to either Play (ring once) or PlayLoop (repeat); the timer callback
        /// checks it for null before invoking it.
        /// </summary>
        private MethodInvoker player;
        private DevicesAdaptor deviceAdaptor;
        private ZydeskForm zydeskmainform;
        private StateMachine.StateMachine newStateMachine;
        private NAudioManager audioManager = new NAudioManager();
        /// <summary>
        /// One-shot debounce timer; only the soundType present when it fires is acted on.
        /// </summary>
        private System.Timers.Timer soundChangeTimer;

        private enum SoundType
        {
            unknown = 0, 
            stop = 1,
            play = 2
        }

        /// <summary>
        /// The most recent requested action, written by RequestSoundChange and read later by the
        /// timer callback; starts as stop so nothing plays before a request.
        /// </summary>
        private SoundType soundType = SoundType.stop;

        public cSound()
            : base(FeatureLicense.Media)
        {
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireFeatureComponent<Config.SwitchConfig, cSwitchConfig>();
            RequireFeatureComponent<AudioConfig, cAudioConfig>();
            // Require higher level components to be loaded before building (constructing) this component
            RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, cController>();
            RequireFeatureComponent<DevicesAdaptor, cDevicesManager>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
        }

        /// <summary>
        /// Hands this instance out as the component data. InitSoundDevice reads audioconfig and
        /// zydeskmainform, so both must be assigned before it runs.
        /// </summary>
        protected override void Init(out cSound data)
        {
            data = this;

            config = GetArgument<Config.SwitchConfig>();

            audioconfig = GetArgument<AudioConfig>();

            audioconfig.ringtoneChanged += Audioconfig_ringtoneChanged;

            deviceAdaptor = GetArgument<DevicesAdaptor>();

            newStateMachine = GetArgument<StateMachine.StateMachine>();
            newStateMachine.PropertyChanged += NewStateMachine_PropertyChanged;

            var mainform = GetArgument<IZydeskForm>();           
            // The "as" cast leaves zydeskmainform null when the form is not a ZydeskForm; it is
            // then passed on as null to SetPlaybackDeviceFromDescription.
            zydeskmainform = mainform as ZydeskForm;

            InitSoundDevice();

            GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>().ApplicationClose += cSound_ApplicationClose;
            audioconfig.Ringtone.ringtoneApplied += Ringtone_ringtoneApplied;
            audioconfig.MutePressed += Audioconfig_MutePressed;

            // if change of ringdevice, use new ring device
            audioconfig.AudioDevices.SoundDeviceRingingChanged += Ringtone_ringtoneApplied;

            soundChangeTimer = new System.Timers.Timer();
            // 500 ms with AutoReset off: each Start of the timer yields exactly one Elapsed call.
            soundChangeTimer.Interval = 500;
            soundChangeTimer.AutoReset = false;
            soundChangeTimer.Elapsed += SoundChangeTimer_Elapsed;

            // Set the sound to use
            SetSound();
        }

        // ******************************************************
        // chenage the sound to use instantly when mode is changed
        // ******************************************************
        private void NewStateMachine_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to any other state-machine property are ignored; the name must match
            // exactly.
            if (e.PropertyName == "DistributionMode")
            {
                SetSound();
            }
        }

        // ******************************************************
        // when MutePressed, stop.
        // ******************************************************
        private void Audioconfig_MutePressed(object sender, EventArgs e)
        {
            Stop();
        }

        /// <summary>
        /// Acts on soundType as it stands when the timer fires, so only the last request within the
        /// 500 ms window counts. Example: Start at 0 ms then Stop at 300 ms leaves soundType =
        /// stop, so the ringtone never begins.
        /// </summary>
        private void SoundChangeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            switch (soundType)
            {
                case SoundType.stop:
                    if (audioManager != null)
                    {
                        if (Log.EnableExtendedLog) Log.LogOkTopLevel(logId, "SoundChangeTimer_Elapsed. Stop soundplayer");
                        StopSound();
                    }
                    break;
                case SoundType.play:
                    if (audioManager != null && player != null)
                    {
                        if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, String.Format("SoundChangeTimer_Elapsed. Start soundplayer"));

                        player();
                    }
                    else
                    {
                        // Reached when player is null or audioManager is null.
                        Log.LogWarningLowLevel(logId, "SoundChangeTimer_Elapsed. Start soundplayer: No directSound device defined!");
                    }
                    break;
            }
        }

        /// <summary>
        /// The timer restarts when the type changes or when no request is pending; a repeat of the
        /// pending type leaves it running. Example: play at 0 ms and play again at 200 ms still
        /// fires at 500 ms, whereas stop at 200 ms moves firing to 700 ms with stop.
        /// </summary>
        private void RequestSoundChange(SoundType soundType)
        {
            if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, String.Format("RequestSoundChange. soundType = {0}", soundType));

            if (this.soundType != soundType || !soundChangeTimer.Enabled)
            {
                if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, String.Format("RequestSoundChange. Start soundChangeTimer.  soundType = {0}", soundType));

                this.soundType = soundType;
                soundChangeTimer.Stop();
                soundChangeTimer.Start();
            }
        }

        /// <summary>
        /// A state machine that can end a call is treated as being in a call.
        /// </summary>
        private bool IsTalking()
        {
            return (newStateMachine.CanEnd);
        }

        /// <summary>
        /// Stops any current playback first. An empty ringing-device description, or an exception
        /// while setting it, falls back to the default device.
        /// </summary>
        private void InitSoundDevice()
        {
            try
            {
                if (audioManager != null) audioManager.Stop();
                Log.LogOkMiddleLevel(logId, String.Format("InitSoundDevice begin"));
                if (!String.IsNullOrEmpty(audioconfig.AudioDevices.SoundDeviceRinging))
                {
                    audioManager.SetPlaybackDeviceFromDescription(audioconfig.AudioDevices.SoundDeviceRinging, zydeskmainform);
                    Log.LogOkMiddleLevel(logId, "InitSoundDevice, using device: " + audioconfig.AudioDevices.SoundDeviceRinging);
                }
                else
                {
                    SetDefault();
                }
            }
            catch
            {
                Log.LogOkMiddleLevel(logId, String.Format("InitSoundDevice. SetDefault (catch)"));
                SetDefault();
            }
        }

        private void SetDefault()
        {
            // Guid.Empty selects the device labelled "Default device".
            audioManager.SetPlaybackDeviceFromGuid(Guid.Empty, "Default device");
            Log.LogOkMiddleLevel(logId, "InitSoundDevice, using default device");
           
        }

        /// <summary>
        /// Expands a leading "$APPDATA\" into the user's roaming AppData folder plus
        /// Brivevan\Zydesk\Sound. Example: "$APPDATA\ring.wav" becomes
        /// "&lt;AppData&gt;\Brivevan\Zydesk\Sound\ring.wav". Null, empty or other paths are
        /// returned unchanged.
        /// </summary>
        private string PrepareName(string name)
        {
            if (!String.IsNullOrEmpty(name) && (name.IndexOf(@"$APPDATA\") == 0))
            {
                name = name.Replace("$APPDATA", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Brivevan\Zydesk\Sound");
            }

            return name;
        }

        private void Audioconfig_ringtoneChanged(object sender, EventArgs e)
        {
            Log.LogOkMiddleLevel(logId, "Audioconfig_ringtoneChanged");

            SetRingTone();
        }

        /// <summary>
        /// UseAutomaticRingtone selects WavePhone, otherwise WaveQueue. An empty name is still
        /// passed to SetWave. A SetWave exception is logged and swallowed, so the device stays
        /// selected and whatever wave SetWave left in place stays.
        /// </summary>
        private void SetRingTone()
        {
			string wave = "";
            if (audioManager != null)
            {
                if (audioconfig.UseAutomaticRingtone)
                {
                    wave = audioconfig.Ringtone.WavePhone;
                }
                else
                {
                    wave = audioconfig.Ringtone.WaveQueue;
                }

                if (!String.IsNullOrEmpty(wave))
                {
                    Log.LogOkMiddleLevel(logId, String.Format("SetRingTone. SetSound, using device: {0} and sound {1}", audioManager.CurrentPlaybackDeviceDescription, wave));
                }
                else
                {
                    Log.LogOkMiddleLevel(logId, String.Format("SetRingTone. SetSound, using device {0}, but no sound file was detected", audioManager.CurrentPlaybackDeviceDescription));
                }

                try
                {
                    audioManager.SetWave(PrepareName(wave));
                }
                catch (Exception ex)
                {
                    Log.LogExceptionTopLevel(logId, "SetRingTone. SetSound. Switch.Sound SetWave error", ex);
                }
            }
        }

        private void SetSound()
        {
            // Remove the allocated event handlers (listeners) from the events
            deviceAdaptor.IncommingcallNotificationBegin -= r0_IncommingcallNotificationBegin;
            // Removing a handler that is not subscribed is a no-op, so pairing this with the later
            // += keeps exactly one subscription however often SetSound runs.
            deviceAdaptor.IncommingcallNotificationEnd -= r0_IncommingcallNotificationEnd;

            player = null;
            Log.LogOkLowLevel(logId, String.Format("SetSound. DistributionMode = {0}, NotifyRingOnce (automatic mode) = {1}, RequestRingOnce (manual mode) {2}", newStateMachine.DistributionMode, audioconfig.Ringtone.NotifyRingOnce, audioconfig.Ringtone.RequestRingOnce));
            // Rings once for automatic mode with NotifyRingOnce or manual mode with
            // RequestRingOnce; every other combination, including other modes, loops.
            if ((newStateMachine.DistributionMode == Agent.DistributionMode.automatic && audioconfig.Ringtone.NotifyRingOnce) ||
                (newStateMachine.DistributionMode == Agent.DistributionMode.manual && audioconfig.Ringtone.RequestRingOnce)
                )
            {
                // Repeat the ringtone only once
                player = new MethodInvoker(Play);
            }
            else
            {
                // Repeat the ringtone infinitely until telephone event ends
                player = new MethodInvoker(PlayLoop);
            }

            // Loads the wave after the player choice so both reflect the current settings.
            SetRingTone();

            // Add the events
            deviceAdaptor.IncommingcallNotificationBegin += r0_IncommingcallNotificationBegin;
            deviceAdaptor.IncommingcallNotificationEnd += r0_IncommingcallNotificationEnd;
        }

        /// <summary>
        /// Order matters: playback stops before the device is reinitialised, and the sound is
        /// reloaded onto the new device.
        /// </summary>
        private void Ringtone_ringtoneApplied(object sender, EventArgs e)
        {
            Stop(); // Stop current playback if playing
            InitSoundDevice();
            SetSound(); // Set the sound device and file to use
        }

        /// <summary>
        /// Sound is played when an incomming call has passed through the IVR and not Dispatched to an agents telephone
        /// </summary>
        private void r0_IncommingcallNotificationBegin(object sender, EventArgs e)
        {
            
            Log.LogOkTopLevel(logId, String.Format("r0_IncommingcallNotificationBegin", ""));
            // A new notification is ignored while already playing. During a call it rings only if
            // PlayWheneverNewCall is set.
            if (!audioManager.IsPlaying)
            {
                if (!IsTalking() || config.PlayWheneverNewCall)
                {
                    Start();
                }
            }
        }

        private void r0_IncommingcallNotificationEnd(object sender, EventArgs e)
        {
            Log.LogOkTopLevel(logId, "r0_IncommingcallNotificationEnd");
            Stop();
        }

        private void cSound_ApplicationClose(object sender, EventArgs e)
        {
            Log.LogOkTopLevel("CloseItem", "cSound.cSound_ApplicationClose (stop sound)");
            Stop();
        }

        private void Start()
        {
            // With NotifyIncommingChannel off, incoming calls never ring.
            if (config.NotifyIncommingChannel)
            {
                // With a headset in use, rings only when the ringing device description starts
                // with the current speaker device name. Example: ringing "Headset (USB)" and
                // speaker "Headset" rings, while speaker "Speakers" is silenced and logged.
                if (deviceAdaptor.HeadsetEquipped && !string.IsNullOrEmpty(deviceAdaptor.CurrentSpeakerDevice) && !audioconfig.AudioDevices.SoundDeviceRinging.StartsWith(deviceAdaptor.CurrentSpeakerDevice))
                {
                    Log.LogWarningLowLevel(logId, "Start soundplayer: Headset equipped - No sound in " + audioconfig.AudioDevices.SoundDeviceRinging + ", CurrentSpeakerDevice = " + deviceAdaptor.CurrentSpeakerDevice);
                }
                else RequestSoundChange(SoundType.play);
            }
        }

        private void Play()
        {
            // ZyLock on this serialises Play, PlayLoop and StopSound, which can be called from the
            // timer thread and from event handlers.
            using (ZyLock.Lock(this, "Sound.Play"))
            {
                Log.LogOkTopLevel(logId, "Start soundplayer");
                audioManager.Play();
            }
        }

        private void PlayLoop()
        {
            using (ZyLock.Lock(this, "Sound.PlayLoop"))
            {
                Log.LogOkTopLevel(logId, "Start soundplayer Playlooping");
                // The loop delay always comes from WavePhoneDelay, whichever wave SetRingTone
                // loaded.
                audioManager.PlayLooping(audioconfig.Ringtone.WavePhoneDelay);
            }
        }

        /// <summary>
        /// Queuing stop overrides a pending play when the timer fires; the immediate StopSound
        /// silences current audio without waiting. The timer then calls StopSound a second time.
        /// </summary>
        private void Stop()
        {
            RequestSoundChange(SoundType.stop);
            StopSound();
        }

        private void StopSound()
        {
            using (ZyLock.Lock(this, "Sound.StopSound"))
            {
                if (audioManager != null)
                {
                    Log.LogOkTopLevel(logId, "Stop soundplayer");
                    audioManager.Stop();
                }
            }
        }
    }
}
