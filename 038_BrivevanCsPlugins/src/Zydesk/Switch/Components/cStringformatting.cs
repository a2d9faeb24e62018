/*
 * Builds the component's Config.Stringformatting data from the configuration controller, language
 * config, string-formatter config and the internal and external SIP trunk and prefix values held
 * in the global SQL settings, then passes it to the state machine. When the global settings are
 * re-read from the database, the four trunk and prefix values are passed again through
 * TData.ReIntialize.
 */
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Plugins.Switch.Components;
using cConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Features = Brivevan.Cs.App.Zydesk.Features;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cStringformatting : FeatureComponent<Config.Stringformatting>
    {
        /// <summary>
        /// Kept so the re-read handler can take fresh trunk and prefix values.
        /// </summary>
        SQLGlobalSettings sqlsettings;
        public cStringformatting()
            : base(FeatureLicense.Media)
        {
            // Require higher level components to be loaded before building (constructing) this component
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            RequireBackendComponent<Features.Language.Config.LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<Features.StringFormatter.Config.Config, cConfig>();
            RequireFeatureComponent<SQLGlobalSettings, cSQLGlobalSettings>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
        }

        protected override void Init(out Config.Stringformatting data)
        {
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            ConfigurationStructure configurationStructure = GetArgument<ConfigurationStructure>();
            Features.Language.Config.LanguageConfig cLanguage = GetArgument<Features.Language.Config.LanguageConfig>();
            Features.StringFormatter.Config.Config cStringformatting = GetArgument<Features.StringFormatter.Config.Config>();

            sqlsettings = GetArgument<SQLGlobalSettings>();
            // Subscribed before the data is built, so a re-read signalled during construction is
            // already handled.
            sqlsettings.SettingsReReadFromDB += sqlsettings_SettingsReReadFromDB;

            // The four trunk and prefix values are read once here; later changes arrive only
            // through the re-read handler.
            data = new Config.Stringformatting(configuration, cLanguage, 
                sqlsettings.Globals.InternalSiptrunk, sqlsettings.Globals.InternalPrefix, sqlsettings.Globals.ExternalSiptrunk, sqlsettings.Globals.ExternalPrefix,
                cStringformatting);

            // The state machine gets the same instance that becomes this component's data.
            GetArgument<StateMachine.StateMachine>().SetStringFormatting(data);
        }

        /// <summary>
        /// Null settings or Globals are logged rather than thrown, and any ReIntialize exception is
        /// logged, so a failed re-read leaves the previous values in place. ReIntialize receives
        /// the same four values in the same order as the constructor.
        /// </summary>
        void sqlsettings_SettingsReReadFromDB(object sender, EventArgs e)
        {
            if (sqlsettings == null)
            { Log.LogErrorLowLevel("Stringformatting", "sqlsettings_SettingsReReadFromDB: sqlsettings = null!"); }
            else
            {
                if (sqlsettings.Globals == null)
                { Log.LogErrorLowLevel("Stringformatting", "sqlsettings_SettingsReReadFromDB: sqlsettings.Globals = null!"); }
                else
                {
                    try
                    {
                        TData.ReIntialize(sqlsettings.Globals.InternalSiptrunk, sqlsettings.Globals.InternalPrefix, sqlsettings.Globals.ExternalSiptrunk, sqlsettings.Globals.ExternalPrefix);
                    }
                    catch (Exception ex)
                    {
                        Log.LogExceptionLowLevel("Stringformatting", "sqlsettings_SettingsReReadFromDB failed.", ex);
                    }
                }
            }
        }
    }
}
