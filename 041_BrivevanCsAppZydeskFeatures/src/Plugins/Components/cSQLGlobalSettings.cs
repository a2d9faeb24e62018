/*
 * Creates the global SQL settings for the logged-in user and starts loading them from the
 * database. Init passes the SQL handler and ZUserSource.LoggedIn to the settings constructor. It
 * stores the result in a field and, after data is assigned, hands ReadFromDB to ExecuteAsync.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins.Components
{
    public class cSQLGlobalSettings : FeatureComponent<Configuration.SQLGlobalSettings>
    {
        Configuration.SQLGlobalSettings sqlGlobalSettings;

        /// <summary>
        /// The base constructor receives three FeatureLicense values: Switch, Operator and Time.
        /// </summary>
        public cSQLGlobalSettings() : base(FeatureLicense.Switch, FeatureLicense.Operator, FeatureLicense.Time)
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireBackendComponent<User.ZUserSource, User.Components.cZUserSource>();
        }

        protected override void Init(out Configuration.SQLGlobalSettings data)
        {
            MsSqlHandler sql = GetArgument<MsSqlHandler>();
            User.ZUserSource zyUserSource = GetArgument<User.ZUserSource>();

            data = new Configuration.SQLGlobalSettings(sql, zyUserSource.LoggedIn);
            sqlGlobalSettings = data;
            ExecuteAsync(data.ReadFromDB);
        }
    }
}
