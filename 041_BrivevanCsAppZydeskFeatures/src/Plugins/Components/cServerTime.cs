/*
 * Creates the ServerTime clock-offset service from the SQL handler, as a feature component for the
 * Switch or Operator license. The MsSqlHandler back-end component is required so that Init can
 * fetch it.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins.Components
{
    public class cServerTime : FeatureComponent<ServerTime>
    {
        public cServerTime() : base(FeatureLicense.Switch, FeatureLicense.Operator)
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
        }

        protected override void Init(out ServerTime data)
        {
            MsSqlHandler sqlhandler = GetArgument<MsSqlHandler>();
            data = new ServerTime(sqlhandler);
        }
    }
}
