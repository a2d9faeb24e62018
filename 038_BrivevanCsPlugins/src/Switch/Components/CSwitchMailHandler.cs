/*
 * Supplies a SwitchMailHandler built over the state machine that this component requires.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    class cSwitchMailHandler : FeatureComponent<Brivevan.Cs.Mod.Switch.SwitchMailHandler>
    {
        public cSwitchMailHandler()
            : base(new FeatureLicense[] { FeatureLicense.HotlineClient, FeatureLicense.CallCenterAgent })
        {
            // Init fetches only the state machine through GetArgument. The language configuration
            // and the license module map are listed here as required components.
            RequireFeatureComponent<Brivevan.Cs.Mod.Switch.IStateMachine, cStateMachine>();
            RequireBackendComponent<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider, Brivevan.Cs.App.Zydesk.Features.License.Components.cLicenseModuleMapProvider>();
        }

        protected override void Init(out Brivevan.Cs.Mod.Switch.SwitchMailHandler data)
        {
            Brivevan.Cs.Mod.Switch.IStateMachine statemachine = GetArgument<Brivevan.Cs.Mod.Switch.IStateMachine>();

            data = new Brivevan.Cs.Mod.Switch.SwitchMailHandler(statemachine);
        }
    }
}
