using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using static Brivevan.Cs.Mod.Switch.ActiveChannelView.Views.ActiveChannelsMainView;
using Brivevan.Cs.Mod.Switch.AdministerQueues;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.TabControl;
using static Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.TabControl.TabControlMainView;
using Brivevan.Cs.Mod.Switch.OpenLine;
using Brivevan.Cs.Mod.Switch.OpenLine.Views;
using Brivevan.Cs.Mod.User;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using static Brivevan.Cs.Lib.Windows.Forms.MdiForm;
using StateMachine;
using StateMachine.StateMachineHelpers;
using StateMachine.StateMachineEvents;
using StateMachine.ReasonCodes;
using Brivevan.Cs.Mod.Switch.AgentOverview;
using Brivevan.Cs.Mod.Switch.ActiveChannelView;
using Brivevan.Cs.Mod.Switch.QueueOverview;
using Brivevan.Cs.Mod.Switch.AgentOverview.Views;
using Brivevan.Cs.Mod.Switch.ActiveChannelView.Views;
using Brivevan.Cs.Mod.Switch.QueueOverview.Views;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;

namespace Brivevan.Cs.Mod.Switch.ContactCenter {
	/// <summary>
	/// The explicit interface members near the end of the class let UserCallingState,
	/// UserStateBarometer and QueuesControl read agent state, calling data and localized texts
	/// through this control rather than from the state machine directly.
	/// </summary>
	public class ContactCenter : UserControl, UserCallingState.ICallingStateProvider, UserStateBarometer.IUserStateBarometerInterface, QueuesControl.ILanguage, ITargetSetter {

		#region Interfaces

		/// <summary>
		/// Localized strings supplied by the host. This control reads button captions, status texts
		/// and tooltips from it, and several members are passed through unchanged to the history
		/// form, the calling-state display and QueuesControl.ILanguage.
		/// </summary>
		public interface ILanguage {
			string Queues { get; }
			string Agent { get; }
			string Agents { get; }
			string Calls { get; }
			string Login { get; }
			string Standby { get; }
			string EnterStandby { get; }
			string LeaveStandby { get; }
			string Logout { get; }
			string Answer { get; }
			string AnswerInfo { get; }
			string Hold { get; }
			string Resume { get; }
			string Toggle { get; }
			string Hangup { get; }
			string SkipWrapup { get; }
			string CallerHungUp { get; }
			string NewCall { get; }
			string NewCallback { get; }
			string CallbackDialing { get; }
			string CallbackTalking { get; }
			string CallbackOnHold { get; }
			string CallbackNumber { get; }
			string DialbackNumber { get; }
			string NewCallTalking { get; }
			string NewCallOnHold { get; }
			string OutgoingDialing { get; }
			string OutgoingTalking { get; }
			string OutgoingOnHold { get; }
			string NoCalls { get; }
			string History { get; }
			string Lookup { get; }
			string Anumber { get; }
			string WaitingTime { get; }
			string CallStatus { get; }
			string Queue { get; }
			string FirstQueue { get; }
			string LoggedOut { get; }
			string Disconnected { get; }
			string Idle { get; }
			string Busy { get; }
			string Wrapup { get; }
			string SubscribedQueues { get; }
			string EditSubscribedQueues { get; }
			string AllQueues { get; }
			string MyQueues { get; }
			string QueueGroup { get; }
			string NoName { get; }
			string Unknown { get; }
			string AverageCallDuration { get; }
			string AnsweredCallsToday { get; }
			string EndWrapup { get; }
			string Monday { get; }
			string Tuesday { get; }
			string Wednesday { get; }
			string Thursday { get; }
			string Friday { get; }
			string Saturday { get; }
			string Sunday { get; }
			string Note { get; }
			string Description { get; }
			string Time { get; }
			string RemoveCallback { get; }
			string Reason { get; }
			string Select { get; }
			string PostponeCallback { get; }
			string Reschedule { get; }
			string Seconds { get; }
			string Minutes { get; }
			string Hour { get; }
			string Hours { get; }
			string Day { get; }
			string Days { get; }
			string Enqueued { get; }
			string Current { get; }
			string Finish { get; }
			string Cancel { get; }
			string Save { get; }
			string Success { get; }
			string NoAnswer { get; }
			string Other { get; }
			string Custom { get; }
			string Result { get; }
			string Callback { get; }
			string MessageLeftStopCallingAndHearNow { get; }
			string CallbackMessage { get; }
			string ExtendWrapup { get; }
			string ExtendOfferTimeout { get; }
			string SameDepartment { get; }
			string All { get; }
			string LoggedIn { get; }
			string SameQueueGroup { get; }
			string Call { get; }
			string Play { get; }
			string CallControlHeader { get; }
			string CallControlNumber { get; }
			string CallControlCancel { get; }
			string CallCustom { get; }
			string Close { get; }
			string Dial { get; }
			string Transfer { get; }
			string Notes { get; }
			string NoNotes { get; }
			string PrivateQueueName { get; }
			string PlayingMessage { get; }
			string Stop { get; }
			string LoginStandby { get; }
			string Name { get; }
			string Number { get; }
			string Unavailable { get; }
			string QueuesStandby { get; }
			string Inactive { get; }
			string PhoneBusy { get; }
			string WrapupReason { get; }
			string ReasonCodeStandby { get; }
			string ReasonCodeLogout { get; }
			string ReasonAccept { get; }
			string ReasonCancel { get; }
			string DefaultNoteText { get; }
			string CreatedText { get; }
			string NoteText { get; }
			string ShowHistory { get; }
			string AgentNotActiveForTransfer { get; }
			string AgentNotActiveForTransferMessageTitle { get; }
			string Away { get; }
			string MailSent { get; }
			string MailAccepted { get; }
			string DialFailed { get; }
			string QueueWarning { get; }
			string QueueWarningTitle { get; }
			string DialoutText { get; }
			string DialoutNoteText { get; }
			string DialoutOnBehalfOf { get; }
			string HeadsetMuted { get; }
			string OpenLineButtonToolTipEstablished { get; }
			string OpenLineButtonToolTipNotEstablished { get; }
			string OpenLineButtonToolTipOff { get; }
			string OpenLineButtonToolTipChangingState { get; }
		}

		/// <summary>
		/// PressTransfer takes the voicemail branch only when both flags are true and the state
		/// machine also reports CanTransferToVoicemail.
		/// </summary>
		public interface ITransfer {
			bool LyncVoicemailEnabled { get; }
			bool SelectedColumnIsVoicemail { get; }
		}

		/// <summary>
		/// HeadsetChanged is forwarded as the calling-state data-changed event, so the
		/// calling-state display reads HeadsetMuted again.
		/// </summary>
		public interface IHeadset {
			event EventHandler HeadsetChanged;
			bool HeadsetMuted { get; }
		}

		/// <summary>
		/// SetRecordButton shows RecordEnabled or RecordDisabled, and while a recording runs,
		/// recordingTimer_Tick draws a rotated copy of Recording every tick.
		/// </summary>
		public interface IImageProvider {
			Image RecordEnabled { get; }
			Image RecordDisabled { get; }
			Image Recording { get; }
		}

		/// <summary>
		/// Used with Control.Invoke so that comboboxdial.SelectAll runs on the UI thread from the
		/// thread-pool callback.
		/// </summary>
		private delegate void EmptyVoid();

		#endregion

		#region Fields

		/// <summary>
		/// The source of every state, capability flag and action this control uses; it stays null
		/// until Init assigns it.
		/// </summary>
		private StateMachine.StateMachine newStateMachine;
		private OpenLineWindow openLine;
		private ActiveChannelsMainView activeChannelsMainView;
		private QueueOverviewMainView queueOverviewMainView;
		/// <summary>
		/// A one-shot debounce timer: BeginUpdate restarts it, and its elapsed handler runs
		/// UpdateNow once.
		/// </summary>
		private System.Timers.Timer updatetimer;
		/// <summary>
		/// Created only when Init keeps the record button. Its 100 ms ticks animate the recording
		/// icon.
		/// </summary>
		private System.Windows.Forms.Timer recordingTimer;
		private ILanguage langconf;
		private IReasonCodeLang reaconCodeLang;
		private IConfig config;
		private UserProvider userprovider;
		private ICallRecorder callRecorder;
		/// <summary>
		/// The degrees added on each 100 ms tick, so a full turn takes 360 / 5 = 72 ticks, about
		/// 7.2 seconds.
		/// </summary>
		private const int rotationStep = 5;
		/// <summary>
		/// The current angle of the recording icon. Because of the modulo in recordingTimer_Tick it
		/// stays between 0 and 355.
		/// </summary>
		private int recordingRotation;
		private IImageProvider imageProvider;
		/// <summary>
		/// Holds the hold/resume icon and yields either its colored bitmap or a gray copy, chosen
		/// by buttonholdresume_EnabledChanged.
		/// </summary>
		private GScaleIcon holdResume;
		private string statUrl;
		private HistoryForm historyform;
		private UserBaseProvider userbaseprovider;
		private const string logId = "ContactCenter";
		private MsSqlHandler sqlhandler;
		private History history;
		private ITransfer transfer;
		private IHeadset headeset;

		private Color loggedInBackColor = Color.WhiteSmoke;
		private Color loggedOutBackColor = Color.WhiteSmoke;
		private Color loggedInForeColor = Color.Black;
		private Color loggedOutForeColor = Color.Red;
		/// <summary>
		/// Set after PressHoldResume extends wrap-up, so that SetHoldButtons disables the extend
		/// button. SetStateButtons clears it when the agent state becomes LoggedInBusy or
		/// LoggedInQueuesStandby.
		/// </summary>
		private bool wrapupextended = false;
		/// <summary>
		/// Snapshot of the remaining wrap-up time taken at each StateChanged. NextIdleState counts
		/// down from this value using wrapupSetAt.
		/// </summary>
		private TimeSpan wrapupRem = TimeSpan.Zero;
		private DateTime wrapupSetAt = DateTime.MinValue;
		/// <summary>
		/// Set to the login time when IsLoggedIn turns true, and reset to DateTime.MaxValue when it
		/// turns false.
		/// </summary>
		private DateTime userloggedin = DateTime.MaxValue;
		/// <summary>
		/// True while the combobox text is being overwritten with the state machine's destination,
		/// so that comboboxdial_TextChanged does not send that text back as a new TargetSet.
		/// </summary>
		private bool settingTargetFromSM = false;
		/// <summary>
		/// The UTC time of the last accepted click on the login, standby or end button. The three
		/// buttons share this value, so a click on any of them blocks all three for gracethreshold
		/// milliseconds.
		/// </summary>
		private DateTime graceperiod = DateTime.MinValue;
		private bool showHelp = true;
		private bool enteranddial = false;
		private ToolTip buttonToolTip = new ToolTip();
		/// <summary>
		/// Recorded at the end of every SetStateButtons run.
		/// </summary>
		private AgentState lastuserstate = AgentState.LoggedIn;
		private WorkState lastworkstate = WorkState.LoggedIn;
		/// <summary>
		/// The last button summary that SetHoldButtons logged. A line is written only when the
		/// summary text changes.
		/// </summary>
		private string buttonstatedesc = string.Empty;
		/// <summary>
		/// Milliseconds that must pass after an accepted click before the next one counts. With
		/// 800, a click 500 ms after the previous accepted one is dropped and one at 900 ms goes
		/// through.
		/// </summary>
		private int gracethreshold = 800;
		private ToolTip OpenLineButtonToolTip = new ToolTip();

		private IContainer components = null;
		private ComboBox comboboxdial;
		private ContactCenterButton buttonloginout;
		private ContactCenterButton buttonstandby;
		private UserStateBarometer userStateBarometer;
		private TextBox textboxdial;
		private UserCallingState userCallingState;
		private ContactCenterButton buttonholdresume;
		private ElementHost tabControl;
		private Panel dialtextbackpanel;
		private Panel dialtextfrontpanel;
		private ContactCenterButton buttondial;
		private ContactCenterButton buttonend;
		private ContactCenterButton buttontransfer;
		private Label hangupLabel;
		private Label holdLabel;
		private Label transferLabel;
		private Label dialLabel;
		private Label logoutLabel;
		private Label loginLabel;
		private Label resumeLabel;
		private Label endWrapupLabel;
		private ContactCenterButton recordButton;
		private ContactCenterButton buttondtmf;
		private ContactCenterButton openLineButton;

