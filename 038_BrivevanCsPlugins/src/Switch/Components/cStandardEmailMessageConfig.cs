/*
 * Builds the StandardEmailMessageConfig from four required components: the configurator
 * controller, the standard email message manager, the language configuration and the configuration
 * structure. The configurator controller and the configuration structure are declared as login
 * components, so this component can only be built after they exist. Init resolves all four and
 * passes them to the constructor.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.SwitchMail;
using Brivevan.Cs.Plugins.Switch.Config;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License.Components;

namespace Brivevan.Cs.Plugins.Switch.Components
{
  /// <summary>
  ///   A container for the StandardEmailMessageConfig class.
  /// </summary>
  class cStandardEmailMessageConfig : FeatureComponent<StandardEmailMessageConfig>
  {

    #region Private fields

    /// <summary>
    /// Kept after Init, although only Init reads it.
    /// </summary>
    private StandardEmailMessageManager
      standardemailmessagemanager;
    
    LanguageConfig langconf;
    #endregion

    #region Constructors

    /// <summary>
    ///   Constructor
    /// </summary>
    public cStandardEmailMessageConfig()
      : base(App.Zydesk.FeatureLicense.Switch)
    {
      // The language configuration is a backend component, the email manager is a feature
      // component, and the other two are login components.
      RequireBackendComponent<LanguageConfig, cLanguageConfig>();
      RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Brivevan.Cs.App.Zydesk.Features.Configuration.Components.cConfiguration>();
      RequireFeatureComponent<StandardEmailMessageManager, cStandardEmailMessageManager>();
      RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
    }

    #endregion



    #region Init

    /// <summary>
    ///   Initializes the component.
    /// </summary>
    /// <param name="data">
    ///   The StandardEmailMessageConfig contained in this class.
    /// </param>
    protected override void Init(out StandardEmailMessageConfig data)
    {
      // The controller is typed with the configuration endpoint and ID types, so it must match the
      // type registered by cConfiguration exactly.
      ConfiguratorController<ConfigEndpoint, ConfigIDs> configuratorController = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
      langconf = GetArgument<LanguageConfig>();
      standardemailmessagemanager = GetArgument<StandardEmailMessageManager>();
      ConfigurationStructure config = GetArgument<ConfigurationStructure>();
      
      // The argument order is controller, manager, language configuration, then configuration
      // structure.
      data = new StandardEmailMessageConfig(configuratorController, standardemailmessagemanager, langconf, config);
    }

    #endregion

  }
}
