/*
 * Adds the hide-when-empty node under the search settings and registers two checkboxes on that one
 * endpoint. One hides results on an empty search and the other hides favorites while searching.
 * Both are stored through the controller's string entry handler and read back through the public
 * properties.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Config {
	public class EmptyHide {
		public bool HideWhenEmpty { get { return emptyHide.Value; } }
        public bool HideFavoritesWhenSearch { get { return favoritesHide.Value; } }

        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> emptyHide;
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> favoritesHide;

        public EmptyHide (ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf) {
			TreeNode pNode = configuration.RegisterEndpointNode (parent, langconf.EntryString(LanguageIdentifiers.search_hide_when_empty), 
				ConfigEndpoint.search_hide_when_empty
			);

			emptyHide = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> (
				ConfigEndpoint.search_hide_when_empty,
				ConfigIDs.search_hide_when_empty,
				configuration.StringConfigEntryHandler
			);
			emptyHide.Desc = langconf.EntryString(LanguageIdentifiers.settings_search_hide_on_empty_search);
			configuration.RegisterTerminal (ConfigEndpoint.search_hide_when_empty, emptyHide);

            // Built on the same endpoint as emptyHide, so both checkboxes are registered to one
            // node; only the ConfigIDs value keeps their stored entries apart.
            favoritesHide = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(
                ConfigEndpoint.search_hide_when_empty,
                ConfigIDs.search_hide_favorites_when_search,
                configuration.StringConfigEntryHandler
            );
            favoritesHide.Desc = langconf.EntryString(LanguageIdentifiers.settings_search_hide_favorites_when_search);
            configuration.RegisterTerminal(ConfigEndpoint.search_hide_when_empty, favoritesHide);
        }
	}
}
