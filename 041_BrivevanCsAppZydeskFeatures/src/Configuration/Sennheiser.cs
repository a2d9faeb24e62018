/*
 * Adds one check box for disabling the headset's call control buttons to the switch_sennheiser
 * settings, registers it with the configurator controller and exposes its current value. Any
 * change to the box sets the controller's RequireRestart flag.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.GateKeeper;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
    public class Sennheiser
    {
        private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> disablesennheiserbuttons;
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration;

        public bool DisableSennheiserButtons { get { return disablesennheiserbuttons.Value; } }

        public Sennheiser(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf)
        {
            disablesennheiserbuttons = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.switch_sennheiser, ConfigIDs.switch_sennheiser_disablebuttons, conf.StringConfigEntryHandler);
            disablesennheiserbuttons.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_sennheiser_disable_buttons, "Disable Sennheiser call control buttons");

            configuration = conf;
            disablesennheiserbuttons.ValueChanged += Disablesennheiserbuttons_ValueChanged;

            conf.RegisterTerminal(ConfigEndpoint.switch_sennheiser, disablesennheiserbuttons);
        }

        /// <summary>
        /// Every change, whether the box is ticked or cleared, sets the flag; nothing here clears
        /// it again.
        /// </summary>
        private void Disablesennheiserbuttons_ValueChanged(object sender, System.EventArgs e)
        {
            configuration.RequireRestart = true;
        }
    }
}
