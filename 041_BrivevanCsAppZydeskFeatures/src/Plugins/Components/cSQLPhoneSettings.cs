/*
 * Creates the phone settings for the logged-in user as a setup component and starts loading them
 * from the database.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins.Components
{
    public class cSQLPhoneSettings : SetupComponent<Configuration.SQLPhoneSettings>
    {
        public cSQLPhoneSettings()
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireBackendComponent<User.ZUserSource, User.Components.cZUserSource>();
        }

        protected override void Init(out Configuration.SQLPhoneSettings data)
        {
            MsSqlHandler sql = GetArgument<MsSqlHandler>();
            User.ZUserSource zyUserSource = GetArgument<User.ZUserSource>();

            data = new Configuration.SQLPhoneSettings(sql, zyUserSource.LoggedIn);
            // The user's mobile number is written into SIPPhone.MobileNumberDirectory before
            // ReadFromDB is queued. As a result, the value is already set when the read is handed
            // to ExecuteAsync.
            data.SIPPhone.MobileNumberDirectory = zyUserSource.LoggedIn.MobilePhonenumber;
            ExecuteAsync(data.ReadFromDB);
        }
    }
}
