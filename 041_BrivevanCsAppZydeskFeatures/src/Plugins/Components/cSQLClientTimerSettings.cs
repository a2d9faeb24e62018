/*
 * Creates the client timer settings for the active license profile and starts loading them from
 * the database. Init takes the SQL handler and the active profile's id and builds the settings
 * object. It then keeps that object in a field and hands its ReadFromDB method to ExecuteAsync.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins.Components
{
    public class cSQLClientTimerSettings : FeatureComponent<Configuration.SQLClientTimerSettings>
    {
        Configuration.SQLClientTimerSettings sqlClientTimerSettings;

        public cSQLClientTimerSettings() : base(FeatureLicense.Switch)
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireBackendComponent<User.ZUserSource, User.Components.cZUserSource>();
            RequireBackendComponent<License.ProfileProvider, License.Components.cProfileProvider>();
        }

        protected override void Init(out Configuration.SQLClientTimerSettings data)
        {
            MsSqlHandler sql = GetArgument<MsSqlHandler>();
            // Needs an ActiveProfile whose ProfileId holds a value, since Value is read directly.
            int profileId = GetArgument<License.ProfileProvider>().ActiveProfile.ProfileId.Value;

            data = new Configuration.SQLClientTimerSettings(sql, profileId);
            // data is assigned before ReadFromDB is queued.
            sqlClientTimerSettings = data;
            ExecuteAsync(data.ReadFromDB);
        }
    }
}
