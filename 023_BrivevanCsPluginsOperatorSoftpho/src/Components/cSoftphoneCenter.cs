using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.FullTabControl;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Operator.SoftphoneCenter;
using Brivevan.Cs.Mod.SipekSoftphone;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Timers;
using Brivevan.Cs.Mod.Form;
using System.Drawing;
using Brivevan.Cs.Lib.DirectSound;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
using Device = Brivevan.Cs.Lib.Data.Device;

namespace Brivevan.Cs.Plugins.OperatorSoftphone.Components {
    /// <summary>
    /// Holds one view, one controller and the UI state derived from them; previousState,
    /// currentRecordingInfo, existingOnHold, historyLastAccess and the two timers carry state from
    /// one refresh to the next.
    /// </summary>
    public class cSoftphoneCenter : FeatureComponent<cSoftphoneCenter>, IConnection, SoftphoneCenter.ILanguage, ActiveCallViewTimerState.ILanguage {
        private const string logId = "SoftPhoneCenter";
        private KeyActionProvider keyactionprovider;
        private OperatorConfig config;
        private PhoneActionTargetHandler targethandler;
        private cSoftphoneSound sound;
        private SoftphoneCallRecorder softphoneCallRecorder;
        private Config stringconfig;
        private LanguageConfig langconf;
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;
        private ActiveCallViewTimerState activeCallTimerState;
        private ActiveCallViewCallInformation activeCallInformation;
        private ActiveCallViewRecordInformation activeCallViewRecordInformation;
        private Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenter softphoneCenter;
        private SoftphoneController softphoneController;
        /// <summary>
        /// ActiveState as it stood at the end of the last full refresh; SetActivityCall compares
        /// against it to detect a change, and SetDeviceCallNotifications uses it to tell a resume
        /// from a fresh talk.
        /// </summary>
        private ActiveCallState previousState = ActiveCallState.Unknown;
        /// <summary>
        /// Number of the call being recorded, or empty when none; set by StartRecording and tested
        /// by SetRecordingButton and SetEndRecording.
        /// </summary>
        private string currentRecordingInfo = "";
        private bool callRecorderLicense;
        private UserProvider userprovider;
        /// <summary>
        /// Passed to the view's clear-field and layout-toggle calls.
        /// </summary>
        private bool docked;
        private SoftphoneCallHistory softphoneCallHistory;
        private CallHistoryControl callHistoryControl;
        /// <summary>
        /// Reference moment for counting missed calls; stays MinValue until the history tab is
        /// first clicked.
        /// </summary>
        private DateTime historyLastAccess = DateTime.MinValue;
        private FullTabControl tabControl;
        /// <summary>
        /// Ticks while a call is on hold to show the time elapsed since beginHold.
        /// </summary>
        private System.Timers.Timer holddurationtimer;
        /// <summary>
        /// One-shot debounce timer for controller call-state events.
        /// </summary>
        private System.Timers.Timer stateChangeTimer;
        private DateTime beginHold;
        /// <summary>
        /// Last held-party text written to the view; SetCallOnHold touches the view and the hold
        /// timer only when the new text differs from it.
        /// </summary>
        private string existingOnHold = "";

        /// <summary>
        /// Declares the components this one depends on, each as a requested type and its
        /// implementing component, including every type later fetched with GetArgument; the base
        /// receives the optional softphone license.
        /// </summary>
        public cSoftphoneCenter()   
            : base(FeatureLicense.OptionalSoftphone) {
            RequireFeatureComponent<IZydeskForm, Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cIZydeskForm>();
            RequireBackendComponent<LanguageConfig, Brivevan.Cs.App.Zydesk.Features.Language.Components.cLanguageConfig>();
            RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config, Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig>();
            RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, Brivevan.Cs.App.Zydesk.Controller.Components.cController>();
            RequireFeatureComponent<PhoneActionTargetHandler, Brivevan.Cs.App.Zydesk.Features.Operator.Components.cPhoneActionTargetHandler>();
            RequireFeatureComponent<LayoutHandler, Brivevan.Cs.App.Zydesk.Features.Layout.Components.cLayoutHandler>();
            RequireBackendComponent<LicenseModuleMapProvider, Brivevan.Cs.App.Zydesk.Features.License.Components.cLicenseModuleMapProvider>();
            RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider, Brivevan.Cs.App.Zydesk.Features.Skins.Components.cSkinProvider>();
            RequireBackendComponent<ConfReader, Brivevan.Cs.App.Zydesk.Features.Configuration.Components.cConfReader>();
            RequireBackendComponent<Brivevan.Cs.Lib.Data.Sql.MsSqlHandler, Brivevan.Cs.App.Zydesk.Components.cMsSqlHandler>();
            RequireBackendComponent<ZydeskUserIdentifier, Brivevan.Cs.App.Zydesk.Components.cZydeskUserIdentifier>();
            RequireBackendComponent<UserProvider,Brivevan.Cs.App.Zydesk.Features.User.Components.cZUserProvider>();
            RequireLoginComponent<Brivevan.Cs.Lib.Configuration.ConfiguratorController<Brivevan.Cs.App.Zydesk.ConfigEndpoint, Brivevan.Cs.App.Zydesk.ConfigIDs>, Brivevan.Cs.App.Zydesk.Features.Configuration.Components.cConfiguration>();            
            RequireFeatureComponent<OperatorConfig, Brivevan.Cs.App.Zydesk.Features.Operator.Components.cOperatorConfig>();
            RequireFeatureComponent<cSoftphoneSound, cSoftphoneSound>();
            RequireFeatureComponent<SoftphoneCallRecorder, cSoftPhoneCallRecorder>();
            RequireFeatureComponent<IniSettingsSoftPhone, Brivevan.Cs.App.Zydesk.Features.Plugins.Components.cIniSettingsSoftPhone>();
            RequireFeatureComponent<ConnectionStatus, Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cConnectionStatus>();
            RequireFeatureComponent<SoftphoneController, cSoftphoneController>();
        }

        protected override bool AbortInit {
            get { return false; }
        }

        /// <summary>
        /// Fetches the operator, language, string and configurator services and returns this
        /// instance as the component's data. InitSoftphoneCenter reads config, langconf and
        /// configurator, so this has to run first.
        /// </summary>
        protected override void Init(out cSoftphoneCenter data) {
            config = GetArgument<Brivevan.Cs.App.Zydesk.Features.Operator.Config.OperatorConfig>();
            keyactionprovider = new KeyActionProvider();
            langconf = GetArgument<LanguageConfig>();
            stringconfig = GetArgument<Config>();
            configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            data = this;
        }


