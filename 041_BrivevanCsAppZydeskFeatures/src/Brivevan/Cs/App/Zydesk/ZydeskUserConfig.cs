using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk
{
    /// <summary>
    /// The settings of this installation: the database connection of Zydesk.ini, shown under the
    /// SQL connection settings and saved to the local ini (only where the central security section
    /// allows editing Zydesk.ini), and the operator device connection (Ipp) that the ini may
    /// override.
    /// </summary>
    public class ZydeskUserConfig
    {
        public ZydeskUserConfig(ConfReader confReader, ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator, IniConfigEntryHandler iniConfigEntryHandler, LanguageConfig languageConfig, IniData iniData)
        {
            Ipp = new Ipp(confReader, iniData);
            if (!confReader.GetSecurityConfig().AsBool.Read(ConfSecurity.allowEditingOfZyDeskIni, false))
                return;
            Register(configurator, new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.connections_sql, ConfigIDs.sql_datasource, iniConfigEntryHandler) { Desc = languageConfig.EntryString(LanguageIdentifiers.settings_connections_sql_datasource) });
            Register(configurator, new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.connections_sql, ConfigIDs.sql_userid, iniConfigEntryHandler) { Desc = languageConfig.EntryString(LanguageIdentifiers.settings_connections_sql_userid) });
            Register(configurator, new FormTerminals<ConfigEndpoint>.TextBox.Password<ConfigIDs>(ConfigEndpoint.connections_sql, ConfigIDs.sql_password, iniConfigEntryHandler) { Desc = languageConfig.EntryString(LanguageIdentifiers.settings_connections_sql_password) });
            Register(configurator, new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.connections_sql, ConfigIDs.sql_initialcatalog, iniConfigEntryHandler) { Desc = languageConfig.EntryString(LanguageIdentifiers.settings_connections_sql_initialcatalog) });
        }

        private static void Register(ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator, IFormTerminal<ConfigEndpoint> terminal)
        {
            configurator.RegisterTerminal(ConfigEndpoint.connections_sql, terminal);
        }

        /// <summary>The operator device connection: the ini's JaldeRaDevice host/port, else the central zcd address.</summary>
        public Ipp Ipp { get; private set; }
    }
}
