/*
 * Adds the from-start-only node under the search settings with one checkbox that decides whether
 * whitespace splits the search text into words, stored through the controller's string entry
 * handler.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Config {
	public class FromStart {

        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> whitespaceasdelimiter;

        /// <summary>
        /// Reads the checkbox value on every access; nothing is cached in this class.
        /// </summary>
        public bool UseWhitespaceAsWordDelimiter { get { return whitespaceasdelimiter.Value; } }

        public FromStart (ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf) {
			TreeNode pNode = configuration.RegisterEndpointNode (parent, langconf.EntryString(LanguageIdentifiers.search_from_start_only), 
				ConfigEndpoint.search_fromstart_only
			);
			whitespaceasdelimiter = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> (
				ConfigEndpoint.search_fromstart_only,
				ConfigIDs.search_startonly_whitespace_as_delimiter,
				configuration.StringConfigEntryHandler
			);
			whitespaceasdelimiter.Desc = langconf.EntryString(LanguageIdentifiers.search_from_start_only_use_whitespace_as_delimiter, "Split on whitespace");
			configuration.RegisterTerminal (ConfigEndpoint.search_fromstart_only, whitespaceasdelimiter);
		}
	}
}