        /// <summary>
        /// Binds this component to a view, a history control and a tab control, then starts the
        /// softphone. Order matters: the view gets this object before handlers attach, shortcuts
        /// are registered before the labels are set, AutoRec and the RTP port are set before Open,
        /// the recorder takes its wave file from the controller once the controller exists, and the
        /// active call views exist before the final SetCallStateChanged paints the first state.
        /// </summary>
        public void InitSoftphoneCenter(FullTabControl tabControl, Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenter softphoneCenter, CallHistoryControl callHistoryControl, bool docked) {
            this.softphoneCenter = softphoneCenter;
            this.callHistoryControl = callHistoryControl;
            this.tabControl = tabControl;
            this.docked = docked;
            configurator.BeforeApply += configurator_BeforeApply;
            // The view receives this object, which implements SoftphoneCenter.ILanguage, as the
            // source of its texts.
            softphoneCenter.Init(this);
            targethandler = GetArgument<PhoneActionTargetHandler>();
            targethandler.TargetChanged += targethandler_TargetChanged;
            targethandler.TargetSelectionChanged += targethandler_TargetSelectionChanged;
            // The registrations are chained, so the four buttons and the view itself register with
            // the skin provider in one expression.
            GetArgument<SkinProvider>().Register(softphoneCenter.ButtonDial).
                                        Register(softphoneCenter.ButtonEnd).
                                        Register(softphoneCenter.ButtonHoldResume).
                                        Register(softphoneCenter.ButtonPick).
                                        Register(softphoneCenter);

            GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>().ApplicationClose += cSoftphoneCenter_ApplicationClose;
            // CancelKeyEvent is accessed through the KeyActionProvider type rather than the
            // keyactionprovider instance, so it is a static event.
            KeyActionProvider.CancelKeyEvent += new System.EventHandler<KeyActionProvider.CancelKeyActionEventArgs>(KeyActionProvider_CancelKeyEvent);
            configurator.Apply += configurator_Apply;

            // Registers the shortcut handlers and sets the dial, end, hold, pick and resume
            // labels. The lines below then reassign those labels with a null check, add the
            // transfer label, clear the record label and hide the labels.
            UpdateShortcuts();
            softphoneCenter.DialShortcut = config.Shortcuts.Dialnumber == null ? "" : config.Shortcuts.Dialnumber.ToString();
            softphoneCenter.HoldShortcut = config.Shortcuts.Hold == null ? "" : config.Shortcuts.Hold.ToString();
            softphoneCenter.EndShortcut = config.Shortcuts.EndCall == null ? "" : config.Shortcuts.EndCall.ToString();
            softphoneCenter.ResumeShortcut = config.Shortcuts.Resume == null ? "" : config.Shortcuts.Resume.ToString();
            softphoneCenter.PickShortcut = config.Shortcuts.Pickown == null ? "" : config.Shortcuts.Pickown.ToString();
            softphoneCenter.TransferShortcut = config.Shortcuts.Transfer == null ? "" : config.Shortcuts.Transfer.ToString();
            softphoneCenter.RecordShortcut = "";
            softphoneCenter.ShowShortcuts = false;

            softphoneCenter.SetNoActiveCallText(langconf.EntryString(LanguageIdentifiers.SYS_Operator_NoActiveCalls, "No active calls"));
            // Registers this object as an IConnection, so Connected, ConnectionStatus and
            // stateChanged are reported through the connection status component.
            GetArgument<ConnectionStatus>().RegisterConnection(this);

            sound = GetArgument<cSoftphoneSound>();
            sound.InitSound();

            softphoneCenter.btnDialClick += SoftphoneCenter_btnDialClick;
            softphoneCenter.btnEndClick += SoftphoneCenter_btnEndClick;
            softphoneCenter.btnPickClick += SoftphoneCenter_btnPickClick;
            softphoneCenter.btnTransferClick += SoftphoneCenter_btnTransferClick;
            softphoneCenter.btnHoldResumeClick += SoftphoneCenter_btnHoldResumeClick;
            softphoneCenter.textBoxDialTextChanged += SoftphoneCenter_textBoxDialTextChanged;
            // Focus changes switch the placeholder hint in SetDialInformation on and off.
            softphoneCenter.TextBoxDial.LostFocus += TextBoxDial_LostFocus;
            softphoneCenter.TextBoxDial.GotFocus += TextBoxDial_GotFocus;
            softphoneCenter.btnRecordClick += softphoneCenter_btnRecordClick;
            softphoneCenter.DigitClicked += softphoneCenter_DigitClicked;
            softphoneCenter.btnClearDialField += softphoneCenter_btnClearDialField;

            // The handlers attach before Open, so events raised while opening already reach them.
            softphoneController = GetArgument<SoftphoneController>();
            
            softphoneController.callStateChanged += softphoneController_callStateChanged;
            softphoneController.accountStateChanged += softphoneController_accountStateChanged;
            softphoneController.registrationFailed += softphoneController_registrationFailed;
            softphoneController.pjsipCallFailed += softphoneController_pjsipCallFailed;
            softphoneController.softphoneNotConntected += softphoneController_softphoneNotConntected;
            softphoneController.softphoneNotInjected += softphoneController_softphoneNotInjected;
            softphoneController.pjsipStatusMessage += softphoneController_pjsipStatusMessage;
            // Both settings are applied before Open so the controller starts with them.
            softphoneController.AutoRec = true;
            var iniSettings = GetArgument<IniSettingsSoftPhone>();
            softphoneController.Rtp_port = iniSettings.SoftphoneRtpPort;                           
            softphoneController.Open();

            LicenseModuleMapProvider lmmp = GetArgument<LicenseModuleMapProvider>();
            // The record button is enabled only with the Operator_Softphone_Record module; without
            // it a low-level log line notes the missing license.
            callRecorderLicense = lmmp.HasModule(FeatureModule.Operator_Softphone_Record);
            if (!callRecorderLicense) {
                Log.LogOkLowLevel(logId, string.Format("Operator Softphone Call Recorder not loaded: Operator_Softphone_Record license = {0}", callRecorderLicense));
            }
            softphoneCenter.EnableRecord(callRecorderLicense);

            // Reads the softphone settings and hands the notification and recording mail receivers
            // to the recorder.
            var empfaenger = Extension.GetSoftPhoneConfig(GetArgument<ConfReader>());
            softphoneCallRecorder = GetArgument<SoftphoneCallRecorder>();
            softphoneCallRecorder.NotificationReceiver = empfaenger[ConfSwitch.callRecordingNotifyEmail];
            softphoneCallRecorder.RecordingReceiver = empfaenger[ConfSwitch.callRecordingSoundEmail];
            softphoneCallRecorder.SetWaveFileLocation(softphoneController.GetWaveFile());
            softphoneCallRecorder.RecorderFormShownChanged += softphoneCallRecorder_RecorderFormShownChanged;

            // The active call views sit in PanelActiveCall at fixed positions. The timer/state
            // view starts at Unknown, the same value as previousState, so the first refresh counts
            // as a change only if the controller reports a call.
            activeCallTimerState = new ActiveCallViewTimerState(188, softphoneCenter.TextBoxWaiting.Height + 22, true);
            activeCallTimerState.Init(this);
            activeCallTimerState.BackColor = System.Drawing.Color.Transparent;
            activeCallTimerState.ActiveState = ActiveCallState.Unknown;
            softphoneCenter.PanelActiveCall.Controls.Add(activeCallTimerState);

            activeCallInformation = new ActiveCallViewCallInformation(10, softphoneCenter.TextBoxWaiting.Height + 22);
            // Starts empty so nothing shows until the first refresh.
            activeCallInformation.Set(CallInformation.Empty, "", false, true);
            activeCallInformation.BackColor = System.Drawing.Color.Transparent;
            softphoneCenter.PanelActiveCall.Controls.Add(activeCallInformation);

            activeCallViewRecordInformation = new ActiveCallViewRecordInformation(200, 111);
            activeCallViewRecordInformation.BackColor = System.Drawing.Color.Transparent;
            softphoneCenter.PanelActiveCall.Controls.Add(activeCallViewRecordInformation);
            userprovider = GetArgument<Brivevan.Cs.Mod.User.UserProvider>();
            softphoneCallHistory = new SoftphoneCallHistory(userprovider);
            InitCallHistoryControl();
            // A call request from a history entry dials that entry's number.
            this.callHistoryControl.phoneCall += callHistoryControl_phoneCall;

            // No SynchronizingObject is set, so Elapsed is raised on a thread-pool thread every
            // 500 ms once RestartHoldTimer starts it.
            holddurationtimer = new System.Timers.Timer();
            holddurationtimer.AutoReset = true;
            holddurationtimer.Elapsed += holddurationtimer_Elapsed;
            holddurationtimer.Interval = 500;
            softphoneCenter.SetTextBoxOnHoldTime("");
            softphoneCenter.SetTextBoxOnHold("");
            // The history tab is looked up by id and may be absent (index below 0); clicking it
            // resets the missed-call reference moment.
            int tabIndex = tabControl.TabsControl.GetIndex("historytab");
            if (tabIndex >= 0) {
                tabControl.TabsControl.DockedTabs[tabIndex].Click += historyTab_Click;
            }

            // The timer is one-shot (AutoReset false), so each call-state burst refreshes the
            // panel exactly once; Elapsed runs on the panel's UI thread once its handle exists.
            stateChangeTimer = new System.Timers.Timer();
            stateChangeTimer.SynchronizingObject = softphoneCenter;
            stateChangeTimer.AutoReset = false;
            stateChangeTimer.Interval = 100;
            stateChangeTimer.Elapsed += stateChangeTimer_Elapsed;

            // Paints the initial state directly instead of waiting for the first controller event.
            SetCallStateChanged();
        }

        /// <summary>
        /// Re-registers the shortcuts after each configuration apply, so edited keys take effect.
        /// </summary>
        private void configurator_Apply(object sender, EventArgs e) {
            UpdateShortcuts();
        }

