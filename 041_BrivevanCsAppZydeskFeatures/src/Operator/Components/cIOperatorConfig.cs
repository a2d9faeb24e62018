/*
 * Provides the operator connection under the Operator license by taking the Ipp value from the
 * user's ZydeskUserConfig, which the constructor registers as a login component so that Init can
 * fetch it with GetArgument.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Config;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    public class cIOperatorConfig : FeatureComponent<IOperatorConnection>
    {
        public cIOperatorConfig() : base (FeatureLicense.Operator)
        {
            RequireLoginComponent<ZydeskUserConfig, cZydeskUserConfig>();
        }

        protected override void Init(out IOperatorConnection data)
        {
            ZydeskUserConfig userSettings = GetArgument<ZydeskUserConfig>();

            data = userSettings.Ipp;
        }
    }
}
