/*
 * Builds the skin settings object from the configurator and the language texts. Both are declared
 * as dependencies in the constructor and fetched in Init.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins.Config;


namespace Brivevan.Cs.App.Zydesk.Features.Skins.Components
{
    public class cSkinConfig : FeatureComponent<SkinConfig>
    {
        /// <summary>
        /// Calls the parameterless base constructor, unlike the ID components, which pass
        /// FeatureLicense.Operator.
        /// </summary>
        public cSkinConfig()
        {
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out SkinConfig data)
        {
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            LanguageConfig langconfig = GetArgument<LanguageConfig>();
            // SkinConfig registers its settings and hooks the configurator's Apply event while it
            // is being constructed.
            data = new SkinConfig(configuration, langconfig);
        }
    }
}
