/*
 * Adds a search shortcuts node under the given parent with four shortcut boxes: focus, clear, and
 * step to the previous or next search. It also adds a checkbox that redirects keyboard input to
 * the search field. All five share the search_shortcuts endpoint and the string entry handler,
 * each gets an Id and a localized Desc, and the key bindings are read through the
 * KeyActionCollection properties.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Config {
	public class Shortcuts {
		/// <summary>
		/// Internal, so code in this assembly can reach the terminal objects as well as the values
		/// the public properties return.
		/// </summary>
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> search;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> searchclear;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> searchprevious;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> searchnext;
		FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> keyboardredirectletterdigit;

		public KeyActionCollection Search { get { return search.Value; } }
		public KeyActionCollection SearchClear { get { return searchclear.Value; } }
		public KeyActionCollection SearchPrevious { get { return searchprevious.Value; } }
		public KeyActionCollection SearchNext { get { return searchnext.Value; } }

		public FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> KeyboardRedirectLetterDigit { get { return keyboardredirectletterdigit; } }

		public Shortcuts (
			ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration,
			TreeNode parent,
			LanguageConfig langconf
		) {
			TreeNode pNode = configuration.RegisterEndpointNode (parent, langconf.EntryString(LanguageIdentifiers.search),
				ConfigEndpoint.search_shortcuts
			);

			// Shortcut boxes also receive the configuration controller itself as a fourth
			// argument, which the checkboxes do not.
			search = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> (
				ConfigEndpoint.search_shortcuts,
				ConfigIDs.search_shortcut_focus,
				configuration.StringConfigEntryHandler, configuration
			);
			// Each terminal gets a fixed Id string next to its localized Desc.
			search.Id = "FocusSearch";
			search.Desc = langconf.EntryString(LanguageIdentifiers.search_focus);

			searchclear = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> (
				ConfigEndpoint.search_shortcuts,
				ConfigIDs.search_shortcut_clear,
				configuration.StringConfigEntryHandler, configuration
			);
			searchclear.Id = "SearchClear";
			searchclear.Desc = langconf.EntryString(LanguageIdentifiers.search_clear);

			searchprevious = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> (
				ConfigEndpoint.search_shortcuts,
				ConfigIDs.search_shortcut_previous,
				configuration.StringConfigEntryHandler, configuration
			);
			searchprevious.Id = "GetPreviousSearch";
			searchprevious.Desc = langconf.EntryString(LanguageIdentifiers.search_previous, "Get previous search");

			searchnext = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> (
				ConfigEndpoint.search_shortcuts,
				ConfigIDs.search_shortcut_next,
				configuration.StringConfigEntryHandler, configuration
			);
			searchnext.Id = "GetNextSearch";
			searchnext.Desc = langconf.EntryString(LanguageIdentifiers.search_next, "Get next search");

			keyboardredirectletterdigit = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> (
				ConfigEndpoint.search_shortcuts,
				ConfigIDs.search_keyboard,
				configuration.StringConfigEntryHandler
			);
			keyboardredirectletterdigit.Id = "RedirectKeyboardToSearchField";
			keyboardredirectletterdigit.Desc = langconf.EntryString(LanguageIdentifiers.search_keyboard_redirect, "Redirect keyboard to search field");

			// Unlike the other search sections, these terminals are registered against the node
			// returned by RegisterEndpointNode rather than the endpoint value, and only after all
			// five are built.
			configuration.RegisterTerminal (pNode, search);
			configuration.RegisterTerminal (pNode, searchclear);
			configuration.RegisterTerminal (pNode, searchprevious);
			configuration.RegisterTerminal (pNode, searchnext);
			configuration.RegisterTerminal (pNode, keyboardredirectletterdigit);
		}
	}
}
