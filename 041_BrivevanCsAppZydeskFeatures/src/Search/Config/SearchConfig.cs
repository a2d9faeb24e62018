/*
 * Builds the search section of the settings tree. It registers a Search node under the interface
 * base node and creates each setting section under it, except Shortcuts, which goes under the
 * shortcuts node. Through ISearchConfig it exposes their checkbox states, inverting the
 * hide-when-empty flag into ShowAllWhenEmpty, and it lets BeforeUseSoundex handlers veto soundex.
 * ForceSQLSearch comes from the ini data, not the tree.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Ini;
using System.ComponentModel;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Config {
	public class SearchConfig:ISearchConfig {
		IniData inidata;

		Shortcuts shortcuts;
		SearchAlias searchalias;
		Soundex soundex;
		AndOr andor;
        FromStart fromstart;
        EmptyHide emptyhide;
		Keyboard keyboard;
		NumberLookup numberLookup;

		bool ISearchConfig.UseAndOr { get { return andor.UseAndOr; } }
		bool ISearchConfig.ShowAllWhenEmpty { get { return !emptyhide.HideWhenEmpty; } }
		bool ISearchConfig.HideFavoritesWhenSearch { get { return emptyhide.HideFavoritesWhenSearch; } }
		bool ISearchConfig.UseWhitespaceAsWordDelimiter { get { return fromstart.UseWhitespaceAsWordDelimiter; } }
		bool ISearchConfig.UseSoundex {
			get {
				// Soundex counts as on only when its checkbox is checked and a BeforeUseSoundex
				// handler is attached. Handlers receive a CancelEventArgs that starts uncancelled,
				// and the result is false if Cancel is true after they run. With no handler
				// attached, the result is false even when the box is checked.
				if (soundex.UseSoundex) if (BeforeUseSoundex != null) { CancelEventArgs cea = new CancelEventArgs (false); BeforeUseSoundex (this, cea); return !cea.Cancel; }
				return false;
			}
		}
		
		public bool ForceSQLSearch { get { return inidata.ForceSQLSearch; } }

		public Shortcuts Shortcuts { get { return shortcuts; } }
		public SearchAlias SearchAlias { get { return searchalias; } }
		public Soundex Soundex { get { return soundex; } }
		public AndOr AndOr { get { return andor; } }

        public event CancelEventHandler BeforeUseSoundex;

        public FromStart Comparison { get { return fromstart; } }
		public EmptyHide EmptyHide { get { return emptyhide; } }
		public Keyboard Keyboard { get { return keyboard; } }
        public NumberLookup NumberLookup { get { return numberLookup; } }

		public SearchConfig (
			ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, 
			ConfigurationStructure confstructure,
			LanguageConfig langconf,
			IniData inidata
		) {
			TreeNode pNode = configuration.RegisterNode (confstructure.Base_Interface, langconf.EntryString(LanguageIdentifiers.search));
			this.inidata = inidata;
			shortcuts = new Shortcuts (configuration, confstructure.Node_Shortcuts, langconf);
			soundex = new Soundex (configuration, pNode, langconf);
			searchalias = new SearchAlias (configuration, pNode, langconf);
			andor = new AndOr (configuration, pNode, langconf);
			fromstart = new FromStart (configuration, pNode, langconf);
			emptyhide = new EmptyHide (configuration, pNode, langconf);
			keyboard = new Keyboard (configuration, pNode, langconf);
            numberLookup = new NumberLookup(configuration, pNode, langconf);
        }
	}
}
