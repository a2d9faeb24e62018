/*
 * Builds the audio part of a settings tree and holds the settings objects behind it. The
 * AudioConfig constructor registers endpoint nodes under the given audio node: a Headsets node
 * with four vendor children, then Sounds, Speech and Devices. It then creates one settings object
 * per section from the shared configurator and language config and exposes each through a
 * read-only property. The explicit IAudioConfig members read their values from those section
 * objects. Two events, MutePressed and ringtoneChanged, are raised through SetMuteRinging and
 * OnRingtoneChanged. AudioShortcuts adds a Sound node under the shortcuts node with a single
 * shortcut box for muting alerts.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.NAudioManager;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.App.Zydesk.Features.License;


namespace Brivevan.Cs.App.Zydesk.Features.Configuration {
    /// <summary>
    /// Every section object is created in the constructor and never replaced, so each property
    /// below returns the same instance for the object's whole life.
    /// </summary>
    public class AudioConfig : IAudioConfig
    {
        /// <summary>
        /// Starts as true and changes only through the UseAutomaticRingtone setter.
        /// </summary>
        private bool useAutomaticRingtone = true;

        /// <summary>
        /// Public as a field and also through the AudioShortcuts property; both return the instance
        /// built in the constructor.
        /// </summary>
        public AudioShortcuts audioShortcuts;

        #region MuteRinging

        public AudioShortcuts AudioShortcuts {
            get {
                return audioShortcuts;
            }
        }

        public event EventHandler MutePressed;
        /// <summary>
        /// The null check makes raising a no-op when nobody has subscribed.
        /// </summary>
        private void OnMutePressed() {
            if (MutePressed != null)
                MutePressed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises MutePressed with this object as sender and empty event args.
        /// </summary>
        public void SetMuteRinging() {
            OnMutePressed();
        }

        #endregion MuteRinging

        #region Ringtone

        private Ringtone ringtone;
        /// <summary>
        /// Returns this same object typed as the interface, so callers can reach the explicitly
        /// implemented members below without a cast.
        /// </summary>
        public IAudioConfig IAudioConfig {
            get {
                return this;
            }
        }

        public Ringtone Ringtone {
            get {
                return ringtone;
            }
        }

        /// <summary>
        /// Raised only through OnRingtoneChanged.
        /// </summary>
        public event EventHandler ringtoneChanged;

        /// <summary>
        /// Has the EventHandler signature, so it can be attached directly to another event; it
        /// passes that event's sender and args on unchanged instead of substituting this.
        /// </summary>
        public void OnRingtoneChanged(object sender, EventArgs e) {
            if (ringtoneChanged != null)
            {
                ringtoneChanged(sender, e);
            }
        }

        #endregion Ringtone

        public bool UseAutomaticRingtone
        {
            get
            {
                return useAutomaticRingtone;
            }
            set
            {
                useAutomaticRingtone = value;
            }
        }

        private AudioDevices audiodevices;

        public AudioDevices AudioDevices {
            get {
                return audiodevices;
            }
        }

        private HeadsetGeneralSettings headsetGeneralSettings;
        public HeadsetGeneralSettings HeadsetGeneralSettings {
            get {
                return headsetGeneralSettings;
            }
        }

        private Sennheiser sennheiser;
        public Sennheiser Sennheiser {
            get {
                return sennheiser;
            }
        }

        private Jabra jabra;
        public Jabra Jabra {
            get {
                return jabra;
            }
        }

        private Plantronics plantronics;
        public Plantronics Plantronics {
            get {
                return plantronics;
            }
        }

        private Speech speech;
        public Speech Speech {
            get {
                return speech;
            }
        }

        /// <summary>
        /// Unlike the other sections, this object is passed in by the caller, not created here.
        /// </summary>
        private IniSettingsSoftPhone inisettingssoftphone;
        public IniSettingsSoftPhone InisettingsSoftphone {
            get {
                return inisettingssoftphone;
            }
        }

        /// <summary>
        /// Steps run in order: shortcuts first, then all tree nodes, then the section objects, then
        /// the audio devices with their own NAudioManager.
        /// </summary>
        public AudioConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf,
            LanguageConfig langconf, ConfigurationStructure confstructure,
            TreeNode audionode, IniSettingsSoftPhone inisettingssoftphone, LicenseModuleMapProvider modulemap,
            Version clientversion, Brivevan.Cs.App.Zydesk.Misc.MiscData miscdata, SQLPhoneSettings sqlphonesetting) {

            // Shortcuts hang under confstructure.Node_Shortcuts, not under audionode.
            this.audioShortcuts = new AudioShortcuts(conf, confstructure.Node_Shortcuts, langconf);

            // The returned headsets node becomes the parent of the four vendor nodes; Sounds,
            // Speech and Devices attach directly to audionode. Each label falls back to the
            // English text given if the language has no entry.
            TreeNode headsetsnode = conf.RegisterEndpointNode(audionode,
                                                langconf.EntryString(LanguageIdentifiers.settings_switch_headsets, "Headsets"), ConfigEndpoint.switch_headsets);
            conf.RegisterEndpointNode(headsetsnode,
                                        langconf.EntryString(LanguageIdentifiers.settings_switch_jabra, "Jabra"), ConfigEndpoint.switch_jabra);
            conf.RegisterEndpointNode(headsetsnode,
                                        langconf.EntryString(LanguageIdentifiers.settings_switch_plantronics, "Plantronics"), ConfigEndpoint.switch_plantronics);
            conf.RegisterEndpointNode(headsetsnode,
                                        langconf.EntryString(LanguageIdentifiers.settings_switch_sennheiser, "Sennheiser"), ConfigEndpoint.switch_sennheiser);
            conf.RegisterEndpointNode(headsetsnode,
                                        langconf.EntryString(LanguageIdentifiers.settings_switch_headset_general, "General"), ConfigEndpoint.switch_headset_general);
            conf.RegisterEndpointNode(audionode,
                                                langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone, "Sounds"), ConfigEndpoint.switch_ringtone);
            conf.RegisterEndpointNode(audionode,
                                        langconf.EntryString(LanguageIdentifiers.settings_switch_speech, "Speech"), ConfigEndpoint.switch_speech);
            conf.RegisterEndpointNode(audionode,
                                        langconf.EntryString(LanguageIdentifiers.settings_switch_audio_devices, "Devices"), ConfigEndpoint.switch_audio_devices);

            // Ringtone and AudioDevices also receive modulemap and miscdata; the headset and
            // speech sections get only the configurator and language config.
            this.ringtone = new Ringtone(conf, langconf, modulemap, miscdata);
            this.jabra = new Jabra(conf, langconf);
            this.plantronics = new Plantronics(conf, langconf);
            this.sennheiser = new Sennheiser(conf, langconf);
            this.headsetGeneralSettings = new HeadsetGeneralSettings(conf, langconf);
            this.inisettingssoftphone = inisettingssoftphone;
            this.speech = new Speech(conf, langconf);

            // A fresh NAudioManager is created for each AudioConfig and handed only to
            // AudioDevices.
            NAudioManager naudioManager = new NAudioManager();

            this.audiodevices = new AudioDevices(conf, langconf, modulemap, miscdata, sqlphonesetting, naudioManager);
        }

        #region IAudioConfig Members

        /// <summary>
        /// Both Plantronics whisper values come from the Speech section, not from the Plantronics
        /// object.
        /// </summary>
        bool IAudioConfig.PlantronicsEnableQueueWhispers {
            get {
                return speech.EnableQueueWhispers;
            }
        }

        string IAudioConfig.PlantronicsWhisperPrefix {
            get {
                return speech.WhisperPrefix;
            }
        }

        bool IAudioConfig.DisableHeadsetHookInWrapup {
            get {
                return headsetGeneralSettings.DisableHookButtonInWrapup;
            }
        }

        /// <summary>
        /// Inverted: the section stores a "disable" flag, the interface reports "enabled". The
        /// Jabra value below works the same way.
        /// </summary>
        bool IAudioConfig.SennheiserHeadsetButtonsEnabled {
            get {
                return !sennheiser.DisableSennheiserButtons;
            }
        }

        bool IAudioConfig.JabraHeadsetButtonsEnabled {
            get {
                return !jabra.DisableJabraButtons;
            }
        }

        bool IAudioConfig.PlantronicsHeadsetProximityLocking {
            get {
                return plantronics.EnableProximityLocking;
            }
        }

        bool IAudioConfig.PlantronicsHeadsetProximityEnterStandby {
            get {
                return plantronics.EnableProximityEnterStandby;
            }
        }

        bool IAudioConfig.PlantronicsHeadsetProximityLeaveStandby {
            get {
                return plantronics.EnableProximityLeaveStandby;
            }
        }

        bool IAudioConfig.PlantronicsHeadsetEquippedStandby {
            get {
                return plantronics.EnableEquippedStandby;
            }
        }

        bool IAudioConfig.PlantronicsHeadsetUnequippedStandby {
            get {
                return plantronics.EnableUnequippedStandby;
            }
        }

        bool IAudioConfig.PlantronicsHeadsetUnequippedHold {
            get {
                return plantronics.EnableUnequippedHold;
            }
        }

        bool IAudioConfig.PlantronicsHeadsetEquippedResumeHold {
            get {
                return plantronics.EnableEquippedResumeHold;
            }
        }
        #endregion
    }

    /// <summary>
    /// Owns the one audio shortcut box and exposes its current key actions.
    /// </summary>
    public class AudioShortcuts {

        internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> muteringing;
        /// <summary>
        /// Reads the box's Value on each access, so it reflects the current setting.
        /// </summary>
        public KeyActionCollection MuteRinging {
            get {
                return muteringing.Value;
            }
        }

        public AudioShortcuts(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf) {

            TreeNode node = configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.settings_shortcut_sound, "Sound"), ConfigEndpoint.audio_shortcut);
            
            // Binds the box to the audio_shortcut endpoint and the audio_shortcut_mute config id,
            // stored through the configurator's string entry handler.
            muteringing = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(
                ConfigEndpoint.audio_shortcut, ConfigIDs.audio_shortcut_mute, configuration.StringConfigEntryHandler, configuration);

            // Id and Desc are set before RegisterTerminal hands the box to the configurator.
            muteringing.Id = "AudioMute";
            muteringing.Desc = langconf.EntryString(LanguageIdentifiers.shortcut_sound_mute, "Mute Alerts");
            configuration.RegisterTerminal(node, muteringing);
        } 
    }
}
