/*
 * Used for identifying the current user, when the program first starts.
 */

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Ini.Components;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Components
{
    /// <summary>
    /// Produces the ZydeskUserIdentifier; the user is not looked up here but taken from the unified
    /// login data that Program already holds.
    /// </summary>
    public class cZydeskUserIdentifier : BackendComponent<ZydeskUserIdentifier>
    {
        private ConfReader confReader;

        /// <summary>
        /// Default constructor
        /// </summary>
        public cZydeskUserIdentifier()
        {
            RequirePreComponent<Controller.Controller, cController>();
            // Required so that MsSqlHandler is available to Init, which passes it to the new
            // ZydeskUserIdentifier.
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireBackendComponent<LanguageProvider, cLanguageProvider>();
            RequirePreComponent<IniData, cIniData>();
            RequireBackendComponent<ConfReader, cConfReader>();
        }


        /// <summary>
        /// Log source name shared by the startup log lines below.
        /// </summary>
        static string logId = "ZydeskUserIdentifier";

        protected override void Init(out ZydeskUserIdentifier data)
        {
            var controller = GetArgument<Controller.Controller>();
            MsSqlHandler mSqlHandler = GetArgument<MsSqlHandler>();
            // The reader is kept in a field; its security config supplies autogenerateZydeskUsers,
            // read with true passed as the default.
            confReader = GetArgument<ConfReader>();

            var serverAdress = confReader.GetInterfacesConfig()[ConfInterfaces.AuthenticationServerAddress];

            //Opretter mod.ZydeskUserIdentifier modulet og sender det videre til ZGC
            data = new ZydeskUserIdentifier(mSqlHandler, confReader.GetSecurityConfig().AsBool.Read(ConfSecurity.autogenerateZydeskUsers, true));            
            // The same UnifiedLoginZydeskUser value is given to both data.ZydeskUser and
            // controller.ActiveUser.
            data.ZydeskUser = Program.unifiedLoginData.UnifiedLoginZydeskUser;
            controller.ActiveUser = Program.unifiedLoginData.UnifiedLoginZydeskUser;
            
            // Logs the auth levels and the id in full, but for dn, SMTP address, username and
            // session logs only whether each is set.
            Log.LogOkTopLevel(logId, $"cZydeskUserIdentifier: activeauthlevel = {data.ZydeskUser.ActiveAuthLevel}");
            Log.LogOkTopLevel(logId, $"cZydeskUserIdentifier: authlevel       = {data.ZydeskUser.AuthLevel}");
            Log.LogOkTopLevel(logId, $"cZydeskUserIdentifier: dn              = {(data.ZydeskUser.Dn != null ? "set" : "not set")}");
            Log.LogOkTopLevel(logId, $"cZydeskUserIdentifier: id              = {data.ZydeskUser.ID}");
            Log.LogOkTopLevel(logId, $"cZydeskUserIdentifier: smtpaddress     = {(data.ZydeskUser.SmtpAddress != null ? "set" : "not set")}");
            Log.LogOkTopLevel(logId, $"cZydeskUserIdentifier: username        = {(data.ZydeskUser.Username != null ? "set" : "not set")}");
            Log.LogOkTopLevel(logId, $"cZydeskUserIdentifier: usersession     = {(data.ZydeskUser.Usersession != null ? "set" : "not set")}");
        }

    }
}
