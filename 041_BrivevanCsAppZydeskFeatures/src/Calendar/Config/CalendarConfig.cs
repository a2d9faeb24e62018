/*
 * Creates the calendar settings: a localized calendar node under the given tree node and two
 * numeric terminals, days selection and vacation selection, exposed through read-only properties.
 * Both minimums are set to 1 before registration. Afterwards a value of exactly 1 is replaced with
 * a default, and only then are the final ranges applied.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Calendar.Config
{
    public class CalendarConfig
    {
        FormTerminals<ConfigEndpoint>.NumericUpDown<ConfigIDs> daysSelection;
        public FormTerminals<ConfigEndpoint>.NumericUpDown<ConfigIDs> DaysSelection { get { return daysSelection;} }
        FormTerminals<ConfigEndpoint>.NumericUpDown<ConfigIDs> vacationSelection;
        public FormTerminals<ConfigEndpoint>.NumericUpDown<ConfigIDs> VacationSelection { get { return vacationSelection; } }
        
        public CalendarConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf)
        {
            configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.user_settings_calendar), ConfigEndpoint.calendar);
            daysSelection = new FormTerminals<ConfigEndpoint>.NumericUpDown<ConfigIDs>(ConfigEndpoint.calendar, ConfigIDs.calendar_days, configuration.StringConfigEntryHandler);
            daysSelection.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_calendar_days_selection);
            vacationSelection = new FormTerminals<ConfigEndpoint>.NumericUpDown<ConfigIDs>(ConfigEndpoint.calendar, ConfigIDs.calendar_weeks, configuration.StringConfigEntryHandler);
            vacationSelection.Desc = langconf.EntryString(LanguageIdentifiers.user_settings_calendar_vacation_selection);
            vacationSelection.Min = 1;
            daysSelection.Min = 1;
            configuration.RegisterTerminal(ConfigEndpoint.calendar, daysSelection);
            configuration.RegisterTerminal(ConfigEndpoint.calendar, vacationSelection);
            // Example: a days value of 1 becomes 5, and a vacation value of 1 becomes 12; after
            // that the days range is set to 2–30 and the vacation range to 2–52.
            if (daysSelection.Value == 1)
                daysSelection.Value = 5;
            daysSelection.Max = 30;
            daysSelection.Min = 2;
            if (vacationSelection.Value == 1)
                vacationSelection.Value = 12;
            vacationSelection.Max = 52;
            vacationSelection.Min = 2;
        }
    }
}
