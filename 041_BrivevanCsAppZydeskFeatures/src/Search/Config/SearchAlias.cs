/*
 * Registers only the Search Aliases node on the search_aliases endpoint; SearchAliasConfig later
 * registers the alias editor terminal on that same endpoint.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Config {
	public class SearchAlias {
        public SearchAlias(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf) {
			TreeNode pNode = configuration.RegisterEndpointNode (parent, langconf.EntryString(LanguageIdentifiers.search_aliases, "Search Aliases"), 
				ConfigEndpoint.search_aliases
			);
		}
	}
}
