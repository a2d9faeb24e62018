using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Plugins;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// The own user's call history from the statistics database, for the contact-center form and
    /// the call history window.
    /// </summary>
    public class cCallHistoryHandler : FeatureComponent<CallHistoryHandler>
    {
        public cCallHistoryHandler() : base(FeatureLicense.Switch)
        {
            // The handler reads the statistics database, for the own user, with the server time.
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireFeatureComponent<ServerTime, cServerTime>();
        }

        protected override void Init(out CallHistoryHandler data)
        {
            // With no own user the handler gets a null Dn.
            data = new CallHistoryHandler(GetArgument<MsSqlHandler>(), GetArgument<UserBaseProvider>().OwnUser?.Dn, GetArgument<ServerTime>());
        }
    }
}
