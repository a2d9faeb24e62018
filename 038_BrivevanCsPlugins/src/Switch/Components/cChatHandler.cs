/*
 * Builds a ChatHandler from a state machine. The base class is given two FeatureLicense values,
 * and a license module check decides whether to abort. The constructor declares the feature and
 * backend components it needs, and Init fetches the IStateMachine through GetArgument and wraps it
 * in a new ChatHandler.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;


namespace Brivevan.Cs.Plugins.Switch.Components
{
	class cChatHandler : FeatureComponent<ChatHandler>
	{
		public cChatHandler() :
            base(FeatureLicense.BRANCH_DIVERSITY, FeatureLicense.CALLCENTER)
		{
            this.RequireFeatureComponent<IStateMachine, cStateMachine>();
			this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            this.RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
		}

        protected override void Init(out ChatHandler data)
        {
            IStateMachine temp_statemachine = this.GetArgument<IStateMachine>();
            data = new ChatHandler(temp_statemachine);
        }

        protected override bool AbortInit
        {
            get
            {
                // Yields true when the LicenseModuleMapProvider lacks the
                // CONTACTCENTER_CHAT_ADVANCED module, and false when it has it.
                return !(this.GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.CONTACTCENTER_CHAT_ADVANCED));
            }
        }
	}
}
