/*
 * Connects an ActiveCallInfoControl to the configurator at switch_activecall_info, loading and
 * saving the control's serialized field selection as a plain string. The constructor registers an
 * empty-control terminal for that endpoint and the nested Terminal with the same controller.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Plugins.Switch.Config {
	public partial class ActiveCallInfo {
		public ActiveCallInfoControl activecallinfo;
		private FormTerminals<ConfigEndpoint>.EmptyControl<ActiveCallInfoControl> emptyTerm;

		private Terminal terminal;

		public ActiveCallInfo(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf) {
			activecallinfo = new ActiveCallInfoControl(langconf);
			terminal = new Terminal(conf.StringConfigEntryHandler, activecallinfo);
			// Both terminals wrap the same control instance, so they act on one set of fields.
			emptyTerm = new FormTerminals<ConfigEndpoint>.EmptyControl<ActiveCallInfoControl>(ConfigEndpoint.switch_activecall_info, activecallinfo);
			conf.RegisterTerminal(ConfigEndpoint.switch_activecall_info, emptyTerm);
			conf.RegisterTerminal(terminal);
		}

		public string ActiveCallInfoSettings() {
			// Returns the control's current selection of checked fields.
			return activecallinfo.FieldsChecked();
		}

		private partial class Terminal : StringConvertibleTerminal<string, ConfigEndpoint, ConfigIDs> {
			private ActiveCallInfoControl control;

			private const string defaultSettings = "Category{person;company;notes;queue},Person{name;number;email},Company{title;company;department},Notes{info;ivrdigits;priority},Queue{queuename;queuetime;queuecolor}";

			private void Terminal_ValueChanged(object sender, System.EventArgs e) {
				this.control.Deserialize(base.Value);
			}

			/// <summary>
			/// If the base load fails, the control still gets defaultSettings, yet false is
			/// returned.
			/// </summary>
			protected override bool Load(string ownerId, int authlevel, out string value) {
				if (base.Load(ownerId, authlevel, out value)) {
					this.control.Deserialize(base.Value);
					return true;
				} else {
					this.control.Deserialize(defaultSettings);
					return false;
				}

			}

			protected override void Save(string ownerId, int authlevel, string value, bool authLevelChanged) {
				// Value is rebuilt from the control first, so the value argument is not what gets
				// saved.
				base.Value = this.control.Serialize();
				base.Save(ownerId, authlevel, base.Value, authLevelChanged);
			}

			/// <summary>
			/// Strings pass through unchanged in both directions.
			/// </summary>
			protected override string FromString(string s) {
				return s;
			}

			protected override string ToString(string t) {
				return t;
			}
		}
	}
}
