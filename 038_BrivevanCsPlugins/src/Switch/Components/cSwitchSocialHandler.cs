/*
 * Creates the SwitchSocialHandler feature object, licensed for both Switch and Social. The
 * language config and the license module map provider are required, but Init reads only the state
 * machine and hands it to the handler.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.Switch;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class cSwitchSocialHandler : FeatureComponent<SwitchSocialHandler>
    {
        public cSwitchSocialHandler()
            : base(new FeatureLicense[] { ConfFeatureId.Switch, ConfFeatureId.Social })
        {
            RequireFeatureComponent<IStateMachine, cStateMachine>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();

        }

        protected override void Init(out SwitchSocialHandler data)
        {
            IStateMachine stateMachine = GetArgument<IStateMachine>();
            // The handler receives the whole state machine, not just its ConnectionManager as the
            // other switch components here take.
            data = new SwitchSocialHandler(stateMachine);
        }
    }
}
