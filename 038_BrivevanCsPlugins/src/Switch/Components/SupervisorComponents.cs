/*
 * Builds the supervisor window for the Switch plugin. cSupervisor declares its dependencies in the
 * constructor, and Init pulls them back. Init then asks the database which users share queues with
 * the signed-in user and hands that user list, together with the dependencies, to a new
 * SupervisorMainWindow. SupervisorLanguage supplies the window's texts from the language
 * configuration, each with an English default. The user query runs once, during Init, so the
 * window gets the list as it stood at that moment.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Config;
using Brivevan.Cs.App.Zydesk.Features.Gant.Config;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Mod.Switch.Supervisor;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Common.Chat.Interface;
using Brivevan.Cs.Lib.NAudioManager;
using Brivevan.Cs.Lib.Net.GateKeeper;
using StateMachine;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using GateKeeperTypes = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.StatusType;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using GateKeeper = Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Feature component whose data is the supervisor window, created by Init through its out
    /// parameter.
    /// </summary>
    public class cSupervisor : FeatureComponent<SupervisorMainWindow>
    {
        private MsSqlHandler MsSqlHandler { get; set; }

        private UserBaseProvider UserBaseProvider { get; set; }

        private StateMachine.StateMachine StateMachine { get; set; }

        private LanguageConfig LanguageConfig { get; set; }

        private GateKeeper gateKeeper = null;

        /// <summary>
        /// Each Require call pairs a dependency type with the component that provides it. Init
        /// fetches all six of these types with GetArgument, so any type added to Init also has to
        /// be registered here.
        /// </summary>
        public cSupervisor()
            : base()
        {
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireBackendComponent<UserBaseProvider, Brivevan.Cs.App.Zydesk.Features.User.Components.cUserBaseProvider>();
            RequireBackendComponent<LanguageConfig, Brivevan.Cs.App.Zydesk.Features.Language.Components.cLanguageConfig>();
            RequireFeatureComponent<ISecurityProvider, Brivevan.Cs.App.Zydesk.Features.Operator.Components.cSecurityProvider>();
            RequireBackendComponent<GateKeeper, Brivevan.Cs.App.Zydesk.Components.cGateKeeperPersistent>();
        }

        /// <summary>
        /// Shared by all instances. It maps each result row to the string in its first column,
        /// which Init treats as a user DN.
        /// </summary>
        private static DataParser<string> parseStringUser = new DataParser<string>((reader) => reader.GetString(0));

        /// <summary>
        /// DN of the signed-in user. It is both the stored procedure argument and the value removed
        /// from the returned list.
        /// </summary>
        private string ownDn;

        private ISupervisorLanguage supervisorLang;

        private ISecurityProvider securityProvider;

        /// <summary>
        /// Dependencies are fetched first because the later steps need them: supervisorLang is
        /// built from LanguageConfig, and ownDn is read from UserBaseProvider.
        /// </summary>
        protected override void Init(out SupervisorMainWindow data)
        {
            StateMachine = GetArgument<StateMachine.StateMachine>();
            MsSqlHandler = GetArgument<MsSqlHandler>();
            UserBaseProvider = GetArgument<UserBaseProvider>();
            LanguageConfig = GetArgument<LanguageConfig>();
            this.gateKeeper = GetArgument<GateKeeper>();

            supervisorLang = new SupervisorLanguage(LanguageConfig);
            securityProvider = GetArgument<ISecurityProvider>();
            // The null-conditional chain sets ownDn to null instead of throwing when there is no
            // provider or no own user.
            ownDn = UserBaseProvider?.OwnUser?.Dn;

            // Calls the stored procedure by name with one NVarChar parameter, p_dn, set to the own
            // DN.
            SqlCommand queueUsersCommand = new SqlCommand("switch_zydesk_users_sharing_queues");
            queueUsersCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter dnParam = new SqlParameter("p_dn", SqlDbType.NVarChar);
            dnParam.Value = ownDn;
            queueUsersCommand.Parameters.Add(dnParam);
            // The Where and Select steps are deferred and only run when the List below is built.
            // For example, result rows "u1", "u2" and the own DN give two lookups. Any DN whose
            // UserBase reports IsEmpty is then dropped, so the window receives only resolvable
            // users other than the signed-in one.
            var users = MsSqlHandler.Request(queueUsersCommand, parseStringUser)
                .Where((dn) => dn != ownDn)
                .Select((dn) => UserBaseProvider.GetUserBaseFromDn(dn))
                .Where((user) => !user.IsEmpty);
            // The query result is copied into a new List here, and the window gets that list plus
            // the dependencies fetched above.
            data = new SupervisorMainWindow(StateMachine, MsSqlHandler, UserBaseProvider, gateKeeper, new List<UserBase>(users), supervisorLang, securityProvider);
        }
    }

    /// <summary>
    /// Exposes the supervisor texts as properties. Every getter is expression-bodied, so nothing is
    /// cached and each read calls EntryString again.
    /// </summary>
    public class SupervisorLanguage : ISupervisorLanguage
    {
        private LanguageConfig languageConfig = null;

        public SupervisorLanguage(LanguageConfig languageConfig)
        {
            this.languageConfig = languageConfig;
        }

        /// <summary>
        /// Each call passes a language identifier and the English text that serves as its default
        /// entry.
        /// </summary>
        public string WindowTitle => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorTitle, "Supervisor");
        public string DefaultFilterString => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorFilterFilter, "Filter Agents");
        public string FilterAllAgents => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorFilterMenuAllAgents, "All Agents");
        public string FilterActiveAgents => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorFilterMenuActiveAgents, "Active");
        public string FilterSameQueueAgents => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorFilterMenuSameQueueAgents, "Same Queues");
        public string FilterInactiveAgents => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorFilterMenuInactiveAgents, "Inactive");
        public string ColumnHeaderName => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorTableHeaderName, "Name");
        public string ColumnHeaderStatus => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorTableHeaderStatus, "Status");
        public string ColumnHeaderTalkTime => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorTableHeaderTalkTime, "Talking Time");
        public string ColumnHeaderChannelInfo => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorTableHeaderChannelInfo, "Channel Info");
        public string StartSpyingButton => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorButtonListen, "Listen");
        public string StopSpyingButton => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorButtonLeave, "Leave");
        public string ListenButton => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorButtonMenuListen, "Listen");
        public string WhisperButton => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorButtonMenuWhisper, "Whisper");
        public string BargeInButton => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorButtonMenuBargeIn, "Barge In");
        public string AgentViewTitle => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorAgentViewTabHeader, "Agent");
        public string ActiveChannelViewTitle => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorChannelInfoViewTabHeader, "Channel Info");
        public string CannotHearYouWaring => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorWarningIncommingCAnnotHearYou, "Can not hear you.");
        public string CanHearYouWaring => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorWarningIncommingCAnHearYou, "Can hear you!");
        /// <summary>
        /// The status texts reuse the state machine's identifiers. Active and Busy read the same
        /// identifier and therefore resolve to the same text, and WrapUp reads the operator wrap-up
        /// title.
        /// </summary>
        public string Idle => languageConfig.EntryString(LanguageIdentifiers.StateMachineStatusAvailable, "idle");
        public string Active => languageConfig.EntryString(LanguageIdentifiers.StateMachineStatusBusy, "Busy");
        public string Standby => languageConfig.EntryString(LanguageIdentifiers.StateMachineStatusReserved, "Standby");
        public string WrapUp => languageConfig.EntryString(LanguageIdentifiers.SwitchOperatorTitleWrapup, "Wrapup");
        public string Offline => languageConfig.EntryString(LanguageIdentifiers.StateMachinePhraseOffline, "Offline");
        public string Busy => languageConfig.EntryString(LanguageIdentifiers.StateMachineStatusBusy, "Busy");
        public string Inactive => languageConfig.EntryString(LanguageIdentifiers.StateMachineStatusInactive, "Inactive");
        public string Unavailable => languageConfig.EntryString(LanguageIdentifiers.StateMachineStatusUnreachable, "Unreachable");
        public string Talking => languageConfig.EntryString(LanguageIdentifiers.StateMachineStatusTalking, "Talking");
        public string ShowOfflineAgents => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorFilterShowOffline, "Show offline agents");
        /// <summary>
        /// The default text contains a literal [name] placeholder, and nothing in this class
        /// substitutes it.
        /// </summary>
        public string LoginText => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorLoginText, "Login [name]");
        public string LogoutText => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorLogoutText, "Logout [name]");
        public string CannotLogOutActiveChannel => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorWarningCantLogoutChannel, "Cannot log out a busy agent.");
        public string NotAllowed => languageConfig.EntryString(LanguageIdentifiers.SwitchSupervisorButtonMenuUnavailableInfo, "Not allowed");
    }
}
