/*
 * Builds a Shortcut feature object from three dependencies. The constructor registers a
 * configurator controller and a configuration structure with RequireLoginComponent, and a
 * LanguageConfig with RequireBackendComponent. Init then fetches those same three values by type
 * with GetArgument and hands them to the Shortcut constructor. The base FeatureComponent receives
 * an empty FeatureLicense array.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Layout.Components
{
    using Shortcut = Brivevan.Cs.App.Zydesk.Features.Layout.Config.Shortcut;
    #region Using directives

    using System.Windows.Forms;

    using Brivevan.Cs.Lib.Configuration;
    using Brivevan.Cs.Lib.Controller;
    using Brivevan.Cs.App.Zydesk.Controller;
    using Brivevan.Cs.App.Zydesk.Features.Configuration;
    using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
    using Brivevan.Cs.App.Zydesk.Features.Language;
    using Brivevan.Cs.App.Zydesk.Features.Layout;
    using Brivevan.Cs.App.Zydesk.Features.Layout.Config;
    using Brivevan.Cs.App.Zydesk.Features.Language.Components;
    using Brivevan.Cs.App.Zydesk.Features.Language.Config;
    using Brivevan.Cs.App.Zydesk.Features.Location;

    #endregion

    /// <summary>
    /// Component that creates the Shortcut.
    /// </summary>
    public class cShortcut : FeatureComponent<Shortcut>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public cShortcut()
            : base(new FeatureLicense[0])
        {
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        /// <summary>
        /// Creates the Shortcut.
        /// </summary>
        /// <param name="data">The Shortcut to be created</param>
        protected override void Init(out Shortcut data)
        {
            // The three lookups use exactly the types registered in the constructor, so a new
            // dependency calls for both a Require call there and a matching GetArgument here.
            LanguageConfig   wLanguage     = GetArgument<LanguageConfig>();
            ConfigurationStructure confstruct = GetArgument<ConfigurationStructure>();
            ConfiguratorController<ConfigEndpoint, ConfigIDs> config = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();

            // Shortcut takes the controller first, then the structure, then the language config,
            // which is the reverse of the lookup order above.
            data = new Shortcut(config, confstruct, wLanguage);
        }
    }
}
