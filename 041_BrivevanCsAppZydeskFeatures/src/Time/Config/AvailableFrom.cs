/*
 * Adds an available-from node under the given tree parent and attaches one numeric grace-period
 * setting to it. The setting is limited to 0–60, and GracePeriod reads it back as an int. Labels
 * come from the language configuration.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;


namespace Brivevan.Cs.App.Zydesk.Features.Time.Config
{
    public class AvailableFrom
    {
        FormTerminals<ConfigEndpoint>.NumericUpDown<ConfigIDs> gracePeriod;
        /// <summary>
        /// Casts the control's value to int on each read.
        /// </summary>
        public int GracePeriod { get { return (int)gracePeriod.Value; } }

        public AvailableFrom(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf)
        {
            configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.time_gantt_availablefrom_column), ConfigEndpoint.available_from);

            gracePeriod = new FormTerminals<ConfigEndpoint>.NumericUpDown<ConfigIDs>(ConfigEndpoint.available_from,
                                                      ConfigIDs.time_available_from_grace_period,
                                                      configuration.StringConfigEntryHandler);

            // The description uses a string from the user settings section, not the time section.
            gracePeriod.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_available_from_minimum_time_before_free);
            // Bounds the control to 0 through 60 inclusive.
            gracePeriod.Min = 0;
            gracePeriod.Max = 60;


            configuration.RegisterTerminal(ConfigEndpoint.available_from, gracePeriod);
        }
    }
}
