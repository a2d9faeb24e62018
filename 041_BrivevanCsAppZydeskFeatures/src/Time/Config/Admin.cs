/*
 * Adds a time-administration node under the given tree parent and attaches one checkbox setting to
 * it. The constructor registers the endpoint node first, then the checkbox against that same
 * endpoint. Labels come from the language configuration, and HideSubject exposes the checkbox
 * state.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;


namespace Brivevan.Cs.App.Zydesk.Features.Time.Config
{
    public class Admin
    {
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> hideSubject;
        /// <summary>
        /// Reads the checkbox's value on each access instead of keeping a copy.
        /// </summary>
        public bool HideSubject { get { return hideSubject.Value; } }

        public Admin(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf)
        {
            configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.time_settings_administration), ConfigEndpoint.time_administration);

            hideSubject = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.time_administration,
                                                      ConfigIDs.time_administration_hide_subject,
                                                      configuration.StringConfigEntryHandler);

            hideSubject.Desc = langconf.EntryString(LanguageIdentifiers.time_settings_administration_hide_subject);

            // Adds the checkbox to the time_administration endpoint created above.
            configuration.RegisterTerminal(ConfigEndpoint.time_administration, hideSubject);
        }
    }
}
