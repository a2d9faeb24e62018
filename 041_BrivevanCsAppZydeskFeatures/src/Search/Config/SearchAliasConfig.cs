/*
 * Connects a SearchAliasManager to the settings tree through a nested terminal that wraps an alias
 * editor control. The control's string Value is the manager's serialized alias pairs, so the
 * controller loads and stores all aliases as one string entry. The constructor registers the
 * terminal and then calls ForceInit to run the base Create_Set_Init at once.
 */
using System;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Config {
	public class SearchAliasConfig {

		SearchAliasManager searchaliasmanager;
		public SearchAliasManager SearchAliasManager { get { return searchaliasmanager;  } }

		public SearchAliasConfig (ConfiguratorController<ConfigEndpoint,ConfigIDs> configcontroller, SearchAliasManager searchaliasmanager, LanguageConfig langconf) {
			this.searchaliasmanager = searchaliasmanager;
			ConfigTerminal ctc = new ConfigTerminal (
				searchaliasmanager,
				configcontroller.StringConfigEntryHandler,
                langconf
			);
			configcontroller.RegisterTerminal (ConfigEndpoint.search_aliases, ctc);
            ctc.ForceInit();
        }

		class ConfigTerminal : FormTerminals<ConfigEndpoint>.TypeControl<string, ConfigIDs, ConfigTerminal.ConfigSearchAliasManagerConfigurator> {
			ConfigSearchAliasManagerConfigurator _control;
			protected override bool DisposeCancel { get { return true; } }

			SearchAliasManager searchaliasmanager;
			public ConfigTerminal (
				SearchAliasManager searchaliasmanager,
				IConfigEntryHandler<string, ConfigIDs> configentryhandler,
                LanguageConfig langconf
			) : base (ConfigEndpoint.search_aliases, ConfigIDs.search_aliases, configentryhandler) {
				this.searchaliasmanager = searchaliasmanager;
				// The editor is built and initialized here, and ControlCreate returns this same
				// instance on every call.
				this._control = new ConfigSearchAliasManagerConfigurator ();
                _control.Init(searchaliasmanager, langconf);
            }

            public void ForceInit()
            {
                base.Create_Set_Init();
            }

			protected override ConfigSearchAliasManagerConfigurator ControlCreate () {
				return _control;
			}

			public class ConfigSearchAliasManagerConfigurator:SearchAliasManagerConfigurator, FormTerminals<ConfigEndpoint>.IConfigControl<string> {
				public string Value {
					get {
						// Reading serializes the manager's current pairs and writing deserializes
						// into the manager, so the manager holds the state rather than the
						// control.
						return SearchAliasManager.Serialize ();
					}
					set {
						SearchAliasManager.Deserialize (value);
					}
				}

				/// <summary>
				/// Subscribing to ValueChanged subscribes straight to PairsChanged, so any change
				/// to the pairs reaches the controller as a value change.
				/// </summary>
				public event EventHandler ValueChanged {
					add { SearchAliasManager.PairsChanged += value;  }
					remove { SearchAliasManager.PairsChanged -= value;  }
				}
			}
		}
	}
}
