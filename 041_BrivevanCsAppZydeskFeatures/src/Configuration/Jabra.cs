/*
 * Wraps one headset setting, whether the headset's buttons are disabled, as a checkbox terminal.
 * The constructor creates it under its own endpoint, sets a localized label with an English
 * fallback and registers it with the configurator, after which the property reads its current
 * value.
 */
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using F = Brivevan.Cs.Lib.Configuration.FormTerminals<Brivevan.Cs.App.Zydesk.ConfigEndpoint>;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
	public class Jabra
	{
		public bool DisableJabraButtons
		{
			get { return disablehabrabuttons.Value; }
		}
		
		private F.CheckBox<ConfigIDs> disablehabrabuttons;
		
		public Jabra(ConfiguratorController<ConfigEndpoint,ConfigIDs> conf, LanguageConfig langconf)
		{
			disablehabrabuttons = new F.CheckBox<ConfigIDs>(ConfigEndpoint.switch_jabra, ConfigIDs.switch_jabra_disablebuttons, conf.StringConfigEntryHandler);
			disablehabrabuttons.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_jabra_disable_buttons, "Disable Jabra buttons");
			conf.RegisterTerminal(ConfigEndpoint.switch_jabra, disablehabrabuttons);
		}
	}
}
