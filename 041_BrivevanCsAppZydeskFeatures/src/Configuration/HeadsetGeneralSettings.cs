/*
 * Exposes one headset setting, whether the answer button is disabled during wrap-up, as a checkbox
 * terminal registered with the configurator under the general headset endpoint.
 */
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using F = Brivevan.Cs.Lib.Configuration.FormTerminals<Brivevan.Cs.App.Zydesk.ConfigEndpoint>;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
	public class HeadsetGeneralSettings
	{
		public bool DisableHookButtonInWrapup
		{
			get { return disablehookbuttoninwrapup.Value; }
		}
		
		private F.CheckBox<ConfigIDs> disablehookbuttoninwrapup;
		
		public HeadsetGeneralSettings(ConfiguratorController<ConfigEndpoint,ConfigIDs> conf, LanguageConfig langconf)
		{
			// The property reads this checkbox's Value on every access rather than caching a copy
			// here.
			disablehookbuttoninwrapup = new F.CheckBox<ConfigIDs>(ConfigEndpoint.switch_headset_general, ConfigIDs.switch_disablehookbuttoninwrapup, conf.StringConfigEntryHandler);
			disablehookbuttoninwrapup.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_disable_hook_button_in_wrapup, "Disable Answer Headset Button in wrapup");
			conf.RegisterTerminal(ConfigEndpoint.switch_headset_general, disablehookbuttoninwrapup);
		}
	}
}