		#endregion

		#region ITargetSetter implementation

		/// <summary>
		/// Identifies this control as a target setter. Init registers it with the
		/// DestinationTargetManager.
		/// </summary>
		public string TargetSetterId { get { return "ContactCenter DialField"; } }

		/// <summary>
		/// Uses BeginInvoke, so callers on any thread return at once. If an item was selected,
		/// clearing the selection raises SelectedIndexChanged, whose handler then fires TargetSet
		/// with an empty Target.
		/// </summary>
		public void ClearTarget() {
			comboboxdial.BeginInvoke(new Action(() => {
				comboboxdial.SelectedIndex = -1;
			}));
		}

		/// <summary>
		/// Raised by the combobox focus, text and selection handlers with the target the agent
		/// typed or picked.
		/// </summary>
		public event TargetEvent TargetSet;

		#endregion

		#region Members

		/// <summary>
		/// Each color setter reapplies colors at once by checking the current state machine states,
		/// so the setters read newStateMachine.
		/// </summary>
		public Color LoggedInBackColor {
			get {
				return this.loggedInBackColor;
			}
			set {
				this.loggedInBackColor = value;
				this.SetBackColor();
			}
		}
		public Color LoggedOutBackColor {
			get {
				return this.loggedOutBackColor;
			}
			set {
				this.loggedOutBackColor = value;
				this.SetBackColor();
			}
		}
		public Color LoggedInForeColor {
			get {
				return this.loggedInForeColor;
			}
			set {
				this.loggedInForeColor = value;
				this.SetForeColor();
			}
		}
		public Color LoggedOutForeColor {
			get {
				return this.loggedOutForeColor;
			}
			set {
				this.loggedOutForeColor = value;
				this.SetForeColor();
			}
		}

		/// <summary>
		/// Init replaces any window assigned here with a new OpenLineWindow, and
		/// openLineButton_Click shows whatever window the field holds at that time.
		/// </summary>
		public OpenLineWindow OpenLineWindow
		{
			get
			{
				return openLine;
			}

			set
			{
				this.openLine = value;
			}
		}

		public ActiveChannelsMainView ActiveChannelsMainView
		{
			get
			{
				return activeChannelsMainView;
			}
			set
			{
				this.activeChannelsMainView = value;
			}
		}

		public QueueOverviewMainView QueueOverviewMainView
		{
			get
			{
				return queueOverviewMainView;
			}
			set
			{
				this.queueOverviewMainView = value;
			}
		}

		/// <summary>
		/// Returns the button that toggles between login and logout.
		/// </summary>
		public ContactCenterButton ButtonLogin {
			get {
				return buttonloginout;
			}
		}
		/// <summary>
		/// Returns buttonstandby, the button whose click enters or leaves standby.
		/// </summary>
		public ContactCenterButton ButtonLogout {
			get {
				return buttonstandby;
			}
		}
		public ContactCenterButton ButtonHoldResume {
			get {
				return buttonholdresume;
			}
		}
		public ContactCenterButton ButtonEnd {
			get {
				return buttonend;
			}
		}
		public ContactCenterButton ButtonDial {
			get {
				return buttondial;
			}
		}
		public ContactCenterButton ButtonTransfer {
			get {
				return buttontransfer;
			}
		}
		public ContactCenterButton ButtonDTMF {
			get {
				return buttondtmf;
			}
		}

		/// <summary>
		/// Raised after PressLogInOut logs the agent in and after PressStandby leaves standby.
		/// </summary>
		public event EventHandler RemoveButtonFocusRequest;
		#endregion

		#region Constructors
		/// <summary>
		/// Starts in the logged-out colors before any state is known. The history form is created
		/// here so Init can hand it to the active-channels view, and the self-subscription means
		/// every USBInterface_StateChanged raise also recolors the control and may hide the history
		/// form.
		/// </summary>
		public ContactCenter() {
			this.InitializeComponent();
			this.SetBackColor(this.loggedOutBackColor);
			this.SetForeColor(this.loggedOutForeColor);
			this.userStateBarometer.Init(this);

			history = new History();
			this.historyform = new HistoryForm(this.history);

			this.updatetimer = new System.Timers.Timer();
			// With AutoReset false, each Start gives exactly one elapsed callback.
			this.updatetimer.AutoReset = false;
			this.updatetimer.Elapsed += new ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed((o, e) => this.updatetimer_Elapsed()));
			this.updatetimer.Interval = 250;

			this.holdResume = new GScaleIcon(Properties.Resources.ContactCenter_Hold_enabled);

			this.USBInterface_StateChanged += new EventHandler(this.ContactCenter_USBInterface_StateChanged);
		}

		#endregion

		#region Init

