/*
 * Builds the presence-aggregation settings page. The constructor registers a localized node for
 * the presence_aggregation endpoint and creates one checkbox terminal per presence source. It
 * labels each terminal with a localized "use presence from" prefix plus the source name, then
 * registers a terminal with the configurator only when the license module map holds the matching
 * module. The Use* properties read the current checkbox values afterwards. Every terminal is
 * created and labelled whatever the license says, so each field is non-null after construction;
 * the license only decides which checkboxes are registered on the page.
 */
using System.Windows.Forms;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Config
{
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
	public class PresenceAggregatorConfig
	{
		/// <summary>
		/// One checkbox per presence source. Each is bound to the presence_aggregation endpoint and
		/// its own ConfigIDs key through the configurator's string config entry handler, and is
		/// created in the constructor whether or not it is later registered.
		/// </summary>
		private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> sametimeTerminal;
		private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> jabberTerminal;
		private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> ocsTerminal;
		private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> mobileTerminal;
		private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> linestateTerminal;
		private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> calendarTerminal;
		private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> contactCenterTerminal;
		private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> activityTerminal;

		/// <summary>
		/// Each property returns its terminal's current value. For a source whose module is not
		/// licensed, the terminal exists but was never registered on the page.
		/// </summary>
		public bool UseSametime { get { return sametimeTerminal.Value; } }
		public bool UseJabber { get { return jabberTerminal.Value; } }
		public bool UseOCS { get { return ocsTerminal.Value; } }
		public bool UseMobile { get { return mobileTerminal.Value; } }
		public bool UseLinestate { get { return linestateTerminal.Value; } }
		public bool UseCalendar { get { return calendarTerminal.Value; } }
		public bool UseContactCenter { get { return contactCenterTerminal.Value; } }
		/// <summary>
		/// Reads the value held by activityTerminal.
		/// </summary>
		public bool UseActivity { get { return activityTerminal.Value; } }

		internal PresenceAggregatorConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf
			, ConfigurationStructure confStructure
			, LanguageConfig langconf
			, ConfigEndpointHandler<ConfigEndpoint> endpointhandler
			, LicenseModuleMapProvider moduleMap
			, TreeNode presenceNode)
		{
			// Registers the node for the presence_aggregation endpoint, which every terminal below
			// is bound to and registered against.
			conf.RegisterEndpointNode(presenceNode, langconf.EntryString(LanguageIdentifiers.aggregated_presence), ConfigEndpoint.presence_aggregation);
			sametimeTerminal = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.presence_aggregation, ConfigIDs.presence_aggregation_sametime, conf.StringConfigEntryHandler);
			ocsTerminal = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.presence_aggregation, ConfigIDs.presence_aggregation_ocs, conf.StringConfigEntryHandler);
			mobileTerminal = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.presence_aggregation, ConfigIDs.presence_aggregation_mobile, conf.StringConfigEntryHandler);
			linestateTerminal = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.presence_aggregation, ConfigIDs.presence_aggregation_linestate, conf.StringConfigEntryHandler);
			calendarTerminal = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.presence_aggregation, ConfigIDs.presence_aggregation_calendar, conf.StringConfigEntryHandler);
			jabberTerminal = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.presence_aggregation, ConfigIDs.presence_aggregation_jabber, conf.StringConfigEntryHandler);
			contactCenterTerminal = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.presence_aggregation, ConfigIDs.presence_aggregation_contact_center, conf.StringConfigEntryHandler);
			activityTerminal = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.presence_aggregation, ConfigIDs.presence_aggregation_activity, conf.StringConfigEntryHandler);

			// Shared prefix with a trailing space, so each label is the prefix plus the source
			// name; for example, a prefix "Use presence from" and a source "Mobile" give "Use
			// presence from Mobile".
			string desc = langconf.EntryString(LanguageIdentifiers.presence_aggregator_config_use_presence_from) + " ";
			sametimeTerminal.Desc = desc + langconf.EntryString(LanguageIdentifiers.sametime_column);
			ocsTerminal.Desc = desc + langconf.EntryString(LanguageIdentifiers.settings_presence_ocs);
			mobileTerminal.Desc = desc + langconf.EntryString(LanguageIdentifiers.mobile);
			linestateTerminal.Desc = desc + langconf.EntryString(LanguageIdentifiers.operator_gantt_column_line_state);
			calendarTerminal.Desc = desc + langconf.EntryString(LanguageIdentifiers.calendar_menuitem);
			// These three lookups also pass a literal English name as a second argument to
			// EntryString, unlike the five above.
			jabberTerminal.Desc = desc + langconf.EntryString(LanguageIdentifiers.jabber_column, "Jabber");
			contactCenterTerminal.Desc = desc + langconf.EntryString(LanguageIdentifiers.contactcenter_column, "Contact Center");
			activityTerminal.Desc = desc + langconf.EntryString(LanguageIdentifiers.activity_column, "Activity");

			// Each source appears only if its license module is present. The module checked is not
			// always named after the source; line state, for instance, depends on the operator
			// gantt phone status column module.
			if (moduleMap.HasModule(FeatureModule.Time_Sametime))
			{
				conf.RegisterTerminal(ConfigEndpoint.presence_aggregation, sametimeTerminal);			}

			// Jabber and OCS both depend on the Time_OCS module, so either both checkboxes appear
			// or neither does.
			if (moduleMap.HasModule(FeatureModule.Time_OCS))
			{
				conf.RegisterTerminal(ConfigEndpoint.presence_aggregation, jabberTerminal);
			}

			if (moduleMap.HasModule(FeatureModule.Time_OCS))
			{
				conf.RegisterTerminal(ConfigEndpoint.presence_aggregation, ocsTerminal);
			}

			if (moduleMap.HasModule(FeatureModule.Time_Mobile_Presence))
			{
				conf.RegisterTerminal(ConfigEndpoint.presence_aggregation, mobileTerminal);
			}

			if (moduleMap.HasModule(FeatureModule.Operator_Gantt_Phone_Status_Column))
			{
				conf.RegisterTerminal(ConfigEndpoint.presence_aggregation, linestateTerminal);
			}

			// Calendar is the only source registered without a license check, so it appears under
			// every license.
			conf.RegisterTerminal(ConfigEndpoint.presence_aggregation, calendarTerminal);

			if (moduleMap.HasModule(FeatureModule.Time_ContactCenterColumn))
			{
				conf.RegisterTerminal(ConfigEndpoint.presence_aggregation, contactCenterTerminal);
			}

			if (moduleMap.HasModule(FeatureModule.Time_Main_Window))
			{
				conf.RegisterTerminal(ConfigEndpoint.presence_aggregation, activityTerminal);
			}
		}
	}
}
