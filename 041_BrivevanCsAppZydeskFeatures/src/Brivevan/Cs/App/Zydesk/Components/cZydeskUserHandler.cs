using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Components
{
    /// <summary>
    /// The ZyDesk user administration (users and their authorisation levels) over the database.
    /// </summary>
    public class cZydeskUserHandler : BackendComponent<ZydeskUserHandler>
    {
        public cZydeskUserHandler()
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
        }

        protected override void Init(out ZydeskUserHandler data)
        {
            data = new ZydeskUserHandler(GetArgument<MsSqlHandler>());
        }
    }

    /// <summary>
    /// Joins the installation settings with the language at login, like the other *Lang components.
    /// </summary>
    public class cZydeskUserConfigLang : LoginComponent<cZydeskUserConfigLang>
    {
        public cZydeskUserConfigLang()
        {
            RequireLoginComponent<ZydeskUserConfig, cZydeskUserConfig>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out cZydeskUserConfigLang data)
        {
            data = this;
        }
    }
}
