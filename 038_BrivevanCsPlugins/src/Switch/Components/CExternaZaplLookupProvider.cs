/*
 * Creates the switch's ExternalZapLookupProvider from the ID configuration and the state machine.
 * It registers that provider with the call ID provider under ProviderID.SWITCH only when queue
 * lookup is enabled.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.ID.Components;
using Brivevan.Cs.App.Zydesk.Features.ID.Config;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class cExternaZaplLookupProvider : FeatureComponent<Brivevan.Cs.Mod.Switch.ExternalZapLookupProvider>
    {
        public cExternaZaplLookupProvider() : base (new FeatureLicense[] {FeatureLicense.HotlineClient, FeatureLicense.CallCenterAgent, FeatureLicense.CallCenterSupervisor})
        {
            RequireFeatureComponent<CallIDProvider, cIDProvider>();

            RequireFeatureComponent<IDConfig, cIDConfig>();
            
            RequireFeatureComponent<IStateMachine, cStateMachine>();
        }

        protected override void Init(out Brivevan.Cs.Mod.Switch.ExternalZapLookupProvider data)
        {
            // The ID configuration is used through the IConfig interface for both the provider and
            // the QueueLookupEnabled check.
            IConfig config = GetArgument<IDConfig>(); 
            CallIDProvider idprovider = GetArgument<CallIDProvider>();
            IStateMachine statemachine = GetArgument<IStateMachine>();
            data = new ExternalZapLookupProvider(config, statemachine);

            // With queue lookup off, the provider is still created and returned as this
            // component's data, but the call ID provider never calls it.
            if (config.QueueLookupEnabled)
            {
                idprovider.AddExternalZapProvider(ProviderID.SWITCH, data);
            }
            
        }
        
    }
}
