/*
 * Creates the CalendarItemDataProvider and keeps it in step with the calendar selection and with
 * the presence aggregator setting. During Init the provider is registered with the presence
 * aggregator only when UseCalendar is set, and the aggregating flag records that state. The
 * configurator's Apply handler, registered during login, then compares the flag with the current
 * setting, so the provider is registered or deregistered only when the setting actually changes.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using CalendarEventArgs = Brivevan.Cs.App.Zydesk.Features.Calendar.CalendarEventArgs;
    using User = Brivevan.Cs.Mod.User.User;

    internal class cCalendarItemDataProvider : FeatureComponent<CalendarItemDataProvider>
    {
        /// <summary>
        /// True exactly while the provider is registered with the aggregator; it prevents double
        /// registration and deregistering a provider that was never added.
        /// </summary>
        private bool aggregating = false;

        public cCalendarItemDataProvider() : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<CalendarItemProvider, cCalendarItemProvider>();
            RequireFeatureComponent<Calendar.Calendar, Calendar.Components.cCalendar>();
            RequireFeatureComponent<CalendarItemPainter, cCalendarItemPainter>();
            RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
            RequireFeatureComponent<PresenceAggregatorConfig, cPresenceAggregatorConfig>();
            RequireBackendComponent<Language.Config.LanguageConfig, cLanguageConfig>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Configuration.Components.cConfiguration>();
        }

        protected override void Init(out CalendarItemDataProvider data)
        {
            CalendarItemProvider pro = GetArgument<CalendarItemProvider>();
            Calendar.Calendar cal = GetArgument<Calendar.Calendar>();
            CalendarItemPainter painter = GetArgument<CalendarItemPainter>();
            Language.Config.LanguageConfig lang = GetArgument<Language.Config.LanguageConfig>();

            // The provider takes the localized calendar menu text as its label.
            data = new CalendarItemDataProvider(pro, painter, lang.EntryString(LanguageIdentifiers.calendar_menuitem));
            cal.SelectionChanged += new Calendar.CalendarEventHandler(cal_SelectionChanged);

            if (GetArgument< PresenceAggregatorConfig>().UseCalendar)
            {
                aggregating = true;
                GetArgument<PresenceAggregator>().RegisterProvider(data as IPresenceProvider<User>);
            }

            //Important apply fr provider, registered during login
            GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += this.cCalendarProvider_Apply;
        }

        /// <summary>
        /// Runs on each configuration apply. If the flag is false and UseCalendar is now true, it
        /// registers and sets the flag; if the flag is true and UseCalendar is now false, it
        /// deregisters; when the two agree, nothing happens.
        /// </summary>
        private void cCalendarProvider_Apply(object sender, EventArgs e)
        {
            bool use = GetArgument<PresenceAggregatorConfig>().UseCalendar;

            if (use != this.aggregating)
            {
                if (use)
                {
                    this.aggregating = true;
                    GetArgument<PresenceAggregator>().RegisterProvider(this.TData as IPresenceProvider<User>);
                }
                else
                {
                    this.aggregating = false;
                    GetArgument<PresenceAggregator>().DeregisterProvider(this.TData as IPresenceProvider<User>);
                }
            }
        }

        /// <summary>
        /// Keeps the provider's periods equal to the calendar selection.
        /// </summary>
        private void cal_SelectionChanged(object sender, CalendarEventArgs e)
        {
            this.TData.Periods = e.Selection;
        }
    }
}
