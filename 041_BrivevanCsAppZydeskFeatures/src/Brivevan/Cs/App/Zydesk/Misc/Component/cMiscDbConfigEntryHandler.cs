/*
 * Builds the MiscDbConfigEntryHandler for a login session. The constructor declares three
 * dependencies: the misc data, the configurator controller and the SQL handler. Init later fetches
 * the same three types with GetArgument and passes them to the handler's constructor.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Misc.Component
{
    class cMiscDbConfigEntryHandler : LoginComponent<MiscDbConfigEntryHandler>
    {
        public cMiscDbConfigEntryHandler()
        {
            RequirePreComponent<MiscData, cMiscData>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
        }

        protected override void Init(out MiscDbConfigEntryHandler data)
        {
            MiscData miscdata = GetArgument<MiscData>();
            MsSqlHandler sqlhandler = GetArgument<MsSqlHandler>();
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();

            // The handler's constructor subscribes to the configurator's BeforeApply and OK
            // events, so creating it here is what connects database saves to configuration
            // applies.
            data = new MiscDbConfigEntryHandler(configurator, sqlhandler, miscdata);
        }
    }
}
