using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Plugins.Switch.Config {
	public partial class ActiveCallInfo {
		private partial class Terminal {
			/// <summary>
			/// The stored selection of the active call info fields, kept per owner under the
			/// active call info endpoint; every new value is shown in the control.
			/// </summary>
			public Terminal(IConfigEntryHandler<string, ConfigIDs> confighandler, ActiveCallInfoControl control)
				: base(ConfigEndpoint.switch_activecall_info, ConfigIDs.switch_activecall_settings, confighandler) {
				this.control = control;
				ValueChanged += Terminal_ValueChanged;
			}
		}
	}
}
