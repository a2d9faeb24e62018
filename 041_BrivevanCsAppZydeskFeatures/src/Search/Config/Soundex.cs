/*
 * Adds the soundex node under the search settings with one checkbox, stored through the
 * controller's string entry handler and exposed as UseSoundex.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Config {
	public class Soundex {
		/// <summary>
		/// Only the raw checkbox state; SearchConfig also requires a BeforeUseSoundex handler that
		/// does not cancel before soundex counts as on.
		/// </summary>
		public bool UseSoundex { get { return isactive.Value; } }

		FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> isactive;

		public Soundex (ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf) {
			TreeNode pNode = configuration.RegisterEndpointNode (parent, langconf.EntryString(LanguageIdentifiers.search_soundex), 
				ConfigEndpoint.search_soundex
			);

			isactive = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> (
				ConfigEndpoint.search_soundex,
				ConfigIDs.search_soundex,
				configuration.StringConfigEntryHandler
			);
			isactive.Desc = langconf.EntryString(LanguageIdentifiers.search_soundex_use_soundex);
			configuration.RegisterTerminal (ConfigEndpoint.search_soundex, isactive);
		}
	}
}