		/// <summary>
		/// Order matters here. The history form is initialized before the views that use it, the
		/// views are built before the state machine events are subscribed, Localize runs before
		/// SetButtonTooltip so the tooltips show localized captions, and the final BeginUpdate
		/// schedules the first refresh 250 ms later.
		/// </summary>
		public void Init(StateMachine.StateMachine newStateMachine, ICallerLookup lookup, DestinationTargetManager targetManager, ILocalLoggerHandler localloggerhandler, IConfig config, Image idlePhone, Image busyPhone, Image unavailablePhone, Image wrapUp, Image standbyPhone, Image inactiveqcPhone, ILanguage langconf, IImageProvider imageProvider, ICallRecorder callRecorder, bool canRecord, bool enterToDial, string[] logoutreasoncodes, string[] standbyreasoncodes, string standbyheadsetreasoncode, UserProvider userprovider, UserBaseProvider userbaseprovider, MsSqlHandler sqlhandler, IReasonCodeLang reasonCodeLang, AgentOverview.IAgentOverviewLanguage agentOverviewLanguage, ActiveChannelView.IActiveChannelLanguage activeChannelLanguage, QueueOverview.IQueueOverviewLanguage queueOverviewLanguage, IOpenLineLanguage openLineLanguage, CallHistoryHandler callHistoryHandler, string statUrl,
			AdministerQueuesWindow administerQueuesWindow, ITransfer transfer, ForceHeightDelegate forceHeight, IHeadset headset, IAgentOverviewFilterConfig agentOverviewFilterConfig, IQueueOverviewFilterConfig queueOverviewFilterConfig) {
			this.newStateMachine = newStateMachine;
			this.imageProvider = imageProvider;
			this.userprovider = userprovider;
			this.userbaseprovider = userbaseprovider;
			this.statUrl = statUrl;
			this.langconf = langconf;
			this.reaconCodeLang = reasonCodeLang;
			this.config = config;
			this.callRecorder = callRecorder;
			this.sqlhandler = sqlhandler;
			this.transfer = transfer;

			this.headeset = headset;
			// A headset change raises the calling-state data-changed event, so the display shows
			// or hides the muted text.
			this.headeset.HeadsetChanged += this.Headeset_HeadsetChanged;

			this.historyform.History.Init(userprovider, newStateMachine, langconf.DefaultNoteText, langconf.ShowHistory, langconf.CreatedText, langconf.NoteText, langconf.DialoutText, langconf.DefaultNoteText, langconf.DialoutOnBehalfOf);
			this.historyform.Text = langconf.History;
			this.historyform.History.SetCloseButtonText(langconf.Close);
			OpenLineButtonToolTip.SetToolTip(openLineButton, langconf.OpenLineButtonToolTipNotEstablished);

			// Builds the agent, active-channel and queue overviews, then hosts them in a WPF
			// TabControlMainView inside the tabControl ElementHost.
			AgentOverviewMainView agentOverviewMainView = new AgentOverviewMainView(newStateMachine, targetManager, config.ShowSameQueuesOnly, agentOverviewLanguage, agentOverviewFilterConfig);
			ActiveChannelsMainView = new ActiveChannelView.Views.ActiveChannelsMainView(newStateMachine, lookup, this.historyform, statUrl, activeChannelLanguage);
			QueueOverviewMainView = new QueueOverview.Views.QueueOverviewMainView(newStateMachine, targetManager, queueOverviewLanguage, administerQueuesWindow, config, queueOverviewFilterConfig);
			this.tabControl.Child = new TabControlMainView(newStateMachine, agentOverviewMainView, ActiveChannelsMainView, QueueOverviewMainView, forceHeight, agentOverviewLanguage, activeChannelLanguage, queueOverviewLanguage);

			this.openLine = new OpenLineWindow(newStateMachine, openLineLanguage);
			this.userCallingState.Init(this, newStateMachine, langconf.NoCalls, langconf.LoggedOut, langconf.Disconnected, langconf.Standby, langconf.Unavailable, langconf.PhoneBusy, langconf.HeadsetMuted);

			// These handlers may run off the UI thread, which is why each one either marshals its
			// control updates or defers the work through BeginUpdate.
			newStateMachine.PropertyChanged += NewStateMachine_PropertyChanged;
			newStateMachine.StateChanged += NewStateMachine_StateChanged;
			newStateMachine.ChannelsChanged += NewStateMachine_ChannelsChanged;
			newStateMachine.DialedTargetsChanged += OnDialedTargetsChanged;

			this.comboboxdial.GotFocus += comboboxdial_GotFocus;
			this.comboboxdial.TextChanged += comboboxdial_TextChanged;
			this.comboboxdial.SelectedIndexChanged += comboboxdial_SelectedIndexChanged;

			this.Localize();

			targetManager.RegisterTargetSetter(this);

			// The hold button starts disabled in the designer, so it starts with the gray icon as
			// well.
			this.buttonholdresume.Image = holdResume.MakeGray().Bitmap;

			// Setting this to true hooks the global Keyboard.KeyDown, so Return dials whenever
			// Dial_Keyboard_KeyDown's conditions hold.
			this.EnterAndDial = enterToDial;

			// If recording is not allowed, the record button is hidden and its neighbors are
			// widened. Otherwise the recorder's change event drives the spinning icon.
			if (!canRecord || !callRecorder.RecordButtonShouldBeVisible) {
				this.RemoveRecordButton();
			} else {
				// Parent is null or of another type when this control is not hosted in an MdiForm
				// at this point, and the owner is then null.
				this.callRecorder.Owner = this.Parent as MdiForm;
				this.callRecorder.RecordingChanged += this.callRecorder_RecordingChanged;

				this.recordingTimer = new System.Windows.Forms.Timer();
				this.recordingTimer.Interval = 100;
				this.recordingTimer.Tick += this.recordingTimer_Tick;

				this.recordButton.Image = imageProvider.RecordDisabled;
			}

			// Fills the dial list with the targets dialed earlier. OnDialedTargetsChanged rebuilds
			// it later.
			comboboxdial.Items.AddRange(newStateMachine.DialedTargets.ToArray());
			this.SetButtonTooltip();

			this.BeginUpdate();
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Only the calling-state display needs to redraw on a headset change, so no full refresh
		/// is scheduled.
		/// </summary>
		private void Headeset_HeadsetChanged(object sender, EventArgs e) {
			this.OnICSProvider_DataChanged();
		}

		/// <summary>
		/// Rebuilds the whole list on the UI thread each time, so the list mirrors DialedTargets in
		/// the same order.
		/// </summary>
		private void OnDialedTargetsChanged(object sender, EventArgs e) {
			comboboxdial.BeginInvoke(new Action(() => {
				comboboxdial.Items.Clear();
				comboboxdial.Items.AddRange(newStateMachine.DialedTargets.ToArray());
			}));
		}

		/// <summary>
		/// When a removed batch includes an incoming voice callback, the listen-message-stopped
		/// event is raised. Any offered or reoffered channel brings the panel forward if the config
		/// enables ActivateOnCall, and every change schedules a refresh.
		/// </summary>
		private void NewStateMachine_ChannelsChanged(object sender, ChannelsChangedEventArgs e) {
			if (e.Removed) {
				if (e.Channels.Any(c => (c.IsVoice && c.IsCallbackCall && !c.IsOutgoing)))
					IOCProvider_ListenMsgStopped?.Invoke(this, EventArgs.Empty);
			}

			if (e.Channels.Any(c=> c.State == ChannelState.Offered || c.State == ChannelState.Reoffered) && this.config.ActivateOnCall) {
				this.BringFront();
			}

			this.BeginUpdate();
		}

		/// <summary>
		/// Uses Invoke rather than BeginInvoke, so a call from a worker thread waits until the UI
		/// thread has focused the control.
		/// </summary>
		public void BringFront() {
			if (this.InvokeRequired)
				this.Invoke(new MethodInvoker(this.BringFront));
			else
				this.Focus();
		}

		/// <summary>
		/// Seconds of wrap-up left, truncated toward zero. For example, a StateChanged with
		/// WrapUpRemaining 10 stores 11 s, and 3.4 s later this returns (int)7.6 = 7. If no new
		/// StateChanged arrives, the value keeps falling below zero.
		/// </summary>
		private int NextIdleState {
			get {
				TimeSpan nextstate;

				if (wrapupRem > TimeSpan.Zero) {
					TimeSpan timespend = DateTime.Now.Subtract(wrapupSetAt);
					nextstate = this.wrapupRem.Subtract(timespend);
					return (int)nextstate.TotalSeconds;
				}
				else
					return 0;
			}
		}

		private void NewStateMachine_StateChanged(object sender, StateChangedEventArgs e) {
			// One second is added, so a reported 0 still starts a one-second countdown and
			// wrapupRem stays above zero unless the reported value is -1.
			wrapupRem = new TimeSpan(0, 0, e.State.WrapUpRemaining + 1);
			wrapupSetAt = DateTime.Now;
			this.BeginUpdate();
			// Every state report also refreshes the open-line button, whether or not the line
			// state changed.
			OpenLineState(e.State.OpenLineEnabled, e.State.ActiveLineState);
		}

		/// <summary>
		/// Maps the line state to an icon and tooltip on the button's UI thread. When the line is
		/// enabled, states not listed in the switch leave the icon and tooltip as they were, and a
		/// disabled line always shows the off icon.
		/// </summary>
		void OpenLineState(bool enabled, ActiveLineState activeLineState)
		{
			openLineButton.BeginInvoke(new MethodInvoker(() =>
			{
				if (enabled)
				{
					switch (activeLineState)
					{
						case ActiveLineState.NotEstablished:
							openLineButton.Image = Properties.Resources.Open_Line_not_established;
							OpenLineButtonToolTip.SetToolTip(openLineButton, langconf.OpenLineButtonToolTipNotEstablished);
							break;

						case ActiveLineState.ChangingState:
						case ActiveLineState.ChangingChannel:
						case ActiveLineState.Ringing:
						case ActiveLineState.Hold:
							openLineButton.Image = Properties.Resources.Open_Line_changing_state;
							OpenLineButtonToolTip.SetToolTip(openLineButton, langconf.OpenLineButtonToolTipChangingState);
							break;

						case ActiveLineState.Talking:
						case ActiveLineState.Listening:
						case ActiveLineState.Muted:                        
							openLineButton.Image = Properties.Resources.Open_Line_connected;
							OpenLineButtonToolTip.SetToolTip(openLineButton, langconf.OpenLineButtonToolTipEstablished);
							break;
					}
				}
				else
				{
					openLineButton.Image = Properties.Resources.Open_Line_off;
					OpenLineButtonToolTip.SetToolTip(openLineButton, langconf.OpenLineButtonToolTipOff);
				}
			}));
		}

		/// <summary>
		/// Dispatches on the property name, so only the controls tied to the changed property are
		/// updated. Login changes go through the debounced full refresh instead.
		/// </summary>
		private void NewStateMachine_PropertyChanged(object sender, PropertyChangedEventArgs e) { 
			switch(e.PropertyName) {
				case nameof(newStateMachine.IsLoggedIn):
					if (this.newStateMachine.IsLoggedIn) {
						this.userloggedin = DateTime.Now;
						this.BeginUpdate();
					}
					else {
						this.userloggedin = DateTime.MaxValue;
						this.BeginUpdate();
					}
					break;

				case nameof(newStateMachine.AgentState):
				case nameof(newStateMachine.WorkState):
					this.SetStateButtons();
					break;

				case nameof(newStateMachine.CanTransferAttended):
				case nameof(newStateMachine.CanTransferUnattended):
				case nameof(newStateMachine.CanRedirectCallback):
				case nameof(newStateMachine.CanTransferToVoicemail):
					this.SetTransferButtons();
					break;

				case nameof(newStateMachine.CanHold):
				case nameof(newStateMachine.CanResume):
				case nameof(newStateMachine.CanToggle):
				case nameof(newStateMachine.CanExtendOffer):
				case nameof(newStateMachine.CanExtendWrapup):
					this.SetHoldButtons();
					this.SetRecordButton();
					break;

				case nameof(newStateMachine.CanEnd):
				case nameof(newStateMachine.CanSkipWrapup):
				case nameof(newStateMachine.CanFinishCallback):
					this.SetEndButton();
					break;

				case nameof(newStateMachine.CanDial):
					this.buttondial.BeginInvoke(new Action(() => {
						this.buttondial.Enabled = newStateMachine.CanDial;
					}));
					break;

				case nameof(newStateMachine.DestinationTargetName):
					this.comboboxdial.BeginInvoke(new Action(() => {
						// The flag is set only when the text will really change, because only then
						// does the assignment below raise TextChanged, and that handler clears the
						// flag again.
						this.settingTargetFromSM = this.comboboxdial.Text != newStateMachine.DestinationTargetString;
						this.comboboxdial.Text = newStateMachine.DestinationTargetString;
					}));
					break;
			}
		}

		/// <summary>
		/// Marshals itself to the UI thread. Transfer stays enabled while any one of the four
		/// transfer or redirect flags holds, and PressTransfer then chooses the action.
		/// </summary>
		private void SetTransferButtons() {
			if (this.ButtonTransfer.InvokeRequired) {
				BeginInvoke(new MethodInvoker(SetTransferButtons));
				return;
			}

			this.ButtonTransfer.Enabled = (newStateMachine.CanTransferAttended || newStateMachine.CanTransferUnattended || newStateMachine.CanRedirectCallback) || newStateMachine.CanTransferToVoicemail;

		}

		/// <summary>
		/// Starting a recording starts the spinner. Stopping it halts the timer and puts back the
		/// disabled icon, because the spinner leaves the last rotated frame on the button.
		/// </summary>
		private void callRecorder_RecordingChanged(object sender, EventArgs e) {
			if (this.callRecorder.IsRecording) {
				this.recordingTimer.Start();
			} else {
				this.recordingTimer.Stop();
				this.recordButton.Image = this.imageProvider.RecordDisabled;
			}
		}

		/// <summary>
		/// Draws the Recording image rotated about its center into a new bitmap of the same size,
		/// so the corners are clipped as it turns. The angle goes 5, 10, … 355, 0 and wraps.
		/// </summary>
		private void recordingTimer_Tick(object sender, EventArgs e) {
			Image img = this.imageProvider.Recording;
			Bitmap bitmap = new Bitmap(img.Width, img.Height);
			Graphics g = Graphics.FromImage(bitmap);
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			g.PageUnit = GraphicsUnit.Pixel;
			g.CompositingQuality = CompositingQuality.HighQuality;
			g.PixelOffsetMode = PixelOffsetMode.HighQuality;

			this.recordingRotation = (this.recordingRotation + rotationStep) % 360;

			// At 180 degrees the tick returns before drawing, so the 175-degree frame stays on the
			// button for one more tick.
			if (this.recordingRotation == 180)
				return;

			g.TranslateTransform(img.Width / 2f, img.Height / 2f);
			g.RotateTransform(this.recordingRotation);
			g.DrawImage(img, new RectangleF(-img.Width / 2f, -img.Height / 2f, img.Width, img.Height));
			g.Dispose();
			this.recordButton.Image = bitmap;
		}

		/// <summary>
		/// Fills the gap left by the hidden record button using the designer sizes. Hold grows from
		/// 114 to the login width of 137 (x 10 to 147), and end grows to 139 and moves to x 151,
		/// lining up with the standby button.
		/// </summary>
		private void RemoveRecordButton() {
			this.recordButton.Visible = false;
			this.buttonholdresume.Width = this.buttonloginout.Width;
			this.buttonend.Width = this.buttonstandby.Width;
			this.buttonend.Location = new Point(this.buttonstandby.Location.X, this.buttonend.Location.Y);
		}

		/// <summary>
		/// Each pair of overlapping labels (hold/resume and hangup/end wrap-up, which share
		/// positions) shows only the one that matches the button caption at the moment this setter
		/// runs. The labels are recalculated only when the value actually changes.
		/// </summary>
		public bool ShowShortcuts {
			get {
				return this.showHelp;
			}
			set {
				if (this.showHelp != value) {
					this.showHelp = value;
					this.loginLabel.Visible = value;
					this.logoutLabel.Visible = value;
					this.dialLabel.Visible = value;
					this.transferLabel.Visible = value;
					this.holdLabel.Visible = value && this.buttonholdresume.Text == this.langconf.Hold;
					this.resumeLabel.Visible = value && this.buttonholdresume.Text == this.langconf.Resume;
					this.endWrapupLabel.Visible= value && this.buttonend.Text == this.langconf.EndWrapup;
					this.hangupLabel.Visible = value && this.buttonend.Text == this.langconf.Hangup;
				}
			}
		}

		/// <summary>
		/// Each assignment adds or removes a handler on the global keyboard hook, not just on this
		/// control.
		/// </summary>
		public bool EnterAndDial {
			get {
				return this.enteranddial;
			}
			set {
				this.enteranddial = value;
				if (value) {
					Keyboard.KeyDown += this.Dial_Keyboard_KeyDown;
				} else {
					Keyboard.KeyDown -= this.Dial_Keyboard_KeyDown;
				}
			}
		}

		/// <summary>
		/// The shortcut properties only change the text of the black overlay labels. They bind no
		/// keys themselves.
		/// </summary>
		public string LoginShortcut {
			get {
				return this.loginLabel.Text;
			}
			set {
				this.loginLabel.Text = value;
			}
		}

		public string LogoutShortcut {
			get {
				return this.logoutLabel.Text;
			}
			set {
				this.logoutLabel.Text = value;
			}
		}

		public string DialShortcut {
			get {
				return this.dialLabel.Text;
			}
			set {
				this.dialLabel.Text = value;
			}
		}

		public string TransferShortcut {
			get {
				return this.transferLabel.Text;
			}
			set {
				this.transferLabel.Text = value;
			}
		}

		public string HoldShortcut {
			get {
				return this.holdLabel.Text;
			}
			set {
				this.holdLabel.Text = value;
			}
		}

		public string EndShortcut {
			get {
				return this.hangupLabel.Text;
			}
			set {
				this.hangupLabel.Text = value;
			}
		}

		public string ResumeShortcut {
			get {
				return this.resumeLabel.Text;
			}
			set {
				this.resumeLabel.Text = value;
			}
		}

		public string EndWrapupShortcut {
			get {
				return this.endWrapupLabel.Text;
			}
			set {
				this.endWrapupLabel.Text = value;
			}
		}

		public HistoryForm HistoryForm {
			get {
				return this.historyform;
			}
		}
		#endregion

		/// <summary>
		/// Opens the history form for the given channel, together with the statistics URL from
		/// Init.
		/// </summary>
		public void ShowHistoryForm(ChannelData channelData) {
			this.historyform.Show(channelData, this.statUrl);
		}

		#region Handle Calls

		/// <summary>
		/// These private events back the explicit interface events below. UpdateNow raises the
		/// first two on every debounced refresh.
		/// </summary>
		private event EventHandler USBInterface_StateChanged;
		private event EventHandler ICSProvider_DataChanged;
		private event EventHandler IOCProvider_ListenMsgStopped;

		/// <summary>
		/// Re-posts itself to the UI thread, then hides the history form when it is no longer
		/// needed and recolors the panel for the new state.
		/// </summary>
		private void ContactCenter_USBInterface_StateChanged(object sender, EventArgs e) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new EventHandler(this.ContactCenter_USBInterface_StateChanged), sender, e);
				return;
			}
			this.BeginWrapupFormHide();
			this.SetBackColor();
			this.SetForeColor();
		}

		/// <summary>
		/// The work state wins. LoggedOut, LoggedInStandby and Inactive always use the logged-out
		/// text color, and any other work state uses the logged-out color only when the agent state
		/// is LoggedOut.
		/// </summary>
		private void SetForeColor() {
			switch (this.newStateMachine.WorkState) {
				case WorkState.LoggedOut:
				case WorkState.LoggedInStandby:
				case WorkState.Inactive:
					this.SetForeColor(this.LoggedOutForeColor);
					break;
				default:
					switch (this.newStateMachine.AgentState) {
						case AgentState.LoggedOut:
							this.SetForeColor(this.LoggedOutForeColor);
							break;
						default:
							this.SetForeColor(this.LoggedInForeColor);
							break;
					}
					break;
			}
		}
		private void SetForeColor(Color fc) {
			this.userCallingState.ForeColor = fc;
		}

		/// <summary>
		/// Only the four logged-in agent states get the logged-in background, and every other state
		/// falls back to the logged-out one.
		/// </summary>
		private void SetBackColor() {
			switch (this.newStateMachine.AgentState) {
				case AgentState.LoggedIn:
				case AgentState.LoggedInWrapUp:
				case AgentState.LoggedInBusy:
				case AgentState.LoggedInQueuesStandby:
					this.SetBackColor(this.LoggedInBackColor);
					break;
				default:
					this.SetBackColor(this.LoggedOutBackColor);
					break;
			}
		}

		/// <summary>
		/// BehindColor is set only on the login, standby, hold and end buttons, so dial, transfer
		/// and record keep their designer color.
		/// </summary>
		private void SetBackColor(Color bc) {
			this.BackColor = bc;
			this.userStateBarometer.BackColor = bc;
			this.userCallingState.BackColor = bc;
			this.buttonloginout.BehindColor = bc;
			this.buttonstandby.BehindColor = bc;
			this.ButtonHoldResume.BehindColor = bc;
			this.ButtonEnd.BehindColor = bc;
		}

		/// <summary>
		/// The history form stays open while the agent is busy, in wrap-up or in queues standby. It
		/// is hidden once the agent is logged out or back in the plain LoggedIn state.
		/// </summary>
		private void BeginWrapupFormHide() {
			if (this.historyform.InvokeRequired) {
				this.historyform.BeginInvoke(new MethodInvoker(this.BeginWrapupFormHide));
			} else {
				if (this.historyform != null && this.historyform.Visible) {
					if (!this.newStateMachine.IsLoggedIn)
						this.historyform.Hide();
					else {
						switch(this.newStateMachine.AgentState) {
							case AgentState.LoggedIn:
							case AgentState.LoggedOut:
								this.historyform.Hide();
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the starting captions. SetStateButtons, SetHoldButtons and SetEndButton replace
		/// them later as the state changes.
		/// </summary>
		private void Localize() {
			this.buttonloginout.Text = langconf.Login;
			this.buttonstandby.Text = langconf.Logout;
			this.buttonholdresume.Text = langconf.Hold;
			this.buttonend.Text = langconf.Hangup;
			this.buttondial.Text = langconf.Dial;
			this.buttontransfer.Text = langconf.Transfer;
		}

		/// <summary>
		/// Every tooltip repeats its button's current caption, so this runs again after the
		/// caption-changing methods.
		/// </summary>
		private void SetButtonTooltip()
		{
			buttonToolTip.SetToolTip(this.buttonloginout, this.buttonloginout.Text);
			buttonToolTip.SetToolTip(this.buttonstandby, this.buttonstandby.Text);
			buttonToolTip.SetToolTip(this.buttonholdresume, this.buttonholdresume.Text);
			buttonToolTip.SetToolTip(this.buttonend, this.buttonend.Text);
			buttonToolTip.SetToolTip(this.buttondial, this.buttondial.Text);
			buttonToolTip.SetToolTip(this.buttontransfer, this.buttontransfer.Text);
		}

		#endregion

		#region Events

		/// <summary>
		/// State kept from the previous TextChanged, used to spot a caret that jumped to the start
		/// of the text.
		/// </summary>
		private String prevDialText = "";
		private int prevSelectedIndex = 0;
		private int prevIndex = -1;

		/// <summary>
		/// On focus, any text that differs from the state machine's destination is announced again,
		/// as the selected Target when there is one or as free text otherwise.
		/// </summary>
		private void comboboxdial_GotFocus(object sender, EventArgs e) {
			if (comboboxdial.Text != newStateMachine.DestinationTargetString) {
				Target target = comboboxdial.SelectedItem as Target;

				if (target != null)
					TargetSet?.Invoke(this, target);
				else
					TargetSet?.Invoke(this, new Target(comboboxdial.Text, string.Empty));

				// Lite hack för att vänta till dess högerklicksmenyn öppnats i combobox'en, 
				// så att vi kan selecta texten där efteråt, och inte uppe i texten
				ThreadPool.QueueUserWorkItem(SleepSelectDialText);
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread and sleeps 100 ms before selecting the text on the UI
		/// thread. Failures such as a disposed control are logged instead of thrown.
		/// </summary>
		private void SleepSelectDialText(object state) {
			Thread.Sleep(100);

			try {
				comboboxdial.Invoke(new EmptyVoid(comboboxdial.SelectAll));
			} catch (Exception ex) {
				Log.LogExceptionLowLevel(logId, "SleepSelectDialText: Failed", ex);
			}
		}

		private void comboboxdial_TextChanged(object sender, EventArgs e) {
			Target target = comboboxdial.SelectedItem as Target;

			if (Log.EnableExtendedLog)
				Log.LogOkLowLevel(logId, string.Format("comboboxdial_TextChanged. settingTargetFromSM = {0}, DestinationTargetString = {1}, target.Type = {2}, comboboxdial.Text = {3}, prevDialText = {4}, selected index = {5}, prevSelectedIndex = {6}",
					this.settingTargetFromSM, this.newStateMachine.DestinationTargetString, target?.Type, this.comboboxdial.Text, this.prevDialText, this.comboboxdial.SelectionStart, this.prevSelectedIndex));

			// Runs for changes made by the agent, or when the state machine has no destination, so
			// an assignment from the state machine is not echoed back.
			if (!this.settingTargetFromSM || string.IsNullOrEmpty(this.newStateMachine.DestinationTargetString)) {
				//lagar oss lite för att kasta olika konstigheter.
				if (comboboxdial.Text.Length < prevDialText.Length && comboboxdial.SelectionStart == 0 && prevIndex == comboboxdial.SelectedIndex) {
					//Anses bero på en backspace som inte fungerat, var i texten har vi?
					comboboxdial.SelectionStart = comboboxdial.Text.Length;
				} else if (comboboxdial.Text.Length > prevDialText.Length && comboboxdial.SelectionStart == 0 && prevIndex == comboboxdial.SelectedIndex) {
					//Anses bero på att vi skrivit något, men kastat cursorn i förgrunden.
					int textdif = comboboxdial.Text.Length - prevDialText.Length;
					// For example, with previous text "1234" and the caret at 2, typing one
					// character that throws the caret to 0 gives a textdif of 1, so the caret goes
					// back to 3.
					comboboxdial.SelectionStart = prevSelectedIndex + textdif;
				}
				// These values are saved before the early return below, so the next change
				// compares against this text even when it equals the destination.
				prevDialText = comboboxdial.Text;
				prevSelectedIndex = comboboxdial.SelectionStart;
				prevIndex = comboboxdial.SelectedIndex;

				if (comboboxdial.Text == this.newStateMachine.DestinationTargetString) {
					return;
				}

				// A picked item is announced again only when it is a CallControl target, and then
				// with the edited text. Other picked items were already announced by
				// SelectedIndexChanged.
				if (target != null) {
					if (target.Type == TargetType.CallControl) {
						TargetSet?.Invoke(this, new Target(comboboxdial.Text, string.Empty));
					}
				} else {
					// Free text is sent as a cleared target followed by the typed text, so
					// listeners get two TargetSet events for each change.
					TargetSet?.Invoke(this, new Target(string.Empty, string.Empty));
					TargetSet?.Invoke(this, new Target(comboboxdial.Text, string.Empty));
				}
			}
			// Reset on every call, so the flag suppresses only the one TextChanged that follows a
			// state-machine assignment.
			this.settingTargetFromSM = false;
		}

		/// <summary>
		/// A CallControl item is preceded by an empty target, as free text is in TextChanged. A
		/// deselection, or an item that is not a Target, sends a default Target.
		/// </summary>
		private void comboboxdial_SelectedIndexChanged(object sender, EventArgs e) {
			if (comboboxdial.SelectedIndex > -1) {
				if (comboboxdial.Text == newStateMachine.DestinationTargetString) {
					Log.LogOkLowLevel(logId, "comboboxdial_SelectedIndexChanged (equal to StateMachine). Text = " + comboboxdial.Text);
				} else {
					Target target = comboboxdial.SelectedItem as Target;
					Log.LogOkLowLevel(logId, string.Format("comboboxdial_SelectedIndexChanged. SelectedIndex = {0}, Text = {1}, target.Type = {2}", comboboxdial.SelectedIndex, comboboxdial.Text, target?.Type));

					if (target != null) {
						if (target.Type == TargetType.CallControl) {
							TargetSet?.Invoke(this, new Target(string.Empty, string.Empty));
						}
						TargetSet?.Invoke(this, target);
					} else {
						Log.LogOkLowLevel(logId, "comboboxdial_SelectedIndexChanged. target is null!");
						TargetSet?.Invoke(this, new Target());
					}
				}
			} else {
				Log.LogOkLowLevel(logId, "comboboxdial_SelectedIndexChanged. Nothing selected");
				TargetSet?.Invoke(this, new Target());
			}
		}

		#endregion

		#region Updated method

		/// <summary>
		/// Errors from UpdateNow are logged so they do not escape the timer callback. The methods
		/// UpdateNow calls move to the UI thread themselves where they need to.
		/// </summary>
		private void updatetimer_Elapsed() {
			this.updatetimer.Stop();
			try {
				this.UpdateNow();
			} catch (Exception ex) {
				Log.LogExceptionLowLevel(logId, "updatetimer_Elapsed: Failed", ex);
			}
		}

		/// <summary>
		/// Restarting the timer debounces refreshes. Calls at 0, 100 and 200 ms produce a single
		/// UpdateNow at about 450 ms.
		/// </summary>
		private void BeginUpdate() {
			this.updatetimer.Stop();
			this.updatetimer.Start();
		}

		/// <summary>
		/// Refreshes the hold and record buttons directly, then lets the calling-state display and
		/// the barometer pull fresh data through their events. The barometer event also recolors
		/// this control through the handler added in the constructor.
		/// </summary>
		private void UpdateNow() {
			this.SetHoldButtons();
			this.SetRecordButton();

			this.OnICSProvider_DataChanged();
			this.OnUSBInterface_StateChanged();
		}

		/// <summary>
		/// During a recording the button is disabled and its image is left to the spinner.
		/// Otherwise the recorder's CanRecord decides both the enabled state and the icon.
		/// </summary>
		private void SetRecordButton() {
			if (this.InvokeRequired) {
				this.BeginInvoke(new MethodInvoker(this.SetRecordButton));
				return;
			}

			if (this.callRecorder.IsRecording) {
				this.recordButton.Enabled = false;
			} else {
				if (this.callRecorder.CanRecord) {
					this.recordButton.Enabled = true;
					this.recordButton.Image = this.imageProvider.RecordEnabled;
				} else {
					this.recordButton.Enabled = false;
					this.recordButton.Image = this.imageProvider.RecordDisabled;
				}
			}
		}

		/// <summary>
		/// Sets three things in turn: the login/logout caption, whether that button is enabled, and
		/// the standby caption. In WorkState.Unknown with the agent logged in, both captions keep
		/// their previous text.
		/// </summary>
		private void SetStateButtons() {
			if (this.InvokeRequired) {
				this.BeginInvoke(new MethodInvoker(this.SetStateButtons));
				return;
			}

			switch (this.newStateMachine.WorkState) {
				case WorkState.LoggedOut:
				case WorkState.Inactive:
					this.buttonloginout.Text = this.langconf.Login;
					break;

				case WorkState.Unknown:
					if (!this.newStateMachine.IsLoggedIn) {
						this.buttonloginout.Text = this.langconf.Login;
					}
					break;
				default:
					switch (this.newStateMachine.AgentState) {
						case AgentState.LoggedOut:
							this.buttonloginout.Text = this.langconf.Login;
							break;
						default:
							this.buttonloginout.Text = this.langconf.Logout;
							break;
					}
					break;
			}

			switch (this.newStateMachine.AgentState) {
				case AgentState.LoggedInBusy:
				case AgentState.LoggedInQueuesStandby:
					// While busy or in queues standby, an incoming reoffered or accepted call
					// leaves logout up to the connection. Without one, an accepted callback blocks
					// logout.
					if (this.newStateMachine.GetActiveChannels().Any(c =>(!c.IsOutgoing && (c.InState(ChannelState.Reoffered) || c.InState(ChannelState.Accepted))))) {
						buttonloginout.Enabled = this.newStateMachine.Connected;
					}	else if (newStateMachine.HasAcceptedCallback)
						buttonloginout.Enabled = false;
					else
						buttonloginout.Enabled = this.newStateMachine.Connected;
					wrapupextended = false;
					break;
				default:
					buttonloginout.Enabled = this.newStateMachine.Connected;
					break;
			}


			buttonstandby.Enabled = this.newStateMachine.Connected;
			switch (this.newStateMachine.WorkState) {
				case WorkState.LoggedOut:
				case WorkState.Inactive:
					this.buttonstandby.Text = this.langconf.LoginStandby;
					break;

				case WorkState.Unknown:
					if (!this.newStateMachine.IsLoggedIn) {
						this.buttonstandby.Text = this.langconf.LoginStandby;
					}
					break;
				case WorkState.LoggedInStandby:
					this.buttonstandby.Text = this.langconf.LeaveStandby;
					break;
				default:
					this.buttonstandby.Text = this.langconf.EnterStandby;
					break;
			}

			this.lastuserstate = this.newStateMachine.AgentState;
			this.lastworkstate = this.newStateMachine.WorkState;
		}

		/// <summary>
		/// The checks run in the order toggle, resume, hold, extend wrap-up, extend offer, and the
		/// first true flag sets the caption. With none true, the button reads Hold and is disabled.
		/// </summary>
		private void SetHoldButtons() {
			if (this.InvokeRequired) {
				this.BeginInvoke(new MethodInvoker(this.SetHoldButtons));
				return;
			}

			if (this.newStateMachine.CanToggle) {
				this.buttonholdresume.Enabled = true;
				this.buttonholdresume.Text = this.langconf.Toggle;
			} else if (this.newStateMachine.CanResume) {
				this.buttonholdresume.Enabled = true;
				this.buttonholdresume.Text = this.langconf.Resume;
			} else if (this.newStateMachine.CanHold) {
				this.buttonholdresume.Enabled = true;
				this.buttonholdresume.Text = this.langconf.Hold;
			} else if (this.newStateMachine.CanExtendWrapup) {
				this.buttonholdresume.Enabled = !this.wrapupextended;
				this.buttonholdresume.Text = this.langconf.ExtendWrapup;
			} else if (this.newStateMachine.CanExtendOffer) {
				this.buttonholdresume.Enabled = true;
				this.buttonholdresume.Text = this.langconf.ExtendOfferTimeout;
			} else {
				this.buttonholdresume.Enabled = false;
				this.buttonholdresume.Text = this.langconf.Hold;
			}

			// Builds a one-line summary of all button states and logs it only when it differs from
			// the last logged summary.
			StringBuilder b = new StringBuilder();
			b.AppendFormat("Dial:{0}, ", this.buttondial.Enabled);
			b.AppendFormat("End:{0}, ", this.buttonend.Enabled);
			b.AppendFormat("HoldResult({1}):{0}, ", this.buttonholdresume.Enabled, this.buttonholdresume.Text);
			b.AppendFormat("Login:{0}, ", this.buttonloginout.Enabled);
			b.AppendFormat("Logout:{0}, ", this.buttonstandby.Enabled);
			b.AppendFormat("Transfer:{0}", this.buttontransfer.Enabled);
			if (!b.ToString().Equals(this.buttonstatedesc)) {
				this.buttonstatedesc = b.ToString();
				Log.LogOkLowLevel("Switch/Statemachine/State", "SetButtons. CC buttons: " + this.buttonstatedesc);
			}
			this.SetButtonTooltip();
		}

		private void SelectWrapUpForm() {
		}
		#endregion

		#region Button methods

		// ================= UserCallingState.ICallingStateProvider =================

		event EventHandler UserCallingState.ICallingStateProvider.DataChanged {
			// Subscribers to the calling-state DataChanged are stored on the private
			// ICSProvider_DataChanged event.
			add {
				this.ICSProvider_DataChanged += value;
			}
			remove {
				this.ICSProvider_DataChanged -= value;
			}
		}

		bool UserCallingState.ICallingStateProvider.HeadsetMuted {
			get {
				return this.headeset.HeadsetMuted;
			}
		}

		/// <summary>
		/// Standby here means the WorkState, not the agent state.
		/// </summary>
		bool UserCallingState.ICallingStateProvider.InStandBy {
			get {
				return this.newStateMachine.WorkState == WorkState.LoggedInStandby;
			}
		}

		/// <summary>
		/// In wrap-up this returns a bottom-left label and a bottom-right countdown from
		/// NextIdleState. In any other state it returns an empty array.
		/// </summary>
		DataValue[] UserCallingState.ICallingStateProvider.Data {
			get {
				List<DataValue> data = new List<DataValue>();
				if (this.newStateMachine.AgentState == AgentState.LoggedInWrapUp) {
					data.Add(new TextValue(AnchorStyles.Left | AnchorStyles.Bottom, this.langconf.Wrapup));
					data.Add(new TimeValue(AnchorStyles.Right | AnchorStyles.Bottom, this.NextIdleState));
				}
				return data.ToArray();
			}
		}

		// ================= UserStateBarometer.IUserStateBarometerInterface =================

		event EventHandler UserStateBarometer.IUserStateBarometerInterface.StateChanged {
			// The barometer's subscribers are stored on the same event that recolors this control.
			add {
				this.USBInterface_StateChanged += value;
			}
			remove {
				this.USBInterface_StateChanged -= value;
			}
		}

		/// <summary>
		/// The barometer reads its states straight from the state machine.
		/// </summary>
		AgentState UserStateBarometer.IUserStateBarometerInterface.State {
			get {
				return this.newStateMachine.AgentState;
			}
		}

		WorkState UserStateBarometer.IUserStateBarometerInterface.WorkState {
			get {
				return this.newStateMachine.WorkState;
			}
		}

		bool UserStateBarometer.IUserStateBarometerInterface.LoggedIn {
			get {
				return this.newStateMachine.IsLoggedIn;
			}
		}

		/// <summary>
		/// Clicks within gracethreshold of the previous accepted login, standby or end click are
		/// logged and ignored. Only an accepted click moves the grace window forward.
		/// </summary>
		private void loginbutton_Click(object sender, EventArgs e) {
			if ((DateTime.UtcNow - this.graceperiod).TotalMilliseconds > this.gracethreshold) {
				this.graceperiod = DateTime.UtcNow;
				this.PressLogInOut();
			}
			else {
				Log.LogWarningLowLevel(logId, "User clicked on loginbutton too soon after selecting reasondode.");
			}
		}

		private void buttonstandby_Click(object sender, EventArgs e) {
			if ((DateTime.UtcNow - this.graceperiod).TotalMilliseconds > this.gracethreshold) {
				this.graceperiod = DateTime.UtcNow;
				this.PressStandby();
			}
			else {
				Log.LogWarningLowLevel(logId, "User clicked on buttonstandby too soon after selecting reasondode.");
			}
		}

		private void buttondial_Click(object sender, EventArgs e) {
			this.PressDial();
		}

		private void buttontransfer_Click(object sender, EventArgs e) {
			PressTransfer();
		}

		private void holdresumebutton_Click(object sender, EventArgs e) {
			this.PressHoldResume();
		}

		/// <summary>
		/// During wrap-up the end button skips the wrap-up. Otherwise it hangs up or finishes a
		/// callback through PressEnd.
		/// </summary>
		private void endbutton_Click(object sender, EventArgs e) {
			if ((DateTime.UtcNow - this.graceperiod).TotalMilliseconds > this.gracethreshold) {
				this.graceperiod = DateTime.UtcNow;
				if (this.newStateMachine.AgentState == AgentState.LoggedInWrapUp) {
					this.PressEndWrapup();
				}
				else {
					this.PressEnd();
				}
			}
			else {
				Log.LogWarningLowLevel(logId, "User clicked on endbutton too soon after selecting reasondode.");
			}
		}

		// ================= Keyboard method press =================

		private void Dial_Keyboard_KeyDown(object sender, KeyEventArgs e) {
			// Return dials only when dialing is possible and an MdiForm is active. An Enter
			// pressed in the mail window or the history form is left to that form.
			if (e.KeyCode == Keys.Return && this.newStateMachine.CanDial && MdiForm.HasActiveForm) {
				string formName = System.Windows.Forms.Form.ActiveForm?.Name;
				if (formName == "MailWindow" || formName == "HistoryForm")
					return;

				this.PressDial();
			}
		}

		/// <summary>
		/// The button is disabled at once so that repeated clicks do not start more recordings.
		/// SetRecordButton decides its state again on the next refresh.
		/// </summary>
		private void recordButton_Click(object sender, EventArgs e) {
			this.callRecorder.Record();
			this.recordButton.Enabled = false;
		}

		private void buttondtmf_Click(object sender, EventArgs e) {

		}
		/// <summary>
		/// Swaps the numpad icon to match the enabled state.
		/// </summary>
		private void buttondtmf_EnabledChanged(object sender, EventArgs e) {
			if(this.buttondtmf.Enabled)
				this.buttondtmf.Image = Properties.Resources.numpad_enabled;
			else
				this.buttondtmf.Image = Properties.Resources.numpad_disabled;
		}
		/// <summary>
		/// The keyboard path obeys the same rules as the button, so nothing is recorded when the
		/// button is hidden or disabled.
		/// </summary>
		public void PressRecord() {
			if (this.recordButton.Enabled && this.recordButton.Visible) {
				this.callRecorder.Record();
				this.recordButton.Enabled = false;
			}
		}

		public void PressFinish() {

		}



		/// <summary>
		/// Temporary recordings are cleared only when there is no call that can be held or resumed,
		/// and then the dial goes ahead if the state machine allows it.
		/// </summary>
		public void PressDial() {
			if (!this.newStateMachine.CanHold && !this.newStateMachine.CanResume)
				this.callRecorder.ClearTempRecordings();
			if (this.newStateMachine.CanDial) {
				this.newStateMachine.Dial();
			}
		}

		/// <summary>
		/// Re-posts itself to the UI thread and activates the MdiForm that hosts this control, if
		/// there is one.
		/// </summary>
		private void BeginActivate() {
			if (this.InvokeRequired) {
				this.BeginInvoke(new MethodInvoker(this.BeginActivate));
				return;
			}

			var mdiForm = this.FindForm() as MdiForm;
			if (mdiForm != null)
				mdiForm.Activate();

		}

		/// <summary>
		/// Voicemail is tried first, then attended transfer, unattended transfer and callback
		/// redirect. If none applies, only the reason is logged.
		/// </summary>
		public void PressTransfer() {
			if (newStateMachine.CanTransferToVoicemail && transfer.LyncVoicemailEnabled && transfer.SelectedColumnIsVoicemail) {
				Log.LogOkLowLevel(logId, "PressTransfer. TransferToVoicemail");
				TransferToVoicemail();
			} else if (newStateMachine.CanTransferAttended) {
				Log.LogOkLowLevel(logId, "PressTransfer. TransferAttended");
				TransferAttended();
			} else if (newStateMachine.CanTransferUnattended) {
				Log.LogOkLowLevel(logId, "PressTransfer. TransferUnattended");
				TransferUnattended();
			} else if (newStateMachine.CanRedirectCallback) {
				Log.LogOkLowLevel(logId, "PressTransfer. CallbackRedirect");
				CallbackRedirect();
			} else
				Log.LogOkLowLevel(logId, $"PressTransfer. No Transfer! LyncVoicemailEnabled = {transfer.LyncVoicemailEnabled}, SelectedColumnIsVoicemail = {transfer.SelectedColumnIsVoicemail}");
		}

		/// <summary>
		/// Runs the state-machine call on a thread-pool task, so the click handler returns at once.
		/// </summary>
		private async void TransferToVoicemail() {
			await Task.Factory.StartNew(() =>
				newStateMachine.TransferToVoicemail(StatusType.LyncVoicemail)
			);
		}

		private async void TransferAttended() {
			await Task.Factory.StartNew(() =>
				this.newStateMachine.TransferAttended()
			);
		}

		private async void TransferUnattended() {
			await Task.Factory.StartNew(() =>
				this.newStateMachine.TransferUnattended()
			);
		}

		private async void CallbackRedirect() {
			await Task.Factory.StartNew(() =>
				this.newStateMachine.CallbackRedirect()
			);
		}

		public void PressHoldResume() {
			// The checks run in this order: toggle, hold, resume, extend offer. A wrap-up
			// extension is the last fallback, keyed on the agent state rather than on
			// CanExtendWrapup.
			if (this.newStateMachine.CanToggle) {
				this.newStateMachine.Toggle();
			} else if (this.newStateMachine.CanHold) {
				this.newStateMachine.Hold();
			} else if (this.newStateMachine.CanResume) {
				this.newStateMachine.ResumeHold();
			} else if (this.newStateMachine.CanExtendOffer) {
				this.newStateMachine.ExtendOffer();
			} else if (this.newStateMachine.AgentState == AgentState.LoggedInWrapUp) {
				// ExtendWrapUp is called with 30, and the flag set next stops SetHoldButtons from
				// offering the extension again.
				this.newStateMachine.ExtendWrapUp(30);
				this.wrapupextended = true;
				this.SetHoldButtons();
			}
		}

		/// <summary>
		/// Hang-up takes priority. Finishing a callback also disables the end button until
		/// SetEndButton recalculates it.
		/// </summary>
		public void PressEnd() {
			if (this.newStateMachine.CanEnd) {
				this.newStateMachine.End();
			} else if (this.newStateMachine.CanFinishCallback) {
				this.newStateMachine.FinishCallback();
				this.buttonend.Enabled = false;
				this.SelectWrapUpForm();
			}
		}

		/// <summary>
		/// Has no effect outside wrap-up, so a late shortcut press after wrap-up ends does nothing.
		/// </summary>
		public void PressEndWrapup() {
			if (this.newStateMachine.AgentState == AgentState.LoggedInWrapUp) {
				newStateMachine.SkipWrapUp();
			}
		}

		/// <summary>
		/// The work-state checks mirror the caption logic in SetStateButtons. logout is true while
		/// the agent is out, and that case requests LoggedIn, while logging out needs
		/// UnsubscribeQueuesValidation to return true first.
		/// </summary>
		public void PressLogInOut() {
			if (this.buttonloginout.Enabled) {
				bool logout = false;
				switch (this.newStateMachine.WorkState) {
					case WorkState.LoggedOut:
					case WorkState.Inactive:
						logout = true;
						break;
					case WorkState.Unknown:
						if (!this.newStateMachine.IsLoggedIn) {
							logout = true;
						}
						break;
					default:
						switch (this.newStateMachine.AgentState) {
							case AgentState.LoggedOut:
								logout = true;
								break;
						}
						break;
				}

				if (logout) {
					this.newStateMachine.SetState(WorkState.LoggedIn, string.Empty);
					this.OnRemoveButtonFocusRequest();
				} else {
					if(this.newStateMachine.UnsubscribeQueuesValidation()) {
						this.newStateMachine.SetState(WorkState.LoggedOut, string.Empty);
						this.SelectWrapUpForm();
					}
				}
			}
		}

		/// <summary>
		/// Toggles standby. Leaving it also raises the focus-removal request, as logging in does.
		/// </summary>
		public void PressStandby() {
			if (this.buttonstandby.Enabled) {
				if (this.newStateMachine.WorkState == WorkState.LoggedInStandby) {
					this.newStateMachine.SetState(WorkState.LoggedIn, string.Empty);
					this.OnRemoveButtonFocusRequest();
				} else {
					this.newStateMachine.SetState(WorkState.LoggedInStandby, string.Empty);
					this.SelectWrapUpForm();
				}
			}
		}
		#endregion

		#region Events

		private void OnUSBInterface_StateChanged() {
			USBInterface_StateChanged?.Invoke(this, EventArgs.Empty);
		}

		private void OnICSProvider_DataChanged() {
			ICSProvider_DataChanged?.Invoke(this, EventArgs.Empty);
		}

		private void OnRemoveButtonFocusRequest()
		{
			if(RemoveButtonFocusRequest != null)
			{
				RemoveButtonFocusRequest(this, new EventArgs());
			}
		}
		#endregion

		#region Button Imagescalers

		/// <summary>
		/// Shows the colored icon when enabled and a gray copy when disabled.
		/// </summary>
		private void buttonholdresume_EnabledChanged(object sender, EventArgs e) {
			this.buttonholdresume.Image = this.buttonholdresume.Enabled ? this.holdResume.Bitmap : this.holdResume.MakeGray().Bitmap;
		}

		/// <summary>
		/// Wraps its work in a BeginInvoke on buttonend, so the update is queued on the UI thread.
		/// The order is skip wrap-up, hang-up, finish callback, and otherwise a disabled Hangup.
		/// </summary>
		private void SetEndButton() {
			if (this.InvokeRequired) {
				this.BeginInvoke(new MethodInvoker(this.SetEndButton));
				return;
			}


			buttonend.BeginInvoke(new MethodInvoker(() => {
				this.buttonend.Enabled = (this.newStateMachine.CanEnd || this.newStateMachine.CanSkipWrapup) || this.newStateMachine.CanFinishCallback;
				if (this.newStateMachine.CanSkipWrapup) {
					this.buttonend.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_End_enabled;
					this.buttonend.Text = this.langconf.EndWrapup;
				} else if (this.newStateMachine.CanEnd) {
					this.buttonend.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_End_enabled;
					this.buttonend.Text = this.langconf.Hangup;
				} else if (this.newStateMachine.CanFinishCallback) {
					this.buttonend.Text = this.langconf.Finish;
					this.buttonend.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_End_enabled;
				} else {
					this.buttonend.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_End_disabled;
					this.buttonend.Text = this.langconf.Hangup;
				}
			}));

			this.SetButtonTooltip();
		}

		private void buttonend_EnabledChanged(object sender, EventArgs e) {
		}

		#endregion

		#region Queues.ILanguage

		/// <summary>
		/// Several members are mapped to differently named strings: QueueGroup uses SameQueueGroup,
		/// Loggedoff uses LoggedOut, QueueProfileButton uses EditSubscribedQueues, and InactiveQC
		/// uses Inactive.
		/// </summary>
		string QueuesControl.ILanguage.SubscribedQueues {
			get { return this.langconf.SubscribedQueues; }
		}

		string QueuesControl.ILanguage.AllQueues {
			get { return this.langconf.AllQueues; }
		}

		string QueuesControl.ILanguage.MyQueues {
			get { return this.langconf.MyQueues; }
		}
        
		string QueuesControl.ILanguage.QueueGroup {
			get { return this.langconf.SameQueueGroup; }
		}

		string QueuesControl.ILanguage.Agent {
			get { return this.langconf.Agent; }
		}

		string QueuesControl.ILanguage.Agents {
			get { return this.langconf.Agents; }
		}

		string QueuesControl.ILanguage.NoName {
			get { return this.langconf.NoName; }
		}

		#endregion

		#region IAgentOverviewLanguage

		string QueuesControl.ILanguage.Idle {
			get { return this.langconf.Idle; }
		}

		string QueuesControl.ILanguage.Busy {
			get { return this.langconf.Busy; }
		}

		string QueuesControl.ILanguage.Wrapup {
			get { return this.langconf.Wrapup; }
		}

		string QueuesControl.ILanguage.Loggedoff {
			get { return this.langconf.LoggedOut; }
		}

		string QueuesControl.ILanguage.QueueProfileButton {
			get { return this.langconf.EditSubscribedQueues; }
		}

		string QueuesControl.ILanguage.PrivateQueue {
			get { return this.langconf.PrivateQueueName; }
		}

		string QueuesControl.ILanguage.Unavailable {
			get { return this.langconf.Unavailable; }
		}

		string QueuesControl.ILanguage.QueuesStandby {
			get { return this.langconf.QueuesStandby; }
		}

		string QueuesControl.ILanguage.InactiveQC {
			get { return this.langconf.Inactive; }
		}

		string QueuesControl.ILanguage.QueueWarning {
			get { return this.langconf.QueueWarning; }
		}

		string QueuesControl.ILanguage.QueueWarningTitle {
			get { return this.langconf.QueueWarningTitle; }
		}

		#endregion
		/// <summary>
		/// Shows the window created in Init or assigned later through OpenLineWindow.
		/// </summary>
		private void openLineButton_Click(object sender, EventArgs e)
		{
			openLine.Show();
		}

		#region Component Designer generated code

		/// <summary>
		/// Disposes only the designer container, then lets the base class dispose the child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the fixed-size 300 by 464 panel. The dial combobox sits inside two nested
		/// panels, the hold/resume labels and the hangup/end wrap-up labels share positions, most
		/// action buttons start disabled, and the open-line button starts hidden.
		/// </summary>
		private void InitializeComponent() {
			this.comboboxdial = new System.Windows.Forms.ComboBox();
			this.textboxdial = new System.Windows.Forms.TextBox();
			this.dialtextbackpanel = new System.Windows.Forms.Panel();
			this.dialtextfrontpanel = new System.Windows.Forms.Panel();
			this.hangupLabel = new System.Windows.Forms.Label();
			this.holdLabel = new System.Windows.Forms.Label();
			this.transferLabel = new System.Windows.Forms.Label();
			this.dialLabel = new System.Windows.Forms.Label();
			this.logoutLabel = new System.Windows.Forms.Label();
			this.loginLabel = new System.Windows.Forms.Label();
			this.resumeLabel = new System.Windows.Forms.Label();
			this.endWrapupLabel = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.Integration.ElementHost();
			this.buttondtmf = new ContactCenterButton();
			this.recordButton = new ContactCenterButton();
			this.buttontransfer = new ContactCenterButton();
			this.buttondial = new ContactCenterButton();
			this.buttonend = new ContactCenterButton();
			this.buttonholdresume = new ContactCenterButton();
			this.userCallingState = new UserCallingState();
			this.userStateBarometer = new UserStateBarometer();
			this.buttonstandby = new ContactCenterButton();
			this.buttonloginout = new ContactCenterButton();
			this.openLineButton = new ContactCenterButton();
			this.dialtextbackpanel.SuspendLayout();
			this.dialtextfrontpanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboboxdial
			// 
			this.comboboxdial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.comboboxdial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboboxdial.BackColor = System.Drawing.Color.White;
			this.comboboxdial.DropDownWidth = 218;
			this.comboboxdial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboboxdial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboboxdial.FormattingEnabled = true;
			this.comboboxdial.Location = new System.Drawing.Point(0, 0);
			this.comboboxdial.Name = "comboboxdial";
			this.comboboxdial.Size = new System.Drawing.Size(251, 23);
			this.comboboxdial.TabIndex = 4;
			// 
			// textboxdial
			// 
			this.textboxdial.BackColor = System.Drawing.Color.White;
			this.textboxdial.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textboxdial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textboxdial.Location = new System.Drawing.Point(3, 3);
			this.textboxdial.Name = "textboxdial";
			this.textboxdial.Size = new System.Drawing.Size(216, 14);
			this.textboxdial.TabIndex = 4;
			// 
			// dialtextbackpanel
			// 
			this.dialtextbackpanel.BackColor = System.Drawing.Color.Black;
			this.dialtextbackpanel.Controls.Add(this.dialtextfrontpanel);
			this.dialtextbackpanel.Location = new System.Drawing.Point(37, 63);
			this.dialtextbackpanel.Name = "dialtextbackpanel";
			this.dialtextbackpanel.Size = new System.Drawing.Size(251, 21);
			this.dialtextbackpanel.TabIndex = 13;
			// 
			// dialtextfrontpanel
			// 
			this.dialtextfrontpanel.BackColor = System.Drawing.Color.White;
			this.dialtextfrontpanel.Controls.Add(this.comboboxdial);
			this.dialtextfrontpanel.Location = new System.Drawing.Point(0, 0);
			this.dialtextfrontpanel.Name = "dialtextfrontpanel";
			this.dialtextfrontpanel.Size = new System.Drawing.Size(251, 21);
			this.dialtextfrontpanel.TabIndex = 14;
			// 
			// hangupLabel
			// 
			this.hangupLabel.AutoSize = true;
			this.hangupLabel.BackColor = System.Drawing.Color.Black;
			this.hangupLabel.ForeColor = System.Drawing.Color.White;
			this.hangupLabel.Location = new System.Drawing.Point(173, 192);
			this.hangupLabel.Name = "hangupLabel";
			this.hangupLabel.Size = new System.Drawing.Size(83, 13);
			this.hangupLabel.TabIndex = 21;
			this.hangupLabel.Text = "hangupShortcut";
			// 
			// holdLabel
			// 
			this.holdLabel.AutoSize = true;
			this.holdLabel.BackColor = System.Drawing.Color.Black;
			this.holdLabel.ForeColor = System.Drawing.Color.White;
			this.holdLabel.Location = new System.Drawing.Point(27, 192);
			this.holdLabel.Name = "holdLabel";
			this.holdLabel.Size = new System.Drawing.Size(67, 13);
			this.holdLabel.TabIndex = 20;
			this.holdLabel.Text = "holdShortcut";
			// 
			// transferLabel
			// 
			this.transferLabel.AutoSize = true;
			this.transferLabel.BackColor = System.Drawing.Color.Black;
			this.transferLabel.ForeColor = System.Drawing.Color.White;
			this.transferLabel.Location = new System.Drawing.Point(152, 114);
			this.transferLabel.Name = "transferLabel";
			this.transferLabel.Size = new System.Drawing.Size(82, 13);
			this.transferLabel.TabIndex = 19;
			this.transferLabel.Text = "transferShortcut";
			// 
			// dialLabel
			// 
			this.dialLabel.AutoSize = true;
			this.dialLabel.BackColor = System.Drawing.Color.Black;
			this.dialLabel.ForeColor = System.Drawing.Color.White;
			this.dialLabel.Location = new System.Drawing.Point(27, 114);
			this.dialLabel.Name = "dialLabel";
			this.dialLabel.Size = new System.Drawing.Size(65, 13);
			this.dialLabel.TabIndex = 18;
			this.dialLabel.Text = "DialShortcut";
			// 
			// logoutLabel
			// 
			this.logoutLabel.AutoSize = true;
			this.logoutLabel.BackColor = System.Drawing.Color.Black;
			this.logoutLabel.ForeColor = System.Drawing.Color.White;
			this.logoutLabel.Location = new System.Drawing.Point(152, 35);
			this.logoutLabel.Name = "logoutLabel";
			this.logoutLabel.Size = new System.Drawing.Size(80, 13);
			this.logoutLabel.TabIndex = 17;
			this.logoutLabel.Text = "LogoutShortcut";
			// 
			// loginLabel
			// 
			this.loginLabel.AutoSize = true;
			this.loginLabel.BackColor = System.Drawing.Color.Black;
			this.loginLabel.ForeColor = System.Drawing.Color.White;
			this.loginLabel.Location = new System.Drawing.Point(27, 35);
			this.loginLabel.Name = "loginLabel";
			this.loginLabel.Size = new System.Drawing.Size(73, 13);
			this.loginLabel.TabIndex = 16;
			this.loginLabel.Text = "LoginShortcut";
			// 
			// resumeLabel
			// 
			this.resumeLabel.AutoSize = true;
			this.resumeLabel.BackColor = System.Drawing.Color.Black;
			this.resumeLabel.ForeColor = System.Drawing.Color.White;
			this.resumeLabel.Location = new System.Drawing.Point(27, 192);
			this.resumeLabel.Name = "resumeLabel";
			this.resumeLabel.Size = new System.Drawing.Size(81, 13);
			this.resumeLabel.TabIndex = 22;
			this.resumeLabel.Text = "resumeShortcut";
			// 
			// endWrapupLabel
			// 
			this.endWrapupLabel.AutoSize = true;
			this.endWrapupLabel.BackColor = System.Drawing.Color.Black;
			this.endWrapupLabel.ForeColor = System.Drawing.Color.White;
			this.endWrapupLabel.Location = new System.Drawing.Point(173, 192);
			this.endWrapupLabel.Name = "endWrapupLabel";
			this.endWrapupLabel.Size = new System.Drawing.Size(103, 13);
			this.endWrapupLabel.TabIndex = 23;
			this.endWrapupLabel.Text = "endWrapupShortcut";
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.BackColor = System.Drawing.Color.White;
			this.tabControl.Location = new System.Drawing.Point(0, 196);
			this.tabControl.Name = "tabControl";
			this.tabControl.Size = new System.Drawing.Size(300, 268);
			this.tabControl.TabIndex = 26;
			this.tabControl.Child = null;
			// 
			// buttondtmf
			// 
			this.buttondtmf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
			this.buttondtmf.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
			this.buttondtmf.BehindColor = System.Drawing.Color.White;
			this.buttondtmf.CheckedColor = System.Drawing.Color.Snow;
			this.buttondtmf.CheckedColor2 = System.Drawing.Color.Snow;
			this.buttondtmf.ClickedFrameColor = System.Drawing.Color.Black;
			this.buttondtmf.CornerRadius = 3;
			this.buttondtmf.DisabledBackColor = System.Drawing.Color.White;
			this.buttondtmf.DisabledBackColor2 = System.Drawing.Color.White;
			this.buttondtmf.DisabledForeColor = System.Drawing.Color.DimGray;
			this.buttondtmf.DisabledInfoForeColor = System.Drawing.Color.DimGray;
			this.buttondtmf.Enabled = false;
			this.buttondtmf.EnableToggleShowImage = false;
			this.buttondtmf.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
			this.buttondtmf.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
			this.buttondtmf.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
			this.buttondtmf.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.numpad_disabled;
			this.buttondtmf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttondtmf.ImageDisabled = null;
			this.buttondtmf.ImageEnabled = null;
			this.buttondtmf.Info = "";
			this.buttondtmf.Location = new System.Drawing.Point(11, 63);
			this.buttondtmf.Margin = new System.Windows.Forms.Padding(10, 10, 2, 2);
			this.buttondtmf.Name = "buttondtmf";
			this.buttondtmf.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
			this.buttondtmf.PressColor = System.Drawing.Color.Silver;
			this.buttondtmf.PressColor2 = System.Drawing.Color.LightGray;
			this.buttondtmf.ShowImage = true;
			this.buttondtmf.Size = new System.Drawing.Size(21, 21);
			this.buttondtmf.TabIndex = 25;
			this.buttondtmf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttondtmf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttondtmf.UseGradientAtCornerRadius0 = false;
			this.buttondtmf.UseVisualStyleBackColor = true;
			this.buttondtmf.EnabledChanged += new System.EventHandler(this.buttondtmf_EnabledChanged);
			this.buttondtmf.Click += new System.EventHandler(this.buttondtmf_Click);
			// 
			// recordButton
			// 
			this.recordButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
			this.recordButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
			this.recordButton.BehindColor = System.Drawing.Color.White;
			this.recordButton.CheckedColor = System.Drawing.Color.Snow;
			this.recordButton.CheckedColor2 = System.Drawing.Color.Snow;
			this.recordButton.ClickedFrameColor = System.Drawing.Color.Black;
			this.recordButton.CornerRadius = 3;
			this.recordButton.DisabledBackColor = System.Drawing.Color.White;
			this.recordButton.DisabledBackColor2 = System.Drawing.Color.White;
			this.recordButton.DisabledForeColor = System.Drawing.Color.DimGray;
			this.recordButton.DisabledInfoForeColor = System.Drawing.Color.DimGray;
			this.recordButton.Enabled = false;
			this.recordButton.EnableToggleShowImage = false;
			this.recordButton.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
			this.recordButton.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
			this.recordButton.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
			this.recordButton.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Dial_callback_enabled;
			this.recordButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.recordButton.ImageDisabled = null;
			this.recordButton.ImageEnabled = null;
			this.recordButton.Info = "";
			this.recordButton.Location = new System.Drawing.Point(129, 167);
			this.recordButton.Margin = new System.Windows.Forms.Padding(10, 10, 2, 2);
			this.recordButton.Name = "recordButton";
			this.recordButton.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
			this.recordButton.PressColor = System.Drawing.Color.Silver;
			this.recordButton.PressColor2 = System.Drawing.Color.LightGray;
			this.recordButton.ShowImage = true;
			this.recordButton.Size = new System.Drawing.Size(40, 23);
			this.recordButton.TabIndex = 24;
			this.recordButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.recordButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.recordButton.UseGradientAtCornerRadius0 = false;
			this.recordButton.UseVisualStyleBackColor = true;
			this.recordButton.Click += new System.EventHandler(this.recordButton_Click);
			// 
			// buttontransfer
			// 
			this.buttontransfer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
			this.buttontransfer.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
			this.buttontransfer.BehindColor = System.Drawing.Color.White;
			this.buttontransfer.CheckedColor = System.Drawing.Color.Snow;
			this.buttontransfer.CheckedColor2 = System.Drawing.Color.Snow;
			this.buttontransfer.ClickedFrameColor = System.Drawing.Color.Black;
			this.buttontransfer.CornerRadius = 3;
			this.buttontransfer.DisabledBackColor = System.Drawing.Color.White;
			this.buttontransfer.DisabledBackColor2 = System.Drawing.Color.White;
			this.buttontransfer.DisabledForeColor = System.Drawing.Color.DimGray;
			this.buttontransfer.DisabledInfoForeColor = System.Drawing.Color.DimGray;
			this.buttontransfer.Enabled = false;
			this.buttontransfer.EnableToggleShowImage = false;
			this.buttontransfer.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
			this.buttontransfer.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
			this.buttontransfer.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
			this.buttontransfer.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Transfer_enabled;
			this.buttontransfer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttontransfer.ImageDisabled = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Transfer_disabled;
			this.buttontransfer.ImageEnabled = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Transfer_enabled;
			this.buttontransfer.Info = "";
			this.buttontransfer.Location = new System.Drawing.Point(151, 88);
			this.buttontransfer.Margin = new System.Windows.Forms.Padding(10, 10, 2, 2);
			this.buttontransfer.Name = "buttontransfer";
			this.buttontransfer.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
			this.buttontransfer.PressColor = System.Drawing.Color.Silver;
			this.buttontransfer.PressColor2 = System.Drawing.Color.LightGray;
			this.buttontransfer.ShowImage = true;
			this.buttontransfer.Size = new System.Drawing.Size(137, 23);
			this.buttontransfer.TabIndex = 15;
			this.buttontransfer.Text = "Transfer";
			this.buttontransfer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttontransfer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttontransfer.UseGradientAtCornerRadius0 = false;
			this.buttontransfer.UseVisualStyleBackColor = true;
			this.buttontransfer.Click += new System.EventHandler(this.buttontransfer_Click);
			// 
			// buttondial
			// 
			this.buttondial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
			this.buttondial.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
			this.buttondial.BehindColor = System.Drawing.Color.White;
			this.buttondial.CheckedColor = System.Drawing.Color.Snow;
			this.buttondial.CheckedColor2 = System.Drawing.Color.Snow;
			this.buttondial.ClickedFrameColor = System.Drawing.Color.Black;
			this.buttondial.CornerRadius = 3;
			this.buttondial.DisabledBackColor = System.Drawing.Color.White;
			this.buttondial.DisabledBackColor2 = System.Drawing.Color.White;
			this.buttondial.DisabledForeColor = System.Drawing.Color.DimGray;
			this.buttondial.DisabledInfoForeColor = System.Drawing.Color.DimGray;
			this.buttondial.Enabled = false;
			this.buttondial.EnableToggleShowImage = false;
			this.buttondial.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
			this.buttondial.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
			this.buttondial.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
			this.buttondial.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Dial_enabled;
			this.buttondial.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttondial.ImageDisabled = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Dial_disabled;
			this.buttondial.ImageEnabled = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Dial_enabled;
			this.buttondial.Info = "";
			this.buttondial.Location = new System.Drawing.Point(10, 88);
			this.buttondial.Margin = new System.Windows.Forms.Padding(10, 10, 2, 2);
			this.buttondial.Name = "buttondial";
			this.buttondial.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
			this.buttondial.PressColor = System.Drawing.Color.Silver;
			this.buttondial.PressColor2 = System.Drawing.Color.LightGray;
			this.buttondial.ShowImage = true;
			this.buttondial.Size = new System.Drawing.Size(137, 23);
			this.buttondial.TabIndex = 14;
			this.buttondial.Text = "Dial";
			this.buttondial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttondial.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttondial.UseGradientAtCornerRadius0 = false;
			this.buttondial.UseVisualStyleBackColor = true;
			this.buttondial.Click += new System.EventHandler(this.buttondial_Click);
			// 
			// buttonend
			// 
			this.buttonend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
			this.buttonend.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
			this.buttonend.BehindColor = System.Drawing.Color.White;
			this.buttonend.CheckedColor = System.Drawing.Color.Snow;
			this.buttonend.CheckedColor2 = System.Drawing.Color.Snow;
			this.buttonend.ClickedFrameColor = System.Drawing.Color.Black;
			this.buttonend.CornerRadius = 3;
			this.buttonend.DisabledBackColor = System.Drawing.Color.White;
			this.buttonend.DisabledBackColor2 = System.Drawing.Color.White;
			this.buttonend.DisabledForeColor = System.Drawing.Color.DimGray;
			this.buttonend.DisabledInfoForeColor = System.Drawing.Color.DimGray;
			this.buttonend.Enabled = false;
			this.buttonend.EnableToggleShowImage = false;
			this.buttonend.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
			this.buttonend.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
			this.buttonend.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
			this.buttonend.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_End_enabled;
			this.buttonend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonend.ImageDisabled = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_End_disabled;
			this.buttonend.ImageEnabled = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_End_enabled;
			this.buttonend.Info = "";
			this.buttonend.Location = new System.Drawing.Point(174, 167);
			this.buttonend.Margin = new System.Windows.Forms.Padding(10, 10, 2, 2);
			this.buttonend.Name = "buttonend";
			this.buttonend.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
			this.buttonend.PressColor = System.Drawing.Color.Silver;
			this.buttonend.PressColor2 = System.Drawing.Color.LightGray;
			this.buttonend.ShowImage = true;
			this.buttonend.Size = new System.Drawing.Size(114, 23);
			this.buttonend.TabIndex = 9;
			this.buttonend.Text = "End";
			this.buttonend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonend.UseGradientAtCornerRadius0 = false;
			this.buttonend.UseVisualStyleBackColor = true;
			this.buttonend.EnabledChanged += new System.EventHandler(this.buttonend_EnabledChanged);
			this.buttonend.Click += new System.EventHandler(this.endbutton_Click);
			// 
			// buttonholdresume
			// 
			this.buttonholdresume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
			this.buttonholdresume.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
			this.buttonholdresume.BehindColor = System.Drawing.Color.White;
			this.buttonholdresume.CheckedColor = System.Drawing.Color.Snow;
			this.buttonholdresume.CheckedColor2 = System.Drawing.Color.Snow;
			this.buttonholdresume.ClickedFrameColor = System.Drawing.Color.Black;
			this.buttonholdresume.CornerRadius = 3;
			this.buttonholdresume.DisabledBackColor = System.Drawing.Color.White;
			this.buttonholdresume.DisabledBackColor2 = System.Drawing.Color.White;
			this.buttonholdresume.DisabledForeColor = System.Drawing.Color.DimGray;
			this.buttonholdresume.DisabledInfoForeColor = System.Drawing.Color.DimGray;
			this.buttonholdresume.Enabled = false;
			this.buttonholdresume.EnableToggleShowImage = false;
			this.buttonholdresume.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
			this.buttonholdresume.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
			this.buttonholdresume.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
			this.buttonholdresume.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Hold_enabled;
			this.buttonholdresume.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonholdresume.ImageDisabled = null;
			this.buttonholdresume.ImageEnabled = null;
			this.buttonholdresume.Info = "";
			this.buttonholdresume.Location = new System.Drawing.Point(10, 167);
			this.buttonholdresume.Margin = new System.Windows.Forms.Padding(10, 10, 2, 2);
			this.buttonholdresume.Name = "buttonholdresume";
			this.buttonholdresume.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
			this.buttonholdresume.PressColor = System.Drawing.Color.Silver;
			this.buttonholdresume.PressColor2 = System.Drawing.Color.LightGray;
			this.buttonholdresume.ShowImage = true;
			this.buttonholdresume.Size = new System.Drawing.Size(114, 23);
			this.buttonholdresume.TabIndex = 8;
			this.buttonholdresume.Text = "Hold";
			this.buttonholdresume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonholdresume.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonholdresume.UseGradientAtCornerRadius0 = false;
			this.buttonholdresume.UseVisualStyleBackColor = true;
			this.buttonholdresume.EnabledChanged += new System.EventHandler(this.buttonholdresume_EnabledChanged);
			this.buttonholdresume.Click += new System.EventHandler(this.holdresumebutton_Click);
			// 
			// userCallingState
			// 
			this.userCallingState.BackColor = System.Drawing.Color.WhiteSmoke;
			this.userCallingState.Location = new System.Drawing.Point(27, 123);
			this.userCallingState.Name = "userCallingState";
			this.userCallingState.Size = new System.Drawing.Size(244, 39);
			this.userCallingState.TabIndex = 7;
			// 
			// userStateBarometer
			// 
			this.userStateBarometer.BackColor = System.Drawing.Color.WhiteSmoke;
			this.userStateBarometer.Location = new System.Drawing.Point(12, 43);
			this.userStateBarometer.Margin = new System.Windows.Forms.Padding(10, 5, 5, 10);
			this.userStateBarometer.Name = "userStateBarometer";
			this.userStateBarometer.Size = new System.Drawing.Size(276, 10);
			this.userStateBarometer.TabIndex = 3;
			// 
			// buttonstandby
			// 
			this.buttonstandby.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
			this.buttonstandby.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
			this.buttonstandby.BehindColor = System.Drawing.Color.White;
			this.buttonstandby.CheckedColor = System.Drawing.Color.Snow;
			this.buttonstandby.CheckedColor2 = System.Drawing.Color.Snow;
			this.buttonstandby.ClickedFrameColor = System.Drawing.Color.Black;
			this.buttonstandby.CornerRadius = 3;
			this.buttonstandby.DisabledBackColor = System.Drawing.Color.White;
			this.buttonstandby.DisabledBackColor2 = System.Drawing.Color.White;
			this.buttonstandby.DisabledForeColor = System.Drawing.Color.DimGray;
			this.buttonstandby.DisabledInfoForeColor = System.Drawing.Color.DimGray;
			this.buttonstandby.Enabled = false;
			this.buttonstandby.EnableToggleShowImage = false;
			this.buttonstandby.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
			this.buttonstandby.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
			this.buttonstandby.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
			this.buttonstandby.ImageDisabled = null;
			this.buttonstandby.ImageEnabled = null;
			this.buttonstandby.Info = "";
			this.buttonstandby.Location = new System.Drawing.Point(151, 10);
			this.buttonstandby.Margin = new System.Windows.Forms.Padding(2, 10, 10, 10);
			this.buttonstandby.Name = "buttonstandby";
			this.buttonstandby.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.buttonstandby.PressColor = System.Drawing.Color.Silver;
			this.buttonstandby.PressColor2 = System.Drawing.Color.LightGray;
			this.buttonstandby.ShowImage = true;
			this.buttonstandby.Size = new System.Drawing.Size(139, 23);
			this.buttonstandby.TabIndex = 2;
			this.buttonstandby.Text = "Logout";
			this.buttonstandby.UseGradientAtCornerRadius0 = false;
			this.buttonstandby.UseVisualStyleBackColor = true;
			this.buttonstandby.Click += new System.EventHandler(this.buttonstandby_Click);
			// 
			// buttonloginout
			// 
			this.buttonloginout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
			this.buttonloginout.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
			this.buttonloginout.BehindColor = System.Drawing.Color.White;
			this.buttonloginout.CheckedColor = System.Drawing.Color.Snow;
			this.buttonloginout.CheckedColor2 = System.Drawing.Color.Snow;
			this.buttonloginout.ClickedFrameColor = System.Drawing.Color.Black;
			this.buttonloginout.CornerRadius = 3;
			this.buttonloginout.DisabledBackColor = System.Drawing.Color.White;
			this.buttonloginout.DisabledBackColor2 = System.Drawing.Color.White;
			this.buttonloginout.DisabledForeColor = System.Drawing.Color.DimGray;
			this.buttonloginout.DisabledInfoForeColor = System.Drawing.Color.DimGray;
			this.buttonloginout.EnableToggleShowImage = false;
			this.buttonloginout.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
			this.buttonloginout.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
			this.buttonloginout.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
			this.buttonloginout.ImageDisabled = null;
			this.buttonloginout.ImageEnabled = null;
			this.buttonloginout.Info = "";
			this.buttonloginout.Location = new System.Drawing.Point(10, 10);
			this.buttonloginout.Margin = new System.Windows.Forms.Padding(10, 10, 2, 2);
			this.buttonloginout.Name = "buttonloginout";
			this.buttonloginout.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.buttonloginout.PressColor = System.Drawing.Color.Silver;
			this.buttonloginout.PressColor2 = System.Drawing.Color.LightGray;
			this.buttonloginout.ShowImage = true;
			this.buttonloginout.Size = new System.Drawing.Size(137, 23);
			this.buttonloginout.TabIndex = 1;
			this.buttonloginout.Text = "Login";
			this.buttonloginout.UseGradientAtCornerRadius0 = false;
			this.buttonloginout.UseVisualStyleBackColor = true;
			this.buttonloginout.Click += new System.EventHandler(this.loginbutton_Click);
			// 
			// openLineButton
			// 
			this.openLineButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
			this.openLineButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
			this.openLineButton.BehindColor = System.Drawing.Color.White;
			this.openLineButton.CheckedColor = System.Drawing.Color.Snow;
			this.openLineButton.CheckedColor2 = System.Drawing.Color.Snow;
			this.openLineButton.ClickedFrameColor = System.Drawing.Color.Black;
			this.openLineButton.CornerRadius = 3;
			this.openLineButton.DisabledBackColor = System.Drawing.Color.White;
			this.openLineButton.DisabledBackColor2 = System.Drawing.Color.White;
			this.openLineButton.DisabledForeColor = System.Drawing.Color.DimGray;
			this.openLineButton.DisabledInfoForeColor = System.Drawing.Color.DimGray;
			this.openLineButton.EnableToggleShowImage = false;
			this.openLineButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.openLineButton.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
			this.openLineButton.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
			this.openLineButton.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
			this.openLineButton.Image = global::Brivevan.Cs.Mod.Switch.Properties.Resources.Open_Line_off;
			this.openLineButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.openLineButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.openLineButton.ImageDisabled = null;
			this.openLineButton.ImageEnabled = null;
			this.openLineButton.Info = "";
			this.openLineButton.Location = new System.Drawing.Point(9, 88);
			this.openLineButton.Margin = new System.Windows.Forms.Padding(10, 10, 2, 2);
			this.openLineButton.Name = "openLineButton";
			this.openLineButton.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
			this.openLineButton.PressColor = System.Drawing.Color.Silver;
			this.openLineButton.PressColor2 = System.Drawing.Color.LightGray;
			this.openLineButton.ShowImage = true;
			this.openLineButton.Size = new System.Drawing.Size(23, 23);
			this.openLineButton.TabIndex = 27;
			this.openLineButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.openLineButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.openLineButton.UseGradientAtCornerRadius0 = false;
			this.openLineButton.UseVisualStyleBackColor = true;
			this.openLineButton.Click += new System.EventHandler(this.openLineButton_Click);
			this.openLineButton.Visible = false;
			// 
			// ContactCenter
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.openLineButton);
			this.Controls.Add(this.buttondtmf);
			this.Controls.Add(this.recordButton);
			this.Controls.Add(this.endWrapupLabel);
			this.Controls.Add(this.resumeLabel);
			this.Controls.Add(this.hangupLabel);
			this.Controls.Add(this.holdLabel);
			this.Controls.Add(this.transferLabel);
			this.Controls.Add(this.dialLabel);
			this.Controls.Add(this.logoutLabel);
			this.Controls.Add(this.loginLabel);
			this.Controls.Add(this.buttontransfer);
			this.Controls.Add(this.buttondial);
			this.Controls.Add(this.dialtextbackpanel);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonend);
			this.Controls.Add(this.buttonholdresume);
			this.Controls.Add(this.userCallingState);
			this.Controls.Add(this.userStateBarometer);
			this.Controls.Add(this.buttonstandby);
			this.Controls.Add(this.buttonloginout);
			this.Name = "ContactCenter";
			this.Size = new System.Drawing.Size(300, 464);
			this.dialtextbackpanel.ResumeLayout(false);
			this.dialtextfrontpanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
