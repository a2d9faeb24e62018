using System;
using System.Collections.Generic;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;

namespace Brivevan.Cs.App.Zydesk.Components
{
    /// <summary>
    /// The one GateKeeper ("ClientManager") client of the program, made from the central
    /// configuration: the address in interfaces.zyMoGatekeeperUrl (e.g. tcp://host:port/cm), the
    /// server's public key in GateKeeperConfig and the TLS choice in ClientManager. The licence
    /// check logs in with it; it stays for the whole run and is closed with the application.
    /// </summary>
    public class cGateKeeperPersistent : BackendComponent<GateKeeper>
    {
        private const string logId = "cGateKeeperPersistent";

        private class Lang : GateKeeper.Lang
        {
            private readonly LanguageConfig langconf;
            public Lang(LanguageConfig langconf) { this.langconf = langconf; }
            public string Connected { get { return langconf.EntryString(LanguageIdentifiers.connectionstatus_connected, "Connected"); } }
            public string Disconnected { get { return langconf.EntryString(LanguageIdentifiers.connectionstatus_disconnected, "Disconnected"); } }
        }

        public cGateKeeperPersistent()
        {
            RequireBackendComponent<ConfReader, cConfReader>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out GateKeeper data)
        {
            ConfReader reader = GetArgument<ConfReader>();
            string uri = reader.GetInterfacesConfig()[ConfInterfaces.zyMoGatekeeperUrl];
            ConfSection<GateKeeperConfig> key = reader.GetGateKeeperConfig();
            ConfSection<ClientManager> cm = reader.GetClientManagerConfig();
            HashSet<string> validation = new HashSet<string>((cm[ClientManager.trustedSslValidation] ?? "").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries));
            Log.LogOkTopLevel(logId, "GateKeeper at " + uri);
            data = new GateKeeper(new Lang(GetArgument<LanguageConfig>()), uri, key[GateKeeperConfig.publicKeyPublicExponent], key[GateKeeperConfig.publicKeyModulus],
                !cm.AsBool.Read(ClientManager.useSslTrustedPort, false), null, validation);
        }
    }

    /// <summary>
    /// Closes the GateKeeper connection when the application closes.
    /// </summary>
    public class cGateKeeper : BackendComponent<cGateKeeper>
    {
        public cGateKeeper()
        {
            RequirePreComponent<Controller.Controller, cController>();
            RequireBackendComponent<GateKeeper, cGateKeeperPersistent>();
        }

        protected override void Init(out cGateKeeper data)
        {
            GateKeeper gatekeeper = GetArgument<GateKeeper>();
            GetArgument<Controller.Controller>().ApplicationClose += (s, e) => gatekeeper.Disconnect();
            data = this;
        }
    }

    /// <summary>
    /// Shows the GateKeeper connection in the status bar's connection list, where it can be
    /// reconnected.
    /// </summary>
    public class cGateKeeperPersistentState : FeatureComponent<cGateKeeperPersistentState>
    {
        public cGateKeeperPersistentState()
        {
            RequireBackendComponent<GateKeeper, cGateKeeperPersistent>();
            RequireFeatureComponent<ConnectionStatus, cConnectionStatus>();
        }

        protected override void Init(out cGateKeeperPersistentState data)
        {
            GetArgument<ConnectionStatus>().RegisterConnection(GetArgument<GateKeeper>());
            data = this;
        }
    }
}
