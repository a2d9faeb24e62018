/*
 * Builds the ID lookup settings object for an operator-licensed feature. The constructor declares
 * four dependencies, and Init fetches each of them with GetArgument. It passes the configuration
 * reader, settings tree, configurator and language texts into IDConfig, which registers its
 * settings while it is being built.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.ID.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.ID.Components
{
    public class cIDConfig : FeatureComponent<IDConfig>
    {
        public cIDConfig() : base(FeatureLicense.Operator)
        {
            this.RequireBackendComponent<ConfReader, Configuration.Components.cConfReader>();
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            this.RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
        }

        /// <summary>
        /// The argument order must match IDConfig's constructor: reader, tree structure,
        /// configurator, language config.
        /// </summary>
        protected override void Init(out IDConfig data)
        {
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            LanguageConfig langconfig = GetArgument<LanguageConfig>();
            ConfigurationStructure treestruc = GetArgument<ConfigurationStructure>();
            data = new IDConfig(GetArgument<ConfReader>(), treestruc, configuration, langconfig);
        }
    }
}
