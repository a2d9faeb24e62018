/*
 * Adds the number lookup node under the search settings and registers two checkboxes on it. One
 * selects a column when a phone number matches, and the other runs a search on the number in the
 * dial field. Their states are read back through UseNumberLookup and SearchOnDialField.
 */
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Config {
	public class NumberLookup {
		public bool UseNumberLookup { get { return isactive.Value; } }
        public bool SearchOnDialField { get { return searchOnDialField.Value; } }
		
		FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> isactive;
		FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> searchOnDialField;

		public NumberLookup (ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf) {
			TreeNode pNode = configuration.RegisterEndpointNode (parent, langconf.EntryString (LanguageIdentifiers.search_numberlookup, "Number Column Lookup"), ConfigEndpoint.search_numberlookup);

			isactive = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> (
				ConfigEndpoint.search_numberlookup,
				ConfigIDs.search_numberlookup,
				configuration.StringConfigEntryHandler
			);
			isactive.Desc = langconf.EntryString (LanguageIdentifiers.search_soundex_use_numberlookup, "Select column if phone number match");
			configuration.RegisterTerminal (ConfigEndpoint.search_numberlookup, isactive);

            // Shares the search_numberlookup endpoint with isactive, so both boxes are registered
            // to the same node and differ only by their ConfigIDs value.
            searchOnDialField = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(
                ConfigEndpoint.search_numberlookup,
                ConfigIDs.search_on_dialfield,
                configuration.StringConfigEntryHandler);
            searchOnDialField.Desc = langconf.EntryString(LanguageIdentifiers.search_soundex_use_search_on_dialfield, "Search on Number in Dial Field");
            configuration.RegisterTerminal(ConfigEndpoint.search_numberlookup, searchOnDialField);

        }

	}
}
