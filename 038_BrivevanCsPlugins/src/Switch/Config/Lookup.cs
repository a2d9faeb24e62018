/*
 * Exposes one auto-lookup checkbox stored under the ROPRIVATEDATA endpoint and reports its changes
 * only when the configuration is applied. ValueChanged only sets a dirty flag. The controller's
 * Apply event clears that flag and raises ConfigChanged once, however many edits came before it.
 * An Apply with no edit before it raises nothing.
 */
using System;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Configuration;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using static Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig;
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Switch.Config
{
    public class Lookup
    {
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> autoLookupTerminal;
        public bool AutoLookup { get => autoLookupTerminal.Value; }
        public event EventHandler ConfigChanged;
        /// <summary>
        /// A dirty flag: the checkbox handler sets it and the Apply handler consumes it.
        /// </summary>
        bool valueChanged = false;

        public Lookup(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf)
        {

            autoLookupTerminal = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.ROPRIVATEDATA, ConfigIDs.AutoLookup, conf.StringConfigEntryHandler);
            autoLookupTerminal.Desc = langconf.EntryString(LanguageIdentifiers.Automatic_lookup_toggler);
            conf.RegisterTerminal(ConfigEndpoint.ROPRIVATEDATA, autoLookupTerminal);
            autoLookupTerminal.ValueChanged += autoLookupTerminal_ValueChanged;
            conf.Apply += configuration_Apply;
        }

        private void autoLookupTerminal_ValueChanged(object sender, EventArgs e)
        {
            valueChanged = true;
        }


        private void configuration_Apply(object sender, EventArgs e)
        {
            if (valueChanged)
            {
                // The flag is cleared before the event is raised, so a repeated Apply with no new
                // edits stays silent.
                valueChanged = false;
                ConfigChanged?.Invoke(sender, e);
            }
        }
    }
}
