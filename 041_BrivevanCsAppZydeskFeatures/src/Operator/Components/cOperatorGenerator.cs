/*
 * Builds the operator generator and then keeps Broadworks-specific behaviour in step with the call
 * center. Init creates a call controller that goes through the GateKeeper, wrapped by a
 * BroadTouch-based controller when the phone type is Cdcm. It passes this controller, with the
 * providers, formatter config, presence manager and localized mask text, to OperatorGenerator. It
 * also hooks the CallCenter loader's Initialized event and subscribes to updates for the user's
 * own DN. When the call center arrives, it is stored in callCenter and four Exposing handlers are
 * attached that can cancel voice mail, pick, forward and do-not-disturb for Broadworks users
 * lacking the matching service. Both that event and own-user updates set the call center's
 * mobile-user flag from a stored procedure lookup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Config;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Ini.Components;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX.Broadworks;
using Brivevan.Cs.Mod.Operator.PBX.Unfied;
using Brivevan.Cs.Mod.Operator.PBX.Unified;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Mod.User;

using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    using GateKeeper = Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper;
    public class cOperatorGenerator : FeatureComponent<Mod.Operator.OperatorGenerator>
    {
        /// <summary>
        /// Set to true once the free-seating mobile check has run, so repeated free-seating updates
        /// do not query again. An update that is not free seating resets it to false, which re-arms
        /// the check.
        /// </summary>
        bool OwnUserFreeSeating { get; set; } = false;
        CallCenterUserProvider callcenteruserprovider;
        ConfReader confReader;
        UserBaseProvider userBaseProvider;
        /// <summary>
        /// Stays null until CallCenterInitialized assigns it. OwnOperatorUserEvent returns early
        /// while it is null, and the Exposing handlers are only attached at the moment it is
        /// assigned.
        /// </summary>
        private CallCenter callCenter = null;
        BroadworksServiceProvider bw_userserviceprovider;
        public cOperatorGenerator() : base(FeatureLicense.Operator, FeatureLicense.CallAction)
        {
            RequireLoginComponent<ZydeskUserConfig, cZydeskUserConfig>();
            RequireFeatureComponent<Brivevan.Cs.Mod.Operator.ISecurityProvider, Components.cSecurityProvider>();
            RequireFeatureComponent<StringFormatter.Config.Config, cConfig>();
            RequireFeatureComponent<OperatorConfig, cOperatorConfig>();
            RequirePreComponent<Controller.Controller, cController>();
            RequirePreComponent<IniData, cIniData>();
            RequirePreComponent<MiscData, cMiscData>();
            RequireFeatureComponent<CallCenterUserProvider, cCallCenterUserProvider>();
            RequireBackendComponent<Language.Config.LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<ConfReader, cConfReader>();
            RequireFeatureComponent<Mod.Operator.PBX.Broadworks.BroadworksServiceProvider, cBroadWorksServiceProvider>();
            RequireBackendComponent<UserPbxProvider, cUserPbxProvider>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireFeatureComponent<BroadTouch, cBroadTouch>();
            RequireBackendComponent<GateKeeper, cGateKeeperPersistent>();
            RequireFeatureComponent<GateKeeperPresenceManager, cGateKeeperPresenceManager>();
        }

        protected override void Init(out Mod.Operator.OperatorGenerator data)
        {
            Brivevan.Cs.Mod.Operator.ISecurityProvider securityProvider = GetArgument<Brivevan.Cs.Mod.Operator.ISecurityProvider>();
            StringFormatter.Config.Config config = GetArgument<StringFormatter.Config.Config>();
            callcenteruserprovider = GetArgument<CallCenterUserProvider>();
            userBaseProvider = GetArgument<UserBaseProvider>();
            confReader = GetArgument<ConfReader>();



            GateKeeperPresenceManager presenceManager = GetArgument<GateKeeperPresenceManager>();

            // The GateKeeper controller is the default for every phone type; only Cdcm adds the
            // wrapper below.
            ICallController callController = new Brivevan.Cs.Mod.Operator.PBX.Unified.CallControlViaGateKeeper(GetArgument<GateKeeper>());
            if (GetArgument<UserPbxProvider>().PhoneType == Brivevan.Cs.Mod.User.InnerTypes.PhoneType.Cdcm)
            {
                // The BroadTouch controller receives the GateKeeper controller as its inner
                // controller rather than replacing it.
                callController = new Brivevan.Cs.Mod.Operator.PBX.Broadworks.CallControllerViaBtbc(callController, GetArgument<BroadTouch>());
            }
            data = new Mod.Operator.OperatorGenerator(callcenteruserprovider, userBaseProvider, config, securityProvider, presenceManager, callController, GetArgument<Language.Config.LanguageConfig>().EntryString(LanguageIdentifiers.operator_mask_text));
            GetArgument<Controller.Controller>().GetLoader<CallCenter>().Initialized += CallCenterInitialized;
            // Updates for the user's own DN are routed to OwnOperatorUserEvent; this is how
            // free-seating changes reach the mobile-user flag.
            data.Subscribe(userBaseProvider.OwnUser.Dn, OwnOperatorUserEvent);
            // Read only by bw_HasService, which runs from the Exposing handlers.
            bw_userserviceprovider = GetArgument<BroadworksServiceProvider>();
        }

        private void OwnOperatorUserEvent(OperatorUser operatoruser)
        {
            // Updates that arrive before the call center is initialized are dropped, logging
            // included; in that case CallCenterInitialized sets the mobile flag from the logged-in
            // user's Id.
            if (callCenter is null) return;
            UserBaseProvider userBaseProvider = GetArgument<UserBaseProvider>();
            int realOwnUserId = userBaseProvider.OwnUser.Id; //for freeseating we need to send the original account, not the host!
            // For example, the first update with IsFreeSeating true and the flag false queries and
            // sets the flag to true. A second such update takes the else branch and keeps it true
            // without a query. An update with IsFreeSeating false, or a null update, sets the flag
            // to false, so the next free-seating update queries again.
            if (operatoruser != null && operatoruser.IsFreeSeating && !OwnUserFreeSeating)
            {
                // If the DN cannot be resolved, realOwnUserId stays the logged-in user's Id, and
                // the mobile check runs for that account.
                if (callCenter.SolveFromDn(operatoruser.UserDn, out CallCenterUser callCenterUser))
                {
                    realOwnUserId = callCenterUser.Base.Id;
                }
                bool isMobile = IsBroadWorksMobile(realOwnUserId);
                callCenter.SetIsMobileUser(isMobile);
                Log.LogOkLowLevel(logId, $"OperatorGenerator_FreeSeatingInitialized, id = {realOwnUserId}, IsBroadWorksMobile = {isMobile}");
                OwnUserFreeSeating = true;
            }
            else
            {
                OwnUserFreeSeating = operatoruser?.IsFreeSeating ?? false;
            }
            // Broadworks users get the free-seating fields in the log line; other PBX types get
            // only the phone-state fields.
            if (operatoruser != null && operatoruser.PbxType == Mod.Operator.PBX.Pbx.Broadworks)
            {
                Log.LogOkLowLevel(logId, $"Own user is freeseating: {operatoruser?.OfficePhone?.IsFreeSeating} on host: {operatoruser?.OfficePhone?.FreeSeatingHost}  phonestate: {operatoruser?.OfficePhone?.PhoneState} hasPhoneControl: {operatoruser?.OfficePhone?.HasCallControl}  hasActiveCall: {operatoruser?.OfficePhone?.HasActiveCall} totalCalls: {operatoruser?.OfficePhone?.CallCount} isForwarded: {operatoruser?.OfficePhone?.IsForwarded}");

            }
            else if (operatoruser != null)
            {
                Log.LogOkLowLevel(logId, $"phonestate: {operatoruser?.OfficePhone?.PhoneState} hasPhoneControl: {operatoruser?.OfficePhone?.HasCallControl}  hasActiveCall: {operatoruser?.OfficePhone?.HasActiveCall} totalCalls: {operatoruser?.OfficePhone?.CallCount} isForwarded: {operatoruser?.OfficePhone?.IsForwarded}");
            }
        }

        private SqlCommand CreateGetBroadWorksServicesStatement(int uid)
        {
            SqlCommand command = new SqlCommand("sel_broadworks_mapped_usr_services")
            {
                CommandType = CommandType.StoredProcedure
            };

            command.Parameters.Add(new SqlParameter("usr_id", uid));

            return command;
        }

        private string ParseGetBroadWorksServices(DbDataReader reader)
        {
            return reader.GetString(0);
        }

        private void OperatorGenerator_FreeSeatingInitialized(object sender, System.EventArgs e)
        {
        }

        private int ToInt(string s)
        {
            int value = -1;
            int.TryParse(s, out value);
            return value;
        }

        /// <summary>
        /// Runs sel_broadworks_mapped_usr_services for the given id and reads column 0 of each row
        /// through ServiceParser. The result is true as soon as any value equals "Mobile Phone"
        /// exactly, with case and spaces as written. For example, rows "X" and "Mobile Phone" give
        /// true, and an empty result gives false.
        /// </summary>
        private bool IsBroadWorksMobile(int id)
        {
            MsSqlHandler sql = GetArgument<MsSqlHandler>();
            SqlCommand command = new SqlCommand("sel_broadworks_mapped_usr_services")
            {
                        CommandType = CommandType.StoredProcedure
                };
            command.Parameters.AddWithValue("@usr_id", id);
            string[] values = sql.Request<string>(command, ServiceParser);
                    
            foreach (string v in values)
            {
                if ("Mobile Phone" == v)
                {
                    Log.LogOkLowLevel(logId, $"IsBroadWorksMobile is true for {id}");
                    return true;
                }
            }
            Log.LogOkLowLevel(logId, $"IsBroadWorksMobile is false for {id}");
            return false;
        }

        /// <summary>
        /// Column 0 must hold a string, since DbDataReader.GetString does not convert other types
        /// or DBNull.
        /// </summary>
        private string ServiceParser(DbDataReader reader)
        {
            return reader.GetString(0);
        }

        /// <summary>
        /// Runs once the CallCenter loader finishes. It stores the instance for the other handlers,
        /// so callCenter must be assigned before any Exposing event can fire.
        /// </summary>
        private void CallCenterInitialized(object sender, ComponentEventArgs<CallCenter> e)
        {
            callCenter = e.Data;
            
            e.Data.ExposingDoNotDisturb += bw_Data_ExposingDoNotDisturb;
            e.Data.ExposingForward += bw_Data_ExposingForward;
            e.Data.ExposingPick += bw_Data_ExposingPick;
            e.Data.ExposingTransferToVoiceMail += bw_Data_ExposingTransferToVoiceMail;

            UserBaseProvider userBaseProvider = GetArgument<UserBaseProvider>();
            // This uses the logged-in user's own Id; a later free-seating update in
            // OwnOperatorUserEvent may recompute the flag for the resolved account.
            int id = userBaseProvider.OwnUser.Id;

            bool isMobile = IsBroadWorksMobile(id);
            e.Data.SetIsMobileUser(isMobile);
            Log.LogOkLowLevel(logId, $"bw_cOperatorGenerator_Initialized_BW, owner id = {id}, IsBroadWorksMobile = {isMobile} ");
        }

        private void bw_Data_ExposingTransferToVoiceMail(string userID, CancelEventArgs cancelEventArgs)
        {
            // If the user is unknown, the handler returns and leaves Cancel as it was. Voice mail
            // transfer is only offered when both the target and the own terminal are Broadworks.
            OperatorUser user = callCenter.GetOperatorUserFromId(userID);

            if (user == null) return;

            if (user.PbxType == Mod.Operator.PBX.Pbx.Broadworks && callCenter.OwnTerminal?.PbxType == user.PbxType)
            {
                // Either service is enough: a user with only ThirdPartyVoiceMail keeps the action.
                // The |= means this handler can add a cancel but never clears one set elsewhere.
                bool voicemail = bw_HasService(userID, BroadworksUserService.VoiceMail) || bw_HasService(userID, BroadworksUserService.ThirdPartyVoiceMail);
                cancelEventArgs.Cancel |= !voicemail;
            }
            else
            {
                // A non-Broadworks user, a null own terminal or a different PBX always cancels,
                // overwriting any earlier value.
                cancelEventArgs.Cancel = true;
            }
        }

        private void bw_Data_ExposingPick(string userId, CancelEventArgs cancelEventArgs)
        {
            // Only picks for the user's own call center entry are checked; picks for other users
            // pass through unchanged.
            if (userId == callcenteruserprovider.OwnCallCenterUser.UserID)
            {
                OperatorUser user = callCenter.GetOperatorUserFromId(userId);

                if (user == null) return;


                if (user.PbxType == Mod.Operator.PBX.Pbx.Broadworks)
                {
                    // For a Broadworks own user, pick requires the MobilePhone service on the own
                    // user's entry.
                    cancelEventArgs.Cancel |= !bw_HasService(callcenteruserprovider.OwnCallCenterUser.UserID, BroadworksUserService.MobilePhone);
                }
            }
        }

        private void bw_Data_ExposingForward(string userID, CancelEventArgs cancelEventArgs)
        {
            OperatorUser user = callCenter.GetOperatorUserFromId(userID);
            if (user == null) return;

            if (user.PbxType == Mod.Operator.PBX.Pbx.Broadworks)
            {
                // A Broadworks user without CallForwarding loses the forward action; other PBX
                // types are left unchanged.
                cancelEventArgs.Cancel |= !bw_HasService(userID, BroadworksUserService.CallForwarding);
            }
        }

        private void bw_Data_ExposingDoNotDisturb(string userID, CancelEventArgs cancelEventArgs)
        {
            OperatorUser user = callCenter.GetOperatorUserFromId(userID);
            if (user == null) return;

            if (user.PbxType == Mod.Operator.PBX.Pbx.Broadworks)
            {
                // A Broadworks user without DoNotDisturb loses the DND action; other PBX types are
                // left unchanged.
                cancelEventArgs.Cancel |= !bw_HasService(userID, BroadworksUserService.DoNotDisturb);
            }
        }

        private bool bw_HasService(string userId, BroadworksUserService service)
        {
            // This resolves the PBX user id to a call center user and asks the service provider
            // using its base Id. An id that cannot be resolved yields false, which the Exposing
            // handlers turn into a cancel.
            if (callcenteruserprovider.SolveFromPBXId(userId, out CallCenterUser user))
            {
                return bw_userserviceprovider.HasService(user.Base.Id, service);
            }
            return false;
        }

        /// <summary>
        /// Used as the log source for every Log call in this class.
        /// </summary>
        static string logId = "cCallGenerator";
    }
}
