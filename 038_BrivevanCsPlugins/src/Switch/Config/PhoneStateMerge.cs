/*
 * Creates the SIP-merge checkbox under the SWITCHPRESENCE endpoint, labels it from the language
 * config, registers it with the configurator, and exposes its state through Enabled.
 */
using Brivevan.Cs.Lib.Configuration;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using static Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig;
using Brivevan.Cs.App.Zydesk;
namespace Brivevan.Cs.Plugins.Switch.Config
{
    public class PhoneStateMerge
    {
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> enabled;
        /// <summary>
        /// The checkbox is read on every access, so this reflects edits made after construction.
        /// </summary>
        public bool Enabled { get => enabled.Value; }

        public PhoneStateMerge(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf, TreeNode presenceNode)
        {
            enabled = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.SWITCHPRESENCE, ConfigIDs.EnableSIPMerge, conf.StringConfigEntryHandler);
            enabled.Desc = langconf.EntryString(LanguageIdentifiers.Enable_SIP_merge_1);
            conf.RegisterTerminal(ConfigEndpoint.SWITCHPRESENCE, enabled);
        }
    }
}
