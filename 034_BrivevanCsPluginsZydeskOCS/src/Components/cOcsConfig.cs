/*
 * Builds the OcsConfig data once at startup from the configurator, the configuration structure,
 * the language config, the presence tree node and a SIP user name read from the database. The
 * constructor declares the components whose data Init later fetches with GetArgument. Init calls
 * LoadFromOcsUsr, which runs ReadUser's query through the SQL handler and keeps only the first
 * value that Parse produces.
 */
using System;
using System.Text;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Plugins.Zydesk.OCS.Components {
    public class cOcsConfig : FeatureComponent<OcsConfig> {

        /// <summary>
        /// Each Require call declares a dependency, so that GetArgument for that data type can
        /// succeed in Init and in the helpers below.
        /// </summary>
        public cOcsConfig()
            : base(new FeatureLicense[] { FeatureLicense.LIC_ZYDESK_OCS }) {
            RequireLoginComponent<ConfiguratorController<App.Zydesk.ConfigEndpoint, App.Zydesk.ConfigIDs>, App.Zydesk.Features.Configuration.Components.cConfiguration>();
            RequireBackendComponent<LanguageConfig, App.Zydesk.Features.Language.Components.cLanguageConfig>();
            RequireLoginComponent<ConfigurationStructure, App.Zydesk.Features.Configuration.Components.cConfigurationStructure>();
            RequireFeatureComponent<PresenceConfig, App.Zydesk.Features.Presence.Components.cPresenceConfig>();
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireBackendComponent<ZUserSource, App.Zydesk.Features.User.Components.cZUserSource>();
        }

        protected override void Init(out OcsConfig data) {
            LanguageConfig langconfig = GetArgument<LanguageConfig>();
            ConfiguratorController<App.Zydesk.ConfigEndpoint, App.Zydesk.ConfigIDs> conf = GetArgument<ConfiguratorController<App.Zydesk.ConfigEndpoint, App.Zydesk.ConfigIDs>>();
            ConfigurationStructure confstruct = GetArgument<ConfigurationStructure>();
            TreeNode presencenode = GetArgument<PresenceConfig>().PresenceNode;
            string username = LoadFromOcsUsr();
            data = new OcsConfig(conf, confstruct, langconfig, presencenode, username);
        }

        /// <summary>
        /// Returns null when the connection is closed, when no row comes back, or when the first
        /// value is null or empty. Otherwise it cuts at '@' and removes the scheme, so
        /// "sip:abc@host" gives "sip:abc" and then "abc".
        /// </summary>
        private string LoadFromOcsUsr() {
            MsSqlHandler sqlHandler = GetArgument<MsSqlHandler>();
            if (sqlHandler.IsOpen) {
                string[] sipurls = sqlHandler.Request(ReadUser(), Parse);
                if (sipurls.Length > 0 && !string.IsNullOrEmpty(sipurls[0])) {
                    return sipurls[0].Split('@')[0].Replace("sip:", "");
                }
            }
            return null;
        }

        /// <summary>
        /// Puts the logged-in user's numeric id straight into the SQL text, so the query reads only
        /// that user's row.
        /// </summary>
        private Statement ReadUser() {
            User user = GetArgument<ZUserSource>().LoggedIn;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT sip_uri FROM ocs_usr WHERE usr_id = " + user.Id + ";");
            return new Statement(sb);
        }

        /// <summary>
        /// A NULL sip_uri maps to null, and LoadFromOcsUsr treats that the same as no result.
        /// </summary>
        private string Parse(System.Data.Common.DbDataReader reader) {
            if (!(reader.GetValue(0) is DBNull)) {
                return reader.GetString(0);
            }
            return null;
        }
    }
}
