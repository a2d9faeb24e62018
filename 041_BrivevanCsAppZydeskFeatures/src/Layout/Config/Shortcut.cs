namespace Brivevan.Cs.App.Zydesk.Features.Layout.Config
{
    using Brivevan.Cs.App.Zydesk.Features.Configuration;
    using Brivevan.Cs.App.Zydesk.Features.Language.Config;
    using Brivevan.Cs.Lib.Configuration;
    using Brivevan.Cs.App.Zydesk.Misc;
    using Brivevan.Cs.App.Zydesk.Features.Location;

    /// <summary>
    /// Contains the shortcut configuration.
    /// </summary>
    public class Shortcut
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="configuration">The configuration for all features.</param>
        /// <param name="confstruct">The configuration structure.</param>
        /// <param name="langconf">The language configuration.</param>
        public Shortcut(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confstruct, LanguageConfig langconf)
        {
           
        }
    }
}
