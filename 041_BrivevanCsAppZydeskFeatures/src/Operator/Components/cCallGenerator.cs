/*
 * Builds the operator's call-control stack for whichever PBX the user is on, and for BroadWorks
 * also decides which call-center actions each user may be offered. Init reads the PBX type, builds
 * a matching event provider and call controller, wraps them in an OperatorGenerator, and then
 * listens for that generator's free-seating event. On BroadWorks it also subscribes to the
 * CallCenter loader; that handler stores the CallCenter in a field, hooks the four Exposing events
 * and sets the mobile-user flag. The free-seating handler relies on that stored CallCenter, so it
 * does nothing until the BroadWorks CallCenter has been initialized.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components {
    using System;
    using System.Text;
    using System.Data;
    using System.Data.SqlClient;
    
    
    /// <summary>
    ///A component for the cCallGenerator class.
    ///</summary>
    public class cCallGenerator : Controller.FeatureComponent<Mod.Operator.OperatorGenerator> {
        
        /// <summary>
        /// Set only by the BroadWorks CallCenter Initialized handler, so it stays null on
        /// GenericSip and Cisco setups, and the free-seating and Exposing handlers depend on it.
        /// </summary>
        private CallCenter callCenter = null;

        /// <summary>
        /// Assigned only on the BroadWorks R14 path, which is why TryPromptForPassword checks it
        /// for null before use.
        /// </summary>
        private Mod.Operator.PBX.Broadworks.CallController bw_callcontroller = null;

        private Mod.Operator.CallCenterUserProvider callcenteruserprovider = null;

        private Language.Config.LanguageConfig langconf = null;

        private Features.Operator.Config.BroadWorks broadWorksConfig = null;

        private Lib.Configuration.ConfReader confReader = null;

        private Mod.Operator.PBX.Broadworks.BroadworksServiceProvider bw_userserviceprovider = null;

        private Mod.Operator.OperatorGenerator operatorGenerator;

        private static string logId = "cCallGenerator";

        /// <summary>
        /// Both the Operator and CallAction licenses are passed to the base; each Require call
        /// names an argument that Init or a handler later fetches with GetArgument.
        /// </summary>
        public cCallGenerator() : 
                base(new FeatureLicense[] {
                        FeatureLicense.Operator,
                        FeatureLicense.CallAction}) {
            this.RequireLoginComponent<Zydesk.Config.ZydeskUserConfig, Zydesk.Components.cZydeskUserConfig>();
            this.RequireFeatureComponent<Mod.Operator.ISecurityProvider, cSecurityProvider>();
            this.RequireFeatureComponent<StringFormatter.Config.Config, StringFormatter.Components.cConfig>();
            this.RequireFeatureComponent<Features.Operator.Config.OperatorConfig, cOperatorConfig>();
            this.RequirePreComponent<Controller.Controller, Controller.Components.cController>();
            this.RequirePreComponent<Ini.IniData, Ini.Components.cIniData>();
            this.RequirePreComponent<Misc.MiscData, Misc.Component.cMiscData>();
            this.RequireFeatureComponent<Mod.Operator.CallCenterUserProvider, cCallCenterUserProvider>();
            this.RequireFeatureComponent<Mod.Presence.PresenceClient.PresenceDataProvider, Presence.Components.cPresenceDataProvider>();
            this.RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
            this.RequireBackendComponent<Lib.Configuration.ConfReader, Configuration.Components.cConfReader>();
            this.RequireFeatureComponent<Mod.Operator.PBX.Broadworks.BroadworksServiceProvider, cBroadWorksServiceProvider>();
            this.RequireFeatureComponent<CiscoBridgeEventProvider, cCiscoBridgeEventProvider>();
            this.RequireFeatureComponent<Mod.Operator.PBX.GenericSip.SipPresenceProvider, cSipPresenceProvider>();
            this.RequireBackendComponent<User.UserPbxProvider, User.Components.cUserPbxProvider>();
            this.RequireBackendComponent<Mod.User.UserBaseProvider, User.Components.cUserBaseProvider>();
            this.RequireBackendComponent<Lib.Data.Sql.MsSqlHandler, Zydesk.Components.cMsSqlHandler>();
            this.RequireFeatureComponent<Mod.Presence.BroadWorksPresence.BroadTouch, Presence.Components.cBroadTouch>();
        }
        
        /// <summary>
        /// Picks the call controller and event provider from up.Pbx: BroadWorks, GenericSip, or any
        /// other value, which falls to the Cisco branch. All three branches set both locals before
        /// the generator is built.
        /// </summary>
        protected override void Init(out Mod.Operator.OperatorGenerator data) {
            Zydesk.Config.ZydeskUserConfig zcfg = GetArgument<Zydesk.Config.ZydeskUserConfig>();
            Mod.Operator.ISecurityProvider security = GetArgument<Mod.Operator.ISecurityProvider>();
            StringFormatter.Config.Config sfcfg = GetArgument<StringFormatter.Config.Config>();
            callcenteruserprovider = GetArgument<Mod.Operator.CallCenterUserProvider>();
            confReader = GetArgument<Lib.Configuration.ConfReader>();

            Mod.Operator.IEventProvider evtprov = null;
            Mod.Operator.ICallController callController = null;

            var up = GetArgument<User.UserPbxProvider>();
            var presenceProvider = GetArgument<Mod.Presence.PresenceClient.PresenceDataProvider>();

            switch (up.Pbx) {
                case Mod.Operator.PBX.Pbx.BroadWorks:
                    {
                        // The second argument to Read is true; the BroadWorks address, port,
                        // release, proxy and HTTPS settings below all come from this interfaces
                        // section.
                        var conf = confReader.Read<ConfInterfaces>("interfaces", true);
                        broadWorksConfig = GetArgument<Features.Operator.Config.OperatorConfig>().BroadWorks;
                        string password = broadWorksConfig.UserPassword;
                        langconf = GetArgument<Language.Config.LanguageConfig>();
                        Misc.MiscData miscData = GetArgument<Misc.MiscData>();
                        var iniData = GetArgument<Ini.IniData>();

                        var internetconfsec = Extension.GetInternetConfig(confReader);

                        var bwAddress = conf[ConfInterfaces.broadWorksAddress];
                        var bwPort = conf[ConfInterfaces.broadWorksPort];
                        // A client address overrides the main one, and the client port replaces
                        // the port together with it, even when the client port is empty.
                        if (!String.IsNullOrEmpty(conf[ConfInterfaces.broadWorksClientAddress])) {
                            bwAddress = conf[ConfInterfaces.broadWorksClientAddress];
                            bwPort = conf[ConfInterfaces.broadWorksClientPort];
                        }

                        // An exact, case-sensitive match on "R14" selects the direct controller.
                        // Any other release value, including a missing one, takes the proxy path.
                        if ("R14".Equals(conf[ConfInterfaces.broadWorksRelease]))
                        {
                            bw_callcontroller = new Mod.Operator.PBX.Broadworks.CallController(

                                bwAddress,
                                bwPort,
                                password,

                                conf[ConfInterfaces.broadWorksProxyAddress],
                                conf[ConfInterfaces.broadWorksProxyPort],

                                internetconfsec[Internet.internetProxyAddress],
                                ToInt(internetconfsec[Internet.internetProxyPort]),
                                internetconfsec[Internet.internetProxyUser],
                                internetconfsec[Internet.internetProxyPassword],

                                conf.AsBool[ConfInterfaces.useHttps],

                                iniData.BW_force_post, 
                                
                                iniData.BW_append_user);

                            // Initialization and the password prompt run only when an own
                            // call-center user exists. Otherwise the controller is used without
                            // being initialized with a user id.
                            if (!callcenteruserprovider.OwnCallCenterUser.IsEmpty)
                            {
                                TryPromptForPassword();
                                bw_callcontroller.Init(callcenteruserprovider.OwnCallCenterUser.UserID);
                            }
                            callController = bw_callcontroller;
                        }
                        else
                        {
                            // Non-R14 releases talk to BroadWorks through the configured proxy.
                            // The port is read as an int here, whereas the R14 constructor takes
                            // it as text.
                            callController = new Mod.Operator.PBX.Broadworks.CallControllerViaProxy(
                                conf[ConfInterfaces.broadWorksProxyAddress],
                                conf.AsInt[ConfInterfaces.broadWorksProxyPort],
                                 false
                                );

                            // BroadTouch phones get the proxy controller wrapped in a
                            // BroadTouch-aware controller, so the event provider below receives
                            // the wrapper.
                            if (up.PhoneType == Mod.User.InnerTypes.PhoneType.BroadTouch)
                            {
                                callController = new Mod.Operator.PBX.Broadworks.CallControllerViaBtbc(
                                    callController, GetArgument<Mod.Presence.BroadWorksPresence.BroadTouch>());
                            }
                        }

                        // On both the R14 and the non-R14 path the event provider shares the same
                        // callController instance that ends up in the generator.
                        evtprov = new Mod.Operator.PBX.Broadworks.BroadworksEventProvider(
                            presenceProvider,
                            callController,
                            callcenteruserprovider);

                        bw_userserviceprovider = GetArgument<Mod.Operator.PBX.Broadworks.BroadworksServiceProvider>();

                        // init of broadworks specific functionality
                        GetArgument<Controller.Controller>().GetLoader<CallCenter>().Initialized += new Lib.Controller.ComponentEventHandler<CallCenter>(bw_cOperatorGenerator_Initialized_BW);

                        var userprovider = GetArgument<Mod.User.UserBaseProvider>();
                        var handler = GetArgument<Lib.Data.Sql.MsSqlHandler>();
                        // Fetches the service names mapped to the logged-in user, one string per
                        // row from column 0, to decide whether free seating is possible.
                        var services = handler.Request(CreateGetBroadWorksServicesStatement(userprovider.OwnUser.Id), ParseGetBroadWorksServices);
                        var canFreeSeating = false;

                        // Free seating is enabled only if some service is named exactly "Hoteling
                        // Guest". The loop stops at the first match and an empty result leaves it
                        // false.
                        foreach (var service in services)
                        {
                            if ("Hoteling Guest" == service)
                            {
                                canFreeSeating = true;
                                break;
                            }
                        }
                        callController.CanFreeSeating = canFreeSeating;
                        Lib.Data.Log.LogOkLowLevel(logId, String.Format("Init. canFreeSeating set to {0}", canFreeSeating));
                    }
                    break;

                case Mod.Operator.PBX.Pbx.GenericSip:
                    evtprov = GetArgument<Mod.Operator.PBX.GenericSip.SipPresenceProvider>();
                    callController = new Mod.Operator.PBX.GenericSip.SipCallController.SipCallController();
                    break;

                default:
                    // The Cisco branch takes its event provider from the bridge component rather
                    // than constructing one.
                    Mod.Operator.IEventProvider provider = GetArgument<CiscoBridgeEventProvider>().EventProvider;
                    string failoverlist = Extension.GetInterfacesConfig(confReader)[ConfInterfaces.cucmFailoverWhiteList];
                    string[] failoverarr = failoverlist != null ? failoverlist.Split(',') : new string[0];

                    var liconf = Extension.GetInterfacesConfig(GetArgument<Lib.Configuration.ConfReader>());
                    string address = liconf[ConfInterfaces.ciscoUserProxyAddress];

                    callController = new Mod.Operator.PBX.Cisco.CallController(
                        address, 
                        false);
                    evtprov = provider;
                    break;
            }

            // Every branch feeds the same constructor, so the generator itself does not depend on
            // the PBX type.
            data = new Mod.Operator.OperatorGenerator(
                callcenteruserprovider,
                sfcfg,
                security,
                evtprov,
                callController);
            // Kept so that OwnTerminal can later reach the subscription handler.
            operatorGenerator = data;

            // Subscribed after the generator is fully built. The handler exits early unless the
            // BroadWorks CallCenter has already been stored.
            operatorGenerator.FreeSeatingInitialized += OperatorGenerator_FreeSeatingInitialized;
        }

        /// <summary>
        /// Builds the stored-procedure call that lists a user's mapped BroadWorks services.
        /// </summary>
        private SqlCommand CreateGetBroadWorksServicesStatement(int uid)
        {
            SqlCommand cmd = new SqlCommand("sel_broadworks_mapped_usr_services");
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter("usr_id", uid));
            return cmd;
        }

        /// <summary>
        /// Row parser for the service query: the service name is the first column.
        /// </summary>
        private string ParseGetBroadWorksServices(System.Data.Common.DbDataReader reader)
        {
            return reader.GetString(0);
        }

        /// <summary>
        /// When the own terminal is actively free-seating on another host, the mobile check uses
        /// that host user's id; otherwise it uses the operator's own id. The result replaces the
        /// CallCenter's mobile flag.
        /// </summary>
        void OperatorGenerator_FreeSeatingInitialized(object sender, EventArgs e)
        {
            if (callCenter == null) return;
            var userprovider = GetArgument<Mod.User.UserBaseProvider>();
            int id = userprovider.OwnUser.Id;

            var terminal = OwnTerminal(callCenter);
            // Every link is null-checked, because the terminal or its FreeSeating data may be
            // absent before subscriptions arrive.
            if (terminal != null && terminal.FreeSeating != null && terminal.FreeSeating.Active)
            {
                var hostuser = terminal.FreeSeating.HostUserId;
                Mod.Operator.CallCenterUser callcenteruser;
                // An unresolved host user keeps the operator's own id.
                if (callcenteruserprovider.SolveFromPBXId(hostuser, out callcenteruser))
                    id = callcenteruser.Base.Id;
            }

            bool isMobile = IsBroadWorksMobile(id);
            callCenter.SetIsMobileUser(isMobile);

            Lib.Data.Log.LogOkLowLevel(logId, String.Format("OperatorGenerator_FreeSeatingInitialized, id = {0}, IsBroadWorksMobile = {1}", id, isMobile));
        }

        /// <summary>
        /// Turns the proxy port text into an int without throwing on empty or malformed text.
        /// </summary>
        private int ToInt(string s)
        {
            int i = -1;
            int.TryParse(s, out i);
            return i;
        }

        /// <summary>
        /// Queries the mapped services for the given id and returns true as soon as one is named
        /// exactly "Mobile Phone". No rows, or no match, gives false. Each call runs a fresh query.
        /// </summary>
        private bool IsBroadWorksMobile(int id)
        {
            var handler = GetArgument<Lib.Data.Sql.MsSqlHandler>();

            SqlCommand cmd = new SqlCommand("sel_broadworks_mapped_usr_services");
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@usr_id", id);
            var cachedservices = handler.Request(cmd, ServiceParser);

            foreach (var service in cachedservices)
            {
                if ("Mobile Phone" == service)
                {
                    Lib.Data.Log.LogOkLowLevel(logId, String.Format("IsBroadWorksMobile is true for {0}", id));
                    return true;
                }
            }

            Lib.Data.Log.LogOkLowLevel(logId, String.Format("IsBroadWorksMobile is false for {0}", id));
            return false;
        }

        private string ServiceParser(System.Data.Common.DbDataReader reader)
        {
            return reader.GetString(0);
        }

        /// <summary>
        /// Keeps asking until the controller has a non-empty password and can fetch the user
        /// profile. Choosing anything other than OK in the dialog leaves the loop, so startup
        /// continues with call control unverified.
        /// </summary>
        void TryPromptForPassword() {
            if (bw_callcontroller != null) {
                bw_callcontroller.Init(callcenteruserprovider.OwnCallCenterUser.UserID);

                bool first = true;

                while (String.IsNullOrEmpty(bw_callcontroller.Password) || !bw_callcontroller.CanGetProfile()) {
                    // The error box is skipped on the first pass, so it appears only after an
                    // entered password has failed the profile check.
                    if (!first)
                        Mod.Form.MdiMessageBox.Show(langconf.EntryString(Language.LanguageIdentifiers.operator_startup_error_invalid_password_entered), langconf.EntryString(Language.LanguageIdentifiers.error));
                    first = false;

                    PasswordPrompt prompt = new PasswordPrompt(
                    langconf.EntryString(Language.LanguageIdentifiers.operator_startup_broadworks_password_prompt),
                    langconf.EntryString(Language.LanguageIdentifiers.operator_startup_broadworks_password_prompt_please_enter_your_broadworks_password),
                    langconf.EntryString(Language.LanguageIdentifiers.operator_startup_broadworks_password_prompt_disable_call_control),
                    langconf.EntryString(Language.LanguageIdentifiers.ok)
                    );

                    if (prompt.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                        string newPassword = prompt.Password;
                        // The new password is written to the BroadWorks config and saved before
                        // the controller uses it, so it persists for later sessions.
                        broadWorksConfig.UserPassword = newPassword;
                        broadWorksConfig.Save();
                        bw_callcontroller.Password = newPassword;
                    }
                    else
                        break;

                }
            }
        }

        /// <summary>
        /// Looks up the own user's subscription entry in the given CallCenter and returns null when
        /// there is none.
        /// </summary>
        private Mod.Operator.OperatorUser OwnTerminal(CallCenter e) {
            
            if (operatorGenerator.OperatorSubscriptionHandler().Get(e, callcenteruserprovider.OwnCallCenterUser.UserID) != null)
                return operatorGenerator.OperatorSubscriptionHandler().Get(e, callcenteruserprovider.OwnCallCenterUser.UserID);
            return null;
        }

        /// <summary>
        /// Runs once the CallCenter exists. From then on the free-seating handler can act, and each
        /// action the CallCenter is about to expose passes through a BroadWorks service check.
        /// </summary>
        private void bw_cOperatorGenerator_Initialized_BW(object sender, Lib.Controller.ComponentEventArgs<CallCenter> e) {
            callCenter = e.Data;
            
            e.Data.ExposingDoNotDisturb += new Mod.Operator.CallCenter.CallCenterCancelEventHandler(bw_Data_ExposingDoNotDisturb);
            e.Data.ExposingForward += new Mod.Operator.CallCenter.CallCenterCancelEventHandler(bw_Data_ExposingForward);
            e.Data.ExposingPick += new Mod.Operator.CallCenter.CallCenterCancelEventHandler(bw_Data_ExposingPick);
            e.Data.ExposingTransferToVoiceMail += new Mod.Operator.CallCenter.CallCenterCancelEventHandler(bw_Data_ExposingTransferToVoiceMail);

            var userprovider = GetArgument<Mod.User.UserBaseProvider>();
            int id = userprovider.OwnUser.Id;
            bool isMobile = IsBroadWorksMobile(id);
            // Sets the initial flag from the operator's own id.
            // OperatorGenerator_FreeSeatingInitialized may later overwrite it with a host user's
            // result.
            e.Data.SetIsMobileUser(isMobile);

            Lib.Data.Log.LogOkLowLevel(logId, String.Format("bw_cOperatorGenerator_Initialized_BW, owner id = {0}, IsBroadWorksMobile = {1} ", id, isMobile));
        }

        /// <summary>
        /// Voicemail transfer is offered without a service check when the user is known and
        /// voicemail is active. Otherwise it needs the VoiceMail service.
        /// </summary>
        private void bw_Data_ExposingTransferToVoiceMail(string userID, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            var user = callCenter.Get(userID);

            if (user == null || !user.VoicemailActive) {
                // Using |= means this handler can only add a veto, never clear one set by another
                // subscriber.
                cancelEventArgs.Cancel |= !bw_HasService(userID, Mod.Operator.PBX.Broadworks.BroadworksUserService.VoiceMail);
            }
        }

        /// <summary>
        /// The pick check applies only to the own user, who needs the MobilePhone service. Other
        /// users are never vetoed here.
        /// </summary>
        private void bw_Data_ExposingPick(string userID, System.ComponentModel.CancelEventArgs cancelEventArgs) {
            if (userID == callcenteruserprovider.OwnCallCenterUser.UserID)
                cancelEventArgs.Cancel |= !bw_HasService(userID, Mod.Operator.PBX.Broadworks.BroadworksUserService.MobilePhone);
        }

        private void bw_Data_ExposingForward(string userID, System.ComponentModel.CancelEventArgs cancelEventArgs) {
            cancelEventArgs.Cancel |= !bw_HasService(userID, Mod.Operator.PBX.Broadworks.BroadworksUserService.CallForwarding);
        }

        private void bw_Data_ExposingDoNotDisturb(string userID, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            cancelEventArgs.Cancel |= !bw_HasService(userID, Mod.Operator.PBX.Broadworks.BroadworksUserService.DoNotDisturb);
        }

        /// <summary>
        /// A PBX id that cannot be resolved to a call-center user counts as lacking the service, so
        /// the matching action is hidden.
        /// </summary>
        private bool bw_HasService(string userid, Mod.Operator.PBX.Broadworks.BroadworksUserService service) {
            Mod.Operator.CallCenterUser at;
            if (callcenteruserprovider.SolveFromPBXId(userid, out at)) {
                return bw_userserviceprovider.HasService(at.Base.Id, service);
            }
            return false;
        }
    }
}
