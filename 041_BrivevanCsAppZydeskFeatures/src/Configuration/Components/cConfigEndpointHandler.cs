/*
 * Wires up the configuration endpoint handler as a login component. The constructor declares four
 * dependencies: the SQL handler, the user identifier, the profile provider and the endpoint
 * parser. Init fetches each of them with GetArgument. It then binds the handler to the active
 * license profile's id and the user's active authorization level as they stand when the component
 * is created.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration.Components
{
    using ProfileProvider = Brivevan.Cs.App.Zydesk.Features.License.ProfileProvider;
    public class cConfigEndpointHandler : LoginComponent<ConfigEndpointHandler<ConfigEndpoint>>
    {
        protected override void Init(out ConfigEndpointHandler<ConfigEndpoint> data)
        {
            MsSqlHandler sqlhandler = GetArgument<MsSqlHandler>();
            ConfigEndpointParser parser = GetArgument<ConfigEndpointParser>();
            ProfileProvider profiles = GetArgument<ProfileProvider>();
            ZydeskUserIdentifier identifier = GetArgument<ZydeskUserIdentifier>();
            // ActiveProfile and ZydeskUser are both dereferenced here, so each must be set by the
            // time this component initializes.
            data = new ConfigEndpointHandler<ConfigEndpoint>(sqlhandler, parser, profiles.ActiveProfile.ProfileId, identifier.ZydeskUser.ActiveAuthLevel);
        }

        public cConfigEndpointHandler()
        {
            RequireBackendComponent<MsSqlHandler, Zydesk.Components.cMsSqlHandler>();
            RequireBackendComponent<ZydeskUserIdentifier, Zydesk.Components.cZydeskUserIdentifier>();
            RequireLoginComponent<ConfigEndpointParser, cConfigEndpointParser>();
            RequireBackendComponent<ProfileProvider, License.Components.cProfileProvider>();
        }
    }

    /// <summary>
    /// This parser component has no dependencies of its own.
    /// </summary>
    class cConfigEndpointParser : LoginComponent<ConfigEndpointParser>
    {
        protected override void Init(out ConfigEndpointParser data)
        {
            data = new ConfigEndpointParser();
        }
    }


}
