/*
 * Supplies AudioConfig to the switch, contact center and operator features. The constructor
 * declares every component this one depends on, each in its own phase (login, backend, pre,
 * feature, setup). Init then fetches each of them with GetArgument and passes them, together with
 * this assembly's version, into the AudioConfig constructor.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins.Components
{
    /// <summary>
    /// Builds the audio settings (headsets, sounds, speech, devices and the audio shortcuts) under
    /// the configuration's audio node, for the same licences as the softphone ini settings it
    /// takes. The switch and softphone plug-ins read it as AudioConfig.
    /// </summary>
    public class cAudioConfig : FeatureComponent<AudioConfig>
    {
        public cAudioConfig() : base(FeatureLicense.Switch, FeatureLicense.ContactCenter, FeatureLicense.Operator)
        {
            // The seven types Init fetches with GetArgument are exactly the ones declared in this
            // constructor, each paired with the component that provides it.
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequirePreComponent<MiscData, cMiscData>();
            RequireFeatureComponent<IniSettingsSoftPhone, cIniSettingsSoftPhone>();
            RequireSetupComponent<SQLPhoneSettings, cSQLPhoneSettings>();
        }

        protected override void Init(out AudioConfig data)
        {
            // The structure is fetched once because it is passed both whole and through its
            // Node_Audio.
            ConfigurationStructure structure = GetArgument<ConfigurationStructure>();
            // The version passed in is that of the assembly containing cAudioConfig.
            data = new AudioConfig(
                GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>(),
                GetArgument<LanguageConfig>(),
                structure,
                structure.Node_Audio,
                GetArgument<IniSettingsSoftPhone>(),
                GetArgument<LicenseModuleMapProvider>(),
                typeof(cAudioConfig).Assembly.GetName().Version,
                GetArgument<MiscData>(),
                GetArgument<SQLPhoneSettings>());
        }
    }
}
