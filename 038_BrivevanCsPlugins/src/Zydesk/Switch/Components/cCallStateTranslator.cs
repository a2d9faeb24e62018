using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// The texts of the active call window's call states (CallStateTranslator).
    /// </summary>
    internal class cCallStateTranslator : FeatureComponent<CallStateTranslator>
    {
        /// <summary>
        /// Needs only the language configuration and belongs to the switch licence.
        /// </summary>
        public cCallStateTranslator() : base(FeatureLicense.Switch)
        {
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out CallStateTranslator data)
        {
            // The translator gets the language configuration itself, not texts read here.
            data = new CallStateTranslator(GetArgument<LanguageConfig>());
        }
    }
}
