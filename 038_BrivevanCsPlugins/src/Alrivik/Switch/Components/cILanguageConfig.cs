using Brivevan.Cs.App.Alrivik;
using Brivevan.Cs.App.Alrivik.Controller;
using Brivevan.Cs.App.Alrivik.Features.Language.Components;
using Brivevan.Cs.App.Alrivik.Features.Language.Config;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Alrivik.Switch.Config;

namespace Brivevan.Cs.Plugins.Alrivik.Switch.Components
{
    /// <summary>
    /// Exposes the backend language settings to features through the ILanguageConfig interface.
    /// </summary>
    public class cILanguageConfig : FeatureComponent<ILanguageConfig>
    {
        public cILanguageConfig() : base(FeatureLicense.Switch)
        {
            // Init reads this backend component as an argument, so it must be required first.
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out ILanguageConfig data)
        {
            LanguageConfig backdata = GetArgument<LanguageConfig>();
            // Wraps the backend settings rather than handing them out directly, so consumers only
            // see ILanguageConfig.
            data = new LangConfig(backdata);
        }
    }
}
