/*
 * Exposes seven headset switches, each as a checkbox terminal: proximity-based locking and
 * standby, plus standby and call hold or resume driven by whether the headset is worn. The
 * constructor builds all seven on one shared endpoint with their own ConfigIDs and gives each a
 * localized label with an English fallback. It then registers them with the configurator. Each
 * public property returns its checkbox's current Value.
 */
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using F = Brivevan.Cs.Lib.Configuration.FormTerminals<Brivevan.Cs.App.Zydesk.ConfigEndpoint>;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
	public class Plantronics
	{
		public bool EnableProximityLocking
		{
			get { return proximitylocking.Value; }
		}
		/// <summary>
		/// Entering and leaving standby by proximity are separate switches, so either can be
		/// enabled alone.
		/// </summary>
		public bool EnableProximityEnterStandby
		{
			get { return proximityenterstandby.Value; }
		}
		public bool EnableProximityLeaveStandby
		{
			get { return proximityleavestandby.Value; }
		}
		/// <summary>
		/// Wear-based standby is split the same way: EnableEquippedStandby carries the
		/// leave-standby label, and EnableUnequippedStandby the enter-standby label.
		/// </summary>
		public bool EnableEquippedStandby
		{
			get { return equippedstandby.Value; }
		}
		public bool EnableUnequippedStandby
		{
			get { return unequippedstandby.Value; }
		}
		/// <summary>
		/// Call hold on unequip and resume on equip are likewise independent switches.
		/// </summary>
		public bool EnableUnequippedHold
		{
			get { return unequippedhold.Value; }
		}
		public bool EnableEquippedResumeHold
		{
			get { return equippedresumehold.Value; }
		}
		
		/// <summary>
		/// Assigned only in the constructor; the properties read them without a null check.
		/// </summary>
		private F.CheckBox<ConfigIDs> proximitylocking;
		private F.CheckBox<ConfigIDs> proximityenterstandby;
		private F.CheckBox<ConfigIDs> proximityleavestandby;
		private F.CheckBox<ConfigIDs> unequippedstandby;
		private F.CheckBox<ConfigIDs> equippedstandby;
		private F.CheckBox<ConfigIDs> equippedresumehold;
		private F.CheckBox<ConfigIDs> unequippedhold;

		public Plantronics(ConfiguratorController<ConfigEndpoint,ConfigIDs> conf, LanguageConfig langconf)
		{
			// Every checkbox shares the same endpoint and entry handler, and only the ConfigIDs
			// value differs between them.
			proximitylocking = new F.CheckBox<ConfigIDs>(ConfigEndpoint.switch_plantronics, ConfigIDs.switch_plantronics_proximitylocking, conf.StringConfigEntryHandler);
			proximityenterstandby = new F.CheckBox<ConfigIDs>(ConfigEndpoint.switch_plantronics, ConfigIDs.switch_plantronics_proximityenterstandby, conf.StringConfigEntryHandler);
			proximityleavestandby = new F.CheckBox<ConfigIDs>(ConfigEndpoint.switch_plantronics, ConfigIDs.switch_plantronics_proximityleavestandby, conf.StringConfigEntryHandler);
			unequippedstandby = new F.CheckBox<ConfigIDs>(ConfigEndpoint.switch_plantronics, ConfigIDs.switch_plantronics_unequippedstandby, conf.StringConfigEntryHandler);
			equippedstandby = new F.CheckBox<ConfigIDs>(ConfigEndpoint.switch_plantronics, ConfigIDs.switch_plantronics_equippedstandby, conf.StringConfigEntryHandler);
			equippedresumehold = new F.CheckBox<ConfigIDs>(ConfigEndpoint.switch_plantronics, ConfigIDs.switch_plantronics_equippedresumehold, conf.StringConfigEntryHandler);
			unequippedhold = new F.CheckBox<ConfigIDs>(ConfigEndpoint.switch_plantronics, ConfigIDs.switch_plantronics_unequippedhold, conf.StringConfigEntryHandler);
			// Labels are set before any registration, so each terminal already carries its
			// description when the controller receives it.
			proximitylocking.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_plantronics_proximitylocking, "Enable Windows locking on headset proximity");
			proximityenterstandby.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_plantronics_proximityenterstandby, "Enable entering standby based on headset proximity");
			proximityleavestandby.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_plantronics_proximityleavestandby, "Enable leaving standby based on headset proximity");			
			equippedstandby.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_plantronics_equippedstandby, "Leave standby based on headset equipped");
			unequippedstandby.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_plantronics_unequippedstandby, "Enter standby based on headset unequipped");
			unequippedhold.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_plantronics_unequippedhold, "Hold call based on headset unequipped");
			equippedresumehold.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_plantronics_equippedresumehold, "Resume call based on headset equipped");
			// Registration order differs from construction order: equippedstandby precedes
			// unequippedstandby, and unequippedhold precedes equippedresumehold. Any order the
			// controller keeps therefore follows these calls, not the fields.
			conf.RegisterTerminal(ConfigEndpoint.switch_plantronics, proximitylocking);
			conf.RegisterTerminal(ConfigEndpoint.switch_plantronics, proximityenterstandby);
			conf.RegisterTerminal(ConfigEndpoint.switch_plantronics, proximityleavestandby);
			conf.RegisterTerminal(ConfigEndpoint.switch_plantronics, equippedstandby);
			conf.RegisterTerminal(ConfigEndpoint.switch_plantronics, unequippedstandby);
			conf.RegisterTerminal(ConfigEndpoint.switch_plantronics, unequippedhold);
			conf.RegisterTerminal(ConfigEndpoint.switch_plantronics, equippedresumehold);
		}
	}
}
