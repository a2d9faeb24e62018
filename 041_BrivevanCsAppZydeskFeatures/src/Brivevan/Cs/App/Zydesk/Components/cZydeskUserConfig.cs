/*
 * Builds the ZydeskUserConfig at login from five dependencies: the INI entry handler and INI data
 * from pre components, the configurator controller from a login component, and the language config
 * and configuration reader from backend components. The constructor declares them, and Init
 * fetches each with GetArgument and hands them to ZydeskUserConfig.
 */
using Brivevan.Cs.App.Zydesk.Config;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Ini.Components;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Components
{
    class cZydeskUserConfig : LoginComponent<ZydeskUserConfig>
    {

        public cZydeskUserConfig()
        {
            RequirePreComponent<IniConfigEntryHandler, cIniConfigEntryHandler>();
            RequirePreComponent<IniData, cIniData>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<ConfReader, cConfReader>();
        }

        protected override void Init(out ZydeskUserConfig data)
        {
            var iniConfigEntryHandler = GetArgument<IniConfigEntryHandler>();

            var iniData = GetArgument<IniData>();

            // Initialiseret i applikationen
            var configuratorController = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();

            var languageConfig = GetArgument<LanguageConfig>();
            var confReader = GetArgument<ConfReader>();

            // The constructor's argument order differs from the fetch order: the reader comes
            // first and the INI data last.
            data = new ZydeskUserConfig(confReader, configuratorController, iniConfigEntryHandler, languageConfig, iniData);            
        }
    }
}
