/*
 * Builds the keyboard-shortcut settings for the time feature and exposes each one's current key
 * bindings. The constructor creates one ShortcutBox per action and binds it to the time_shortcuts
 * endpoint and its own ConfigIDs key. Each box reads its value through the controller's string
 * entry handler and gets localized label text from the language configuration. Every box is then
 * registered with that same controller. Public properties return each box's Value as a
 * KeyActionCollection. The fields are assigned only in the constructor, so no property can be read
 * before construction has finished.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time.Config {
	using System.Windows.Forms;

	using Brivevan.Cs.Lib.Configuration;
	using Brivevan.Cs.Lib.Windows.Forms;

    using Brivevan.Cs.App.Zydesk.Features.Language.Config;

    /// <summary>
    /// Holds eighteen shortcut boxes, one per action. A new action needs four matching pieces: a
    /// field, a construction block and a RegisterTerminal call in the constructor, and a property
    /// that reads the box's Value. Leaving out the registration still builds the box, but the
    /// controller is never handed it.
    /// </summary>
    public class Shortcuts {
		/// <summary>
		/// The internal fields let code in the same assembly reach the boxes themselves, not just
		/// their values. Outside the assembly, only the Value of each box is exposed, through the
		/// properties below.
		/// </summary>
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> searchDepartment;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> searchDepartmentOffice;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> searchCompanyDepartment;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> searchAltContact;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> gotoAvailable;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> gotoToday;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> findAboveOrganization;
        internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> findSameOrganization;
        internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> defaultSorting;
        internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> organizationSorting;
        internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> officenameSorting;
        internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> departmentSorting;
        internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> companySorting;
        internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> keywordSorting;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> toggleShowEarlierAppointments;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> toggleShowAvailableSlots;
		internal FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> custom01Sorting;
		/// <summary>
		/// The refresh box is the only private one, so outside this class it is reachable only
		/// through RefreshShortcut. Its field name also breaks the pattern that links the other
		/// fields to their properties.
		/// </summary>
		private FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> refreshterminal;

		/// <summary>
		/// Each property reads the box's Value at the moment of the call. This class keeps no copy,
		/// so a caller sees whatever the box holds now, not what it held at construction.
		/// </summary>
		public KeyActionCollection SearchDepartment
			=> this.searchDepartment.Value;

		public KeyActionCollection SearchDepartmentOffice 
			=> this.searchDepartmentOffice.Value;

        public KeyActionCollection SearchCompanyDepartment
			=> this.searchCompanyDepartment.Value;

		/// <summary>
		/// The box behind this property is built with the Id "SearchAlternativeContact", not a name
		/// matching the field. Search for the Id string itself when tracing it.
		/// </summary>
		public KeyActionCollection SearchAltContact 
			=> this.searchAltContact.Value;

		public KeyActionCollection FindAboveOrganization
		    => this.findAboveOrganization.Value;

        public KeyActionCollection FindSameOrganization
            => this.findSameOrganization.Value;

        public KeyActionCollection GotoToday 
			=> this.gotoToday.Value;

		public KeyActionCollection GotoAvailable 
			=> this.gotoAvailable.Value;

        /// <summary>
        /// DefaultSorting is backed by the box whose Id is "NameSorting". Its label identifier is
        /// time_shortcut_default_sorting, so three different names point to the same entry.
        /// </summary>
        public KeyActionCollection DefaultSorting
            => this.defaultSorting.Value;

        public KeyActionCollection OrganizationSorting
            => this.organizationSorting.Value;

        /// <summary>
        /// The field and property say "Officename", but the box's Id is "OfficeNameSorting", with a
        /// capital N.
        /// </summary>
        public KeyActionCollection OfficenameSorting
            => this.officenameSorting.Value;

        public KeyActionCollection DepartmentSorting
            => this.departmentSorting.Value;

        public KeyActionCollection CompanySorting
            => this.companySorting.Value;

        public KeyActionCollection Custom01Sorting
            => this.custom01Sorting.Value;

        public KeyActionCollection KeywordSorting
            => this.keywordSorting.Value;

        /// <summary>
        /// This property's box has the Id "ToggleShowPreviousAppointment" and the ConfigIDs key
        /// calendar_details_shortcut_toggle_show_previous. Neither matches the property name.
        /// </summary>
        public KeyActionCollection ToggleShowEarlierAppointments
			=> this.toggleShowEarlierAppointments.Value;

		/// <summary>
		/// This property's box has the Id "ShowAvailableSlots", which has no "Toggle" prefix. Its
		/// ConfigIDs key is calendar_details_shortcut_toggle_show_available.
		/// </summary>
		public KeyActionCollection ToggleShowAvailableSlots
			=> this.toggleShowAvailableSlots.Value;

		/// <summary>
		/// The property name RefreshShortcut differs from its field refreshterminal. The box's Id
		/// is "Refresh".
		/// </summary>
		public KeyActionCollection RefreshShortcut
			=> this.refreshterminal.Value;

		/// <summary>
		/// Every box uses both parameters, and the first block already reads a member of each one.
		/// A null configuration or langconf therefore throws on the first block, before any field
		/// is assigned.
		/// </summary>
		public Shortcuts(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconf) {
			// Every block follows the same shape: the endpoint, the box's own ConfigIDs key, the
			// controller's string entry handler, and the controller itself. The object initializer
			// then sets Desc, Id and Group after the box's constructor has run. Group is the
			// time_settings string for all eighteen boxes, so they share one label.
			this.refreshterminal = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_refresh,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_settings_refresh),
				Id = "Refresh",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			// The endpoint passed here must match the endpoint given to RegisterTerminal below.
			// Here both are time_shortcuts.
			this.searchDepartment = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.search_shortcut_search_department,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.search_department),
				Id = "SearchDepartment",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			this.searchDepartmentOffice = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.search_shortcut_search_department_office,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.search_department_office),
				Id = "SearchDepartmentOffice",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			this.searchCompanyDepartment = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.search_shortcut_search_company_department,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.search_company_department),
				Id = "SearchCompanyDepartment",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			this.searchAltContact = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.search_shortcut_search_alt_contact,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.search_alternative_contact),
				Id = "SearchAlternativeContact",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			// This block and the sorting blocks pass a second English string to EntryString; the
			// other blocks pass the identifier alone. When editing one of these, keep the extra
			// argument in line with the identifier it sits next to.
			this.findAboveOrganization = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.search_shortcut_find_above_organization,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.search_find_above_organization, "Find above organization"),
				Id = "FindAboveOrganization",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			this.findSameOrganization = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.search_shortcut_find_same_organization,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.search_find_same_organization, "Find same organization"),
				Id = "FindSameOrganization",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			// The two navigation boxes are built in the order gotoToday, then gotoAvailable. The
			// fields declare them in the opposite order, and registration follows construction
			// order.
			this.gotoToday = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_goto_today, 
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_shortcut_goto_today),
				Id = "GotoToday",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			this.gotoAvailable = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_goto_available,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_shortcut_goto_available),
				Id = "GotoAvailable",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			// This box is constructed before the sorting boxes but registered last. Construction
			// order and registration order are independent, and nothing in this class relies on
			// either one.
			this.toggleShowAvailableSlots = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.calendar_details_shortcut_toggle_show_available,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_calendar_details_available_slots),
				Id = "ShowAvailableSlots",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			// The Id "NameSorting" is a fixed literal with no link to the field name, so renaming
			// the field leaves the Id unchanged.
			this.defaultSorting = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_default_sorting,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_shortcut_default_sorting, "Select name sorting"),
				Id = "NameSorting",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			this.organizationSorting = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_organization_sorting,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_shortcut_organization_sorting, "Select organization sorting"),
				Id = "OrganizationSorting",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			this.officenameSorting = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_officename_sorting,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_shortcut_officename_sorting, "Select officename sorting"),
				Id = "OfficeNameSorting",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			this.departmentSorting = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_department_sorting,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_shortcut_department_sorting, "Select department sorting"),
				Id = "DepartmentSorting",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			this.companySorting = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_company_sorting,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_shortcut_company_sorting, "Select company sorting"),
				Id = "CompanySorting",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			// The custom sorting box is constructed after companySorting and before
			// keywordSorting. Registration uses the same order, although the fields and properties
			// list these boxes in other orders.
			this.custom01Sorting = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_custom01_sorting,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_shortcut_custom01_sorting, "Select custom sorting"),
				Id = "Custom01Sorting",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			// Unlike the other sorting labels, the English text here does not start with "Select".
			this.keywordSorting = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.time_shortcut_keyword_sorting,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_shortcut_keyword_sorting, "Sort Users by keywords"),
				Id = "KeywordSorting",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};
			// The ConfigIDs key for this box uses the calendar_details prefix, as
			// toggleShowAvailableSlots does, while the other boxes use search_ or time_ prefixes.
			this.toggleShowEarlierAppointments = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.time_shortcuts, ConfigIDs.calendar_details_shortcut_toggle_show_previous,
				configuration.StringConfigEntryHandler,
				configuration) {
				Desc = langconf.EntryString(LanguageIdentifiers.time_calendar_details_previous_appointments),
				Id = "ToggleShowPreviousAppointment",
				Group = langconf.EntryString(LanguageIdentifiers.time_settings),
			};

			// Registration comes only after every box is built. Moving any of these calls above
			// its construction block would pass a null field, because fields start unassigned.
			// Each call repeats the time_shortcuts endpoint used to build the box.
			configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.refreshterminal);
			configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.searchDepartment);
			configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.searchDepartmentOffice);
			configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.searchCompanyDepartment);
			configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.searchAltContact);
            configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.findAboveOrganization);
            configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.findSameOrganization);
			configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.gotoToday);
			configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.gotoAvailable);
			configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.defaultSorting);
            configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.organizationSorting);
            configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.officenameSorting);
            configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.departmentSorting);
            configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.companySorting);
            configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.custom01Sorting);
            configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.keywordSorting);
			configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.toggleShowEarlierAppointments);
			// This is the last of eighteen registrations, one per field, so every box built above
			// is handed to the controller exactly once. Registering a box twice or skipping one
			// breaks that one-to-one match.
			configuration.RegisterTerminal(ConfigEndpoint.time_shortcuts, this.toggleShowAvailableSlots);
		}
	}
}
