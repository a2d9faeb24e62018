/*
 * Builds the CalendarItemParser for the Time feature and keeps its HideSubject flag in step with
 * the Admin settings of the time configuration. The flag is copied once when the component starts
 * and again each time the configurator raises Apply.
 */
using System;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.App.Zydesk.Features.Replicator.Components;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.App.Zydesk.Features.License;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    class cCalendarItemParser : FeatureComponent<CalendarItemParser>
    {
        /// <summary>
        /// Kept from Init so the Apply handler rereads HideSubject from the same Admin object that
        /// the time configuration holds.
        /// </summary>
        private Admin admin;
        public cCalendarItemParser()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            RequireFeatureComponent<TimeConfig, cTimeConfig>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Configuration.Components.cConfiguration>();
        }

        protected override void Init(out CalendarItemParser data)
        {
            admin = GetArgument<TimeConfig>().Admin;
            bool hide = admin.HideSubject;
            data = new CalendarItemParser();
            data.HideSubject = hide;
            // Without this subscription, a HideSubject change applied in the configurator would
            // not reach the parser after start-up.
            GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += new EventHandler(cCalendarItemParser_Apply);
        }

        void cCalendarItemParser_Apply(object sender, EventArgs e)
        {
            TData.HideSubject = admin.HideSubject;
        }
    }
}
