/*
 * Adds an and/or node under the search settings with a single checkbox, stored through the
 * controller's string entry handler, and exposes the checkbox state as UseAndOr.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;


namespace Brivevan.Cs.App.Zydesk.Features.Search.Config {
	public class AndOr {

        private string andOperator = ",";
        private string orOperator = " ";

		FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> andoractive;

		public bool UseAndOr { get { return andoractive.Value; } }

        public AndOr(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf) {
			TreeNode pNode = configuration.RegisterEndpointNode (parent, langconf.EntryString(LanguageIdentifiers.search_and_or), 
				ConfigEndpoint.search_andor
			);

			this.andoractive = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> (
				ConfigEndpoint.search_andor,
				ConfigIDs.search_andor,
				configuration.StringConfigEntryHandler
			);
            // The localized text may hold $AND and $OR placeholders; they are replaced with the
            // comma and the single space from the operator fields before the text is shown to the
            // user.
            andoractive.Desc = langconf.EntryString(LanguageIdentifiers.search_and_or_use_and_or_operator).Replace("$AND", andOperator).Replace("$OR", orOperator);

            configuration.RegisterTerminal (ConfigEndpoint.search_andor, andoractive);
		}
	}
}
