/*
 * Builds the StandardSocialMessageConfig from three components: the configurator controller, the
 * standard message manager and the language configuration. The configurator controller is a login
 * component, so this component can only be built after it exists. Init resolves all three and
 * passes them to the constructor. Unlike the email variant, no configuration structure is
 * required.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.SwitchSocial;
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
  ///   A container for the StandardSocialMessageConfig class.
  /// </summary>
  class cStandardSocialMessageConfig : FeatureComponent<StandardSocialMessageConfig>
  {

    #region Private fields

    /// <summary>
    /// Stored in a field after Init, although nothing else here reads it.
    /// </summary>
    private StandardMessageManager
      standardmessagemanager;
    
    LanguageConfig langconf;
    #endregion

    #region Constructors

    /// <summary>
    ///   Constructor
    /// </summary>
    public cStandardSocialMessageConfig()
      : base(App.Zydesk.FeatureLicense.Switch)
    {
      // The language configuration is a backend component, the controller is a login component and
      // the message manager is a feature component supplied by cStandardMessageManager.
      RequireBackendComponent<LanguageConfig, cLanguageConfig>();
      RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Brivevan.Cs.App.Zydesk.Features.Configuration.Components.cConfiguration>();
      RequireFeatureComponent<StandardMessageManager, cStandardMessageManager>();
    }

    #endregion



    #region Init

    /// <summary>
    ///   Initializes the component.
    /// </summary>
    /// <param name="data">
    ///   The StandardSocialMessageConfig contained in this class.
    /// </param>
    protected override void Init(out StandardSocialMessageConfig data)
    {
      // The generic arguments must match those registered by cConfiguration, or the lookup will
      // not find the controller.
      ConfiguratorController<ConfigEndpoint, ConfigIDs> configuratorController = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
      langconf = GetArgument<LanguageConfig>();
      standardmessagemanager = GetArgument<StandardMessageManager>();
      
      // The argument order is controller, message manager, then language configuration.
      data = new StandardSocialMessageConfig(configuratorController, standardmessagemanager, langconf);
    }

    #endregion

  }
}