        /// <summary>
        /// Binds each configured key combination to its handler, with a localized category and
        /// action name, then writes the combinations onto the dial, end, hold, pick and resume
        /// labels.
        /// </summary>
        private void UpdateShortcuts() {
            keyactionprovider.RegisterShortCut(config.Shortcuts.Dialnumber, OnShortcut_Dial, langconf.EntryString(LanguageIdentifiers.SYS_User_ShortcutCategory), langconf.EntryString(LanguageIdentifiers.SYS_Operator_Dial));
            keyactionprovider.RegisterShortCut(config.Shortcuts.EndCall, OnShortcut_End, langconf.EntryString(LanguageIdentifiers.SYS_User_ShortcutCategory), langconf.EntryString(LanguageIdentifiers.SYS_Operator_ShortcutEnd));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Hold, OnShortcut_Hold, langconf.EntryString(LanguageIdentifiers.SYS_User_ShortcutCategory), langconf.EntryString(LanguageIdentifiers.SYS_Operator_ShortcutHold));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Pickown, OnShortcut_Pick, langconf.EntryString(LanguageIdentifiers.SYS_User_ShortcutCategory), langconf.EntryString(LanguageIdentifiers.SYS_Operator_ShortcutPick));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Resume, OnShortcut_Resume, langconf.EntryString(LanguageIdentifiers.SYS_User_ShortcutCategory), langconf.EntryString(LanguageIdentifiers.SYS_Operator_Resume));
            keyactionprovider.RegisterShortCut(config.Shortcuts.ClearDialField, OnShortcut_ClearDialField, langconf.EntryString(LanguageIdentifiers.SYS_User_ShortcutCategory), langconf.EntryString(LanguageIdentifiers.SYS_Operator_ClearDialField, "Clear Dial Field"));
            keyactionprovider.RegisterShortCut(config.Shortcuts.ToggleButtonLayout, OnShortcut_ToggleButtonLayout, langconf.EntryString(LanguageIdentifiers.SYS_User_ShortcutCategory), langconf.EntryString(LanguageIdentifiers.SYS_Operator_ToggleButtonLayout, "Toggle Button Layout"));
            softphoneCenter.DialShortcut = config.Shortcuts.Dialnumber.ToString();
            softphoneCenter.EndShortcut = config.Shortcuts.EndCall.ToString();
            softphoneCenter.HoldShortcut = config.Shortcuts.Hold.ToString();
            softphoneCenter.PickShortcut = config.Shortcuts.Pickown.ToString();
            softphoneCenter.ResumeShortcut = config.Shortcuts.Resume.ToString();
        }

        /// <summary>
        /// Forces the softphone account to unregister when the application closes.
        /// </summary>
        private void cSoftphoneCenter_ApplicationClose(object sender, EventArgs e) {
            Log.LogOkLowLevel("CloseItem", "cSoftphoneCenter_ApplicationClose (Softphone unregistered)");
            softphoneController.ForceUnregister();
        }
        private void configurator_BeforeApply(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Raised when an action is requested while the softphone interface is not activated; logs
        /// the problem and shows a localized message box.
        /// </summary>
        private void softphoneController_softphoneNotInjected(object sender, System.EventArgs e) {
            string title = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Softphone, "Softphone");
            string msg = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Error_CouldNotPerform, "Could not perform action");
            string error = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Error_SoftphoneIsNotActivated, "Softphone interface is not activated");
            Log.LogErrorLowLevel(logId, string.Format("SoftphoneNotInjected: {0}, {1}", msg, error));
            MdiMessageBox.Show(msg + "\n" + error, title);
        }

        /// <summary>
        /// Same pattern as the handler above, for an action requested while the softphone is not
        /// connected.
        /// </summary>
        private void softphoneController_softphoneNotConntected(object sender, System.EventArgs e) {
            string title = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Softphone, "Softphone");
            string msg = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Error_CouldNotPerform, "Could not perform action");
            string error = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Error_SoftphoneNotConnected, "Softphone not connected");
            Log.LogErrorLowLevel(logId, string.Format("SoftphoneNotConntected: {0}, {1}", msg, error));
            MdiMessageBox.Show(msg + "\n" + error, title);
        }

        /// <summary>
        /// Always shows the code converted by SipToHuman, whereas pjsipCallFailed filters codes
        /// through ShowPjsipError.
        /// </summary>
        void softphoneController_pjsipStatusMessage(object sender, System.EventArgs e) {
            var errorcode = (e as SoftphoneController.ErrEventArgs).Info;
            string title = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Softphone, "Softphone");
            string error = SipToHuman.Convert(errorcode);
            string msg = langconf.EntryString(LanguageIdentifiers.SYS_Operator_SoftphoneErrorOccurred, "Softphone error occurred") + ":";
            Log.LogErrorLowLevel(logId, string.Format("PjsipStatusMessage: {0} {1}", msg, error));
            MdiMessageBox.Show(msg + "\n" + error, title);
        }

        /// <summary>
        /// Decides whether a call-failure code is shown: only codes of 70000 or more, except
        /// exactly 171140. E.g. 69999 gives false with empty text, 70001 gives true with the
        /// converted text, and 171140 gives false.
        /// </summary>
        private bool ShowPjsipError(int errorcode, out string errMsg) {
            bool show = false;
            errMsg = "";
            if (errorcode >= 70000 && errorcode != 171140) {
                show = true;
                errMsg = SipToHuman.Convert(errorcode);
            }
            return show;
        }

        /// <summary>
        /// A message box appears only for codes ShowPjsipError selects; other codes are dropped
        /// without a log line.
        /// </summary>
        private void softphoneController_pjsipCallFailed(object sender, System.EventArgs e) {
            var errorcode = (e as SoftphoneController.ErrEventArgs).Info;
            string err;
        if (ShowPjsipError(errorcode, out err)) {                
                string title = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Softphone, "Softphone");
                string msg = langconf.EntryString(LanguageIdentifiers.SYS_Operator_SoftphoneErrorOccurred, "Softphone error occurred") + ":";
                Log.LogErrorLowLevel(logId, string.Format("PjsipCallFailed: {0}, {1}", msg, err));
                MdiMessageBox.Show(msg + "\n" + err, title);
            }
        }

        /// <summary>
        /// Shows the raw numeric code followed by the request to contact an administrator; the log
        /// line holds only the headline.
        /// </summary>
        private void softphoneController_registrationFailed(object sender, System.EventArgs e) {
			var errorcode = (e as SoftphoneController.ErrEventArgs).Info;
            string title = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Softphone, "Softphone");
            string msg = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Error_SoftphoneRegistrationFailed, "Softphone Registration failed.");
            string error = errorcode.ToString() + ": " + langconf.EntryString(LanguageIdentifiers.SYS_Operator_Error_PleaseContactAdministrator, "Please contact Administrator.");
            Log.LogErrorLowLevel(logId, string.Format("{0}", msg));
            MdiMessageBox.Show(msg + "\n" + error, title);
        }

        /// <summary>
        /// Shared error box for exceptions from call actions. The exception text is appended only
        /// when it is longer than three characters, so an empty or very short message shows just
        /// the headline and the profile hint.
        /// </summary>
        private void ShowSoftphoneError(string error) {
            string title = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Softphone, "Softphone");
            string msg = langconf.EntryString(LanguageIdentifiers.SYS_Operator_SoftphoneErrorOccurred, "Softphone error occurred");
            if (error.Length > 3) { msg += ":\n" + error; }
            string res = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Error_PleaseCheckProfile, "Please check Softphone profile");
            MdiMessageBox.Show(msg + " \n\n" + res, title);
        }

        /// <summary>
        /// Both target events lead to the same dial-box update.
        /// </summary>
        private void targethandler_TargetSelectionChanged(object sender, EventArgs e) {
            TargetChanged();
        }

        private void targethandler_TargetChanged(object sender, EventArgs e) {
            TargetChanged();
        }

        /// <summary>
        /// Copies the selected target's number into the dial box, unless DialTextBoxEnable has
        /// disabled the box. Spaces are stripped only when the lookup succeeds, the number is
        /// non-empty and a user is selected: "12 34 56" becomes "123456". An empty number still
        /// overwrites the box, and only a non-empty one brings the softphone tab forward.
        /// </summary>
        private void TargetChanged() {
            if (!softphoneCenter.GetTextBoxDialEnabled()) {
                return;
            }
            string number = "";
            string name = "";
            string company = "";
            Device.TargetDeviceType type;
            string param;
            if (targethandler.GetTarget(out number, out name, out company, out type, out param, true) && !string.IsNullOrEmpty(number) && targethandler.SelectedUser != null) {
                number = number.Replace(" ", "");
            }
            softphoneCenter.SetTextBoxTextBoxDial(number);

            if (number.Length > 0) {
                tabControl.SelectedControl = softphoneCenter;
            }
        }

        /// <summary>
        /// Both size getters report the view's content panel.
        /// </summary>
        public int GetSoftphoneCenterHeight() {
            return softphoneCenter.ContentPanel.Height;
        }

        public int GetSoftphoneCenterWidth() {
            return softphoneCenter.ContentPanel.Width;
        }

        private void stateChangeTimer_Elapsed(object sender, ElapsedEventArgs e) {
            SetCallStateChanged();
        }

        /// <summary>
        /// Restarts the one-shot timer on every event, so a burst collapses into a single refresh
        /// 100 ms after the last event: events at 0, 40 and 90 ms give one refresh near 190 ms.
        /// </summary>
        private void StateChangeReceived() {
            stateChangeTimer.Stop();
            stateChangeTimer.Start();
        }

        /// <summary>
        /// Only the timer is touched here; the refresh itself runs from the timer's Elapsed
        /// handler.
        /// </summary>
        private void softphoneController_callStateChanged(object sender, System.EventArgs e) {
            StateChangeReceived();
        }

        /// <summary>
        /// Full refresh, run after a debounced call-state event and at startup. SetCallHistory runs
        /// first because it feeds the controller's call states into softphoneCallHistory, which
        /// later steps query. SetActivityCall sets the display state that SetSound and
        /// SetDeviceCallNotifications read. previousState is saved only at the end, so those
        /// comparisons still see the state of the last refresh.
        /// </summary>
        private void SetCallStateChanged() {
            SetCallHistory();
            SetButtons();
            SetCallsWaiting();
            SetCallOnHold();
            SetActivityCall();
            SetSound();
            SetCallInformation();
            SetDialInformation();
            SetDeviceCallNotifications();
            SetEndRecording();
            activeCallInformation.RePaint();
            // Saved last, after every step that compares against the previous state.
            previousState = activeCallTimerState.ActiveState;
        }

        private void TextBoxDial_GotFocus(object sender, System.EventArgs e) {
            SetDialInformation();
        }

        private void TextBoxDial_LostFocus(object sender, System.EventArgs e) {
            SetDialInformation();
        }

        /// <summary>
        /// Typing refreshes the active call view only when the state is idle or on hold, so a
        /// number being typed never replaces the display of a ringing or talking call. The dial and
        /// transfer buttons and the name hint always follow the text.
        /// </summary>
        private void SoftphoneCenter_textBoxDialTextChanged(object sender, System.EventArgs e) {
            SetDialButton();

            if (activeCallTimerState.ActiveState == ActiveCallState.Unknown || activeCallTimerState.ActiveState == ActiveCallState.OnHold) {
                SetActivityCall();
                SetCallInformation();
            }
            SetTransferButton();
            SetDialInformation();
        }

        /// <summary>
        /// Clears the dial box and re-evaluates everything that depends on its text.
        /// </summary>
        private void ResetDialTextBox() {
            softphoneCenter.SetTextBoxTextBoxDial("");
            SetDialInformation();
            SetButtons();
        }

        private void softphoneCenter_btnClearDialField(object sender, System.EventArgs e) {
            ResetDialTextBox();
        }

        private bool DialTextBoxEmpty() {
            return softphoneCenter.GetTextBoxTextBoxDial().Length == 0;
        }

        /// <summary>
        /// Disables the dial box while a held call and an active call both exist, or while an
        /// outgoing call is alerting and no further dial is possible.
        /// </summary>
        private void DialTextBoxEnable() {
            bool twoCallsHeld = softphoneController.CanResume && softphoneController.CanHold;
            bool alertingNoDial = softphoneController.Alerting && !softphoneController.CanDial;
            softphoneCenter.TextBoxDialEnable(!twoCallsHeld && !alertingNoDial);
        }

        private void SoftphoneCenter_btnHoldResumeClick(object sender, System.EventArgs e) {
            HoldResume();
        }

        /// <summary>
        /// Toggles: holds when CanHold, otherwise resumes when CanResume. With a held call and an
        /// active call both flags are true, so the active one goes on hold. Failures show the
        /// shared error box and are logged.
        /// </summary>
        private void HoldResume() {
            try {
                if (softphoneController != null) {
                    if (softphoneController.CanHold) {
                        Hold();
                    } else if (softphoneController.CanResume) {
                        Resume();
                    }
                } else {
                    Log.LogErrorLowLevel(logId, "HoldResume error: object null ");
                }
            } catch (Exception ex) {
                ShowSoftphoneError(ex.Message);
                Log.LogExceptionLowLevel(logId, "HoldResume error: ", ex);
            }
        }

        /// <summary>
        /// Holds only when the view's hold/resume button is enabled and the controller allows
        /// holding.
        /// </summary>
        private void Hold() {
            try {
                if (softphoneCenter != null && softphoneController != null) {
                    if (softphoneCenter.HoldResumeEnabled && softphoneController.CanHold) {
                        softphoneController.Hold("", "");
                    }
                } else {
                    Log.LogErrorLowLevel(logId, "Hold error: object null ");
                }
            } catch (Exception ex) {
                ShowSoftphoneError(ex.Message);
                Log.LogExceptionLowLevel(logId, "Hold error: ", ex);
            }
        }

        /// <summary>
        /// Resumes under the same two conditions as Hold, with CanResume instead of CanHold.
        /// </summary>
        private void Resume() {
            try {
                if (softphoneCenter != null && softphoneController != null) {
                    if (softphoneCenter.HoldResumeEnabled && softphoneController.CanResume) {
                        softphoneController.Resume("", "");
                    }
                } else {
                    Log.LogErrorLowLevel(logId, "Resume error: object null ");
                }
            } catch (Exception ex) {
                ShowSoftphoneError(ex.Message);
                Log.LogExceptionLowLevel(logId, "Resume error: ", ex);
            }
        }

        private void SoftphoneCenter_btnPickClick(object sender, System.EventArgs e) {
            Answer();
        }

        /// <summary>
        /// Picks up only when the pick button is enabled and the controller allows it. It raises
        /// softphoneVisible first, then picks up and clears the dial box.
        /// </summary>
        private void Answer() {
            try {
                if (softphoneCenter != null && softphoneController != null) {
                    if (softphoneCenter.PickEnabled && softphoneController.CanPick) {
                        SetVisible();
                        softphoneController.Pick("", "", "", "");
                        ResetDialTextBox();
                    }
                } else {
                    Log.LogErrorLowLevel(logId, "Answer error: object null ");
                }
            } catch (Exception ex) {
                ShowSoftphoneError(ex.Message);
                Log.LogExceptionLowLevel(logId, "Answer error: ", ex);
            }
        }

        /// <summary>
        /// Raised just before answering or dialing.
        /// </summary>
        public event EventHandler softphoneVisible;
        private void SetVisible() {
            if (softphoneVisible != null) {
                softphoneVisible(this, EventArgs.Empty);
            }
        }

        private void SoftphoneCenter_btnEndClick(object sender, System.EventArgs e) {
            Hangup();
        }

        /// <summary>
        /// Ends or rejects a call. A pending incoming call (CanPick) is ended even when the end
        /// button is disabled; otherwise the button must be enabled and a call must be endable or
        /// alerting. The state is set to Unknown at once, before the next refresh recomputes it.
        /// </summary>
        private void Hangup() {
            try {
                if (softphoneCenter != null && softphoneController != null) {
                    if ((((softphoneCenter.HangupEnabled && (softphoneController.CanEnd || softphoneController.Alerting)) || softphoneController.CanPick))) {
                        softphoneController.End("", "");
                        activeCallTimerState.ActiveState = ActiveCallState.Unknown;
                        ResetDialTextBox();
                    }
                } else {
                    Log.LogErrorLowLevel(logId, "End error: object null ");
                }
            } catch (Exception ex) {
                ShowSoftphoneError(ex.Message);
                Log.LogExceptionLowLevel(logId, "End error: ", ex);
            }
        }

        private void SoftphoneCenter_btnDialClick(object sender, System.EventArgs e) {
            Dial();
        }

        /// <summary>
        /// Dials the dial-box text when the dial button is enabled. It then disables the dial
        /// button and marks the timer view as Dialing with a fresh start time, which holds until
        /// the next refresh recomputes the state. number is declared outside the try so the log
        /// line can name it.
        /// </summary>
        private void Dial() {
            string number = "";
            try {
                if (softphoneCenter != null && softphoneController != null) {
                    if (softphoneCenter.DialEnabled) {
                        number = softphoneCenter.GetTextBoxTextBoxDial();
                        SetVisible();
                        softphoneController.Dial("", number);
                        softphoneCenter.SetDialButton(false, true);
                        activeCallTimerState.ResetBeginAction();
                        activeCallTimerState.ActiveState = ActiveCallState.Dialing;
                    }
                } else {
                    Log.LogErrorLowLevel(logId, "Dial error: object null ");
                }
            } catch (Exception ex) {
                ShowSoftphoneError(ex.Message);
                Log.LogExceptionLowLevel(logId, string.Format("Dial error, number = {0} : ", number), ex);
            }


        }

        private void SoftphoneCenter_btnTransferClick(object sender, System.EventArgs e) {
            Transfer();
        }

        /// <summary>
        /// With a held call and an active call, the two are joined by an attendant transfer, and
        /// the held call's number is logged. Otherwise the current call is blind-transferred to the
        /// dial-box number, which needs a non-empty box, an enabled transfer button and
        /// CanTransfer. redirect and number only feed the log message.
        /// </summary>
        private void Transfer() {
            string number = "";
            string redirect = "";
            try {
                if (softphoneController.CanResume && softphoneController.CanHold) {
                    redirect = "Attendant";
                    number = softphoneController.GetHoldingCallInformation().CallingNumber;
                    softphoneController.TransferAttendant("", "");
                    ResetDialTextBox();
                } else {
                    redirect = "Blind";
                    if (!DialTextBoxEmpty()) {
                        number = softphoneCenter.GetTextBoxTextBoxDial();
                        if (softphoneCenter.TransferEnabled && softphoneController.CanTransfer) {
                            softphoneController.TransferBlind("", "", number);
                            ResetDialTextBox();
                        }
                    }
                }
            } catch (Exception ex) {
                ShowSoftphoneError(ex.Message);
                Log.LogExceptionLowLevel(logId, string.Format("Redirect error: Transfer = {0}, number = {1}", redirect, number), ex);
            }

        }


        /// <summary>
        /// A keypad digit is appended to the dial box when the box is enabled and, independently,
        /// sent as DTMF while the state is Dialing or Talking. E.g. in a talking call with a
        /// disabled box, only the tone is sent.
        /// </summary>
        void softphoneCenter_DigitClicked(object sender, SoftphoneCenter.DTMFEventArgs e) {
            if (softphoneCenter.GetTextBoxDialEnabled()) {
                string number = softphoneCenter.GetTextBoxTextBoxDial() + e.Digits;
                softphoneCenter.SetTextBoxTextBoxDial(number);
            }
            if (activeCallTimerState.ActiveState == ActiveCallState.Dialing || activeCallTimerState.ActiveState == ActiveCallState.Talking) {
                softphoneController.Dtmf("", "", e.Digits);
            }
        }


        public event EventHandler softphoneRinging;
        public event EventHandler softphoneRingingStopped;

        /// <summary>
        /// Starts the sound and raises softphoneRinging while the state is Dialing; any other state
        /// stops it and raises softphoneRingingStopped. It runs on every refresh, so these fire
        /// again for as long as the state lasts.
        /// </summary>
        private void SetSound() {
            if (activeCallTimerState.ActiveState == ActiveCallState.Dialing) {
                if (softphoneRinging != null) {
                    softphoneRinging(this, EventArgs.Empty);
                }
                sound.StartSound();
            } else {
                if (softphoneRingingStopped != null) {
                    softphoneRingingStopped(this, EventArgs.Empty);
                }
                sound.StopSound();
            }
        }

        public event EventHandler incommingcallNotificationBegin;
        public event EventHandler incommingcallNotificationEnd;
        public event EventHandler deviceOnHold;
        public event EventHandler deviceResume;
        public event EventHandler deviceTalking;
        public event EventHandler callInformationChanged;
        /// <summary>
        /// Raises at most one event per refresh, chosen from the state SetActivityCall set.
        /// Dialing, which SetActivityCall also uses for pickable incoming calls, raises
        /// incommingcallNotificationBegin; OnHold raises deviceOnHold; Talking raises deviceResume
        /// if the last refresh ended OnHold and deviceTalking otherwise; Unknown, Ringing and
        /// Connecting raise incommingcallNotificationEnd.
        /// </summary>
        private void SetDeviceCallNotifications() {
            if (activeCallTimerState.ActiveState == ActiveCallState.Dialing) {
                if (incommingcallNotificationBegin != null) {
                    incommingcallNotificationBegin(this, EventArgs.Empty);
                    return;
                }
            } else if (activeCallTimerState.ActiveState == ActiveCallState.OnHold) {
                if (deviceOnHold != null) {
                    deviceOnHold(this, EventArgs.Empty);
                    return;
                }
            } else if (activeCallTimerState.ActiveState == ActiveCallState.Talking) {
                if (previousState == ActiveCallState.OnHold) {
                    if (deviceResume != null) {
                        deviceResume(this, EventArgs.Empty);
                        return;
                    }
                } else {
                    if (deviceTalking != null) {
                        deviceTalking(this, EventArgs.Empty);
                        return;
                    }
                }
            } else {
                if (incommingcallNotificationEnd != null) {
                    incommingcallNotificationEnd(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// The device entry points reuse the button actions along with their enable checks.
        /// </summary>
        public void DevicePick() {
            Answer();
        }
        public void DeviceEnd() {
            Hangup();
        }
        public void DeviceHold() {
            Hold();
        }
        public void DeviceResume() {
            Resume();
        }

        /// <summary>
        /// Text of the current call as the active call view formats it.
        /// </summary>
        public string GetCallInformation() {
            return activeCallInformation.GetCallInformation();
        }

        /// <summary>
        /// Raised from SetActivityCall whenever the state differs from the one saved by the last
        /// refresh.
        /// </summary>
        private void SetCallInformationChanged() {
            if (callInformationChanged != null) {
                callInformationChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Ends a recording once the call whose number it was started for is no longer active, then
        /// refreshes the record button.
        /// </summary>
        private void SetEndRecording() {
            if (softphoneCallRecorder.IsRecording(currentRecordingInfo) && !softphoneController.CallActive(currentRecordingInfo)) {
                // Stopped first: the termination runs on a pool thread, sends only a stopped
                // recording and then forgets the number.
                softphoneCallRecorder.RecordingStopped(currentRecordingInfo);
                EndRecording();
                currentRecordingInfo = "";
                SetRecordingButton();
                softphoneCallRecorder.SaveRecording(currentRecordingInfo);
            }
        }

        private void softphoneCenter_btnRecordClick(object sender, System.EventArgs e) {
            StartRecording();
        }

        /// <summary>
        /// Records the call shown in the active call view, keyed by its number, which is kept in
        /// currentRecordingInfo for the button and end checks. Does nothing while the record button
        /// is disabled.
        /// </summary>
        private void StartRecording() {
            if (!softphoneCenter.RecordEnabled) {
                return;
            }
            currentRecordingInfo = activeCallInformation.GetCallNumber();
            softphoneCallRecorder.Record(currentRecordingInfo);
            SetRecordingButton();
        }

        private void EndRecording() {
            softphoneCallRecorder.TerminateRecording(currentRecordingInfo);
        }

        /// <summary>
        /// Refreshes the buttons when the recorder form is shown or hidden; several of them test
        /// ReadyForRecording.
        /// </summary>
        private void softphoneCallRecorder_RecorderFormShownChanged(object sender, System.EventArgs e) {
            SetButtons();
        }

        private ColumnDesc GetColumnDesc(string name, int width) {
            ColumnDesc cdesc = new ColumnDesc();
            cdesc.name = name;
            cdesc.width = width;
            return cdesc;
        }

        /// <summary>
        /// Defines the seven history columns with localized headers, the last four with width 0.
        /// Their order matches the sub-items SetCallHistory adds to each row.
        /// </summary>
        private void InitCallHistoryControl() {
            callHistoryControl.ClearHistoryList();
            var _cdesclist = new List<ColumnDesc>();
            _cdesclist.Add(GetColumnDesc(langconf.EntryString(LanguageIdentifiers.SYS_Operator_Time, "Time"), 55));
            _cdesclist.Add(GetColumnDesc(langconf.EntryString(LanguageIdentifiers.SYS_Operator_Caller, "Caller"), 145));
            _cdesclist.Add(GetColumnDesc(langconf.EntryString(LanguageIdentifiers.SYS_Operator_Direction, "Dir."), 35));
            _cdesclist.Add(GetColumnDesc(langconf.EntryString(LanguageIdentifiers.SYS_Operator_PhoneNumber, "PhoneNumber"), 0));
            _cdesclist.Add(GetColumnDesc(langconf.EntryString(LanguageIdentifiers.SYS_Operator_Title, "Title"), 0));
            _cdesclist.Add(GetColumnDesc(langconf.EntryString(LanguageIdentifiers.SYS_Operator_Department, "Department"), 0));
            _cdesclist.Add(GetColumnDesc(langconf.EntryString(LanguageIdentifiers.SYS_Operator_Company, "Company"), 0));
            callHistoryControl.InitHistoryListView(_cdesclist);
        }

        private DateTime HistoryLastAccess {
            get { return historyLastAccess; }
            set { historyLastAccess = value; }
        }

        /// <summary>
        /// Stores the click moment as the reference for the missed-call count, then rebuilds the
        /// list and the tab text.
        /// </summary>
        private void historyTab_Click(object sender, System.EventArgs e) {
            HistoryLastAccess = DateTime.Now;
            SetCallHistory();
        }

        private SubItemDesc GetSubitem(string name, string text, bool status) {
            SubItemDesc subitemdesc = new SubItemDesc();
            subitemdesc.name = name;
            subitemdesc.text = text;
            subitemdesc.status = status;
            return subitemdesc;
        }

        /// <summary>
        /// Rebuilds the whole history list on each call: the controller's current call states go
        /// into softphoneCallHistory, the list it returns becomes one row per item, and the history
        /// tab shows the missed-call count.
        /// </summary>
        private void SetCallHistory() {
            try {
                callHistoryControl.ClearHistoryList();
                callHistoryControl.SetIds("phonenumber", "caller", "title", "department", "company");
                List<callHistoryItem> callhistorylist = softphoneCallHistory.UpdateCallHistory(softphoneController.GetCallStates());
                // Rows are added in the reverse of the list's order.
                for (int i = callhistorylist.Count - 1; i >= 0; i--) {
                    callHistoryItem item = callhistorylist[i];
                    string time = item.Time.ToString("HH:mm");
                    string name = item.CallingName;
                    // Falls back to the number when there is no name or the item's details are not
                    // to be shown.
                    if (string.IsNullOrEmpty(name) || !item.ShowInfo) {
                        name = item.CallingNumber;
                    }
                    PhoneDirection pd = item.Direction;
                    string direction = null;
                    if (pd == PhoneDirection.incoming) {
                        direction = langconf.EntryString(LanguageIdentifiers.SYS_Operator_DirectionIn, "in");
                    } else {
                        direction = langconf.EntryString(LanguageIdentifiers.SYS_Operator_DirectionOut, "out");
                    }
                    // Missed and rejected calls get false as the status of every sub-item in their
                    // row.
                    bool okcall = item.Status != CallStatus.missed && item.Status != CallStatus.rejected;
                    List<SubItemDesc> subitemdesclist = new List<SubItemDesc>();
                    subitemdesclist.Add(GetSubitem("time", time, okcall));
                    subitemdesclist.Add(GetSubitem("caller", name, okcall));
                    subitemdesclist.Add(GetSubitem("direction", direction, okcall));
                    subitemdesclist.Add(GetSubitem("phonenumber", item.CallingNumber, okcall));
                    string title = "";
                    string department = "";
                    string company = "";
                    // Title, department and company appear only when details exist and ShowInfo
                    // allows them.
                    if (item.CallInformation != CallInformation.Empty && item.ShowInfo) {
                        title = item.CallInformation.Title;
                        department = item.CallInformation.Department;
                        company = item.CallInformation.Company;
                    }
                    subitemdesclist.Add(GetSubitem("title", title, okcall));
                    subitemdesclist.Add(GetSubitem("department", department, okcall));
                    subitemdesclist.Add(GetSubitem("company", company, okcall));
                    callHistoryControl.AddHistoryItem(subitemdesclist);
                }

                // Counts missed calls relative to the last history tab click. The tab turns red
                // while the count is above zero: "Missed: 2" shows in red, "Missed: 0" in the
                // default color.
                int missedcalls = softphoneCallHistory.GetNumberOfMissedCalls(HistoryLastAccess);
                string tabtext = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Missed) + ": " + missedcalls.ToString();
                int tabIndex = tabControl.TabsControl.GetIndex("historytab");
                if (tabIndex >= 0) {
                    Tab control = (Tab)tabControl.TabsControl.DockedTabs[tabIndex];
                    if (missedcalls > 0) {
                        control.SetTabTextColor(Color.Red, Color.Red);
                    } else {
                        control.SetDefaultTabTextColor();
                    }
                    control.SetTabText(tabtext);
                }
            } catch (Exception ex) {
                // Errors are logged and swallowed, so the rest of SetCallStateChanged still runs.
                Log.LogExceptionLowLevel(logId, "SetCallHistory error: ", ex);
            }
        }

        /// <summary>
        /// A history entry dials its number only when dialing is possible and no call is held; the
        /// softphone tab is then selected.
        /// </summary>
        private void callHistoryControl_phoneCall(object sender, EventArgs e) {
            if (softphoneController.CanDial && !softphoneController.CanResume) {
                string number = (e as PhoneCallEvent).phonenumber;
                softphoneCenter.SetTextBoxTextBoxDial(number);
                Dial();
                tabControl.SelectedControl = softphoneCenter;
            }
        }

        /// <summary>
        /// Raised when an incoming call can be picked up and the recorder is ready.
        /// </summary>
        public event EventHandler softphoneCenterCanPick;

        /// <summary>
        /// Recomputes every button from the controller flags. The end button is enabled for an
        /// endable or alerting call, or for a pickable call unless IsIncomingOnHold. The
        /// hold/resume button has separate cases for an active call only, a held call plus an
        /// active one, and a held call only. The pick button and the end text depend on whether a
        /// call waits to be answered. It finishes with the record button and the dial box.
        /// </summary>
        private void SetButtons() {
            SetDialButton();
            SetTransferButton();

            //Hangup
            softphoneCenter.SetEndButton(softphoneController.CanEnd || softphoneController.Alerting || (softphoneController.CanPick && !softphoneCallHistory.IsIncomingOnHold()), true);

            //Holding
            if (softphoneController.CanHold && !softphoneController.CanResume) {
                // An active call and no held call.
                softphoneCenter.SetHoldResumeButton(true, true, true, false);
            } else if (softphoneController.CanResume) {
                // A held call, with or without an active one.
                if (softphoneController.CanHold) {
                    softphoneCenter.SetHoldResumeButton(true, true, true, true);
                } else if (!softphoneController.CanHold && softphoneController.CanPick) {
                    softphoneCenter.SetHoldResumeButton(true, false, true, false);
                } else if (!softphoneController.CanHold) {
                    softphoneCenter.SetHoldResumeButton(true, false, true, false);
                }
            } else {
                // Nothing to hold or resume.
                softphoneCenter.SetHoldResumeButton(false, false, true, false);
            }

            //Incoming calls
            if (softphoneCallRecorder.ReadyForRecording() &&
                softphoneController.CanPick && !softphoneController.CanEnd && !softphoneController.CanResume) {
                // A call can be picked, none is active or held and the recorder is ready; the end
                // button then reads Reject.
                if (softphoneCenterCanPick != null) {
                    softphoneCenterCanPick(this, EventArgs.Empty);
                }
                softphoneCenter.SetPickButton(true, true);
                softphoneCenter.SetEndButtonText(langconf.EntryString(LanguageIdentifiers.SYS_Operator_Reject, "Reject"));
            } else if (softphoneController.CanEnd || softphoneController.CanResume) {
                softphoneCenter.SetPickButton(false, false);
                softphoneCenter.SetEndButtonText(langconf.EntryString(LanguageIdentifiers.SYS_Operator_Hangup, "End"));
            } else {
                softphoneCenter.SetPickButton(false, true);
                softphoneCenter.SetEndButtonText(langconf.EntryString(LanguageIdentifiers.SYS_Operator_Hangup, "End"));
            }

            SetRecordingButton();
            DialTextBoxEnable();
        }

        /// <summary>
        /// Enables the dial button only when the box has text, that number is not already in a
        /// call, no outgoing call is alerting without a further dial, the recorder is ready, and
        /// there is not both a held and an active call. E.g. "200" typed while already talking with
        /// 200 disables it.
        /// </summary>
        private void SetDialButton() {
            //Dial
            string number = softphoneCenter.GetTextBoxTextBoxDial();
            bool numberActive = softphoneController.NumberActive(number);
            bool alertingandnotcandial = softphoneController.Alerting && !softphoneController.CanDial;
            bool readyForRecording = softphoneCallRecorder.ReadyForRecording();
            softphoneCenter.SetDialButton(!DialTextBoxEmpty() && !numberActive && !alertingandnotcandial && readyForRecording && !(softphoneController.CanHold && softphoneController.CanResume), true);
        }

        /// <summary>
        /// Three cases: held plus active call enables transfer with its third flag set, matching
        /// the attendant branch of Transfer; an active call with a new number in the box enables it
        /// for a blind transfer; otherwise it is disabled.
        /// </summary>
        private void SetTransferButton() {
            string number = softphoneCenter.GetTextBoxTextBoxDial();
            bool numberActive = softphoneController.NumberActive(number);

            //Redirect
            if (softphoneController.CanResume && softphoneController.CanHold) {
                softphoneCenter.SetTransferButton(true, true, true);
            } else if (softphoneController.CanHold && !DialTextBoxEmpty() && !numberActive) {
                softphoneCenter.SetTransferButton(true, true, false);
            } else {
                softphoneCenter.SetTransferButton(false, true, false);
            }
        }

        /// <summary>
        /// While the current number is being recorded, the button is disabled and the recording
        /// indicator shows. Otherwise recording can start only during an endable call with the
        /// recorder ready, and the indicator is hidden.
        /// </summary>
        private void SetRecordingButton() {
            if (softphoneCallRecorder.IsRecording(currentRecordingInfo)) {
                softphoneCenter.SetRecordButton(false, true, true);
                activeCallViewRecordInformation.StartShowingRecording();
            } else {
                if (softphoneController.CanEnd && softphoneCallRecorder.ReadyForRecording()) {
                    softphoneCenter.SetRecordButton(true, false, true);
                    activeCallViewRecordInformation.StopShowingRecording();
                } else {
                    softphoneCenter.SetRecordButton(false, false, true);
                    activeCallViewRecordInformation.StopShowingRecording();
                }
            }
        }

        /// <summary>
        /// True only when connected and injected, the box holds text and that text equals the
        /// active call's calling number. E.g. "200" in the box while talking with 200 gives true,
        /// which makes SetActivityCall clear the box.
        /// </summary>
        private bool DialNumberSameAsTalkingWith() {
            if (!softphoneController.IsConnected || !softphoneController.IsInjected) {
                return false;
            } else {
                return softphoneCenter.GetTextBoxTextBoxDial().Length > 0 && softphoneController.GetActiveCallInformation() != null && softphoneCenter.GetTextBoxTextBoxDial() == softphoneController.GetActiveCallInformation().CallingNumber;
            }
        }

        /// <summary>
        /// Maps the controller flags to one display state. The checks run in order and the first
        /// match wins; when none matches, the state stays as it was. E.g. CanDial with CanPick true
        /// yields Dialing in the first branch, and a single active call with CanDial false yields
        /// Talking via CanEnd.
        /// </summary>
        private void SetActivityCall() {
            if (softphoneController.CanDial && (!softphoneController.CanResume || !DialTextBoxEmpty())) {
                if (softphoneController.CanPick || softphoneController.Alerting) {
                    activeCallTimerState.ActiveState = ActiveCallState.Dialing;
                } else {
                    activeCallTimerState.ActiveState = ActiveCallState.Unknown;
                }
            } else if (softphoneController.CanEnd) {
                activeCallTimerState.ActiveState = ActiveCallState.Talking;
            } else if (softphoneController.CanHold) {
                activeCallTimerState.ActiveState = ActiveCallState.Talking;
            } else if (softphoneController.CanPick && !softphoneCallHistory.IsIncomingOnHold()) {
                activeCallTimerState.ActiveState = ActiveCallState.Dialing;
            } else if (softphoneController.Alerting) {
                activeCallTimerState.ActiveState = ActiveCallState.Ringing;
            } else if (softphoneController.CanResume) {
                activeCallTimerState.ActiveState = ActiveCallState.OnHold;
            } else if (softphoneController.Connecting) {
                activeCallTimerState.ActiveState = ActiveCallState.Connecting;
            }
            // Once a call with the typed number is up, the dial box is cleared.
            if (DialNumberSameAsTalkingWith()) {
                ResetDialTextBox();
            }

            // A new state restarts the view's timer and raises callInformationChanged.
            if (previousState != activeCallTimerState.ActiveState) {
                activeCallTimerState.ResetBeginAction();
                SetCallInformationChanged();
            }
        }

        /// <summary>
        /// Shows a name hint next to the typed number, looking the number up in the call history
        /// and then in the user directory. With no text the hint is "Enter number" unless the box
        /// has focus. While an outgoing call is alerting, or with two calls, the box is cleared and
        /// the hint replaced. It also toggles the clear control.
        /// </summary>
        private void SetDialInformation() {
            bool alerting = softphoneController.Alerting && !softphoneController.CanDial;
            bool allowed = softphoneController.CanResume && softphoneController.CanHold;

            string phonenumber = "";
            // Called from another thread, it re-enters itself on the UI thread before touching
            // any control. The two flags computed above are recomputed by that second call.
            if (softphoneCenter.InvokeRequired) {
                softphoneCenter.Invoke(new System.Windows.Forms.MethodInvoker(SetDialInformation));
                return;
            } else {
                int treewidth = softphoneCenter.TextBoxDial.Width;
                int left = softphoneCenter.TextBoxDial.Left;
                string txt = "";
                // A 1x1 bitmap gives a Graphics to measure the typed text plus one trailing
                // character, so the hint starts just past the text.
                using (Graphics graph = Graphics.FromImage(new Bitmap(1, 1))) {
                    var text = softphoneCenter.GetTextBoxTextBoxDial() + "-";
                    SizeF size = graph.MeasureString(text, softphoneCenter.TextBoxDial.Font);

                    if (size.Width > 0) {
                        if (softphoneCenter.GetTextBoxTextBoxDial().Length > 0) {
                            phonenumber = softphoneCenter.GetTextBoxTextBoxDial();
                            CallInformation userinfo = softphoneCallHistory.GetCallInformation(phonenumber);
                            if (userinfo == CallInformation.Empty) { userinfo = userprovider.GetCallinformationFromPhonenumber(phonenumber); }
                            if (userinfo != CallInformation.Empty) {
                                bool valid = true;
                                // Custom directory entries (Dn containing "cn=custom", in any
                                // case) are named only when they are the user's own or available.
                                if (userinfo.Dn != null && userinfo.Dn.ToLower().Contains("cn=custom")) {
                                    valid = userprovider.IsOwnCustomUser(userinfo.Dn) || userprovider.IsCustomUserAvailable(userinfo.Dn);
                                }
                                if (valid) {
                                    // While calling out the name is shown bare, otherwise in
                                    // parentheses: "Name" versus "(Name)".
                                    if (alerting) {
                                        txt = userinfo.Name;
                                    } else {
                                        txt = "(" + userinfo.Name + ")";
                                    }
                                } else {
                                    txt = "";
                                }
                            } else {
                                txt = "";
                            }
                        } else if (softphoneCenter.TextBoxDialFocused()) {
                            txt = "";
                        } else {
                            txt = langconf.EntryString(LanguageIdentifiers.SYS_Operator_EnterNumber, "Enter number");
                        }

                        // Alerting and two-call states override the hint: the box is cleared, a
                        // width of 2 moves the hint to the start, and a prefix or fixed message is
                        // shown, e.g. "Calling: Name", or "Calling: " plus the number when no name
                        // was found.
                        if (alerting) {
                            if (txt.Length == 0) { txt = phonenumber; }
                            softphoneCenter.SetTextBoxTextBoxDial("");
                            size.Width = 2;
                            txt = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Calling, "Calling") + ": " + txt;
                        } else if (allowed) {
                            softphoneCenter.SetTextBoxTextBoxDial("");
                            size.Width = 2;
                            txt = langconf.EntryString(LanguageIdentifiers.SYS_Operator_AlreadyHandling2calls, "Already handling 2 calls");
                        }

                        // Space left for the hint: a box width of 200 and a text width of 60 give
                        // 200 - 35 - 60 = 105 at x = left + 60; a text width of 170 gives -5 and
                        // hides the hint.
                        int width = treewidth - 35 - (int)size.Width;
                        bool visible = width > 0;
                        int x = left + (int)size.Width;
                        softphoneCenter.SetTextBoxDialUserInfo(txt, visible, width, x);
                    }
                }
            }
            // The clear control shows only when the box has text and no outgoing call is alerting.
            softphoneCenter.SetTextBoxDialClear(softphoneCenter.GetTextBoxTextBoxDial().Length > 0 && !alerting);
        }

        private void SetActiveCallViewBackColor(bool active) {
            softphoneCenter.PanelActiveCall.Active = active;
        }

        /// <summary>
        /// Chooses what the active call view shows; the first match wins: a typed number ready to
        /// dial, a talking call, an incoming call (CanPick, nothing to hold, IsIncomingOnHold
        /// false), an alerting outgoing call, a held call, else idle.
        /// </summary>
        private void SetCallInformation() {
            if (softphoneController.CanDial && !DialTextBoxEmpty()) {
                SetCallInformation(CallInformationType.readytodial);
            } else if (softphoneController.CanEnd && softphoneController.CanHold) {
                SetCallInformation(CallInformationType.talking);
            } else if (softphoneController.CanPick && !softphoneController.CanHold && !softphoneCallHistory.IsIncomingOnHold()) {
                SetCallInformation(CallInformationType.incoming);
            } else if (softphoneController.Alerting) {
                SetCallInformation(CallInformationType.dial);
            } else if (softphoneController.CanResume) {
                SetCallInformation(CallInformationType.hold);
            } else {
                SetCallInformation(CallInformationType.idle);
            }
        }

        private enum CallInformationType {
            idle,
            readytodial,
            dial,
            incoming,
            talking,
            hold
        }
        /// <summary>
        /// Builds the active call view for one case. Only incoming and dial set the empty flag,
        /// which triggers a lookup: first in the call history, then in the user directory, falling
        /// back to a bare entry with the number. Custom entries are valid only if own or available.
        /// In the other cases callinformation stays Empty and the number only reaches
        /// UpdateShowInfo. E.g. an incoming number found nowhere shows that number with "Ringing"
        /// and valid details.
        /// </summary>
        private void SetCallInformation(CallInformationType callInformationType) {
            bool informationvalid = false;
            bool showactivecallview = false;
            string direction = "";
            string phonenumber = "";
            bool empty = false;
            CallInformation callinformation = CallInformation.Empty;
            switch (callInformationType) {
            case CallInformationType.idle:
                callinformation = CallInformation.Empty;
                break;
            case CallInformationType.incoming:
                phonenumber = softphoneController.GetIncomingCallInformation().CallingNumber;
                direction = langconf.EntryString(LanguageIdentifiers.SYS_Operator_CallRinging, "Ringing");
                empty = true;
                informationvalid = true;
                showactivecallview = true;
                break;
            case CallInformationType.readytodial:
                phonenumber = softphoneCenter.TextBoxDial.Text;
                break;
            case CallInformationType.dial:
                phonenumber = softphoneCenter.TextBoxDial.Text;
                informationvalid = true;
                showactivecallview = true;
                direction = langconf.EntryString(LanguageIdentifiers.SYS_Operator_Calling, "Calling");
                empty = true;
                break;
            case CallInformationType.talking:
                phonenumber = softphoneController.GetActiveCallInformation().CallingNumber;
                if (softphoneCallHistory.DirectionOfTalking() == PhoneDirection.incoming) {
                    direction = langconf.EntryString(LanguageIdentifiers.SYS_Operator_TalkingWithIncomingCall, "Talking with incoming call");
                } else {
                    direction = langconf.EntryString(LanguageIdentifiers.SYS_Operator_TalkingWithOutgoingCall, "Talking with outgoing call");
                }
                informationvalid = true;
                showactivecallview = true;
                break;
            case CallInformationType.hold:
                phonenumber = softphoneController.GetHoldingCallInformation().CallingNumber;
                showactivecallview = true;
                break;
            }

            // The panel's active look and the "no active calls" text are opposites, both driven by
            // showactivecallview.
            SetActiveCallViewBackColor(showactivecallview);

            if (empty && phonenumber != "") {
                callinformation = softphoneCallHistory.GetCallInformation(phonenumber);
                if (callinformation == CallInformation.Empty) { callinformation = userprovider.GetCallinformationFromPhonenumber(phonenumber); }
                if (callinformation == CallInformation.Empty) {
                    callinformation = new CallInformation(phonenumber, "");
                } else if (callinformation.Dn != null && callinformation.Dn.ToLower().Contains("cn=custom")) {
                    informationvalid = userprovider.IsOwnCustomUser(callinformation.Dn) || userprovider.IsCustomUserAvailable(callinformation.Dn);
                }
            }
            // Records for this number whether its details may be shown; idle passes an empty
            // number with false.
            softphoneCallHistory.UpdateShowInfo(phonenumber, informationvalid);
            activeCallInformation.Set(callinformation, direction, empty, informationvalid);
            softphoneCenter.SetNoActiveCallTextVisible(!showactivecallview);
        }

        private void SetCallsWaiting() {
            int callsWaitingCount = softphoneController.GetCallsWaitingCount();
            softphoneCenter.SetTextBoxWaiting(callsWaitingCount);
        }

        /// <summary>
        /// Shows the held party by name when ShowInfo allows and a name exists, else by number. The
        /// view and the hold timer change only when the trimmed text differs from existingOnHold,
        /// so repeated refreshes keep the running count. Switching from one held party to another
        /// restarts it at zero, and no held call stops the timer and clears the time.
        /// </summary>
        private void SetCallOnHold() {
            string heldParty = "";
            callHistoryItem holdingitem = softphoneCallHistory.GetHoldingItem();
            if (holdingitem != null) {
                if (holdingitem.ShowInfo) {
                    heldParty = holdingitem.CallingName;
                }
                if (string.IsNullOrEmpty(heldParty)) {
                    heldParty = holdingitem.CallingNumber;
                }
            }
            heldParty = heldParty.Trim();
            if (existingOnHold != heldParty) {
                softphoneCenter.SetTextBoxOnHold(heldParty);
                bool show = heldParty != "";
                RestartHoldTimer(show);
                existingOnHold = heldParty;
            }
        }

        /// <summary>
        /// true sets a new start time and restarts the 500 ms timer; false stops it and clears the
        /// time.
        /// </summary>
        private void RestartHoldTimer(bool show) {
            if (show) {
                BeginHold = DateTime.Now;
                holddurationtimer.Stop();
                holddurationtimer.Start();
            } else {
                holddurationtimer.Stop();
                softphoneCenter.SetTextBoxOnHoldTime("");
            }
        }

        /// <summary>
        /// Formats the hold time as mm:ss with zero padding: 65 s becomes "01:05". TimeSpan.Minutes
        /// only spans 0 to 59, so one hour, two minutes and three seconds shows "02:03".
        /// </summary>
        private void holddurationtimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            TimeSpan ts = TimeSpan.Zero;
            ts = (DateTime.Now - BeginHold);
            if (ts.Minutes < 10) {
                sb.Append("0");
            }
            sb.Append(ts.Minutes);
            sb.Append(":");
            if (ts.Seconds < 10) {
                sb.Append("0");
            }
            sb.Append(ts.Seconds);
            softphoneCenter.SetTextBoxOnHoldTime(sb.ToString());
        }

        private DateTime BeginHold {
            get { return beginHold; }
            set { beginHold = value; }
        }

        /// <summary>
        /// When no MDI form is active, cancels the dial, end, hold, pick and resume key
        /// combinations; the clear-field and layout-toggle keys are not checked. With an active
        /// form nothing is cancelled.
        /// </summary>
        private void KeyActionProvider_CancelKeyEvent(object sender, KeyActionProvider.CancelKeyActionEventArgs e) {
            if (!MdiForm.HasActiveForm) {
                if (e.KeyCollection.Equals(config.Shortcuts.Dialnumber)) {
                    e.Cancel = true;
                    return;
                }

                if (e.KeyCollection.Equals(config.Shortcuts.EndCall)) {
                    e.Cancel = true;
                    return;
                }

                if (e.KeyCollection.Equals(config.Shortcuts.Hold)) {
                    e.Cancel = true;
                    return;
                }

                if (e.KeyCollection.Equals(config.Shortcuts.Pickown)) {
                    e.Cancel = true;
                    return;
                }

                if (e.KeyCollection.Equals(config.Shortcuts.Resume)) {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Like most shortcut handlers below, it acts only while an MDI form is active and returns
        /// true when it acted, false otherwise.
        /// </summary>
        private bool OnShortcut_Dial(object sender, EventArgs e) {
            if (MdiForm.HasActiveForm) {
                Dial();
                return true;
            }
            return false;
        }

        private bool OnShortcut_End(object sender, EventArgs e) {
            if (MdiForm.HasActiveForm) {
                Hangup();
                return true;
            }
            return false;
        }

        private bool OnShortcut_Hold(object sender, EventArgs e) {
            if (MdiForm.HasActiveForm) {
                HoldResume();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Answering by shortcut ignores the active-form check and always returns true.
        /// </summary>
        private bool OnShortcut_Pick(object sender, EventArgs e) {
            Answer();
            return true;
        }

        /// <summary>
        /// Returns true whenever an MDI form is active, even when there is nothing to resume.
        /// </summary>
        private bool OnShortcut_Resume(object sender, EventArgs e) {
            if (MdiForm.HasActiveForm) {
                if (softphoneController.CanResume) {
                    HoldResume();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts a recording while an MDI form is active; StartRecording itself returns early when
        /// the record button is disabled.
        /// </summary>
        private bool OnShortcut_Record(object sender, EventArgs e) {
            if (MdiForm.HasActiveForm) {
                StartRecording();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears through the view with the docked flag, without the refresh ResetDialTextBox
        /// performs.
        /// </summary>
        private bool OnShortcut_ClearDialField(object sender, EventArgs e) {
            if (MdiForm.HasActiveForm) {
                softphoneCenter.ResetTextBoxTextBoxDial(docked);
                return true;
            }
            return false;
        }

        private bool OnShortcut_ToggleButtonLayout(object sender, EventArgs e) {
            if (MdiForm.HasActiveForm) {
                softphoneCenter.ToogleButtonLayout(docked);
                return true;
            }
            return false;
        }

        public event EventHandler stateChanged;

        /// <summary>
        /// Account state changes are forwarded as stateChanged to the connection status listeners.
        /// </summary>
        private void softphoneController_accountStateChanged(object sender, EventArgs e) {
            SetConnectionStateChanged();
        }

        private void SetConnectionStateChanged() {
            if (stateChanged != null) {
                stateChanged(this, new EventArgs());
            }
        }

        public bool Connected {
            get {
                return softphoneController.IsConnected;
            }
        }

        public string ConnectionDescription {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_User_Softphone);
            }
        }

        /// <summary>
        /// Appends ", " and the converted account state when AccountState is 300 or higher; lower
        /// values append nothing.
        /// </summary>
        private string GetAccountError() {
            string state = "";
            if (softphoneController.AccountState >= 300) {
                state = ", " + SipToHuman.Convert(softphoneController.AccountState);
            }
            return state;
        }

        /// <summary>
        /// Not connected gives the localized "not connected" text plus any account error; connected
        /// gives the plain "connected" text.
        /// </summary>
        public string ConnectionStatus {
            get {
                if (!softphoneController.IsConnected) {
                    return langconf.EntryString(LanguageIdentifiers.SYS_NAV_NotConnected) + GetAccountError();
                } else {
                    return langconf.EntryString(LanguageIdentifiers.SYS_NAV_Connected);
                }
            }
        }

        /// <summary>
        /// Opens the controller when not connected. It always returns true and leaves connection
        /// false, whatever Open achieves.
        /// </summary>
        public bool Connect(out bool connection) {
            connection = false;
            if (!Connected) {
                softphoneController.Open();
            }
            return true;
        }

        /// <summary>
        /// Closes the controller only while connected.
        /// </summary>
        public void Disconnect() {
            if (Connected) {
                softphoneController.Close();
            }
        }

        public int ConnectionGroup { get { return -1; } }

        /// <summary>
        /// Never reconnects by itself; it logs and returns false.
        /// </summary>
        public bool AutoReconnect(out bool connection) {
            connection = false;
            Log.LogOkLowLevel(logId, string.Format("AutoReconnect (returns false)"));
            return false;
        }
        public void CheckConnection() {
        }

        #region operatpr softphone interfaces

        /// <summary>
        /// Each SoftphoneCenter.ILanguage member returns the localized entry, with the English text
        /// shown as fallback.
        /// </summary>
        string SoftphoneCenter.ILanguage.Hold {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Hold, "Hold");
            }
        }

        string SoftphoneCenter.ILanguage.Resume {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Resume, "Resume");
            }
        }

        string SoftphoneCenter.ILanguage.Switch {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Switch, "Switch");
            }
        }

        string SoftphoneCenter.ILanguage.Hangup {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Hangup, "Hangup");
            }
        }

        string SoftphoneCenter.ILanguage.Answer {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Answer, "Answer");
            }
        }

        string SoftphoneCenter.ILanguage.Dial {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Dial, "Dial");
            }
        }

        string SoftphoneCenter.ILanguage.Redirect {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Redirect, "Redirect");
            }
        }

        string SoftphoneCenter.ILanguage.Transfer {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Transfer, "Transfer");
            }
        }

        string SoftphoneCenter.ILanguage.CallsWaiting {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_CallsWaiting, "Calls waiting");
            }
        }

        string SoftphoneCenter.ILanguage.Record {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Record, "Record");
            }
        }

        string SoftphoneCenter.ILanguage.CallOnHold {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_CallOnHold, "Call on hold");
            }
        }

        string SoftphoneCenter.ILanguage.NoCallOnHold {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_NoCallOnHold, "No call on hold");
            }
        }

        /// <summary>
        /// Texts for the active call timer view, built the same way from the localized entries.
        /// </summary>
        string ActiveCallViewTimerState.ILanguage.Anouncement {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Anouncement, "Anouncement");
            }
        }

        string ActiveCallViewTimerState.ILanguage.Dialing {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Dialing, "Dialing");
            }
        }

        string ActiveCallViewTimerState.ILanguage.Idle {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Idle, "Idle");
            }
        }

        string ActiveCallViewTimerState.ILanguage.OnHold {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_OnHold, "On Hold");
            }
        }

        string ActiveCallViewTimerState.ILanguage.Ringing {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Ringing, "Ringing");
            }
        }

        string ActiveCallViewTimerState.ILanguage.Talking {
            get {
                return langconf.EntryString(LanguageIdentifiers.SYS_Operator_Talking, "Talking");
            }
        }
        #endregion


    }
}
