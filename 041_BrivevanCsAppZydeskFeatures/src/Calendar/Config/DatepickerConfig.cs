/*
 * Mirrors the two calendar config values as plain decimals and raises a single ValueChanged after
 * either changes, which cCalendar listens to. The constructor copies both current values and
 * subscribes to each terminal. Each handler refreshes only its own value before raising the event.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System;

namespace Brivevan.Cs.App.Zydesk.Features.Calendar.Config
{
    public class DatepickerConfig
    {
        CalendarConfig config;
        public decimal daysSelection;
        public decimal DaysSelection { get { return daysSelection; } }
        public decimal vacationSelection;
        public decimal VacationSelection { get { return vacationSelection; } }
        public event EventHandler ValueChanged;

        public DatepickerConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconfig, CalendarConfig config)
        {
            this.config = config;

            daysSelection = config.DaysSelection.Value;
            vacationSelection = config.VacationSelection.Value;

            config.DaysSelection.ValueChanged += DaysSelection_ValueChanged;
            config.VacationSelection.ValueChanged += WeeksSelection_ValueChanged;
        }

        void WeeksSelection_ValueChanged(object sender, EventArgs e)
        {
            vacationSelection = config.VacationSelection.Value;
            OnValueChanged(e);
        }

        void DaysSelection_ValueChanged(object sender, EventArgs e)
        {
            daysSelection = config.DaysSelection.Value;
            OnValueChanged(e);
        }

        void OnValueChanged(EventArgs e)
        {
            // With no subscribers nothing is raised; the EventArgs from the terminal is passed on
            // unchanged.
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
