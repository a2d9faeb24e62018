/*
 * Creates the SQL settings object, using the logged-in user and whether the license allows
 * records, and keeps it in a field. It loads the queue data once during Init. It loads it again on
 * a thread-pool thread each time the queue configuration changes.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk;
using System.Threading;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    class cSQLSettings : FeatureComponent<SQLSettings>
    {
        /// <summary>
        /// Holds the object made in Init so that the queue-change handler can reload it later.
        /// </summary>
        SQLSettings sqlSettings;

        public cSQLSettings()
            : base(FeatureLicense.AGENT_WEBCLIENT)
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireBackendComponent<ZUserSource, cZUserSource>();
            RequireFeatureComponent<QueueConfigChange, cQueueConfigChange>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }

        protected override void Init(out SQLSettings data)
        {
            MsSqlHandler msSql = GetArgument<MsSqlHandler>();
            ZUserSource userSource = GetArgument<ZUserSource>();
            LicenseModuleMapProvider licenseMap = GetArgument<LicenseModuleMapProvider>();
            bool recordsSupported = false;
            // Records are supported only when the license has neither the manager nor the
            // supervisor web app module. Having either one sets the flag to false.
            if (licenseMap.HasModule(FeatureModule.WEBAPP_MANAGER) || 
                licenseMap.HasModule(FeatureModule.WEBAPP_SUPERVISOR))
            {
                recordsSupported = false;
            }
            else
            {
                recordsSupported = true;
            }
            data = new SQLSettings(msSql, userSource.LoggedIn, recordsSupported);
            sqlSettings = data;

            QueueConfigChange queueChange = GetArgument<QueueConfigChange>();
            queueChange.QueueChanged += queueChange_QueueChanged;

            // The first load is handed to ExecuteAsync rather than run inline in Init.
            ExecuteAsync(sqlSettings.ReadQueues);
        }

        void queueChange_QueueChanged(object sender, EventArgs e)
        {
            // Each queue-change event queues its own reload on the thread pool, so several events
            // lead to several reloads.
            ThreadPool.QueueUserWorkItem(ReadQueues);
        }

        /// <summary>
        /// Matches the WaitCallback signature and ignores state.
        /// </summary>
        void ReadQueues(object state)
        {
            sqlSettings.ReadQueues();
        }
    }
}
