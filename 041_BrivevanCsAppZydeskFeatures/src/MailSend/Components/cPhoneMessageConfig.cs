/*
 * Builds the PhoneMessageConfig component, which cSendMail and cSendSms read their e-mail and SMS
 * shortcuts from. Init gathers the configurator controller, the language settings, the license
 * module map and the shortcut tree node of the time configuration. It passes all of them to the
 * PhoneMessageConfig constructor.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Config;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Config;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.Components
{
  internal class cPhoneMessageConfig :
      FeatureComponent<PhoneMessageConfig>
  {
    /// <summary>
    /// The configuration controller and structure are login components, while language and license
    /// come from the backend. All five required types are fetched in Init.
    /// </summary>
    public cPhoneMessageConfig()
      : base(FeatureLicense.Time)
    {
      RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Features.Configuration.Components.cConfiguration>();
      RequireLoginComponent<ConfigurationStructure, Features.Configuration.Components.cConfigurationStructure>();
      RequireBackendComponent<LanguageConfig, Features.Language.Components.cLanguageConfig>();
      RequireFeatureComponent<Features.Time.Config.TimeConfig, Features.Time.Components.cTimeConfig>();
      RequireBackendComponent<LicenseModuleMapProvider, Features.License.Components.cLicenseModuleMapProvider>();
    }

    protected override void Init(out PhoneMessageConfig data)
    {
      ConfigurationStructure configurationStructure = GetArgument<ConfigurationStructure>();      
      LanguageConfig languageConfig = GetArgument<LanguageConfig>();
      ConfiguratorController<ConfigEndpoint, ConfigIDs> controller = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
      LicenseModuleMapProvider licenseModuleMap = GetArgument<LicenseModuleMapProvider>();
      // The TimeConfig dependency is used only for its ShortcutNode, which becomes the tree node
      // handed to the new config.
      TreeNode node = GetArgument<Features.Time.Config.TimeConfig>().ShortcutNode;

      data = new PhoneMessageConfig(controller, node, languageConfig, licenseModuleMap);
    }
  }
}
