/*
 * Creates the ZyGo presence data provider that the Jabber, Lync, Sametime and chat presence
 * components build on. Init takes the ZyGo address and port from the interfaces config, resets
 * both if either is invalid, and then lets ini values override each one separately. It wraps the
 * language config in a Lang adapter for the provider's connection texts and registers the provider
 * with ConnectionStatus. It also disconnects the provider when the Controller raises
 * ApplicationClose.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Ini.Components;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using WinForms = System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Lib.Data;


namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using ConnectionStatus = Brivevan.Cs.App.Zydesk.Features.MainForm.ConnectionStatus;
    public class cPresenceDataProvider : FeatureComponent<PresenceDataProvider>
    {
        /// <summary>
        /// Source name used for this component's log entries.
        /// </summary>
        static string logId = "PresenceDataProvider";

        /// <summary>
        /// Adapts LanguageConfig to the provider's Lang interface; each property getter looks up
        /// its language entry when read.
        /// </summary>
        class Lang : PresenceDataProvider.Lang
        {
            private Language.Config.LanguageConfig langconf;

            public Lang(Language.Config.LanguageConfig langconf)
            {
                this.langconf = langconf;
            }

            string PresenceDataProvider.Lang.ConnectionDescription
            {
                get { return langconf.EntryString(LanguageIdentifiers.presence_server_description); }
            }

            string PresenceDataProvider.Lang.Connected
            {
                get { return langconf.EntryString(LanguageIdentifiers.connectionstatus_connected); }
            }

            string PresenceDataProvider.Lang.Disconnected
            {
                get { return langconf.EntryString(LanguageIdentifiers.connectionstatus_disconnected); }
            }
        }


        internal cPresenceDataProvider()
            : base(FeatureLicense.Time, FeatureLicense.CallAction)
        {

            this.RequireFeatureComponent<PresenceClient, cPresenceClient>();
            this.RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
            this.RequireFeatureComponent<ConnectionStatus, cConnectionStatus>();

            this.RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
            this.RequirePreComponent<IniData, cIniData>();
            this.RequirePreComponent<Controller.Controller, cController>();
            this.RequireBackendComponent<Lib.Configuration.ConfReader, Configuration.Components.cConfReader>();
        }

        protected override void Init(out PresenceDataProvider data)
        {
            var iniData = GetArgument<IniData>();
            var langconf = GetArgument<Language.Config.LanguageConfig>();

            var presenceClient = GetArgument<PresenceClient>();
            var controller = GetArgument<Controller.Controller>();

            // Subscribed before the provider exists; the handler reads TData only when the
            // application closes.
            controller.ApplicationClose += controller_ApplicationClose;

            var confInterfaces = GetArgument<Lib.Configuration.ConfReader>().GetInterfacesConfig();

            var zygoAddress = confInterfaces[ConfInterfaces.zygoAddress];
            var zygoPort = confInterfaces.AsInt[ConfInterfaces.zygoPort];

            // Both values are reset together: for example, an empty address with port 5222 ends up
            // as address "" and port 0, and a valid address with port -1 also becomes "" and 0.
            if (string.IsNullOrEmpty(zygoAddress) || zygoPort < 0)
            {
                Log.LogWarningTopLevel(logId, @"ZyGo Presence not configured properly, using default values (no values)");
                zygoAddress = string.Empty;
                zygoPort = 0;
            }

            // Ini overrides run after the config check, so they take precedence and are used as
            // given; address and port are overridden separately.
            if (iniData.Has_ZYGO_Host)
                zygoAddress = iniData.ZYGO_Host;

            if (iniData.Has_ZYGO_Port)
                zygoPort = iniData.ZYGO_Port;

            data = new PresenceDataProvider(presenceClient, new Lang(langconf), zygoAddress, zygoPort);

            var connectionstatus = GetArgument<ConnectionStatus>();
            // Registering with ConnectionStatus lets the provider's connection state appear using
            // the Lang texts.
            connectionstatus.RegisterConnection(data);
        }

        void controller_ApplicationClose(object sender, EventArgs e)
        {
            // Logs the close before calling Disconnect on TData.
            Log.LogOkTopLevel(logId, "cPresenceDataProvider.controller_ApplicationClose");
            TData.Disconnect();
        }
    }
}
