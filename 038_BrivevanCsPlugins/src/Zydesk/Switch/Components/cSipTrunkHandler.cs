/*
 * Builds the SIP trunk handler on the backend MS SQL handler, under the switch feature license.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cSipTrunkHandler : FeatureComponent<SipTrunkHandler>
    {
        public cSipTrunkHandler() : base(FeatureLicense.FAC_SWITCH)
        {
            this.RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
        }

        protected override void Init(out SipTrunkHandler data)
        {
            // Init has no try block, so a failure in this step or in the constructor propagates
            // out of Init.
            MsSqlHandler mssqlHandler = this.GetArgument<MsSqlHandler>();
            data = new SipTrunkHandler(mssqlHandler);
        }
    }
}
