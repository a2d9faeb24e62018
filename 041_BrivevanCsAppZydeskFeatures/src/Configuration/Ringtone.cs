/*
 * Builds the ringtone settings page: combo-box and check-box terminals bound to the
 * switch_ringtone endpoint, labelled from the language config and registered with the configurator
 * controller according to the licensed modules. The public properties read the terminals' current
 * values and convert them for callers, turning the no-sound placeholder into an empty path and
 * seconds into milliseconds. UpdateSoundList fills both ringtone lists from the Data\Sound folder
 * and the user's application-data Sound folder. The class also serves as a string entry handler
 * for the two sound-device IDs, keeping them in MiscData and falling back to the controller's
 * string handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brivevan.Cs.App.Zydesk.Features;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Configuration;


namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{

    public class Ringtone : IConfigEntryHandler<string, ConfigIDs>
    {
        /// <summary>
        /// Each terminal is bound to one ConfigIDs key under switch_ringtone and persisted through
        /// the controller's string handler; its Value is what the properties below read.
        /// </summary>
        private FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs> ringtonequeue;
        private FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs> ringtonephone;
        private FormTerminals<ConfigEndpoint>.ComboBox.Int<ConfigIDs> delay;
        private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> ringoncequeue;
        private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> ringoncephone;
        private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> notifyringonenqueueud;
        private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> playifmorecallsinqueue;
        private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> playwhenevernewcall;

        /// <summary>
        /// Kept for the no-sound label in UpdateSoundList, the string-handler fallback in Load and
        /// the sound-device values that Load and Save read and write.
        /// </summary>
        private LanguageConfig langconf;
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> conf;
        private MiscData miscdata;

        /// <summary>
        /// Raised from conf_Apply whenever the controller raises Apply, passing on the controller's
        /// sender and arguments.
        /// </summary>
        public event EventHandler ringtoneApplied;

        /// <summary>
        /// Path of the queue ringtone, or an empty string when nothing is chosen or the " - ... - "
        /// no-sound placeholder is selected; entries from the user's folder still start with the
        /// $APPDATA token.
        /// </summary>
        public string WaveQueue
        {
            get
            {
                string value = ringtonequeue.Value;

                if (!string.IsNullOrEmpty(value))
                {
                    // Only strings longer than three characters are tested for the leading " - "
                    // marker, so " - <no sound text> - " yields "" while "Data\Sound\ring.wav" is
                    // returned unchanged.
                    if (value.Length > 3)
                    {
                        return value.Substring(0, 3).Equals(" - ") ? "" : value;
                    }
                    else return value;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same rules as WaveQueue, applied to the phone ringtone list.
        /// </summary>
        public string WavePhone
        {
            get
            {
                string value = ringtonephone.Value;

                if (!string.IsNullOrEmpty(value))
                {
                    if (value.Length > 3)
                    {
                        return value.Substring(0, 3).Equals(" - ") ? "" : value;
                    }
                    else return value;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// The delay list offers 1 to 9 seconds and the value is returned in milliseconds, so a
        /// choice of 3 gives 3000.
        /// </summary>
        public int WavePhoneDelay
        {
            get
            {
                int value = delay.Value;

                return value * 1000;
            }
        }

        public bool RequestRingOnce
        {
            get
            {
                return ringoncequeue.Value;
            }
        }

        /// <summary>
        /// Value of the phone ring-once box, labelled for automatic mode with the service center
        /// modules and with a plain ring-once label otherwise.
        /// </summary>
        public bool NotifyRingOnce
        {
            get
            {
                return ringoncephone.Value;
            }
        }

        public bool NotifyRingOnEnqueued
        {
            get
            {
                return notifyringonenqueueud.Value;
            }
        }

        public bool PlayIfMoreCallsInQueue
        {
            get
            {
                return playifmorecallsinqueue.Value;
            }
        }

        public bool PlayWheneverNewCall
        {
            get
            {
                return playwhenevernewcall.Value;
            }
        }

        public Ringtone(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf, LicenseModuleMapProvider modulemap, MiscData miscdata)
        {
            this.conf = conf;
            this.miscdata = miscdata;
            this.langconf = langconf;

            // hasservicecentermodule is true with either the contact center or the service center
            // module, hascontactcenter only with the contact center one; together they choose
            // labels and which terminals get registered.
            bool hasservicecentermodule = modulemap.HasModule(FeatureModule.ContactCenter_Target) || modulemap.HasModule(FeatureModule.ServiceCenter_Target);
            bool hascontactcenter = modulemap.HasModule(FeatureModule.ContactCenter_Target);

            ringtonequeue = new FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs>(ConfigEndpoint.switch_ringtone, ConfigIDs.switch_ringtone_wavequeue, conf.StringConfigEntryHandler);
            ringtonequeue.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone_ringtonequeue);
            ringtonequeue.SetWidth(250);

            ringtonephone = new FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs>(ConfigEndpoint.switch_ringtone, ConfigIDs.switch_ringtone_wavephone, conf.StringConfigEntryHandler);

            // Without either module the queue terminals are never registered, so the phone list is
            // the only ringtone shown and gets the general ringtone label.
            if (hasservicecentermodule)
            {
                ringtonephone.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone_ringtonephone);
            }
            else
            {
                ringtonephone.Desc = langconf.EntryString(LanguageIdentifiers.settings_operatorsoftphone_ringtone, "Ringtone");
            }

            ringtonephone.SetWidth(250);

            ringoncequeue = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.switch_ringtone, ConfigIDs.switch_ringtone_ringonce_queue, conf.StringConfigEntryHandler);
            ringoncequeue.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone_only_ring_once_in_manual_mode);

            ringoncephone = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.switch_ringtone, ConfigIDs.switch_ringtone_ringonce_phone, conf.StringConfigEntryHandler);

            if (hasservicecentermodule)
            {
                ringoncephone.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone_only_ring_once_in_automatic_mode);
            }
            else
            {
                ringoncephone.Desc = langconf.EntryString(LanguageIdentifiers.settings_operatorsoftphone_ring_once, "Ring only once");
            }

            delay = new FormTerminals<ConfigEndpoint>.ComboBox.Int<ConfigIDs>(ConfigEndpoint.switch_ringtone, ConfigIDs.switch_ringtone_delay, conf.StringConfigEntryHandler);
            delay.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone_ringtonephonedelay);

            notifyringonenqueueud = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.switch_ringtone, ConfigIDs.switch_ringtone_notify_ring_on_enqueueud, conf.StringConfigEntryHandler);
            notifyringonenqueueud.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone_notify_ring_on_enqueueud, "Ring on enqueued in automatic mode");

            playifmorecallsinqueue = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.switch_ringtone, ConfigIDs.switch_ringtone_play_if_more_calls_in_queue, conf.StringConfigEntryHandler);
            playifmorecallsinqueue.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone_play_if_more_calls_in_queue, "Play the ringtone if more calls in queue when ending existing call");

            playwhenevernewcall = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.switch_ringtone, ConfigIDs.switch_ringtone_play_whenever_new_call, conf.StringConfigEntryHandler);
            playwhenevernewcall.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone_play_wnhenever_new_call, "Play ringtone whenever a new call arrive");

            // The lists are filled once before the terminals are registered and once more after
            // the Apply subscription at the end.
            UpdateSoundList();
            // Delay choices are whole seconds; WavePhoneDelay converts them to milliseconds.
            delay.SetItems(new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });

            // The queue ringtone and its ring-once box are registered only with the service center
            // module and without contact center; WaveQueue and RequestRingOnce still read these
            // terminals in every case.
            if (hasservicecentermodule && !hascontactcenter)
            {
                conf.RegisterTerminal(ConfigEndpoint.switch_ringtone, ringtonequeue);
                conf.RegisterTerminal(ConfigEndpoint.switch_ringtone, ringoncequeue);
            }

            conf.RegisterTerminal(ConfigEndpoint.switch_ringtone, ringtonephone);
            conf.RegisterTerminal(ConfigEndpoint.switch_ringtone, ringoncephone);
            conf.RegisterTerminal(ConfigEndpoint.switch_ringtone, delay);

            // The ring-on-enqueued option is left unregistered whenever the contact center module
            // is licensed.
            if (!hascontactcenter)
            {
                conf.RegisterTerminal(ConfigEndpoint.switch_ringtone, notifyringonenqueueud);
            }

            conf.RegisterTerminal(ConfigEndpoint.switch_ringtone, playifmorecallsinqueue);
            conf.RegisterTerminal(ConfigEndpoint.switch_ringtone, playwhenevernewcall);

            conf.Apply += conf_Apply;
            UpdateSoundList();
        }

        private void conf_Apply(object sender, EventArgs e)
        {
            // The null check covers the case where nobody has subscribed to ringtoneApplied.
            if (ringtoneApplied != null)
            {
                ringtoneApplied(sender, e);
            }
        }

        /// <summary>
        /// Rebuilds both lists with identical entries. The no-sound placeholder goes first and is
        /// added only when Data\Sound exists; that folder is resolved against the current working
        /// directory and its files keep their relative paths.
        /// </summary>
        private void UpdateSoundList()
        {
            string ringquesnd = ringtonequeue.Value;
            string ringphonesnd = ringtonephone.Value;

            List<string> queuesnd = new List<string>();
            List<string> phonesnd = new List<string>();
            string appdatadir;

            if (Directory.Exists("Data\\Sound"))
            {
                queuesnd.Add(" - " + langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone_no_sound) + " - ");
                phonesnd.Add(" - " + langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone_no_sound) + " - ");

                foreach (string fullfilename in Directory.GetFiles("Data\\Sound"))
                {
                    queuesnd.Add(fullfilename);
                    phonesnd.Add(fullfilename);
                }
            }

            // Files in the per-user folder are listed with the folder path replaced by the
            // $APPDATA token, for example <appdata folder>\ring.wav becomes $APPDATA\ring.wav.
            appdatadir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Brivevan\\Zydesk\\Sound";

            if (Directory.Exists(appdatadir))
            {
                foreach (string fullfilename in Directory.GetFiles(appdatadir))
                {
                    queuesnd.Add(fullfilename.Replace(appdatadir, "$APPDATA"));
                    phonesnd.Add(fullfilename.Replace(appdatadir, "$APPDATA"));
                }
            }

            // With neither folder present both lists passed here are empty and carry no
            // placeholder.
            ringtonephone.SetItems(phonesnd);
            ringtonequeue.SetItems(queuesnd);
        }

        /// <summary>
        /// Serves only the two sound-device IDs, reading them from MiscData; any other ID yields an
        /// empty value and false. A null or empty stored device falls back to the controller's
        /// string handler, whose result becomes the return value.
        /// </summary>
        bool IConfigEntryHandler<string, ConfigIDs>.Load(string ownerId, int authlevel, ConfigIDs configId, out string value)
        {
            switch (configId)
            {
                case ConfigIDs.switch_ringtone_sounddevice_ringing:
                    value = miscdata.Switch_Sounddevice_Ringsound;
                    break;
                case ConfigIDs.switch_ringtone_sounddevice_softphone:
                    value = miscdata.Switch_Sounddevice_Softphone;
                    break;
                default:
                    value = string.Empty;
                    return false;
            }

            if (string.IsNullOrEmpty(value))
            {
                return conf.StringConfigEntryHandler.Load(ownerId, authlevel, configId, out value);
            }

            return true;
        }

        /// <summary>
        /// Writes the two sound-device IDs into MiscData; values for other IDs are not stored by
        /// this handler.
        /// </summary>
        void IConfigEntryHandler<string, ConfigIDs>.Save(string ownerId, int authlevel, ConfigIDs configId, string value, bool authLevelCahanged)
        {
            switch (configId)
            {
                case ConfigIDs.switch_ringtone_sounddevice_ringing:
                    miscdata.Switch_Sounddevice_Ringsound = value;
                    break;
                case ConfigIDs.switch_ringtone_sounddevice_softphone:
                    miscdata.Switch_Sounddevice_Softphone = value;
                    break;
            }
        }

        public void InvalidateConfig(string ownerId, int authlevel)
        {
        }
    }
}
