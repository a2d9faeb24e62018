/*
 * Exposes the backend language configuration as an ILanguageConfig for Switch-licensed features:
 * Init takes the LanguageConfig that the constructor declared as a backend requirement and wraps
 * it in a new LangConfig.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cILanguageConfig : FeatureComponent<ILanguageConfig>
    {
        public cILanguageConfig() : base(FeatureLicense.Switch)
        {
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out ILanguageConfig data)
        {
            LanguageConfig backdata = GetArgument<LanguageConfig>();
            data = new LangConfig(backdata);
        }
    }
}
