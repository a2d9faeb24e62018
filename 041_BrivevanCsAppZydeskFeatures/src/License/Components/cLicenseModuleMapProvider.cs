/*
 * Creates the LicenseModuleMapProvider on top of the SQL handler and re-raises its FeaturesLoaded
 * event as dataInitialized. The event passes the provider itself, so subscribers do not need to
 * keep their own reference to it.
 */
using System;
using static Brivevan.Cs.Lib.Data.Log;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;


namespace Brivevan.Cs.App.Zydesk.Features.License.Components
{
    public class cLicenseModuleMapProvider : BackendComponent<LicenseModuleMapProvider>
    {
		public delegate void dataInitializedArgs(LicenseModuleMapProvider moduleMapProvider);
		public event dataInitializedArgs dataInitialized;

        public cLicenseModuleMapProvider()
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
        }

        protected override void Init(out LicenseModuleMapProvider data)
        {
            MsSqlHandler sqlHandler = GetArgument<MsSqlHandler>();
            data = new LicenseModuleMapProvider(sqlHandler);
			data.FeaturesLoaded += new EventHandler(data_FeaturesLoaded);
        }

        void data_FeaturesLoaded(object sender, EventArgs e)
        {
            // The event is raised only when something has subscribed, because with no handlers the
            // event field is null.
            if (dataInitialized != null)
				dataInitialized(TData);
        }
    }
}
