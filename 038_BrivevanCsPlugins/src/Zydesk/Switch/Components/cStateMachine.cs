/*
 * Connects the switch state machine to the desktop client. Init resolves the dependencies declared
 * in the constructor, builds the StateMachine with this object as its source of localized refusal
 * texts, and hooks connection, call, queue, configuration, main-form and power events. From then
 * on the handlers do the work: login and logout register or drop six event-state providers, and
 * the first channel linked in a call starts one automatic directory search. Leaving work (exit,
 * inactive, offline or close) goes through a last-user-in-queue check that can veto it by dialog.
 * The fields firstchannel, forceClose and dataLastInactive carry state between these handlers, and
 * several handlers marshal to the UI thread before showing a form.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Configuration;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Plugins;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config.Components;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.Switch.GateKeeper;
using static Brivevan.Cs.Mod.Switch.StateMachine;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Zap;
using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Mod.User.Components;
using Brivevan.Cs.App.Zydesk.Features.Search.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// Implements IStateActionDescString so that the StateMachine built in Init can read its
    /// localized error descriptions from the language configuration held here.
    /// </summary>
    public class cStateMachine : FeatureComponent<IStateMachine>, IStateActionDescString
    {
        /// <summary>
        /// Default English notifier texts. Init overwrites all four with language entries, passing
        /// these same strings as the second argument to EntryString.
        /// </summary>
        private string notifier_pickup_manually = "Pickup manually";
        private string notifier_could_not_solve_phone_device = "Could not solve phone device";
        private string notifier_incoming_call_not_received = "Incoming call not received";
        private string notifier_incoming_call_not_connected = "Incoming call not connected";
        /// <summary>
        /// Gate for CheckNotifier. While it is false, a failed notifier result produces no
        /// pickup-manually dialog.
        /// </summary>
        private bool show_pick_error_enabled = false;
        /// <summary>
        /// Set by RemoteExit and cleared by each LoggedIn. While it is true, LoggedOut skips its
        /// logoff box, LastUserMonotoringQueues never cancels, and a multi-login prompt is replaced
        /// by the terminate notice.
        /// </summary>
        private bool forceClose = false;
        private const string logId = "StateMachine"; //Log identification for this class

        /// <summary>
        /// License module flags. They are computed once in Init and passed into the StateMachine;
        /// isServiceCenter also decides whether contact-center users get an autosearch.
        /// </summary>
        private bool isSwitch = false;
        private bool isServiceCenter = false;
        private bool isContactCenter = false;
        private bool iscontactuseragent = false; // HasModule(FeatureModule.contactAgentQueue) || HasModule(FeatureModule.contactAgentAgent)
        private bool isAdministrator = false;

        /// <summary>
        /// Read from the interface and user-proxy configuration in Init. An empty
        /// cucmFailoverPrefix or numberformatexpression turns the matching step of PrepareWithRegex
        /// into a pass-through.
        /// </summary>
        private string cucmFailoverPrefix = "";
        private string partition = "";
        private string numberformatexpression = "";

        /// <summary>
        /// Work state used when the user is connected without going Active: admins, no
        /// auto-connect, or after a multi-login Yes without auto-connect. Init sets it to Inactive
        /// when UseInactiveQueueCalls is set and to Offline otherwise.
        /// </summary>
        private SwitchUserWorkState admininactivetype = SwitchUserWorkState.Inactive;
        /// <summary>
        /// One-shot timer that closes an unanswered queue warning dialog. Init sets its interval to
        /// 30000 ms and turns AutoReset off.
        /// </summary>
        private System.Timers.Timer closeDialogTimer = new System.Timers.Timer();

        /// <summary>
        /// Queue configuration keyed by QueueName. It is filled once in Init and read when queues
        /// are created and when the last-user check skips personal queues.
        /// </summary>
        private Dictionary<string, ISwitchQueueUserConfigSubscription> queues;
        private UserProvider userprovider;
        private ZydeskForm mainform;
        private ILanguageConfig langconfig;
        private SwitchEventStateManager eventstatemanager;
        private SearchAccessor searchaccessor;
        
        /// <summary>
        /// Re-entry guard used by BeginShowPickupManually.
        /// </summary>
        private SingleMethodConstruct beginshowconstruct = new SingleMethodConstruct();

        /// <summary>
        /// Autolookup modes for forwarded calls and for direct calls. Init casts them from
        /// validated config integers 0 to 3.
        /// </summary>
        private CallAutoLookup autoLookupForwarded;
        private CallAutoLookup autoLookupDirect;

        private Brivevan.Cs.App.Zydesk.Controller.Controller controller;
        /// <summary>
        /// Last close action reported by LoggedOut. It starts as closing the application.
        /// </summary>
        private CloseAction closeaction = CloseAction.ACA_closeapplication;
        private Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config stringconfig;
        private ServerTime serverTime;

        /// <summary>
        /// First channel linked to the own user in the current call. Autosearch runs only while
        /// this is Empty, so one call triggers at most one search until a user-state change or a
        /// pick resets it.
        /// </summary>
        private SwitchChannel firstchannel = SwitchChannel.Empty;
        /// <summary>
        /// UTC time of the last leave that the user accepted or that needed no prompt. MinValue
        /// makes the first check fall outside both the 200 ms and the 2 s windows.
        /// </summary>
        private DateTime dataLastInactive = DateTime.MinValue;
        private ConnectionStatus connectionStatus;
        /// <summary>
        /// Unmonitored-queue dialog. It is kept so that a second one is not opened while the first
        /// is visible.
        /// </summary>
        private MdiMessageBox monitoredMessageBox;
        private IStateMachine statemachine;
        private LanguageConfig langconf;

        Brivevan.Cs.Mod.Switch.IConfig switchconfig;
        /// <summary>
        /// Last-user dialog opened by MessageBoxDialogShow. The timer handler and the power-mode
        /// handler close it.
        /// </summary>
        private MdiMessageBoxDialog queueWarningDialog;

        /// <summary>
        /// Reason the user is leaving. LastUserMonotoringQueues uses it to pick the warning text it
        /// appends to the prompt.
        /// </summary>
        private enum LeavingMonitoring
        {
            exit,
            inactive,
            offline
        }

        /// <summary>
        /// The underlying values 0 to 3 matter, because Init casts validated integers from the
        /// switch config straight to this enum.
        /// </summary>
        private enum CallAutoLookup
        {
            off,
            number,
            company,
            department
        }

        /// <summary>
        /// Lets BeginShowPickupManually post itself to the main form's thread.
        /// </summary>
        private delegate void BeginShowPickupManuallyDelegate(string msg);

        /// <summary>
        /// Declares the components this one depends on. Every type that Init later fetches with
        /// GetArgument is listed here.
        /// </summary>
        public cStateMachine()
            : base(FeatureLicense.ZydeskStandard, FeatureLicense.ZydeskProfessional, FeatureLicense.ZydeskCustom)
        {
            RequireFeatureComponent<ILanguageConfig, cILanguageConfig>();
            RequireFeatureComponent<Stringformatting, cStringformatting>();
            RequireFeatureComponent<CallStatusTranslator, cCallStatusTranslator>();
            RequireFeatureComponent<SystemInfo, cSystemInfo>();
            RequireFeatureComponent<Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig, cSwitchConfig>();
            RequireFeatureComponent<AudioConfig, Brivevan.Cs.App.Zydesk.Features.Plugins.Components.cAudioConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<SearchAccessor, cSearchAccessor>();
            RequireFeatureComponent<SwitchEventStateManager, cSwitchEventStateManager>();
            RequireBackendComponent<LanguageConfig, Brivevan.Cs.App.Zydesk.Features.Language.Components.cLanguageConfig>();
            RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, Brivevan.Cs.App.Zydesk.Controller.Components.cController>();
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireFeatureComponent<IZydeskForm, Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cIZydeskForm>();
            RequireBackendComponent<Brivevan.Cs.Lib.Configuration.ConfReader, Brivevan.Cs.App.Zydesk.Features.Configuration.Components.cConfReader>();
            RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config, Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig>();
            RequireFeatureComponent<ServerTime, Brivevan.Cs.App.Zydesk.Features.Plugins.Components.cServerTime>();
            RequireFeatureComponent<ConnectionStatus, Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cConnectionStatus>();
            RequireBackendComponent<ZydeskUserIdentifier, Brivevan.Cs.App.Zydesk.Components.cZydeskUserIdentifier>();
            RequireFeatureComponent<SipTrunkHandler, cSipTrunkHandler>(); 
        }

        /// <summary>
        /// Runs once. It resolves dependencies, reads configuration and license flags, creates the
        /// StateMachine returned through data, and subscribes the handlers of this class. Fields
        /// the handlers read, such as statemachine and queues, are assigned before the matching
        /// events are subscribed.
        /// </summary>
        protected override void Init(out IStateMachine data)
        {
            this.serverTime = this.GetArgument<ServerTime>();
            this.langconfig = this.GetArgument<ILanguageConfig>();

            this.langconf = this.GetArgument<LanguageConfig>();
            // Setup the DayOfWeek lettter for autosearch
            SwitchChannel.dayLetter = langconf.EntryString(LanguageIdentifiers.DayOfWeekLetter, "d");

            this.userprovider = this.GetArgument<UserProvider>();
            // The handlers need the concrete ZydeskForm for Load, BeginInvoke, Owner and
            // AddSystemMessage.
            this.mainform = this.GetArgument<IZydeskForm>() as ZydeskForm;
            this.searchaccessor = this.GetArgument<SearchAccessor>();
            this.eventstatemanager = this.GetArgument<SwitchEventStateManager>();

            // The three strings below feed PrepareWithRegex and BuildSubscriptionIdFromNumber. An
            // empty entry leaves the matching transform disabled.
            ConfReader cr = this.GetArgument<Brivevan.Cs.Lib.Configuration.ConfReader>();
            
            numberformatexpression = cr.GetInterfacesConfig()[ConfInterfaces.NumberFormatExpression];
            partition = cr.GetCiscoUserProxyConfig()[CiscoUserProxy.Partition];
            cucmFailoverPrefix = cr.GetInterfacesConfig()[ConfInterfaces.cucmFailoverPrefix];

            // Values out of range fall back to off. Example: 2 maps to company, while 7 becomes 0
            // and maps to off.
            int autoLookupSetting = this.GetArgument<Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig>().Behaviour.AutolookupForwardedCalls.Value;
            if (autoLookupSetting < 0 || autoLookupSetting > 3) {
                autoLookupSetting = 0;   // Default to off
            }
            autoLookupForwarded = (CallAutoLookup)autoLookupSetting;

            // Same range check, applied to direct calls.
            autoLookupSetting = this.GetArgument<Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig>().Behaviour.AutolookupDirectCalls.Value;
            if (autoLookupSetting < 0 || autoLookupSetting > 3) {
                autoLookupSetting = 0;
            }
            autoLookupDirect = (CallAutoLookup)autoLookupSetting;

            // The two handlers below pass queue-list changes and greeting changes on to the state
            // machine.
            switchconfig = this.GetArgument<Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig>();            
            switchconfig.QueuesUpdated += new EventHandler(switchconfig_QueuesUpdated);
            switchconfig.ListenGreetingsUpdated += new EventHandler(switchconfig_ListenGreetingsUpdated);

            IAudioConfig audioconfig = (IAudioConfig)this.GetArgument<AudioConfig>();
            Stringformatting stringformatting = this.GetArgument<Stringformatting>();
            CallStatusTranslator calltranslator = this.GetArgument<CallStatusTranslator>();
            this.connectionStatus = this.GetArgument<ConnectionStatus>();
            LanguageConfig langconfig = this.GetArgument<LanguageConfig>();
            // Load the notifier texts that CheckNotifier joins into its message, keeping the
            // English defaults as the second argument.
            this.notifier_pickup_manually = langconfig.EntryString(LanguageIdentifiers.PickupManually, "Pickup manually");
            this.notifier_could_not_solve_phone_device = langconfig.EntryString(LanguageIdentifiers.CouldNotSolvePhoneDevice, "Could not solve phone device");
            this.notifier_incoming_call_not_received = langconfig.EntryString(LanguageIdentifiers.IncomingCallNotReceived, "Incoming call not received");
            this.notifier_incoming_call_not_connected = langconfig.EntryString(LanguageIdentifiers.IncomingCallNotConnected, "Incoming call not connected");
            


            if (GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.contactAgentAgent) ||
                GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.contactAgentQueue))
                iscontactuseragent= true;

            // isSwitch comes from the switchAgent module, and the service-center and
            // contact-center flags come from the queue and agent modules.
            isSwitch = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.switchAgent);
            isServiceCenter = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.contactAgentQueue);
            isContactCenter = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.contactAgentAgent);

            admininactivetype = switchconfig.UseInactiveQueueCalls ? SwitchUserWorkState.Inactive : SwitchUserWorkState.Offline;

            Brivevan.Cs.Lib.Controller.Controller controller_ = this.GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>();

            controller = this.GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>();
            // An application close first asks the connection manager to close. See
            // r1_BeforeApplicationClose.
            controller.BeforeApplicationClose += new FormClosingEventHandler(r1_BeforeApplicationClose);

            ZydeskUser usr = GetArgument<ZydeskUserIdentifier>().ZydeskUser;
            // Checked once here. An admin user is never connected as Active at startup or after a
            // multi-login prompt.
            isAdministrator = (usr.ActiveAuthLevel == AuthLevel.ALAdmin);
            ISipTrunk sipTrunk = this.GetArgument<SipTrunkHandler>();

            // Passing this as IStateActionDescString lets the state machine pull localized error
            // descriptions from the explicit properties at the end of the class.
            data = new StateMachine(switchconfig, 
                                    audioconfig, 
                                    this.langconfig, 
                                    this, 
                                    stringformatting, 
                                    calltranslator, 
                                    isSwitch, 
                                    iscontactuseragent, 
                                    isServiceCenter, 
                                    controller_, 
                                    admininactivetype, 
                                    this.serverTime,
                                    this.isAdministrator,
                                    isContactCenter,
                                    sipTrunk,
                                    connectionStatus);

            this.statemachine = data;

            // From here on the events are wired; these handlers rely on statemachine, which is
            // assigned just above.
            this.GetArgument<SystemInfo>().InfoRequest += new SystemInfo.SystemInfoEventHandler(systemInfo_InfoRequest);

            this.eventstatemanager.NotifierActivated += new EventStateNotifierEventHandler<SwitchEventNotifiers, SwitchEventStateTypes>(eventstatemanager_NotifierActivated);
            // Clearing firstchannel before a pick lets the picked call start a new autosearch.
            this.TData.CallManager.BeforeActionPick += new CancelEventHandler(CallManager_BeforeActionPick);

            // Dictionary.Add throws ArgumentException on a repeated key, so queue names in
            // AllQueuesNoFilter must be unique for Init to finish.
            this.queues = new Dictionary<string, ISwitchQueueUserConfigSubscription>();
            foreach (ISwitchQueueUserConfigSubscription item in switchconfig.AllQueuesNoFilter)
            {
                this.queues.Add(item.QueueName, item);
            }

            this.TData.QueueManager.SwitchQueueCreated += new SwitchQueueEventHandler(QueueManager_SwitchQueueCreated);
            this.TData.QueueManager.SwitchQueueMonitoredChanged += new SwitchQueueMonitoredChangedEventHandler(QueueManager_SwitchQueueMonitoredChanged);
            mainform.Load += new EventHandler(mainform_Load);
            this.TData.ConnectionManager.Ping += new StateMachinePingEventHandler(ConnectionManager_Ping);
            this.TData.ConnectionManager.ClientActionInfo += new ClientInfoEventHandler(ConnectionManager_ClientActionInfo);
            this.TData.ConnectionManager.BeforeClose += new CancelEventHandler(ConnectionManager_BeforeClose);
            this.TData.ConnectionManager.MessageReceived += new MessageReceivedEventHandler(ConnectionManager_MessageReceived);
            this.TData.ConnectionManager.AbortMultiLogin += new CancelEventHandler(ConnectionManager_AbortMultiLogin);

            // User updates and link changes drive the firstchannel reset and the autosearch.
            this.TData.ConnectionManager.OwnUserProxy.SwitchUserUpdated += new EventHandler(OwnUserProxy_SwitchUserUpdated);
            this.TData.ConnectionManager.OwnUserProxy.SwitchLinkChanged += new EventHandler(OwnUserProxy_SwitchLinkChanged);

            // Login state decides whether the event-state providers are registered.
            this.TData.ConnectionManager.LoggedIn += new EventHandler(ConnectionManager_LoggedIn);
            this.TData.ConnectionManager.LoggedOut += new EventHandler<CloseActionEventArgs>(ConnectionManager_LoggedOut);
            this.TData.ConnectionManager.LoginFailed += new EventHandler(ConnectionManager_LoginFailed);
            this.TData.ConnectionManager.TerminateApplication += new EventHandler(ConnectionManager_TerminateApplication);
            this.TData.ConnectionManager.BeforeSetWorkState += new EventHandler<BeforeSetUserWorkStateEventArgs>(ConnectionManager_BeforeSetWorkState);

            // Camp-on targets are normalized the same way as numbers passed to PrepareWithRegex.
            this.TData.CallManager.BeforeCampOnHold += new CampOnHoldEventHandler(CallManager_BeforeCampOnHold);

            // With AutoReset false the timer fires once per Start. MessageBoxDialogShow restarts
            // it for each dialog.
            closeDialogTimer.AutoReset = false;
            closeDialogTimer.Elapsed += new ElapsedEventHandler(Updatetimer_Elapsed);

            closeDialogTimer.Interval = 30000;


            // SystemEvents is static, so this subscription keeps the component reachable for the
            // life of the process. The handler closes an open warning dialog on any power-mode
            // change.
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
        }

        /// <summary>
        /// Lets the user veto a work-state change that would leave queues unattended. It is skipped
        /// while the controller restarts, so no prompt interrupts a restart. Inactive and Offline
        /// select their own warning text, and any other state uses the exit text.
        /// </summary>
        void ConnectionManager_BeforeSetWorkState(object sender, BeforeSetUserWorkStateEventArgs e)
        {
            if (this.controller.Restarting) return;
            LeavingMonitoring leavingMonitoring = LeavingMonitoring.exit;
            switch (e.WorkState)
            {
                case SwitchUserWorkState.Inactive:
                    leavingMonitoring = LeavingMonitoring.inactive;
                    break;

                case SwitchUserWorkState.Offline:
                    leavingMonitoring = LeavingMonitoring.offline;
                    break;
            }
            // LastUserMonotoringQueues returns true when the user declines, which cancels the
            // change.
            e.Canceled = this.LastUserMonotoringQueues(leavingMonitoring);
        }

        void switchconfig_ListenGreetingsUpdated(object sender, EventArgs e)
        {
            // The event args are cast directly, so any other EventArgs type throws
            // InvalidCastException.
            bool greeting = ((ListenGreetingsEventArgs)e).listenGreeting;
            this.statemachine.QueueManager.SetListenGreeting(greeting);
        }

        void switchconfig_QueuesUpdated(object sender, EventArgs e)
        {
            // Passes a change in the configured queue set on to the state machine.
            this.statemachine.UpdateFromQueueChange();
        }




        #region EventManager Connections
        /// <summary>
        /// Each notifier that the event-state manager activates gets both handlers attached. It is
        /// then checked once, so a result that is already Failed is reported without waiting for a
        /// change.
        /// </summary>
        void eventstatemanager_NotifierActivated(object sender, EventStateNotifierEventArgs<SwitchEventNotifiers, SwitchEventStateTypes> e)
        {
            e.Notifier.EventStateResultChanged += new EventHandler(Notifier_EventStateResultChanged);
            e.Notifier.Disposed += new EventHandler(Notifier_Disposed);
            this.CheckNotifier(e.Notifier);
        }

        /// <summary>
        /// Detaches both handlers when a notifier is disposed. A sender that is not a notifier is
        /// ignored.
        /// </summary>
        void Notifier_Disposed(object sender, EventArgs e)
        {
            EventStateNotifier<SwitchEventNotifiers, SwitchEventStateTypes> notifier;
            if (this.AsEventNotifier(sender, out notifier))
            {
                notifier.EventStateResultChanged -= new EventHandler(Notifier_EventStateResultChanged);
                notifier.Disposed -= new EventHandler(Notifier_Disposed);
            }
        }

        /// <summary>
        /// Assigns val only when s is null or empty, so the first message set is kept.
        /// </summary>
        private void SetTopMsg(ref string s, string val)
        {
            if (string.IsNullOrEmpty(s)) s = val;
        }

        /// <summary>
        /// True when the provider has the given event id and is currently in the given state.
        /// </summary>
        private bool CheckNotifier(IEventStateProvider<SwitchEventStateTypes> provider, SwitchEventStateTypes eventid, EventManagerState providerstate)
        {
            return provider.ProviderState == providerstate && provider.EventId == eventid;
        }

        /// <summary>
        /// Shows the modal pickup-manually display on the UI thread, and only while the own user
        /// still has an incoming transfer channel. Enter() must return true to proceed, and the
        /// using block disposes the construct on both paths.
        /// </summary>
        private void BeginShowPickupManually(string msg)
        {
            if (this.beginshowconstruct.Enter())
            {
                using (beginshowconstruct)
                {
                    if (this.mainform.InvokeRequired)
                    {
                        // BeginInvoke returns at once, so the using block ends before the
                        // marshalled call runs; that call goes through Enter again on the UI
                        // thread.
                        this.mainform.BeginInvoke(new BeginShowPickupManuallyDelegate(this.BeginShowPickupManually), msg);
                    }
                    else
                    {
                        // The transfer channel is checked on the UI thread at show time, so a call
                        // picked up in the meantime shows nothing.
                        if (this.TData.ConnectionManager.OwnUser.HasIncommingTransferChannel)
                        {
                            PickupManuallyDisplay display = new PickupManuallyDisplay(this.TData, notifier_pickup_manually, msg);
                            display.Owner = mainform;
                            display.ShowDialog();
                            display.Close();
                            display.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Combined as bit flags with |. CheckNotifier shows the dialog only when both Valid and
        /// HasReason are set.
        /// </summary>
        private enum CheckState : byte
        {
            NotValid = 0,
            Valid = 1,
            HasReason = 2
        }

        /// <summary>
        /// Builds the pickup-manually message when a notifier's overall result is Failed. Valid
        /// means the failure is worth showing: the device could not be solved, or an incoming
        /// channel exists. HasReason means at least one reason text was collected; texts are joined
        /// with commas. Example: Incoming=Active with Ringing=Inactive gives Valid|HasReason and
        /// the call-not-received text, while Ringing=Inactive alone gives only HasReason and
        /// nothing is shown.
        /// </summary>
        private void CheckNotifier(EventStateNotifier<SwitchEventNotifiers, SwitchEventStateTypes> notifier)
        {
            if (!this.show_pick_error_enabled) return;

            try
            {
                if (notifier.EventStateResult == EventManagerState.Failed)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    CheckState checkstate = CheckState.NotValid;

                    for (int i = 0; i < notifier.Providers.Length; ++i)
                    {
                        IEventStateProvider<SwitchEventStateTypes> provider = notifier.Providers[i];

                        // An unsolved target device outranks every other reason: its text is
                        // added, both flags are set, and the loop stops.
                        if (this.CheckNotifier(provider, SwitchEventStateTypes.TargetDeviceSolved, EventManagerState.Failed))
                        {
                            if (sb.Length > 0) sb.Append(", ");
                            sb.Append(this.notifier_could_not_solve_phone_device);
                            checkstate |= CheckState.HasReason;
                            checkstate |= CheckState.Valid;
                            break;
                        }

                        // An active incoming channel marks the failure as showable but adds no
                        // text.
                        if (this.CheckNotifier(provider, SwitchEventStateTypes.UserChannelIncoming, EventManagerState.Active))
                            checkstate |= CheckState.Valid;
                        else if (this.CheckNotifier(provider, SwitchEventStateTypes.TargetDeviceRinging, EventManagerState.Inactive))
                        {
                            if (sb.Length > 0) sb.Append(", ");
                            sb.Append(this.notifier_incoming_call_not_received);
                            checkstate |= CheckState.HasReason;
                        }
                        else if (this.CheckNotifier(provider, SwitchEventStateTypes.UserChannelLinked, EventManagerState.Inactive))
                        {
                            if (sb.Length > 0) sb.Append(", ");
                            sb.Append(this.notifier_incoming_call_not_connected);
                            checkstate |= CheckState.HasReason;
                        }
                    }

                    // This is an exact match on the two flags. NotValid, or either flag on its
                    // own, shows nothing.
                    if (checkstate == (CheckState.Valid | CheckState.HasReason))
                    {
                        this.BeginShowPickupManually(sb.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged here, so none leaves a notifier callback.
                Brivevan.Cs.Lib.Data.Log.LogExceptionMiddleLevel(logId, "StateResultChanged exception", e, null);
            }
        }

        /// <summary>
        /// Rechecks the notifier each time its result changes.
        /// </summary>
        void Notifier_EventStateResultChanged(object sender, EventArgs e)
        {
            EventStateNotifier<SwitchEventNotifiers, SwitchEventStateTypes> notifier;
            if (this.AsEventNotifier(sender, out notifier))
            {
                this.CheckNotifier(notifier);
            }
        }

        /// <summary>
        /// Casts an event sender with as. It returns false when the sender is any other type.
        /// </summary>
        private bool AsEventNotifier(object sender, out EventStateNotifier<SwitchEventNotifiers, SwitchEventStateTypes> notifier)
        {
            notifier = sender as EventStateNotifier<SwitchEventNotifiers, SwitchEventStateTypes>;
            return notifier != null;
        }

        /// <summary>
        /// Event-state providers. Each reports a fixed EventId and computes ProviderState from the
        /// own user or the target device on every read. Each forwards ProviderStateChanged
        /// subscriptions to the event that signals a change. RegisterStateEvents creates one of
        /// each per login.
        /// </summary>
        class EventStateChannelLinked : IEventStateProvider<SwitchEventStateTypes>
        {
            private IStateMachine statemachine;

            public SwitchEventStateTypes EventId
            {
                get
                {
                    return SwitchEventStateTypes.UserChannelLinked;
                }
            }

            /// <summary>
            /// Add and remove pass the handler straight to the own user proxy, so no delegate is
            /// stored in this object.
            /// </summary>
            public event EventHandler ProviderStateChanged
            {
                add
                {
                    this.statemachine.ConnectionManager.OwnUserProxy.SwitchLinkChanged += value;
                }
                remove
                {
                    this.statemachine.ConnectionManager.OwnUserProxy.SwitchLinkChanged -= value;
                }
            }

            /// <summary>
            /// Active while the own user has a switch link, Inactive otherwise. CheckNotifier turns
            /// Inactive into the call-not-connected text.
            /// </summary>
            public EventManagerState ProviderState
            {
                get
                {
                    if (this.statemachine.ConnectionManager.OwnUser.HasSwitchLink)
                    {
                        return EventManagerState.Active;
                    }
                    else return EventManagerState.Inactive;
                }
            }

            public string StateDesctription
            {
                get
                {
                    return "";
                }
            }

            public EventStateChannelLinked(IStateMachine statemachine)
            {
                this.statemachine = statemachine;
            }
        }

        /// <summary>
        /// Mirror of EventStateChannelLinked: it uses the same change event with the state
        /// inverted.
        /// </summary>
        class EventStateChannelUnLinked : IEventStateProvider<SwitchEventStateTypes>
        {
            private IStateMachine statemachine;

            public SwitchEventStateTypes EventId
            {
                get
                {
                    return SwitchEventStateTypes.UserChannelUnlinked;
                }
            }

            public event EventHandler ProviderStateChanged
            {
                add
                {
                    this.statemachine.ConnectionManager.OwnUserProxy.SwitchLinkChanged += value;
                }
                remove
                {
                    this.statemachine.ConnectionManager.OwnUserProxy.SwitchLinkChanged -= value;
                }
            }

            public EventManagerState ProviderState
            {
                get
                {
                    if (!this.statemachine.ConnectionManager.OwnUser.HasSwitchLink)
                    {
                        return EventManagerState.Active;
                    }
                    else return EventManagerState.Inactive;
                }
            }

            public string StateDesctription
            {
                get
                {
                    return "";
                }
            }

            public EventStateChannelUnLinked(IStateMachine statemachine)
            {
                this.statemachine = statemachine;
            }
        }

        /// <summary>
        /// Incoming-channel provider. Its changes come from SwitchTransfersChanged on the own user
        /// proxy.
        /// </summary>
        class EventStateIncomingChannel : IEventStateProvider<SwitchEventStateTypes>
        {
            private IStateMachine statemachine;
            private string statedesc = "";

            public SwitchEventStateTypes EventId
            {
                get
                {
                    return SwitchEventStateTypes.UserChannelIncoming;
                }
            }

            public event EventHandler ProviderStateChanged
            {
                add
                {
                    this.statemachine.ConnectionManager.OwnUserProxy.SwitchTransfersChanged += value;
                }
                remove
                {
                    this.statemachine.ConnectionManager.OwnUserProxy.SwitchTransfersChanged -= value;
                }
            }

            /// <summary>
            /// Active with an incoming transfer channel, and also with a switch link alone. In the
            /// second case, if the linked channel has neither TransferSuccess nor TransferTrying in
            /// its history, statedesc records that. The text then stays for later reads.
            /// </summary>
            public EventManagerState ProviderState
            {
                get
                {
                    SwitchUser u = this.statemachine.ConnectionManager.OwnUser;
                    if (u.HasIncommingTransferChannel)
                    {
                        return EventManagerState.Active;
                    }
                    else if (u.HasSwitchLink)
                    {
                        if (!u.SwitchLink.SwitchChannel.HasHistoryState<SwitchChannelEvent.TransferSuccess, SwitchChannelEvent.TransferTrying>())
                        {
                            statedesc = "through transfersuccess only";
                        }
                        return EventManagerState.Active;
                    }
                    else return EventManagerState.Inactive;
                }
            }

            public string StateDesctription
            {
                get
                {
                    return statedesc;
                }
            }

            public EventStateIncomingChannel(IStateMachine statemachine)
            {
                this.statemachine = statemachine;
                
                // This extra subscription writes the current ProviderState to the console on each
                // transfers change.
                this.statemachine.ConnectionManager.OwnUserProxy.SwitchTransfersChanged += new EventHandler(OwnUserProxy_SwitchTransfersChanged);
            }


            void OwnUserProxy_SwitchTransfersChanged(object sender, EventArgs e)
            {
                Console.WriteLine("EventStateIncomingChannel: {0}", this.ProviderState);
            }

        }

        /// <summary>
        /// Active while the own user has an outgoing transfer channel.
        /// </summary>
        class EventStateOutgoingChannel : IEventStateProvider<SwitchEventStateTypes>
        {
            private IStateMachine statemachine;

            public SwitchEventStateTypes EventId
            {
                get
                {
                    return SwitchEventStateTypes.UserChannelOutgoing;
                }
            }

            public event EventHandler ProviderStateChanged
            {
                add
                {
                    this.statemachine.ConnectionManager.OwnUserProxy.SwitchTransfersChanged += value;
                }
                remove
                {
                    this.statemachine.ConnectionManager.OwnUserProxy.SwitchTransfersChanged -= value;
                }
            }

            public EventManagerState ProviderState
            {
                get
                {
                    if (this.statemachine.ConnectionManager.OwnUser.HasOutgoingTransferChannel)
                    {
                        return EventManagerState.Active;
                    }
                    else return EventManagerState.Inactive;
                }
            }

            public string StateDesctription
            {
                get
                {
                    return "";
                }
            }

            public EventStateOutgoingChannel(IStateMachine statemachine)
            {
                this.statemachine = statemachine;
            }
        }

        /// <summary>
        /// Reports Failed, not Inactive, when no active target device handler can be solved.
        /// CheckNotifier turns that into the could-not-solve text.
        /// </summary>
        class EventStateTargetDeviceSolved : IEventStateProvider<SwitchEventStateTypes>
        {
            private IStateMachine statemachine;

            public SwitchEventStateTypes EventId
            {
                get
                {
                    return SwitchEventStateTypes.TargetDeviceSolved;
                }
            }

            /// <summary>
            /// A plain event: subscriptions are stored on this object rather than forwarded.
            /// </summary>
            public event EventHandler ProviderStateChanged;

            public EventManagerState ProviderState
            {
                get
                {
                    ITargetDeviceHandler handler;

                    if (this.statemachine.ConnectionManager.SolveActiveTargetDeviceHandler(out handler))
                    {
                        return EventManagerState.Active;
                    }
                    else return EventManagerState.Failed;
                }
            }

            public string StateDesctription
            {
                get
                {
                    return "";
                }
            }

            public EventStateTargetDeviceSolved(IStateMachine statemachine)
            {
                this.statemachine = statemachine;
            }
        }

        /// <summary>
        /// Derives its state from the calls on the active target device handler.
        /// </summary>
        class EventStateTargetDeviceRinging : IEventStateProvider<SwitchEventStateTypes>
        {
            private IStateMachine statemachine;
            private string statedesc = "";

            public SwitchEventStateTypes EventId
            {
                get
                {
                    return SwitchEventStateTypes.TargetDeviceRinging;
                }
            }

            /// <summary>
            /// Subscriptions go to the handler that is solved at the moment of add or remove. If no
            /// handler can be solved, the delegate is not attached anywhere.
            /// </summary>
            public event EventHandler ProviderStateChanged
            {
                add
                {
                    ITargetDeviceHandler handler;
                    if (this.statemachine.ConnectionManager.SolveActiveTargetDeviceHandler(out handler))
                    {
                        handler.CallsChanged += value;
                    }
                }
                remove
                {
                    ITargetDeviceHandler handler;
                    if (this.statemachine.ConnectionManager.SolveActiveTargetDeviceHandler(out handler))
                    {
                        handler.CallsChanged -= value;
                    }
                }
            }

            /// <summary>
            /// Scans the calls in order and returns Active at the first call that is Ringing or
            /// Talking; Talking also sets statedesc. No handler, or no such call, gives Inactive.
            /// Example: with the first matching call in Talking state, the result is Active with
            /// the talking description.
            /// </summary>
            public EventManagerState ProviderState
            {
                get
                {
                    ITargetDeviceHandler handler;
                    if (this.statemachine.ConnectionManager.SolveActiveTargetDeviceHandler(out handler))
                    {
                        DeviceCall[] calls = handler.Calls;
                        for (int i = 0; i < calls.Length; ++i)
                        {
                            if (calls[i].State == DeviceState.Ringing)
                            {
                                return EventManagerState.Active;
                            }
                            else if (calls[i].State == DeviceState.Talking)
                            {
                                this.statedesc = "through devicestate talking";
                                return EventManagerState.Active;
                            }
                        }
                    }
                    return EventManagerState.Inactive;
                }
            }

            public string StateDesctription
            {
                get
                {
                    return this.statedesc;
                }
            }

            public EventStateTargetDeviceRinging(IStateMachine statemachine)
            {
                this.statemachine = statemachine;
            }
        }

        #endregion EventManager Connections

        private void CallManager_BeforeCampOnHold(object sender, CampOnHoldEventArgs e)
        {
            // Replaces the camp-on target extension in the event args with its PrepareWithRegex
            // form.
            e.TargetUriExtension = this.PrepareWithRegex(e.TargetUriExtension);
        }

        /// <summary>
        /// Strips regex matches first, then prepends the failover prefix. Example: with expression
        /// [^0-9] and prefix 0, the input +41 44 becomes 4144 and then 04144.
        /// </summary>
        public string PrepareWithRegex(string phonenumber)
        {
            return this.CucmFailoverPrefix(this.RegexNumber(phonenumber));
        }

        /// <summary>
        /// Joins the number and the configured partition with a colon. Example: 1234 with partition
        /// P1 gives 1234:P1.
        /// </summary>
        private string BuildSubscriptionIdFromNumber(string number)
        {
            return string.Format("{0}:{1}", number, partition);
        }

        /// <summary>
        /// Removes every match of numberformatexpression, because the replacement is empty. The
        /// Regex is built on each call. An invalid pattern or any other exception is logged and the
        /// number is returned unchanged, and an empty expression returns the input as is.
        /// </summary>
        private string RegexNumber(string number)
        {
            if (!string.IsNullOrEmpty(numberformatexpression))
            {
                try
                {
                    Log.LogOkLowLevel("Brivevan.Cs.Mod.Operator.PBX.IConfig", "Using regex: " + numberformatexpression, null);
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(numberformatexpression);
                    return regex.Replace(number, "");
                }
                catch (Exception e)
                {
                    Log.LogExceptionMiddleLevel("Brivevan.Cs.Mod.Operator.PBX.IConfig", "RegexNumber, Cannot transform number: " + number, e, null);
                }
            }
            return number;
        }

        /// <summary>
        /// Prepends the configured prefix when it is not empty.
        /// </summary>
        private string CucmFailoverPrefix(string number)
        {
            if (!string.IsNullOrEmpty(cucmFailoverPrefix))
            {
                return cucmFailoverPrefix + number;
            }
            else return number;
        }

        private void ConnectionManager_LoggedIn(object sender, EventArgs e)
        {
            // Unregistering first means a repeated LoggedIn cannot leave a second set of
            // providers. Fresh providers are then created for the new session, and forceClose is
            // cleared.
            this.UnregisterStateEvents();
            this.RegisterStateEvents();
            forceClose = false;
        }

        private void ConnectionManager_LoggedOut(object sender, CloseActionEventArgs e)
        {
            // Providers are dropped on every logout. The close action is stored, but only a logoff
            // goes on to the message below.
            this.UnregisterStateEvents();
            this.closeaction = e.CloseAction;
            if (e.CloseAction != CloseAction.ACA_logoff) return;

            // Skipped after a remote exit, which closes the application by itself.
            if (!forceClose)
            {
                this.statemachine.SetUserWorkState(this.langconfig.LoggedOff);
                string msg = "";
                TunnelItemConverter tunnel = Brivevan.Cs.Lib.Configuration.TunnelItemConverter.Instance;
                // When a tunnel is active but not connected, the connection-lost warning is put
                // first and the box gets 10.0 instead of 5.0.
                if (tunnel.TunnelActive && !tunnel.TunnelConnected)
                {
                    msg = this.langconfig.WarningConnectionLost + "\n" + this.langconfig.YouHaveBeenLoggedOff;
                    MdiMessageBox.Show(msg, this.langconfig.Warning, 10.0);
                }
                else
                {
                    msg = this.langconfig.YouHaveBeenLoggedOff;
                    MdiMessageBox.Show(msg, this.langconfig.Warning, 5.0);
                }
                Log.LogWarningLowLevel(logId, string.Format("ConnectionManager_LoggedOut. TunnelActive = {0}, TunnelConnected = {1}, msg = {2}", tunnel.TunnelActive, tunnel.TunnelConnected, msg), null);
            }
        }

        private void ConnectionManager_LoginFailed(object sender, EventArgs e)
        {
            // A failed login leaves no providers registered.
            this.UnregisterStateEvents();
        }

        private void ConnectionManager_TerminateApplication(object sender, EventArgs e)
        {
            // Closes the application through the controller, passing true.
            controller.CloseApplication(true);
        }

        /// <summary>
        /// Creates one provider per SwitchEventStateTypes value handled here. Each new instance
        /// reads live state through TData. UnregisterStateEvents removes them again by the same six
        /// ids.
        /// </summary>
        private void RegisterStateEvents()
        {
            this.eventstatemanager.RegisterEventProvider(new EventStateChannelLinked(this.TData));
            this.eventstatemanager.RegisterEventProvider(new EventStateChannelUnLinked(this.TData));
            this.eventstatemanager.RegisterEventProvider(new EventStateIncomingChannel(this.TData));
            this.eventstatemanager.RegisterEventProvider(new EventStateOutgoingChannel(this.TData));

            this.eventstatemanager.RegisterEventProvider(new EventStateTargetDeviceRinging(this.TData));
            this.eventstatemanager.RegisterEventProvider(new EventStateTargetDeviceSolved(this.TData));
        }

        private void UnregisterStateEvents()
        {
            this.eventstatemanager.UnregisterEventProvider(SwitchEventStateTypes.UserChannelLinked);
            this.eventstatemanager.UnregisterEventProvider(SwitchEventStateTypes.UserChannelUnlinked);
            this.eventstatemanager.UnregisterEventProvider(SwitchEventStateTypes.UserChannelIncoming);
            this.eventstatemanager.UnregisterEventProvider(SwitchEventStateTypes.UserChannelOutgoing);

            this.eventstatemanager.UnregisterEventProvider(SwitchEventStateTypes.TargetDeviceRinging);
            this.eventstatemanager.UnregisterEventProvider(SwitchEventStateTypes.TargetDeviceSolved);
        }

        /// <summary>
        /// Resets firstchannel when the own user becomes Connected or Disconnected, so the next
        /// linked channel starts a fresh autosearch. Other states are only logged. The same ZyLock
        /// call wraps firstchannel in the pick and link handlers.
        /// </summary>
        void OwnUserProxy_SwitchUserUpdated(object sender, EventArgs e)
        {
            using (ZyLock.Lock(this.firstchannel, "-"))
                switch (this.TData.ConnectionManager.OwnUser.State)
                {
                    case SwitchUserState.Connected:
                    case SwitchUserState.Disconnected:
                        this.firstchannel = SwitchChannel.Empty;
                        Log.LogOkLowLevel(logId, string.Format("Enter OwnUserProxy_SwitchUserUpdated. firstchannes set empty. State = {0}", this.TData.ConnectionManager.OwnUser.State), null);
                        break;

                    default:
                        Log.LogOkLowLevel(logId, string.Format("Enter OwnUserProxy_SwitchUserUpdated. State = {0}", this.TData.ConnectionManager.OwnUser.State), null);
                        break;
                }
        }

        void CallManager_BeforeActionPick(object sender, CancelEventArgs e)
        {
            // A pick starts a new first channel, so the picked call can trigger its own
            // autosearch.
            using (ZyLock.Lock(this.firstchannel, "-"))
            {
                this.firstchannel = SwitchChannel.Empty;
                Log.LogOkLowLevel(logId, string.Format("Enter OwnUserProxy_SwitchUserUpdated, BeforeActionPick. firstchannes set empty. State = {0}", this.TData.ConnectionManager.OwnUser.State), null);
            }
        }

        /// <summary>
        /// Runs one automatic directory search for the first channel linked in a call.
        /// Contact-center users without the service-center module are skipped. The branches are
        /// tried in order and the first match wins: failed receptionist transfer, forward to the
        /// personal queue (no search), forwarded-call lookups by number, company or department,
        /// then direct-call lookups. A forwarded call whose forwarded mode is off falls through to
        /// the direct-call branches.
        /// </summary>
        void OwnUserProxy_SwitchLinkChanged(object sender, EventArgs e)
        {
            if (this.TData.ConnectionManager.OwnUser.IsContactCenterUser && !isServiceCenter)   // If not CCA || SCA
            {
                Log.LogOkLowLevel(logId, "OwnUserProxy_SwitchLinkChanged (Autosearch): skipped", null);
                return;
            }
            using (ZyLock.Lock(firstchannel, "-"))
            {
                // Only an Empty firstchannel may be replaced. Later link changes in the same call
                // only log.
                if (firstchannel.IsEmpty)
                {
                    SwitchChannelUserLink cl = this.TData.ConnectionManager.OwnUser.SwitchLink;
                    if (!cl.IsEmpty)
                    {    // New channel connected
                        firstchannel = cl.SwitchChannel;

                        string search = "";
                        // The formatter config is fetched again for each new first channel.
                        this.stringconfig = this.GetArgument<Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config>();

                        SwitchChannelEvent.TransferFailed failed = null;
                        // A failed receptionist transfer searches by its destination extension as
                        // given, with no formatting.
                        if (firstchannel.GetLastTransferFailedEvent(ref failed) && failed.IsReceptionistTransfer)
                        {
                            search = searchaccessor.SearchHandler.AOEString + " " + searchaccessor.SearchHandler.CalcSearchString(Brivevan.Cs.App.Zydesk.Features.Search.SearchIdentifiers.Extension, SearchFlags.StartsWith, failed.Destination.Extension);
                        }

                        // Ignore forward to personal queue
                        else if (firstchannel.ForwardedByDestination.HasExtension && firstchannel.ForwardedByDestination.Extension == this.statemachine.Config.PersonalQueueNumber)
                        {
                            // A forward from the personal queue number means no search and ends
                            // the chain.
                            Log.LogOkLowLevel(logId, "OwnUserProxy_SwitchLinkChanged. Direct Call forwarded to personal queue - no Autosearch");
                        }
                        
                        else if (autoLookupForwarded == CallAutoLookup.number && firstchannel.ForwardedByDestination.HasExtension)
                        {
                            // If the active formatter is compiled, its output has spaces removed;
                            // otherwise the database formatter output is used as is. An empty
                            // result means no search.
                            string fnr;
                            string number = firstchannel.ForwardedByDestination.Extension;
                            //DDI_DDO
                            if (this.stringconfig.PhonenumberActiveFormatter.Compiled==true)
                            {
                                fnr = this.stringconfig.PhonenumberActiveFormatter.FormatString(number).Replace(" ","");
                            }
                            else fnr = this.stringconfig.PhonenumberDBFormatter.FormatString(number);

                            if (fnr!="")
                            {
                                search = searchaccessor.SearchHandler.AOEString + " " + searchaccessor.SearchHandler.CalcSearchString(Brivevan.Cs.App.Zydesk.Features.Search.SearchIdentifiers.Extension, SearchFlags.StartsWith, fnr);
                            }
                        }
                        else if (autoLookupForwarded == CallAutoLookup.company && firstchannel.ForwardedByDestination.HasExtension)
                        {
                            // Company lookup puts the company autosearch string and the numeric id
                            // of AoeCompanyNumbers in front of the usual extension search.
                            string dn = firstchannel.ForwardedByDestination.Extension;
                            string fnr = this.stringconfig.PhonenumberDBFormatter.FormatString(dn);
                            
                            if (fnr != "")
                            {
                                search = searchaccessor.SearchHandler.AutoSearchOnCompanyString + searchaccessor.SearchHandler.IdentifierToInt(Brivevan.Cs.App.Zydesk.Features.Search.SearchIdentifiers.AoeCompanyNumbers) + " " + searchaccessor.SearchHandler.AOEString + " " + searchaccessor.SearchHandler.CalcSearchString(Brivevan.Cs.App.Zydesk.Features.Search.SearchIdentifiers.Extension, SearchFlags.StartsWith, fnr);
                            }
                        }
                        else if (autoLookupForwarded == CallAutoLookup.department && firstchannel.ForwardedByDestination.HasExtension)
                        {
                            // Department lookup builds the same shape with the department string
                            // and the id of AoeDepartmentNumbers.
                            string dn = firstchannel.ForwardedByDestination.Extension;
                            string fnr = this.stringconfig.PhonenumberDBFormatter.FormatString(dn);
                            if (fnr != "")
                            {
                                search = searchaccessor.SearchHandler.AutoSearchOnDepartmentString + searchaccessor.SearchHandler.IdentifierToInt(Brivevan.Cs.App.Zydesk.Features.Search.SearchIdentifiers.AoeDepartmentNumbers) + " " + searchaccessor.SearchHandler.AOEString + " " + searchaccessor.SearchHandler.CalcSearchString(Brivevan.Cs.App.Zydesk.Features.Search.SearchIdentifiers.Extension, SearchFlags.StartsWith, fnr);
                            }
                        }
                        else if (autoLookupDirect == CallAutoLookup.number && firstchannel.ZapToNumber.Length > 0)
                        {
                            // Direct number lookup formats ZapToNumber with the database
                            // formatter. This branch is entered only when that number is
                            // non-empty.
                            string fnr = this.stringconfig.PhonenumberDBFormatter.FormatString(firstchannel.ZapToNumber);

                            if (fnr != "")
                            {
                                search = searchaccessor.SearchHandler.AOEString + " " + searchaccessor.SearchHandler.CalcSearchString(Brivevan.Cs.App.Zydesk.Features.Search.SearchIdentifiers.Extension, SearchFlags.StartsWith, fnr);
                            }
                        }
                        else if (autoLookupDirect == CallAutoLookup.company)
                        {
                            // The direct company and department branches are entered even with an
                            // empty ZapToNumber. fnr then stays empty, no search is made, and the
                            // chain ends there.
                            string fnr = "";
                            if (firstchannel.ZapToNumber.Length > 0)
                            {
                                fnr = this.stringconfig.PhonenumberDBFormatter.FormatString(firstchannel.ZapToNumber);
                            }
                            if (fnr != "")
                            {
                                search = searchaccessor.SearchHandler.AutoSearchOnCompanyString + searchaccessor.SearchHandler.IdentifierToInt(Brivevan.Cs.App.Zydesk.Features.Search.SearchIdentifiers.AoeCompanyNumbers) + " " + searchaccessor.SearchHandler.AOEString + " " + searchaccessor.SearchHandler.CalcSearchString(Brivevan.Cs.App.Zydesk.Features.Search.SearchIdentifiers.Extension, SearchFlags.StartsWith, fnr);
                            }
                        }
                        else if (autoLookupDirect == CallAutoLookup.department)
                        {
                            string fnr = "";
                            if (firstchannel.ZapToNumber.Length > 0)
                            {
                                fnr = this.stringconfig.PhonenumberDBFormatter.FormatString(firstchannel.ZapToNumber);
                            }
                            if (fnr != "")
                            {
                                search = searchaccessor.SearchHandler.AutoSearchOnDepartmentString + searchaccessor.SearchHandler.IdentifierToInt(Brivevan.Cs.App.Zydesk.Features.Search.SearchIdentifiers.AoeDepartmentNumbers) + " " + searchaccessor.SearchHandler.AOEString + " " + searchaccessor.SearchHandler.CalcSearchString(Brivevan.Cs.App.Zydesk.Features.Search.SearchIdentifiers.Extension, SearchFlags.StartsWith, fnr);
                            }
                        }
                        // Nothing is searched when every branch left search empty.
                        if (search != "")
                        {
                            Log.LogOkLowLevel(logId, string.Format("OwnUserProxy_SwitchLinkChanged. Search = {0}", search));
                            searchaccessor.BeginAllSearch(search);
                        }
                    }
                }
                else
                {
                    Log.LogOkLowLevel(logId, string.Format("OwnUserProxy_SwitchLinkChanged (Autosearch): firstchannel not empty. No autosearch! State = {0}", this.TData.ConnectionManager.OwnUser.State), null);
                }
            }
        }

        /// <summary>
        /// Shows the last-user warning modally and topmost, restarting the 30-second timer so that
        /// an unanswered dialog gets closed. The dialog is kept in queueWarningDialog for the timer
        /// and power handlers.
        /// </summary>
        private DialogResult MessageBoxDialogShow(string text, string caption, MessageBoxButtons buttons)
        {
            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, "MessageBoxDialogShow: Queue Warning Dialog opened", null);
            queueWarningDialog = new MdiMessageBoxDialog(text, caption, buttons);
            queueWarningDialog.AlwaysOnTop();
            closeDialogTimer.Stop();
            closeDialogTimer.Start();

            return queueWarningDialog.ShowDialog();
        }

        /// <summary>
        /// Runs on a timer thread, so it posts itself to the dialog's thread before closing the
        /// dialog.
        /// </summary>
        private void Updatetimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (queueWarningDialog != null)
            {
                if (queueWarningDialog.InvokeRequired)
                {
                    queueWarningDialog.BeginInvoke(new Action(() => this.Updatetimer_Elapsed(sender, e)));
                }
                else
                {
                    Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, "Updatetimer_Elapsed: Queue Warning Dialog closed", null);
                    queueWarningDialog?.Close();
                }
            }
        }
        /// <summary>
        /// Closes an open last-user dialog on any power-mode change, marshalling to the dialog's
        /// thread first. The inner null check repeats the test after the marshal.
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            if (queueWarningDialog != null)
            {
                if (queueWarningDialog.InvokeRequired)
                {
                    queueWarningDialog.BeginInvoke(new Action(() => this.SystemEvents_PowerModeChanged(sender, e)));
                }
                else
                {
                    if (queueWarningDialog != null)
                    {
                        Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, "SystemEvents_PowerModeChanged (" + e.Mode.ToString() + "): Queue Warning Dialog closed", null);
                        queueWarningDialog.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Modal message box without the timer. It is used for the multi-login and active-call
        /// prompts.
        /// </summary>
        private DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons)
        {
            return MdiMessageBox.Show(text, caption, buttons, "");
        }

        /// <summary>
        /// Leaves an existing cancel alone. Otherwise the application close is cancelled when the
        /// connection manager's Close returns false.
        /// </summary>
        private void r1_BeforeApplicationClose(object sender, FormClosingEventArgs e)
        {
            if (!e.Cancel)
            {
                e.Cancel = !this.TData.ConnectionManager.Close();
            }
        }

        /// <summary>
        /// Decides whether a login that clashes with another session goes on. Under forceClose the
        /// user only sees the terminate notice and the login is cancelled. Otherwise the other
        /// client type is named when known. Yes continues the login and connects: Active when
        /// auto-connect is on for a non-admin, otherwise in admininactivetype with the
        /// manual-connect text. lock(this) serializes overlapping prompts.
        /// </summary>
        private void ConnectionManager_AbortMultiLogin(object sender, Brivevan.Cs.Mod.Switch.CancelEventArgs e)
        {
            lock (this)
            {
                DialogResult res = System.Windows.Forms.DialogResult.None;
                if (forceClose)
                {
                    res = this.MessageBoxShow(this.langconfig.MultiLoginTerminateText, this.langconfig.MultiLoginTerminateTitle, MessageBoxButtons.OK);
                    e.Cancel = true;
                }
                else
                {

                    string otherClientType = "";
                    // HelpString is compared with ClientType names. An unknown value yields the
                    // generic continue text.
                    if (e.HelpString == ClientType.ContactCenter.ToString()) otherClientType = this.langconfig.MultiLoginContactCenter;
                    else if (e.HelpString == ClientType.ServiceCenter.ToString()) otherClientType = this.langconfig.MultiLoginServiceCenter;
                    else if (e.HelpString == ClientType.SwitchConsole.ToString()) otherClientType = this.langconfig.MultiLoginServiceCenter + "/" + this.langconfig.MultiLoginAttendantConsole;
                    else if (e.HelpString == ClientType.Smartphone.ToString()) otherClientType = this.langconfig.MultiLoginMobile;

                    string msg;
                    if (string.IsNullOrEmpty(otherClientType))
                    {
                        msg = this.langconfig.ContinueMultiLoginText;
                    }
                    else
                    {
                        msg = this.langconfig.MultiLoginTextAnotherLogin + " (" + otherClientType + "). " + this.langconfig.MultiLoginTextContinue;
                    }

                    // IsMultiLogin is true only while the prompt is open.
                    this.TData.ConnectionManager.IsMultiLogin = true;
                    res = this.MessageBoxShow(msg, this.langconfig.ContinueMultiLoginTitle, MessageBoxButtons.YesNo);
                    this.TData.ConnectionManager.IsMultiLogin = false;

                    // Anything but Yes cancels.
                    e.Cancel = !(res == System.Windows.Forms.DialogResult.Yes);

                    Log.LogWarningMiddleLevel(logId, string.Format("ConnectionManager_AbortMultiLogin, DialogResult = {0}", res));

                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.TData.ConnectionManager.ContinueLogin = true;

                        if (GetArgument<Config.SwitchConfig>().Behaviour.ConnectAtStartup && !isAdministrator)
                        {
                            // The work state is set first, then the connection state, then Connect
                            // is called with the same work state.
                            this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserWorkState.Active);
                            this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserState.Connected);
                            this.TData.ConnectionManager.Connect(SwitchUserWorkState.Active, SwitchUserMode.Interactive);
                        }
                        else
                        {
                            string d = this.langconf.EntryString(LanguageIdentifiers.ConnectManuallyAtStartup, "Connect manually at startup");
                            this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(admininactivetype, d);
                            this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserState.Connected);
                            this.TData.ConnectionManager.Connect(admininactivetype, SwitchUserMode.Interactive);
                        }
                    }

                }
                // No or Cancel forces the user Offline and records that in the
                // switchuserstate_from_menu global.
                if (res == System.Windows.Forms.DialogResult.Cancel || res == System.Windows.Forms.DialogResult.No)
                {
                    this.TData.ConnectionManager.ContinueLogin = false;
                    this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserWorkState.Offline);
                    this.TData.ConnectionManager.Connect(SwitchUserWorkState.Offline, SwitchUserMode.Interactive);
                    this.TData.Core.SetGlobalVar<SwitchUserWorkState>("switchuserstate_from_menu", SwitchUserWorkState.Offline);
                }
            }
        }

        /// <summary>
        /// Pool-thread handler for a MultiLogout message. It records Offline in the global, closes
        /// the connection with true, and logs the remote IP. The state argument is the message
        /// object that ConnectionManager_MessageReceived queued.
        /// </summary>
        private void MultilogoutClose(object state)
        {
            Brivevan.Cs.Mod.Switch.Message.MultiLogout exit = state as Brivevan.Cs.Mod.Switch.Message.MultiLogout; 
                        statemachine.Core.SetGlobalVar<SwitchUserWorkState>("switchuserstate_from_menu", SwitchUserWorkState.Offline);
            this.TData.ConnectionManager.Close(true);

            string s = "You been logged out (Multilogout) from IP: " + exit.RemoteIP;
            Brivevan.Cs.Lib.Data.Log.LogWarningMiddleLevel(logId, s);
        }

        /// <summary>
        /// Pool-thread handler for an Exit message. If a responsible name is given, the user sees a
        /// notice and the application closes 5000 ms later on another pool thread; without one it
        /// closes at once.
        /// </summary>
        private void RemoteExit(object state)
        {
            forceClose = true; // close application if disconnected from switch
            Brivevan.Cs.Mod.Switch.Message.Exit exit = state as Brivevan.Cs.Mod.Switch.Message.Exit;
            this.TData.ConnectionManager.Close(true);

            string s = "You been logged out (Exit requested) from IP: " + exit.RemoteIP;
            Brivevan.Cs.Lib.Data.Log.LogWarningMiddleLevel(logId, s);
            Brivevan.Cs.Lib.Data.Log.LogWarningMiddleLevel(logId, "RemoteExitClose: application closed, Responsible: " + exit.responsible);

            if (!String.IsNullOrEmpty(exit.responsible))
            {
                // Invoke is used rather than BeginInvoke, so this worker waits until the show call
                // returns on the form's thread.
                if (this.controller.ApplicationForm.InvokeRequired)
                {
                    this.controller.ApplicationForm.Invoke(new Action(() => MdiMessageBox.Show(langconfig.RemoteExitTerminateText + exit.responsible, langconfig.RemoteExitTerminateTitle, 5.0)));
                } else
                {
                    MdiMessageBox.Show(langconfig.RemoteExitTerminateText + exit.responsible, langconfig.RemoteExitTerminateTitle, 5.0);
                }

                ThreadPool.QueueUserWorkItem(o =>
                {
                    System.Threading.Thread.Sleep(5000);
                    controller.CloseApplication(true);
                });
            }
            else
            {
                controller.CloseApplication(true);                
            }
        }

        /// <summary>
        /// Uses the explicit trunk and extension only when both are non-empty, and the
        /// parameterless EnterFollowMe otherwise. The direct cast throws InvalidCastException for
        /// any other state type.
        /// </summary>
        private void EnterFollowMe(object state)
        {
            Brivevan.Cs.Mod.Switch.Message.EnterFollowMe followMe = (Brivevan.Cs.Mod.Switch.Message.EnterFollowMe)state;

            if (string.IsNullOrEmpty(followMe.Extension) ||  string.IsNullOrEmpty(followMe.SipTrunk))
            {
                this.TData.ConnectionManager.EnterFollowMe();
            }
            else
            {
                this.TData.ConnectionManager.EnterFollowMe(followMe.SipTrunk, followMe.Extension);
            }
        }

        /// <summary>
        /// Dispatches server messages. Logout, exit and follow-me run on the thread pool so the
        /// receiving thread is not held, while reconnect runs inline. Other message types are
        /// ignored.
        /// </summary>
        private void ConnectionManager_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            switch (e.Message.MessageType)
            {
                case Brivevan.Cs.Mod.Switch.MessageType.MultiLogout:

                    Brivevan.Cs.Mod.Switch.Message.MultiLogout multi = e.Message as Brivevan.Cs.Mod.Switch.Message.MultiLogout;
                    // The as-casts skip a message whose class does not match its MessageType.
                    if (multi != null)
                    {
                        ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(this.MultilogoutClose, multi));
                    }
                    break;

                case Brivevan.Cs.Mod.Switch.MessageType.Exit:

                    Brivevan.Cs.Mod.Switch.Message.Exit exit = e.Message as Brivevan.Cs.Mod.Switch.Message.Exit;
                    if (exit != null)
                    {
                        ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(this.RemoteExit, exit));
                    }
                    break;

                case MessageType.ReconnectAllServices:
                    // Reconnects each connection by index, from 0 to Count - 1.
                    for (int i = 0; i < connectionStatus.Connections.Count; i++)
                    {
                        connectionStatus.connectConnection(i);
                    }
                    break;
                case MessageType.EnterFollowMe:
                    ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(this.EnterFollowMe, e.Message));
                    break;
            }
        }

        /// <summary>
        /// Returns true to cancel leaving. Checks run in this order: a leave accepted less than 200
        /// ms ago gets no prompt, and neither does a connection not meant to be online. An active
        /// but disconnected tunnel always prompts. Otherwise the queues are analysed and a prompt
        /// is shown for last in queue, private call, or both. forceClose, or a set
        /// DisableLastQueueDialog, skips the prompt after the analysis; DisableLastQueueDialog is
        /// cleared, so it applies once.
        /// </summary>
        private bool LastUserMonotoringQueues(LeavingMonitoring leavingMonitoring)
        {
            bool cancel = false;

            // Value in milliseconds since dataLastInactive.
            double sec = (DateTime.UtcNow - this.dataLastInactive).TotalMilliseconds;

            if (sec < 200)
            {
                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("Not promting \"Last Monotoring Queues\" messagebox, because last prompt {0} milliseconds ago.", sec));
                return false;
            }

            string msg = "";
            switch (leavingMonitoring)
            {
                case LeavingMonitoring.exit:
                    msg = this.langconfig.WarningLastUserExit;
                    break;

                case LeavingMonitoring.inactive:
                    msg = this.langconfig.WarningLastUserInactive;
                    break;

                case LeavingMonitoring.offline:
                    msg = this.langconfig.WarningLastUserOffline;
                    break;
            }

            // No prompt when the connection is not meant to be online.
            if (!this.connectionStatus.desiredOnline())
            {
                return cancel;
            }

            TunnelItemConverter tunnel = Brivevan.Cs.Lib.Configuration.TunnelItemConverter.Instance;
            // With an active tunnel that is not connected, the prompt joins the connection-lost
            // text with the leave text, and the queue analysis is skipped.
            if (tunnel.TunnelActive && !tunnel.TunnelConnected)
            {
                string warning = this.langconfig.WarningConnectionLost + "\n" + msg;

                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId, "LastUserMonotoringQueues. Tunnel disconnected.");
                DialogResult res = MessageBoxDialogShow(warning, this.langconfig.WarningLastUserLogoutCaption, MessageBoxButtons.YesNo);

                // Only OK or Yes allows leaving; every other result cancels.
                cancel = !(res == DialogResult.OK || res == DialogResult.Yes);
                return cancel;
            }

            // Collects the own user's channels in queue links that are neither hold nor park. Any
            // non-empty one counts as a private call.
            var ql = this.TData.QueueManager.QueueLinks;
            List<SwitchChannel> ownerChannels = new List<SwitchChannel>();

            for (int i = 0; i < ql.Length; i++)
            {
                if (ql[i].SwitchChannel.Owner != this.TData.CallManager.OwnUser) continue;
                if (ql[i].SwitchQueue.IsHoldQueue || ql[i].SwitchQueue.IsParkQueue) continue;


                ownerChannels.Add(ql[i].SwitchChannel);
            }
            bool privateCall = false;
            foreach (var channel in ownerChannels)
            {
                if (!channel.IsEmpty)
                {
                    privateCall = true;
                    break;
                }
            }

            List<string> lastInQueues = new List<string>();
            bool lastInQueue = false;

            ISwitchQueueUserClientSubscription[] clientSubscription = this.TData.ConnectionManager.OwnUser.SubscribedQueues;

            // Last-in-queue is only worked out while the own work state is not Inactive.
            if (this.TData.CallManager.OwnUser.WorkState != SwitchUserWorkState.Inactive)
            {
                foreach (ISwitchQueueUserClientSubscription sub in clientSubscription)
                {
                    // Empty, hold and park queues never count.
                    if(sub.SwitchQueue.IsEmpty || sub.SwitchQueue.IsHoldQueue || sub.SwitchQueue.IsParkQueue)
                    {
                        continue;
                    }

                    // Queues configured with a personal DN are skipped.
                    if (queues.TryGetValue(sub.SwitchQueue.QueueName, out ISwitchQueueUserConfigSubscription qsub))
                    {
                        if(!String.IsNullOrEmpty(qsub.PersonalDn))
                        {
                            continue;
                        }                        
                    }

                    // Copies the subscriber list, then keeps only default users other than the own
                    // user.
                    List<ISwitchQueueUserClientSubscription> subs = new List<ISwitchQueueUserClientSubscription>(sub.SwitchQueue.QueueSubscribers);

                    subs.RemoveAll(s => !s.SwitchUser.IsDefaultUser || s.SwitchUser.IsOwnUser);

                    // No remaining subscriber means the own user is last in this queue.
                    if (subs.Count == 0)
                    {
                        lastInQueues.Add(sub.SwitchQueue.DisplayName);
                        lastInQueue = true;
                    }
                    else
                    {
                        // The loop stops at the first user who is not Inactive, so inactive equals
                        // Count only when every remaining subscriber is Inactive. Example: three
                        // subscribers all Inactive give 3 == 3, so last in queue; Inactive,
                        // Active, Inactive gives 1, so not last.
                        int inactive = 0;
                        foreach (ISwitchQueueUserClientSubscription client in subs)
                        {
                            if (client.SwitchUser.WorkState == SwitchUserWorkState.Inactive)
                                inactive++;
                            else break;
                        }

                        if (inactive == subs.Count)
                        {
                            lastInQueues.Add(sub.SwitchQueue.DisplayName);
                            lastInQueue = true;
                        }
                    }
                }
            }
            // forceClose never cancels, but only after the analysis above.
            if (forceClose)
            {
                cancel = false;
                return cancel;
            }
            if (statemachine.DisableLastQueueDialog)
            {
                statemachine.DisableLastQueueDialog = false;
                cancel = false;
                return cancel;
            }
            // Lists at most five names, sorted. Example: seven names give five lines plus an and-2
            // line with the additional-queues text; three names give three lines.
            lastInQueues.Sort();
            string appendix = "";
            int lastInQueueCount = lastInQueues.Count;
            int cnt = 5;
            if (lastInQueueCount < cnt) cnt = lastInQueueCount;
            int additional = lastInQueueCount - cnt;
            for (int i = 0; i < cnt; ++i)
            {
                appendix += "\n - " + lastInQueues[i];
            }
            if (additional > 0)
            {
                appendix += "\n..." + this.langconfig.WarningLastUserAnd + " " + additional.ToString() + " "+ this.langconfig.WarningLastUserAdditionalQueues;
            }
            appendix += "\n";

            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("LastUserMonotoringQueues show box, lastinqueue = {0}, privatequeue = {1}, number in queuelist = {2}", lastInQueue, privateCall, lastInQueueCount), null);

            // Both conditions use the combined text. If neither applies there is no prompt and
            // cancel stays false.
            if (lastInQueue && privateCall)
            {
                string warning = this.langconfig.WarningLastUserAndPrivateQueue + appendix + msg;
                DialogResult res = MessageBoxDialogShow(warning, this.langconfig.WarningLastUserLogoutCaption, MessageBoxButtons.YesNo);
                
                cancel = !(res == DialogResult.OK || res == DialogResult.Yes);
            }
            else if (lastInQueue && !privateCall)
            {
                string warning = this.langconfig.WarningLastUserQueue + appendix + msg;
                DialogResult res = MessageBoxDialogShow(warning, this.langconfig.WarningLastUserLogoutCaption, MessageBoxButtons.YesNo);
                
                cancel = !(res == DialogResult.OK || res == DialogResult.Yes);
            }
            else if (!lastInQueue && privateCall)
            {
                DialogResult res = MessageBoxDialogShow(this.langconfig.WarningCallInPrivateQueue, this.langconfig.WarningLastUserLogoutCaption, MessageBoxButtons.YesNo);
                
                cancel = !(res == DialogResult.OK || res == DialogResult.Yes);
            }

            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("LastUserMonotoringQueues close box, lastinqueue = {0}, privatequeue = {1}, number in queuelist = {2}", lastInQueue, privateCall, lastInQueueCount), null);

            // Only an accepted or unprompted leave updates the time stamp read by the 200 ms and 2
            // s windows.
            if (!cancel)
                this.dataLastInactive = DateTime.UtcNow;

            return cancel;
        }


        /// <summary>
        /// Warns when a subscribed queue becomes unmonitored while the own user is Inactive. No
        /// warning is shown when WarnUnmonitored is off or a leave was accepted within the last 2
        /// seconds. Runs on the main form's thread with at most one dialog at a time. Yes sets
        /// Active, and also Connected when the state setter reports Offline.
        /// </summary>
        void QueueManager_SwitchQueueMonitoredChanged(object sender, SwitchQueueMonitoredEventArgs e)
        {
            if (this.switchconfig.WarnUnmonitored && (DateTime.UtcNow - this.dataLastInactive).TotalSeconds > 2)
            {
                if (this.mainform.InvokeRequired)
                {
                    this.mainform.BeginInvoke(new MethodInvoker(delegate()
                    {
                        QueueManager_SwitchQueueMonitoredChanged(sender, e);
                    }));
                }
                else
                {


                    SwitchUser own = this.statemachine.ConnectionManager.OwnUser;

                    if (!e.Monitored && own.WorkState == SwitchUserWorkState.Inactive && own.IsSubscribing(e.SwitchQueue))
                    {
                        Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, "Showing unmonitored box", null);

                        if (monitoredMessageBox == null || !monitoredMessageBox.Visible)
                        {
                            string msg = this.langconfig.WarningQueuesUnmonitored;
                            // Turns literal backslash-n sequences in the language text into
                            // newlines.
                            msg = msg.Replace("\\n", "\n");
                            monitoredMessageBox = new MdiMessageBoxDialog(String.Format("{0}", msg), this.langconf.EntryString(LanguageIdentifiers.WarningQueuesUnmonitoredCaption), MessageBoxButtons.YesNo);
                            monitoredMessageBox.Owner = mainform;
                            monitoredMessageBox.StartPosition = FormStartPosition.CenterParent;
                            DialogResult res = monitoredMessageBox.ShowDialog();
                            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("Closing unmonitored box, res = {0}", res), null);

                            if (res == DialogResult.Yes)
                            {
                                this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserWorkState.Active, "");
                                if (this.TData.ConnectionManager.SwitchUserConnectionStateSetter.State == SwitchUserState.Offline)
                                {
                                    this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserState.Connected, "");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Before the connection closes, the user must confirm if there is a non-idle call, a
        /// resumable park or a resumable hold. Only if that is not cancelled does the last-user
        /// check run with exit.
        /// </summary>
        private void ConnectionManager_BeforeClose(object sender, Brivevan.Cs.Mod.Switch.CancelEventArgs e)
        {
            if (!this.TData.CallManager.IsIdle(this.TData.CallManager.OwnUser) ||
                this.TData.CallManager.CanResumePark(this.TData.CallManager.OwnUser) ||
                this.TData.CallManager.CanResume(this.TData.CallManager.OwnUser))
            {
                DialogResult res = this.MessageBoxShow(this.langconfig.WarningActiveCallsUserLogout, this.langconfig.WarningActiveCallsUserLogoutCaption, MessageBoxButtons.YesNo);
                e.Cancel = !(res == DialogResult.OK || res == DialogResult.Yes);
            }

            if (!e.Cancel)
            {
                e.Cancel = this.LastUserMonotoringQueues(LeavingMonitoring.exit);
            }
        }

        private void ConnectionManager_ClientActionInfo(object sender, ClientInfoEventArgs e)
        {
            // Adds the server's client-info text to the main form's system messages.
            this.mainform.AddSystemMessage(e.Info);
        }

        private void ConnectionManager_Ping(object sender, StateMachinePingEventArgs e)
        {
            // Answers each server ping with Pong.
            this.TData.ConnectionManager.Pong();
        }

        /// <summary>
        /// Sets the initial states when the main form loads. With auto-connect and a non-admin
        /// user, the work state is Inactive if the queue module is licensed and
        /// ShowAdministerQueueAtStartup is on, or if free seating is pending; otherwise it is
        /// Active. Admins, or users without auto-connect, get admininactivetype with the
        /// manual-connect text. The connection state is set to Connected in every case.
        /// </summary>
        private void mainform_Load(object sender, EventArgs e)
        {
            string msg = this.langconf.EntryString(LanguageIdentifiers.ConnectManuallyAtStartup, "Connect manually at startup");

            if (GetArgument<Config.SwitchConfig>().Behaviour.ConnectAtStartup && !isAdministrator)
            {
                if ((GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.contactAgentQueue)
                && this.GetArgument<Plugins.Zydesk.Switch.Config.SwitchConfig>().Behaviour.ShowAdministerQueueAtStartup.Value)
                || statemachine.WaitingForFreeSeating) // show queues condition
                {
                    this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserWorkState.Inactive);
                }
                else
                {
                    this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserWorkState.Active);
                }                
                this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserState.Connected);
            }
            else
            {
                this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(admininactivetype, msg);
                this.TData.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserState.Connected);
            }
        }

        private void QueueManager_SwitchQueueCreated(object sender, SwitchQueueEventArgs e)
        {
            // Copies the configured settings onto a newly created queue whose name is a key in
            // queues. Queues with unknown names are left unchanged.
            if (this.queues.TryGetValue(e.SwitchQueue.QueueName, out ISwitchQueueUserConfigSubscription item))
            {
                e.SwitchQueue.QueueNumber = item.Number;
                e.SwitchQueue.Limit = item.Limit;
                e.SwitchQueue.WarnSec = item.WarnSec;
                e.SwitchQueue.WarnLen = item.WarnLen;
                e.SwitchQueue.DisplayName = item.DisplayName;
                e.SwitchQueue.QueueType = item.QueueType;
                e.SwitchQueue.WrapupSeconds = item.WrapupSeconds;

                e.SwitchQueue.CallerLookupId = item.CallerLookupId;
                e.SwitchQueue.CallerLookupName = item.CallerLookupName;
                e.SwitchQueue.UseCallerLookupFromFirstQueue = item.UseCallerLookupFromFirstQueue;

                e.SwitchQueue.IsPublic = item.IsPublic;
                e.SwitchQueue.CallReasons = item.CallReasons;
                e.SwitchQueue.ReasonMultiSelect = item.ReasonMultiSelect;
                e.SwitchQueue.ReasonForced = item.ReasonForced;

                e.SwitchQueue.ColorCode = item.QueueColor;
                e.SwitchQueue.CallbackCallerid = item.CallbackCallerid;
            
            }
        }

        /// <summary>
        /// Adds the client and proxy versions to the system info. TData is cast to the concrete
        /// StateMachine to reach these properties.
        /// </summary>
        private void systemInfo_InfoRequest(object sender, SystemInfo.SystemInfoEventArgs eventArgs)
        {
            StateMachine zapStateMachine = this.TData as StateMachine;
            eventArgs.Addframework("Zap Client: " + zapStateMachine.ZapVersion);
            eventArgs.AddInterface("Queue Manager: " + zapStateMachine.SwitchProxyVersion);
        }

        /// <summary>
        /// Explicit IStateActionDescString members: each returns the matching localized error
        /// description from langconfig, read on every access rather than stored here.
        /// </summary>
        string IStateActionDescString.NotPossibleWithCallOnHold
        {
            get
            {
                return this.langconfig.ErrDescNotPossibleWithCallOnHold;
            }
        }

        string IStateActionDescString.NotPossibleWithIncomingTransferChannel
        {
            get
            {
                return this.langconfig.ErrDescNotPossibleWithIncomingTransferChannel;
            }
        }

        string IStateActionDescString.NotPossibleWithoutACall
        {
            get
            {
                return this.langconfig.ErrDescNotPossibleWithoutACall;
            }

        }

        string IStateActionDescString.NotPossibleWithoutACallOnHold
        {
            get
            {
                return this.langconfig.ErrDescNotPossibleWithoutACallOnHold;
            }
        }

        string IStateActionDescString.NotPossibleWithOutgoingCall
        {
            get
            {
                return this.langconfig.ErrDescNotPossibleWithOutgoingCall;
            }

        }

        string IStateActionDescString.NotPossibleWithOutgoingCallOnHold
        {
            get
            {
                return this.langconfig.ErrDescNotPossibleWithOutgoingCallOnHold;
            }

        }

        string IStateActionDescString.NotPossibleWithOutgoingTransferChannel
        {
            get
            {
                return this.langconfig.ErrDescNotPossibleWithOutgoingTransferChannel;
            }

        }

        string IStateActionDescString.NotLoggedIn
        {
            get
            {
                return this.langconfig.ErrDescNotLoggedIn;
            }
        }

        string IStateActionDescString.NotPossibleWithNonTalkingCallback
        {
            get
            {
                return this.langconfig.ErrDescNotPossibleWithNonTalkingCallback;
            }
        }
    }
}
