/*
 * Holds two presence-sync checkboxes under the OCSPRESENCE endpoint, one for each direction
 * between OCS status and switch status. ConfigChanged is raised when the configuration is applied
 * after either of them changed. Both checkboxes share one ValueChanged handler and one dirty flag.
 * Listeners therefore learn only that something changed and must read both properties to find out
 * what. Apply clears the flag and raises the event once per batch of edits.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using static Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig;
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Switch.Config
{
    public class LyncConfig
    {
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> ocsSetSwitchStatus;
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> switchSetOcsStatus;
        ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration;
        LanguageConfig langconf;
        public event EventHandler ConfigChanged;
        public bool OcsSetSwitchStatus { get => ocsSetSwitchStatus.Value; }
        public bool SwitchSetOcsStatus { get => switchSetOcsStatus.Value; }

        /// <summary>
        /// Both checkboxes share this flag. Toggling one on and back off still leaves it set, so
        /// Apply raises ConfigChanged even though both values end where they started.
        /// </summary>
        bool valueChanged = false;
        public LyncConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconf)
        {
            this.configuration = configuration;
            this.langconf = langconf;
            ocsSetSwitchStatus = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.OCSPRESENCE, ConfigIDs.OCSSetSwitchStatus, configuration.StringConfigEntryHandler);
            ocsSetSwitchStatus.Desc = langconf.EntryString(LanguageIdentifiers.OCS_Set_Switch_Status);
            switchSetOcsStatus = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.OCSPRESENCE, ConfigIDs.SwitchSetOCSStatus, configuration.StringConfigEntryHandler);
            switchSetOcsStatus.Desc = langconf.EntryString(LanguageIdentifiers.Switch_Set_OCS_Status);
            configuration.RegisterTerminal(ConfigEndpoint.OCSPRESENCE, ocsSetSwitchStatus);
            configuration.RegisterTerminal(ConfigEndpoint.OCSPRESENCE, switchSetOcsStatus);

            ocsSetSwitchStatus.ValueChanged += ocsConfig_configChanged;
            switchSetOcsStatus.ValueChanged += ocsConfig_configChanged;
            configuration.Apply += configuration_Apply;
        }


        private void ocsConfig_configChanged(object sender, EventArgs e)
        {
            valueChanged = true;
        }


        private void configuration_Apply(object sender, EventArgs e)
        {
            if (valueChanged)
            {
                // The flag is reset first, so each batch of edits is reported once and a later
                // Apply with no edits stays silent.
                valueChanged = false;
                ConfigChanged?.Invoke(sender, e);
            }
        }


    }
}
