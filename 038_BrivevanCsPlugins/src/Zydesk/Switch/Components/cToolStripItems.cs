using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.AdministerQueues;
using Brivevan.Cs.Mod.Switch.ContactCenter;
using Brivevan.Cs.Mod.Switch.ViewColumns;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.Switch.Supervisor;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using StateMachine;
using StateMachine.StateMachineHelpers;
using static Brivevan.Cs.Plugins.Zydesk.Switch.PhoneAction;
using Brivevan.Cs.App.Zydesk.Features.Search.Config;

using S = Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems;
using ZC = Brivevan.Cs.App.Zydesk.Features.Configuration;
using ZO = Brivevan.Cs.App.Zydesk.Features.Operator;
using ZUser = Brivevan.Cs.Mod.User;
using Keyboard = Brivevan.Cs.Lib.Windows.Forms.Keyboard;
using CancelEventArgs = System.ComponentModel.CancelEventArgs;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
	/// <summary>
	/// Feature component under the ZydeskSwitch license. The constructor declares every component
	/// it depends on, and Init fetches them with GetArgument, builds the switch UI and wires all
	/// event handlers. Because Init hands out this instance as the component's data, other parts
	/// receive this object rather than a separate data object.
	/// </summary>
	public class cToolStripItems : FeatureComponent<cToolStripItems>, IMsgs
	{
		/// <summary>
		/// Tag passed as the first argument of the Log calls in this class, so all of its entries
		/// can be filtered together.
		/// </summary>
		private const string logId = "ToolStripItems Switch";

		#region Delegates
		/// <summary>
		/// Signature of HandleGotFocus and HandleLostFocus, used when they re-post themselves to
		/// the text box's UI thread and must carry the forced flag along.
		/// </summary>
		private delegate void TextboxHandler(Boolean forced);
		/// <summary>
		/// Signature of SetDialNumberText, used to BeginInvoke it with the text to write when
		/// called off the UI thread.
		/// </summary>
		private delegate void TextboxSetTextDelegate (String txt);
		/// <summary>
		/// Type of clearhandler, which ClearSearch posts to the search control's thread.
		/// </summary>
		private delegate void ClearDelegate();
		/// <summary>
		/// Type of updatehandler, which UpdateGlobalPickButton posts to the minimized switch's
		/// thread.
		/// </summary>
		private delegate void UpdateDelegate();
		
		public delegate void DSetNotes();
		#endregion

		/// <summary>
		/// Pairs a typed tag with a display string. Because ToString returns the description, a
		/// WinForms list control that shows ToString displays the text while the tag stays
		/// reachable.
		/// </summary>
		private class ToolStripComboBoxItem<TTag>
		{
			private TTag tag;
			private string desc;

			public TTag Tag {
				get { return this.tag; }
			}

			public ToolStripComboBoxItem(TTag tag, string desc)
			{
				this.tag = tag;
				this.desc = desc;
			}

			public override string ToString ()
			{
				return this.desc;
			}
		}

		private SwitchConfig config;
		private ToolStripButton dtmf;
		private DTMFPopup dtmfpopup;
		private NumPadFocusToolStripTextBox dialnumber;
		/// <summary>
		/// One-shot 500 ms timer. Each time it fires, the dial field is force-reset through
		/// ResetDialnumber(true). SetResetDialnumberTimer restarts it, so every dial, transfer or
		/// focus loss pushes the reset back by a full 500 ms.
		/// </summary>
		private System.Timers.Timer dialnumber_timer;
		private IGant<User> gantt;
		private MsSqlHandler sqlhandler;
		private Search search;
		
        private S.FollowMe followmebutton;
		private S.Transfer transfer;
		private SwitchMinimized switchminimized;
		/// <summary>
		/// Set only when the supervisor component was not aborted. It stays null otherwise, and
		/// then no supervisor menu item is created.
		/// </summary>
		private SupervisorMainWindow SupervisorWindow { get; set; }
		
		private S.Pick pick, gpick;

		/// <summary>
		/// Enabled-state numpad image, kept so the hover handler can derive a gamma-adjusted copy
		/// without reloading the resource.
		/// </summary>
		private GScaleIcon dtmfIcon;

        private Mod.ZydeskUser.ZydeskUserIdentifier userIdentifier;
        private S.Park park;
		private S.Dial dial;
		private S.End end;
		private S.Record record;
		private S.HoldResumeToggle hold;
		private S.Camp camp;
        private S.Withdraw withdraw;
        private S.EndWrapUp endwrapup;
        private S.ExtendWrapUp extendwrapup;
        
        private ZydeskForm mainform;
		private ExtendedToolStripMenuItem stateavailablemenuitem;
		private ExtendedToolStripMenuItem statestandbymenuitem;
		private ExtendedToolStripMenuItem stateinactivemenuitem;
		private ExtendedToolStripMenuItem stateloggedoffmenuitem;
		private ExtendedToolStripMenuItem automaticMode;
		private ExtendedToolStripMenuItem manualMode;
		private ExtendedToolStripMenuItem managequeuesmenuitem;
		private ExtendedToolStripMenuItem statusGroup;
		private ExtendedToolStripMenuItem modeGroup;
		private ExtendedToolStripMenuItem supervisormenuitem;

		/// <summary>
		/// Shared call and agent state machine. The buttons built here receive it, and its
		/// PropertyChanged, BeforeAction and reason-code visibility events feed back into this
		/// class.
		/// </summary>
		private StateMachine.StateMachine newStateMachine;
		
		private ToolStripItemProvider stateavailablemenuitemprovider;
		private ToolStripItemProvider statestandbymenuitemprovider;
		private ToolStripItemProvider stateinactivemenuitemprovider;
		private ToolStripItemProvider stateofflinemenuitemprovider;

		private PhoneActionTargetHandler pat;
		private HistoryForm historyform; 
		/// <summary>
		/// One-shot 1 s timer started from mainform_Load. It restarts itself until the agent is
		/// logged in or loginTimeCntMax attempts have passed.
		/// </summary>
		private System.Timers.Timer loadedTimer;
		private string statUrl;
        private UserBase ownUser;
        private SQLGlobalSettings sqlglobalsettings;

        private MdiMessageBox unavailableMessageBox;

		/// <summary>
		/// One-shot 2 s timer started after a pick or an Enter-dial when always-record is on. Its
		/// handler starts recording only if a Record action exists.
		/// </summary>
		private System.Timers.Timer delayStartRecord;
        /// <summary>
        /// One-shot one-minute timer. Each text change restarts it, and when it fires a
        /// non-placeholder number is force-reset.
        /// </summary>
        private System.Timers.Timer clearDialFieldTimer;

        private ConnectionStatus connectionStatus;
		
		private LanguageConfig langconf;
		private KeyActionProvider keyActionProvider;
		
		/// <summary>
		/// Tool strip buttons produced by the action objects' ToToolStripButton.
		/// cToolStripItems_Apply resizes them when their shortcuts change.
		/// </summary>
		private ExtendedToolStripButton dialbutton, recordbutton,
			transferbutton, endbutton, holdresumetoolstripbutton, camptoolstripbutton,
			parktoolstripbutton, withdrawtoolstripbutton, followmeetoolstripbutton, endwrapuptoolstripbutton, extendwrapuptoolstripbutton;
		
		private ImageToolStripButton picktoolstripbutton, gpicktoolstripbutton;
		
		/// <summary>
		/// One strip per action, so the layout can show, hide and order each action on its own.
		/// </summary>
		private CustomizableToolStrip
			switchtoolstripdtmf, switchtoolstripnumber, switchtoolstripdial,
			switchtoolstrippick,switchtoolstriphold, switchtoolstriptransfer,
			switchtoolstripend, switchtoolstripcamp, switchtoolstrippark,
			switchtoolstripwithdraw,switchtoolstripfollowme,switchtoolstriprecord,
			switchtoolstripendwrapup,switchtoolstripextendwrapup;

		private ISecurityProvider securityProvider;

		private SearchAccessor searchAccessor;
		private ToolstripLayout toolstripLayout;

        private AudioConfig audioconfig;
        /// <summary>
        /// Null when the recorder component was aborted. It is set whenever the component exists,
        /// even when no record button is built, so BeforeStateMachineAction can still clear
        /// temporary recordings.
        /// </summary>
        private ICallRecorder recorder = null;
        /// <summary>
        /// Last dial text with the placeholder removed. It is restored when focus is lost within 50
        /// ms of being gained.
        /// </summary>
        private String curDialNumber = "";
        /// <summary>
        /// Lets one reset keep typed text. It is set by a right mouse click or by typing a
        /// non-empty number while focused, and it is cleared by the transfer button or consumed by
        /// HandleLostFocus.
        /// </summary>
        private bool dialnumberRightMouseClick = false;
        private SearchConfig searchConfig;

        /// <summary>
        /// Declares the license and the dependencies. Each Require call pairs the type that Init
        /// later requests through GetArgument with the component that supplies it. The supervisor
        /// window and the call recorder are checked with IsAborted before use, so Init tolerates
        /// their absence.
        /// </summary>
        public cToolStripItems()
			: base(FeatureLicense.ZydeskSwitch)
		{
			RequireFeatureComponent<IZydeskForm, Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cIZydeskForm>();
			RequireFeatureComponent<SwitchConfig, cSwitchConfig>();
			RequireBackendComponent<LanguageConfig, Brivevan.Cs.App.Zydesk.Features.Language.Components.cLanguageConfig>();
			RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.User.ZUserColumn, Brivevan.Cs.App.Zydesk.Features.User.Components.cZUserColumn>();
			RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, Brivevan.Cs.App.Zydesk.Features.Layout.Components.cLayoutHandler>();
			RequireFeatureComponent<IGant<User>, Brivevan.Cs.App.Zydesk.Features.Gant.Components.cGant>();
			RequireFeatureComponent<PhoneActionTargetHandler, Brivevan.Cs.App.Zydesk.Features.Operator.Components.cPhoneActionTargetHandler>();
			RequireFeatureComponent<SwitchMinimized, cSwitchBehaviour>();
			RequireFeatureComponent<Search, Brivevan.Cs.App.Zydesk.Features.Search.Components.cSearchForm>();
			RequireBackendComponent<LicenseModuleMapProvider, Brivevan.Cs.App.Zydesk.Features.License.Components.cLicenseModuleMapProvider>();
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Brivevan.Cs.App.Zydesk.Features.Configuration.Components.cConfiguration>();
			RequireFeatureComponent<SwitchEventStateManager, cSwitchEventStateManager>();
			RequireFeatureComponent<ICallRecorder, Plugins.Switch.Components.cCallRecorder>();
			RequireFeatureComponent<ActiveCallWindow, cActiveCallWindow>();
			RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider, Brivevan.Cs.App.Zydesk.Features.Skins.Components.cSkinProvider>();
			RequireBackendComponent<UserProvider, Brivevan.Cs.App.Zydesk.Features.User.Components.cZUserProvider>();
			RequireBackendComponent<Mod.ZydeskUser.ZydeskUserIdentifier, Brivevan.Cs.App.Zydesk.Components.cZydeskUserIdentifier>();
			RequireBackendComponent<MsSqlHandler, Brivevan.Cs.App.Zydesk.Components.cMsSqlHandler>();
			RequireFeatureComponent<SQLGlobalSettings, Brivevan.Cs.App.Zydesk.Features.Plugins.Components.cSQLGlobalSettings>();
			RequireFeatureComponent<SearchAccessor, Brivevan.Cs.App.Zydesk.Features.Search.Components.cSearchAccessor>();
			RequireFeatureComponent<ConnectionStatus, Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cConnectionStatus>();
			RequireBackendComponent<ConfReader, Brivevan.Cs.App.Zydesk.Features.Configuration.Components.cConfReader>();
			RequireFeatureComponent<SupervisorMainWindow, Plugins.Switch.Components.cSupervisor>();
			RequireFeatureComponent<ISecurityProvider, Brivevan.Cs.App.Zydesk.Features.Operator.Components.cSecurityProvider>();
			RequireFeatureComponent<StateMachine.StateMachine, Plugins.Switch.Components.cNewStateMachine>();
			RequireFeatureComponent<AdministerQueuesWindow, Plugins.Switch.Components.cAdministerQueues>();
			RequireFeatureComponent<DestinationTargetManager, Plugins.Switch.Components.cDestinationTargetManager>();
			RequireFeatureComponent<ZC.AudioConfig, Brivevan.Cs.App.Zydesk.Features.Plugins.Components.cAudioConfig>();
			RequireFeatureComponent<CallHistoryWindow, cCallHistoryWindow>();
			RequireFeatureComponent<SearchConfig, Brivevan.Cs.App.Zydesk.Features.Search.Components.cSearchConfig>();
		}
		
		/// <summary>
		/// Reports an abort whenever the license map lacks the Switch_Target module.
		/// </summary>
		protected override bool AbortInit {
			get {
				var license = GetArgument<LicenseModuleMapProvider>();
				return !license.HasModule(FeatureModule.Switch_Target);
			}
		}

		protected override void Init (out cToolStripItems data)
		{
			// This component itself is the data handed out for the feature.
			data = this;
			this.newStateMachine = GetArgument<StateMachine.StateMachine>();

			var confreader = GetArgument<ConfReader>();
			// Interface settings supply statUrl, which is passed to the history form when it shows
			// a channel.
			var iconf = Brivevan.Cs.App.Zydesk.Extension.GetInterfacesConfig(GetArgument<ConfReader>());

            // Switch settings supply the camp retry column list used when the camp action is
            // licensed.
            var sconf = Extension.GetSwitchConfig(GetArgument<ConfReader>());
			statUrl = iconf[ConfInterfaces.statUrl];
			
            this.connectionStatus = GetArgument<ConnectionStatus>();

            search = GetArgument<Search>();
			mainform = GetArgument<IZydeskForm>() as ZydeskForm;

			config = GetArgument<SwitchConfig>();
			langconf = GetArgument<LanguageConfig>();
			
			var userColumn = GetArgument<Brivevan.Cs.App.Zydesk.Features.User.ZUserColumn>();
			var layout = GetArgument<Mod.ZydeskUser.LayoutHandler>();
			
			gantt = GetArgument<IGant<User>>();

			var targethandler = GetArgument<PhoneActionTargetHandler>();
			// A new phone-action target resets the dial field without forcing, so typed text may
			// survive (see HandleLostFocus).
			targethandler.TargetChanged += new EventHandler(targethandler_TargetChanged); 
			
			switchminimized = GetArgument<SwitchMinimized>();
			// The minimized switch's own pick button is routed to the global pick action.
			switchminimized.PickButton.Click += PickButton_Click;
			
			this.pat = targethandler;
						
			var configctrl = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
			// After configuration is applied, shortcuts are re-registered and button widths are
			// recalculated.
			configctrl.AfterApply += new EventHandler(cToolStripItems_Apply);
			
			this.sqlhandler = GetArgument<MsSqlHandler>();

			var licenseMaps = GetArgument<LicenseModuleMapProvider>();

			var eventstatemanager = GetArgument<SwitchEventStateManager>();
			
			// The supervisor window is optional. When it is aborted, SupervisorWindow stays null
			// and every later use checks for that.
			if(!IsAborted<SupervisorMainWindow>())
			{
				SupervisorWindow = GetArgument<SupervisorMainWindow>();
			}
			this.securityProvider = GetArgument<ISecurityProvider>();

            this.audioconfig = GetArgument<ZC.AudioConfig>();
			// The automatic ringtone is used for automatic distribution or in contact-center mode.
			// ManualModeClicked and AutomaticModeClicked later overwrite this value when the user
			// changes mode.
			this.audioconfig.UseAutomaticRingtone = newStateMachine.DistributionMode == Agent.DistributionMode.automatic || newStateMachine.IsContactCenter;
			

            sqlglobalsettings = GetArgument<SQLGlobalSettings>();

            // Two-second one-shot delay, so recording starts after a call has been picked or
            // dialled rather than at the same moment.
            delayStartRecord = new System.Timers.Timer(2000);
            delayStartRecord.AutoReset = false;
            delayStartRecord.Elapsed += delayStartRecord_Elapsed;

			gantt.Grid.EnterKeyEnabled = false;

			// Each strip's Text is its localized action name, which serves as the strip's title.
			switchtoolstripdtmf = new CustomizableToolStrip();
			switchtoolstripdtmf.Text = langconf.EntryString( LanguageIdentifiers.DTMF );
			
			switchtoolstripnumber = new CustomizableToolStrip();
			switchtoolstripnumber.Text = langconf.EntryString( LanguageIdentifiers.Number );

			switchtoolstripdial = new CustomizableToolStrip();
			switchtoolstripdial.Text = langconf.EntryString( LanguageIdentifiers.Dial );
			
			switchtoolstrippick = new CustomizableToolStrip();
			switchtoolstrippick.Text = langconf.EntryString( LanguageIdentifiers.Pick );
			
			switchtoolstriphold = new CustomizableToolStrip();
			switchtoolstriphold.Text = langconf.EntryString( LanguageIdentifiers.Hold );
			
			switchtoolstriptransfer = new CustomizableToolStrip();
			switchtoolstriptransfer.Text = langconf.EntryString( LanguageIdentifiers.Transfer );
			
			switchtoolstripend = new CustomizableToolStrip();
			switchtoolstripend.Text = langconf.EntryString( LanguageIdentifiers.End );
			
			switchtoolstripcamp = new CustomizableToolStrip();
			switchtoolstripcamp.Text = langconf.EntryString( LanguageIdentifiers.Camp );
			
			switchtoolstrippark = new CustomizableToolStrip();
			switchtoolstrippark.Text = langconf.EntryString( LanguageIdentifiers.Park );
			
			switchtoolstripwithdraw = new CustomizableToolStrip();
			switchtoolstripwithdraw.Text = langconf.EntryString( LanguageIdentifiers.Withdraw );
			
			
			switchtoolstripfollowme = new CustomizableToolStrip();
			switchtoolstripfollowme.Text = langconf.EntryString( LanguageIdentifiers.FollowMe );
			
			switchtoolstriprecord = new CustomizableToolStrip();
			switchtoolstriprecord.Text = langconf.EntryString( LanguageIdentifiers.Record );
			
			switchtoolstripendwrapup = new CustomizableToolStrip();
			switchtoolstripendwrapup.Text = langconf.EntryString( LanguageIdentifiers.ContactCenterEndWrapUp, "End wrapup" );
			
			switchtoolstripextendwrapup = new CustomizableToolStrip();
			switchtoolstripextendwrapup.Text = langconf.EntryString( LanguageIdentifiers.ContactCenterExtendWrapUp, "Extend Wrapup" );
			
			// Digits clicked on the popup pad are sent straight to the state machine as DTMF.
			this.dtmfpopup = new DTMFPopup();
			this.dtmfpopup.DigitClicked += this.dtmfpopup_DigitClicked;
			
			// The record button is built only if the recorder is functional and either should show
			// its button or is disabled for lack of a softphone. The recorder's Owner is set to
			// the main form in that case.
			bool hasrecorder = false;
			ICallRecorder callrecorder = null;
			if(!this.IsAborted<ICallRecorder>())
			{
				callrecorder = GetArgument<ICallRecorder>();
				if((callrecorder.RecordButtonShouldBeVisible || callrecorder.DisabledBecauseNoSoftphone) && callrecorder.IsFunctional)
				{
					hasrecorder = true;
					callrecorder.Owner = this.mainform;
				}
				
				// Stored even when hasrecorder is false, so recording cleanup in
				// BeforeStateMachineAction still runs.
				this.recorder = callrecorder;
			}


			
			#region Layout Handling -----------------------------------------
			// The layout callbacks let the saved layout hide or show strips through the main form
			// and toggle auto-scroll of the tool strip panels. Separation is set to 3.
			toolstripLayout = new ToolstripLayout("switch_top_toolstrip_layout",
			                                      this.HideToolStrip,
			                                      this.ShowToolStrip,
			                                      this.SetToolStripContainerAutoScroll);
			toolstripLayout.Separation = 3;
			
			// RegisterToolStrip returns a provider per strip that the layout handlers wrap.
			// Follow-me, record and both wrap-up providers start null because they are registered
			// only under their own conditions further down.
			ToolStripItemProvider
				switchtoolstripdtmfitem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstripdtmf, this.switchtoolstripdtmf, "switch_dtmf"),

				switchtoolstripnumberitem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstripnumber, this.switchtoolstripnumber, "switch_number"),

				switchtoolstripdialitem 
				= this.mainform.RegisterToolStrip(
					this.switchtoolstripdial, this.switchtoolstripdial, "switch_dial"),
				
				switchtoolstrippickitem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstrippick, this.switchtoolstrippick, "switch_pick"),
				
				switchtoolstripholditem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstriphold, this.switchtoolstriphold, "switch_hold"),
				
				switchtoolstriptransferitem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstriptransfer, this.switchtoolstriptransfer, "switch_transfer"),
				
				switchtoolstripenditem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstripend, this.switchtoolstripend, "switch_end"),
				
				switchtoolstripcampitem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstripcamp, this.switchtoolstripcamp, "switch_camp"),
				
				switchtoolstripparkitem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstrippark, this.switchtoolstrippark, "switch_park"),
				
				switchtoolstripwithdrawitem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstripwithdraw, this.switchtoolstripwithdraw, "switch_withdraw"),

				switchtoolstripfollowmeitem = null,
				switchtoolstripendwrapupitem = null,
				switchtoolstripextendwrapupitem = null, 
				switchtoolstriprecorditem = null;		

			// Follow-me exists only with the Switch_FollowMe module. Its layout position is 12.
			if(licenseMaps.HasModule(FeatureModule.Switch_FollowMe))
			{
				switchtoolstripfollowmeitem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstripfollowme, this.switchtoolstripfollowme, "switch_followme");
				
				layout.Register(
					new SwitchToolStripItemLayoutHandler(
						switchtoolstripfollowmeitem,
						LayoutFamily.Application_V03,
						"toolstripswitchfollowme", 12));

				toolstripLayout.RegisterToolstrip(switchtoolstripfollowme, "followme");	
			}
			
			// The record strip is registered regardless of hasrecorder. It stays empty when no
			// Record action is created.
			switchtoolstriprecorditem
			= this.mainform.RegisterToolStrip(
				this.switchtoolstriprecord, this.switchtoolstriprecord, "switch_record");

			// The final number is the position that SwitchToolStripItemLayoutHandler.CompareTo
			// sorts by: 1 DTMF, 2 number, 3 dial, 4 pick, 5 hold, 6 transfer, 7 end, 8 camp, 9
			// park, 10 withdraw, 12 follow-me, 13 record, and 14 and 15 for the wrap-up strips.
			layout.Register(
				new SwitchToolStripItemLayoutHandler(
					switchtoolstripdtmfitem, LayoutFamily.Application_V03, "toolstripswitchdtmf", 1));
			
			layout.Register(
				new SwitchToolStripItemLayoutHandler(
					switchtoolstripnumberitem, LayoutFamily.Application_V03, "toolstripswitchnumber", 2));
			
			layout.Register(
				new SwitchToolStripItemLayoutHandler(
					switchtoolstripdialitem,
					LayoutFamily.Application_V03, "toolstripswitchdial", 3));
			
			layout.Register(
				new SwitchToolStripItemLayoutHandler(
					switchtoolstrippickitem,
					LayoutFamily.Application_V03, "toolstripswitchpick", 4));
			
			layout.Register(
				new SwitchToolStripItemLayoutHandler(
					switchtoolstripholditem,
					LayoutFamily.Application_V03, "toolstripswitchholdend", 5));
			
			layout.Register(
				new SwitchToolStripItemLayoutHandler(
					switchtoolstriptransferitem,
					LayoutFamily.Application_V03, "toolstripswitchtransfer", 6));
			
			layout.Register(
				new SwitchToolStripItemLayoutHandler(
					switchtoolstripenditem,
					LayoutFamily.Application_V03, "toolstripswitchend", 7));
			
			layout.Register(
				new SwitchToolStripItemLayoutHandler(
					switchtoolstripcampitem,
					LayoutFamily.Application_V03, "toolstripswitchcamp", 8));
			
			layout.Register(
				new SwitchToolStripItemLayoutHandler(
					switchtoolstripparkitem,
					LayoutFamily.Application_V03, "toolstripswitchpark", 9));
			
			layout.Register(
				new SwitchToolStripItemLayoutHandler(
					switchtoolstripwithdrawitem,
					LayoutFamily.Application_V03, "toolstripswitchwithdraw", 10));
					
			layout.Register(
				new SwitchToolStripItemLayoutHandler(
					switchtoolstriprecorditem,
					LayoutFamily.Application_V03, "toolstripswitchrecord", 13));

			// Short keys under which the ToolstripLayout stores each strip's placement. The
			// wrap-up strips are added here although they are registered with the main form only
			// when Switch_Target is licensed.
			toolstripLayout.RegisterToolstrip(switchtoolstripdtmf,        "dtmf");
			toolstripLayout.RegisterToolstrip(switchtoolstripnumber,      "number");
			toolstripLayout.RegisterToolstrip(switchtoolstripdial,        "dial");
			toolstripLayout.RegisterToolstrip(switchtoolstrippick,        "pick");
			toolstripLayout.RegisterToolstrip(switchtoolstriphold,        "hold");
			toolstripLayout.RegisterToolstrip(switchtoolstriptransfer,    "transfer");
			toolstripLayout.RegisterToolstrip(switchtoolstripend,         "end");
			toolstripLayout.RegisterToolstrip(switchtoolstripcamp,        "camp");
			toolstripLayout.RegisterToolstrip(switchtoolstrippark,        "park");
			toolstripLayout.RegisterToolstrip(switchtoolstripwithdraw,    "withdraw");
			toolstripLayout.RegisterToolstrip(switchtoolstriprecord,      "record");
			toolstripLayout.RegisterToolstrip(switchtoolstripendwrapup,   "endwrapup");
			toolstripLayout.RegisterToolstrip(switchtoolstripextendwrapup,"extendwrapup");
			
			// The ToolstripLayout is registered last, after all its strips are known.
			layout.Register(this.toolstripLayout);
			#endregion

            // Pick and global pick are both Pick actions on the same state machine. They differ in
            // identifier, shortcut, name, key-action validity and in which button shows them.
            pick = new S.Pick("switch_pick",
					langconf.EntryString( LanguageIdentifiers.Plugins ), newStateMachine,
					config, mainform,eventstatemanager, this);
			pick.Text = langconf.EntryString ( LanguageIdentifiers.Pick );
			pick.KeyShortcut = config.Shortcuts.Pick;
			pick.Clicked += pick_Clicked;

            gpick = new S.Pick("switch_global_pick",
					langconf.EntryString( LanguageIdentifiers.Plugins ), newStateMachine,
					config, mainform,eventstatemanager, this);
			gpick.Text = langconf.EntryString ( LanguageIdentifiers.Pick );
			gpick.KeyShortcut = config.Shortcuts.GlobalPick;
			gpick.Name = "gpick";
			// The global pick uses a different KeyActionCollectionValid setting from the plain
			// pick.
			gpick.KeyActionCollectionValid = KeyActionCollectionValid.WhenLoggedInAndConnectedImpliesConnected;
			gpick.Clicked += gpick_Clicked;
			
			// The global pick's button lives on the minimized switch and stays hidden.
			// UpdateGlobalPickButton copies its enabled flag, image and size onto the minimized
			// pick button whenever the action's enabled state changes.
			gpicktoolstripbutton = gpick.ToToolStripButton() as ImageToolStripButton;
			gpick.EnabledChanged += gpick_EnabledChanged;
			switchminimized.RegisterToolStripItem (this.gpicktoolstripbutton);
			gpicktoolstripbutton.Visible = false;
			
			// The DTMF button starts disabled with the disabled image and a fixed 21 by 21 size,
			// since AutoSize is off. SetDtmfPad switches both image and enabled state when a call
			// starts or stops talking.
			dtmf = new CustomToolstripButton();
			dtmf.BackgroundImage = Brivevan.Cs.Plugins.Switch.Properties.Resources.numpad_disabled;
			dtmf.Enabled = false;
			dtmf.BackgroundImageLayout = ImageLayout.Stretch;
			dtmf.AutoSize = false;
			dtmf.Size = new Size(21, 21);
			dtmf.Click += dtmf_Click;
			dtmfIcon = new GScaleIcon(Brivevan.Cs.Plugins.Switch.Properties.Resources.numpad_enabled);
			dtmf.ToolTipText = langconf.EntryString ( LanguageIdentifiers.DTMFPadLabel );
			dtmf.Text = "";
			
			// The provider must exist before RegisterShortuts adds handlers to it.
			keyActionProvider = new KeyActionProvider();
			RegisterShortuts();

			dtmf.MouseEnter += new EventHandler(dtmf_MouseEnter);
			dtmf.MouseLeave += new EventHandler(dtmf_MouseLeave);
			
			#region DialField -----------------------------------------------
			
			this.searchAccessor = GetArgument<SearchAccessor>();
            this.searchConfig = GetArgument<SearchConfig>();

			// The dial field wraps a numpad-aware text box. The localized DialNumber entry is used
			// as both its label and the placeholder text that HandleLostFocus writes back.
			dialnumber = new Plugins.Switch.ToolStripItems.DialField(newStateMachine, GetArgument<DestinationTargetManager>(),
                        langconf.EntryString ( LanguageIdentifiers.DialNumber ),
						new NumPadFocusToolStripTextBox( langconf.EntryString ( LanguageIdentifiers.DialNumber ) ) );
            
            dialnumber.Width = 100;

            dialnumber.GotFocus += dialnumber_GotFocus;
            dialnumber.LostFocus += dialnumber_LostFocus;
            dialnumber.MouseDown += dialnumber_MouseDown;
            dialnumber.TextChanged += dialnumber_TextChanged;

            dialnumber_timer = new System.Timers.Timer();
            dialnumber_timer.AutoReset = false;
            // The Elapsed handler is wrapped by WorkerWrapper.PrepareTimerElapsed before being
            // attached. The interval is 500 ms, and with AutoReset off it fires once per start.
            dialnumber_timer.Elapsed += new System.Timers.ElapsedEventHandler(Brivevan.Cs.Lib.Data.WorkerWrapper.PrepareTimerElapsed(dialnumber_timer_Elapsed));
            dialnumber_timer.Interval = 500;
            #endregion //DialField -----------------------------------------------

            // Dial and transfer both receive the dial field and the target handler, so they act
            // either on a typed number or on the selected target.
            dial = new S.Dial("switch_dial", langconf.EntryString( LanguageIdentifiers.Plugins ), newStateMachine, 
			                  config,pat, dialnumber, this);
			dial.Text = langconf.EntryString ( LanguageIdentifiers.Dial );
			dial.KeyShortcut = config.Shortcuts.Dial;
			// Changes of the dial action's checked state move focus and schedule a dial-field
			// reset.
			dial.CheckedChanged += dial_CheckedChanged;

			park = new S.Park("switch_park", langconf.EntryString( LanguageIdentifiers.Plugins ), newStateMachine,
			                  config,
			                  langconf.EntryString( LanguageIdentifiers.Park ), langconf.EntryString( LanguageIdentifiers.Unpark ), this);
			park.KeyShortcut = config.Shortcuts.Park;
			
			hold = new S.HoldResumeToggle("switch_holdresumetoggle",
					langconf.EntryString( LanguageIdentifiers.Plugins ), newStateMachine, 
					config,
					langconf.EntryString( LanguageIdentifiers.Hold ),
					langconf.EntryString( LanguageIdentifiers.Resume ),
					langconf.EntryString( LanguageIdentifiers.Retrieve ), this, eventstatemanager);
			hold.Text = langconf.EntryString ( LanguageIdentifiers.Hold );
			hold.KeyShortcut = config.Shortcuts.Hold;
			
			end = new S.End("switch_end", langconf.EntryString( LanguageIdentifiers.Plugins ), newStateMachine, 
			                config, this);
			end.Text = langconf.EntryString ( LanguageIdentifiers.End );
			end.KeyShortcut = config.Shortcuts.End;
			end.CheckedChanged += end_CheckedChanged;

			transfer = new S.Transfer("switch_transfer", langconf.EntryString( LanguageIdentifiers.Plugins ), newStateMachine,
			                          config, pat, dialnumber, this, langconf, gantt);
			transfer.Text = langconf.EntryString ( LanguageIdentifiers.Transfer );
			transfer.KeyShortcut = config.Shortcuts.Transfer;
            transfer.CheckedChanged += transfer_CheckedChanged;
			
			// Camp exists only with the CampOnBusy module. The comma-separated retry column
			// setting is lower-cased and split, so "Mobile,Office" becomes ["mobile", "office"].
			// Without the module, camp stays null, and later code checks for that.
			if(licenseMaps.HasModule(FeatureModule.Switch_CampOnBusy))
			{
				var campRetryColumn = sconf[ConfSwitch.campRetryColumn];
				var available_retry_columns = new List<string>( campRetryColumn.ToLower().Split(','));
				
				camp = new S.Camp("switch_camp", langconf.EntryString( LanguageIdentifiers.Plugins ), newStateMachine,
				                  config, pat, this, available_retry_columns);
				
				camp.Text = langconf.EntryString ( LanguageIdentifiers.Camp );
				camp.KeyShortcut = config.Shortcuts.Camp;
			}
			
			withdraw = new S.Withdraw("switch_withdraw", langconf.EntryString( LanguageIdentifiers.Plugins ), newStateMachine,
			                          this.config, this, eventstatemanager);
			withdraw.Text = langconf.EntryString ( LanguageIdentifiers.Withdraw );
			withdraw.KeyShortcut = config.Shortcuts.Withdraw;
			
			// The DTMF button, the number field and the dial button each go into their own strip.
			dialbutton = this.dial.ToToolStripButton();
			mainform.RegisterToolStripItem(this.switchtoolstripdtmf, this.dtmf);
			mainform.RegisterToolStripItem(this.switchtoolstripnumber, this.dialnumber);
			mainform.RegisterToolStripItem(this.switchtoolstripdial, this.dialbutton);
            
            userIdentifier = GetArgument<Mod.ZydeskUser.ZydeskUserIdentifier>();
            // The Record action is built only when the recorder checks in Init passed.
            if (hasrecorder)
            {
				record = new S.Record("switch_record", langconf.EntryString( LanguageIdentifiers.Plugins ), newStateMachine,
						config, this, callrecorder);
				record.Text = langconf.EntryString ( LanguageIdentifiers.Record );
				record.KeyShortcut = config.Shortcuts.Record;
				
				recordbutton = record.ToToolStripButton();
				
				mainform.RegisterToolStripItem( switchtoolstriprecord, recordbutton);
				
				// The button is hidden when the recorder should not show it, or when it is
				// disabled for lack of a softphone and the user is an Operator. For example, a
				// functional recorder with RecordButtonShouldBeVisible false but
				// DisabledBecauseNoSoftphone true still gets a Record action, only invisible.
				if (!callrecorder.RecordButtonShouldBeVisible || (callrecorder.DisabledBecauseNoSoftphone && userIdentifier.ZydeskUser.ActiveAuthLevel == AuthLevel.Operator))
				{
					record.Visible = false;
				}
			}

			picktoolstripbutton = this.pick.ToToolStripButton() as ImageToolStripButton;
			mainform.RegisterToolStripItem(switchtoolstrippick, this.picktoolstripbutton);
			
			holdresumetoolstripbutton = this.hold.ToToolStripButton();
			mainform.RegisterToolStripItem(switchtoolstriphold, this.holdresumetoolstripbutton);
			
			transferbutton = this.transfer.ToToolStripButton();
            transferbutton.Click += Transferbutton_Click;
            mainform.RegisterToolStripItem(switchtoolstriptransfer, this.transferbutton);
			
			endbutton = this.end.ToToolStripButton();
			mainform.RegisterToolStripItem(switchtoolstripend, this.endbutton);
			
			if(this.camp != null)
			{
				camptoolstripbutton = this.camp.ToToolStripButton();
				mainform.RegisterToolStripItem(switchtoolstripcamp, this.camptoolstripbutton);
			}
			
			parktoolstripbutton = this.park.ToToolStripButton();
			mainform.RegisterToolStripItem(switchtoolstrippark, this.parktoolstripbutton);
			
			withdrawtoolstripbutton = this.withdraw.ToToolStripButton();
			mainform.RegisterToolStripItem(switchtoolstripwithdraw, this.withdrawtoolstripbutton);
			
			// Both mode items are created unchecked under modeGroup. SetDistributionModeUi then
			// sets the check from the state machine.
			manualMode = new ExtendedToolStripMenuItem ("switch_top_menu_mode_request",
			                                            langconf.EntryString( LanguageIdentifiers.RequestMode ),
			                                            null, ManualModeClicked,false);
			automaticMode = new ExtendedToolStripMenuItem ("switch_top_menu_mode_notify",
			                                               langconf.EntryString( LanguageIdentifiers.NotifyMode ),
			                                               null, AutomaticModeClicked,false);
			
			modeGroup = new ExtendedToolStripMenuItem ("switch_top_menu_mode",
			                                           langconf.EntryString( LanguageIdentifiers.Mode ), false);
			
			modeGroup.DropDown.Items.Add (this.manualMode);
			modeGroup.DropDown.Items.Add (this.automaticMode);
			
			SetDistributionModeUi ();
			
			
			// Each status item is built from a provider that also carries the configured shortcut.
			// The provider's BeforeClick handler decides whether a shortcut press clicks the item,
			// toggles to the other item or is cancelled.
			stateavailablemenuitemprovider = new ToolStripItemProvider(
				"switch_top_menu_state_available",
				langconf.EntryString( LanguageIdentifiers.Plugins ),
				langconf.EntryString( LanguageIdentifiers.ContactCenterStandbyShort ),
				null, config.Shortcuts.SetStatusAvailable);
			stateavailablemenuitem = stateavailablemenuitemprovider.ToToolStripMenuItem ();
			stateavailablemenuitem.Click += StateAvailableClicked;
			stateavailablemenuitemprovider.UpdateTooltipShortcut( config.Shortcuts.SetStatusAvailable );
			stateavailablemenuitemprovider.BeforeClick += this.stateavailablemenuitemprovider_BeforeClick;
			
			stateinactivemenuitemprovider = new ToolStripItemProvider(
				"switch_top_menu_state_unavailable",
				langconf.EntryString( LanguageIdentifiers.Plugins ),
				langconf.EntryString( LanguageIdentifiers.ContactCenterStandbyShortB, "Inactive" ),
				null, config.Shortcuts.SetStatusUnavailable);
			stateinactivemenuitem = stateinactivemenuitemprovider.ToToolStripMenuItem ();
			stateinactivemenuitem.Click += StateInactiveClicked;
			stateinactivemenuitemprovider.UpdateTooltipShortcut( config.Shortcuts.SetStatusUnavailable );
			stateinactivemenuitemprovider.BeforeClick += this.stateinactivemenuitemprovider_BeforeClick;
			
			statestandbymenuitemprovider = new ToolStripItemProvider(
				"switch_top_menu_state_standby",
				langconf.EntryString( LanguageIdentifiers.Plugins ),
				langconf.EntryString( LanguageIdentifiers.ContactCenterStandbyLong, "Standby" ),
				null, config.Shortcuts.SetStatusStandby);
			statestandbymenuitem = statestandbymenuitemprovider.ToToolStripMenuItem ();
			statestandbymenuitem.Click += StateStandbyClicked;
			statestandbymenuitemprovider.BeforeClick += this.statestandbymenuitemprovider_BeforeClick;
			
			stateofflinemenuitemprovider = new ToolStripItemProvider(
				"switch_top_menu_state_logged_off",
				langconf.EntryString( LanguageIdentifiers.Plugins ),
				langconf.EntryString( LanguageIdentifiers.ContactCenterStandbyOfflineLong ),
				null, config.Shortcuts.SetStatusOffline);
			stateloggedoffmenuitem = stateofflinemenuitemprovider.ToToolStripMenuItem ();
			stateloggedoffmenuitem.Click += StateLoggedOffClicked;
			stateofflinemenuitemprovider.BeforeClick += this.stateofflinemenuitemprovider_BeforeClick;
			
			// The four status items sit in one group. SetWorkStateUi checks exactly one of them
			// for each work state.
			statusGroup = new ExtendedToolStripMenuItem ("switch_top_menu_status",
			                                             langconf.EntryString( LanguageIdentifiers.Status ), false);
			statusGroup.DropDown.Items.Add (this.stateavailablemenuitem);
			statusGroup.DropDown.Items.Add (this.statestandbymenuitem);
			statusGroup.DropDown.Items.Add (this.stateinactivemenuitem);
			statusGroup.DropDown.Items.Add (this.stateloggedoffmenuitem);
			
			SetWorkStateUi ();
			
			// Order of the Tools-menu header block: status, mode, manage queues, the optional
			// supervisor item, then a separator.
			var manageitems = new List<IExtendedToolStripItem> ();
			manageitems.Add (this.statusGroup);
			manageitems.Add (this.modeGroup);
			manageitems.Add (this.managequeuesmenuitem
			                 = new ExtendedToolStripMenuItem (
			                 	"switch_top_menu_manage_queues",
			                 	langconf.EntryString( LanguageIdentifiers.ManageQueues ),
			                 	null, ModeManageQueuesClicked, false));
			
			// Called after managequeuesmenuitem has been created in the Add above, because it
			// writes that item's ShortcutKeys.
			UpdateMenuShortcuts();
			

			this.ownUser = GetArgument<UserProvider>().UserBaseProvider.OwnUser;
			
			// The supervisor item is disabled until the window reports IsSupervisor, and
			// OnSupervisorPropertyChanged keeps it in sync afterwards.
			if(SupervisorWindow!=null)
			{
				manageitems.Add (this.supervisormenuitem
				                 = new ExtendedToolStripMenuItem (
				                 	"switch_top_menu_supervisor",
									langconf.EntryString( LanguageIdentifiers.SwitchTopMenuSupervisor, "Supervisor" ) + "...", false));

				if (!SupervisorWindow.IsSupervisor)
				{
					supervisormenuitem.Enabled = false;
				}

				SupervisorWindow.PropertyChanged += OnSupervisorPropertyChanged;
				supervisormenuitem.Click+=OnSupervisorClicked;
			}

			manageitems.Add(new ExtendedToolStripSeparator("switch_mode_status_separator", "Mode/Status separator"));

            mainform.RegisterToolStripMenuItems (MenuStripPath.Tools, manageitems, MenuStripItemPosition.Header);
			
			if(licenseMaps.HasModule(FeatureModule.Switch_FollowMe))
			{
				followmebutton = new S.FollowMe("switch_follow_me", langconf.EntryString( LanguageIdentifiers.Plugins ), newStateMachine, 
                        config, langconf.EntryString(LanguageIdentifiers.FollowMeCancel), this);

				followmebutton.Text= langconf.EntryString( LanguageIdentifiers.FollowMe );
				followmebutton.KeyShortcut = config.Shortcuts.FollowMe;	
				
				followmeetoolstripbutton = followmebutton.ToToolStripButton();
				mainform.RegisterToolStripItem(this.switchtoolstripfollowme, this.followmeetoolstripbutton);

			}


			// Delegates cached once so UpdateGlobalPickButton and ClearSearch can BeginInvoke
			// themselves without allocating a new delegate per call.
			updatehandler = this.UpdateGlobalPickButton;
			UpdateGlobalPickButton();
			
			clearhandler = this.ClearSearch;

			// Numpad redirection goes to exactly one control. When KeyboardDirectNumpad is true
			// the dial field takes numpad keys and the search box does not, and the reverse when
			// it is false. The ValueChanged handler reapplies this pairing.
			config.Behaviour.KeyboardDirectNumpad.ValueChanged += KeyboardDirectNumpad_ValueChanged;
			dialnumber.NumpadRedirectEnabled = config.Behaviour.KeyboardDirectNumpad.Value;
			search.SoundexInputBox.RedirectNumpad = !config.Behaviour.KeyboardDirectNumpad.Value;
			// The search box asks before redirecting a key, which lets the dial field keep digits
			// while it has focus.
			search.SoundexInputBox.BeforeRedirect += SoundexInputBox_BeforeRedirect;

			// The active-call window's history button opens the notes form only when the Target or
			// Standby module is licensed.
			if(licenseMaps.HasModule(FeatureModule.Switch_Target) || licenseMaps.HasModule(FeatureModule.Switch_Standby))
			{	
				var activeCallWindow = GetArgument<ActiveCallWindow>();
				activeCallWindow.HistoryButtonClicked += this.ShowNotesActiveCallHistoryButtonClicked;
			}

			// The history form gets its user provider, state machine and localized labels before
			// any channel is shown.
			historyform = new HistoryForm(new History());
			historyform.History.Init( GetArgument<UserProvider>(), this.newStateMachine, 
                langconf.EntryString ( LanguageIdentifiers.EnterNoteHere, "Enter note here..." ),
                langconf.EntryString ( LanguageIdentifiers.ShowHistory, "Show History" ),
                langconf.EntryString ( LanguageIdentifiers.Created, "Created" ),
                langconf.EntryString ( LanguageIdentifiers.Note, "Note" ),
                langconf.EntryString ( LanguageIdentifiers.DialOut, "Dialout" ),
                langconf.EntryString ( LanguageIdentifiers.CallNote, "Note" ),
                langconf.EntryString ( LanguageIdentifiers.OnBehalfOf, "On behalf of" ));
            historyform.Text = langconf.EntryString ( LanguageIdentifiers.CallHistory);
		    historyform.History.SetCloseButtonText ( langconf.EntryString ( LanguageIdentifiers.Close, "Close" ));


            // Each LastLinks column gets its own clone of one provider. The columns are added in
            // the order transferred-to, handled-by, date, and each has a layout handler that
            // stores its settings.
            LastLinksProvider lplast = new LastLinksProvider();
            var col2 = new LastLinksDateTime(lplast.Clone(), new LastLinksDateTimePainter());
            col2.Text = langconf.EntryString ( LanguageIdentifiers.LastLinksDate, "Date" );

            var col3 = new LastLinksHandledBy(lplast.Clone(), new LastLinksHandledByPainter());
            col3.Text = langconf.EntryString ( LanguageIdentifiers.LastLinksHandledBy, "Handled by" );

            var col7 = new LastLinksForwardedTo(lplast.Clone(), new LastLinksForwardedToPainter());
            col7.Text = langconf.EntryString ( LanguageIdentifiers.LastLinksForwardedTo, "Transferred to" );

            historyform.History.LastLinksGrid.AddColumn (col7);
            historyform.History.LastLinksGrid.AddColumn (col3);
            historyform.History.LastLinksGrid.AddColumn (col2);

            layout.Register(new GridColumnLayoutHandler<Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.LastLinks>(col2, "lastlinks_col_datet", LayoutFamily.Application_V03));
            layout.Register(new GridColumnLayoutHandler<Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.LastLinks>(col3, "lastlinks_col_handled_by", LayoutFamily.Application_V03));
            layout.Register(new GridColumnLayoutHandler<Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.LastLinks>(col7, "lastlinks_col_forward_to", LayoutFamily.Application_V03));

            layout.Register(new ControlDesignerLayoutHandler(historyform.History.LastLinksGrid.Designer, "lastlinks_designer"));
            layout.Register(new ControlDesignerLayoutSizeModifier(historyform.History.LastLinksGrid.Designer, "lastlinks_designer_sizemod"));


            // Wrap-up strips and buttons exist only with Switch_Target. Their layout positions are
            // 14 and 15.
            if (licenseMaps.HasModule(FeatureModule.Switch_Target))
			{
				switchtoolstripendwrapupitem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstripendwrapup, this.switchtoolstripendwrapup, "switch_endwrapup");
				
				layout.Register(
					new SwitchToolStripItemLayoutHandler(
						switchtoolstripendwrapupitem,
						LayoutFamily.Application_V03,
						"toolstripswitchendwrapup", 14));

				endwrapup = new S.EndWrapUp("switch_endwrapup", langconf.EntryString( LanguageIdentifiers.Plugins ), 
						newStateMachine, config,this);
				endwrapup.Text= langconf.EntryString( LanguageIdentifiers.ContactCenterEndWrapUp, "End wrapup" );
				endwrapup.KeyShortcut = config.Shortcuts.EndWrapup;	
				
				endwrapuptoolstripbutton = endwrapup.ToToolStripButton();
				mainform.RegisterToolStripItem(this.switchtoolstripendwrapup, this.endwrapuptoolstripbutton);


				switchtoolstripextendwrapupitem
				= this.mainform.RegisterToolStrip(
					this.switchtoolstripextendwrapup, this.switchtoolstripextendwrapup, "switch_extendwrapup");
				
				layout.Register(
					new SwitchToolStripItemLayoutHandler(
						switchtoolstripextendwrapupitem,
						LayoutFamily.Application_V03,
						"toolstripswitchextendwrapup", 15));

				extendwrapup = new S.ExtendWrapUp("switch_extendwrapup", langconf.EntryString( LanguageIdentifiers.Plugins ), 
						newStateMachine, config,this);
				extendwrapup.Text= langconf.EntryString( LanguageIdentifiers.ContactCenterExtendWrapUp, "Extend wrapup" );
				extendwrapup.KeyShortcut = config.Shortcuts.ExtendWrapup;	
				
				extendwrapuptoolstripbutton = extendwrapup.ToToolStripButton();
				mainform.RegisterToolStripItem(this.switchtoolstripextendwrapup, this.extendwrapuptoolstripbutton);
				
                // Only the Supervisor auth level is mapped to Admin. Every other level stays
                // Operator and gets no service-center menu.
                var guilevel = GUILevel.Operator;
                switch (userIdentifier.ZydeskUser.ActiveAuthLevel)
                {
                	case AuthLevel.Supervisor:
						guilevel = GUILevel.Admin;
						break;
                }
				
                if (guilevel == GUILevel.Admin)
				{
					// Admins get a "servicecenter" base menu whose only item opens the history
					// form for the current call.
					mainform.RegisterToolStripMenuBaseItem("servicecenter",
						                                       (IExtendedToolStripItem) new ExtendedToolStripMenuItem("servicecenter_base",
						                                                                                              langconf.EntryString (
																											  LanguageIdentifiers.ContactCenterAdminLayout,
																											  "Service Center (Admin layout)"),
						                                                                                              true));
					mainform.RegisterToolStripMenuItem("servicecenter",
							(IExtendedToolStripItem)new ExtendedToolStripMenuItem("servicecenter_base", 
									langconf.EntryString(LanguageIdentifiers.ContactCenterOpenHistoryForm, "Open History Window"),
									null, (o, e) => ShowNotesForm(), true));

				}
			}
			// Polling timer for the startup queue handling. It is started only once mainform_Load
			// finds the window position usable.
			loadedTimer = new System.Timers.Timer();
			loadedTimer.Interval = 1000;
			loadedTimer.AutoReset = false;
			loadedTimer.Elapsed += loadedTimer_Elapsed;

			mainform.Load += mainform_Load;

            // Clear Dialnumber field
            clearDialFieldTimer = new System.Timers.Timer();
            // 60 × 1000 ms, one minute of inactivity before a typed number is cleared.
            clearDialFieldTimer.Interval = 60 * 1000;
            clearDialFieldTimer.AutoReset = false;
            clearDialFieldTimer.Elapsed += ClearDialFieldTimer_Elapsed;


            // From here on, state machine changes refresh menus and buttons, pending actions may
            // clear recordings or close history, and hiding the reason-code window may close
            // history.
            this.newStateMachine.PropertyChanged += OnStateMachinePropertyChanged;
			this.newStateMachine.BeforeAction += BeforeStateMachineAction;
			this.newStateMachine.ReasonCodeWindow.IsVisibleChanged += OnReasonCodeVisibilityChange;

			// Until login is known, the manage-queues item follows the connect-at-startup setting.
			// The IsLoggedIn change later sets it to the real login state.
			SetEnableManageQueueItem(config.Behaviour.ConnectAtStartup);
			searchAccessor.DialfieldCleared += SearchAccessor_DialfieldCleared;
		}

        /// <summary>
        /// A dial field cleared from search is force-reset. This shows the placeholder unless the
        /// right-click flag spares the text once.
        /// </summary>
        private void SearchAccessor_DialfieldCleared(object sender, EventArgs e)
        {
            this.ResetDialnumber(true);
        }

        /// <summary>
        /// Clearing the flag before restarting the 500 ms timer makes that reset write the
        /// placeholder instead of keeping the typed number.
        /// </summary>
        private void Transferbutton_Click(object sender, EventArgs e)
        {
            this.dialnumberRightMouseClick = false;
            this.SetResetDialnumberTimer(true);
        }

        /// <summary>
        /// When the reason-code window becomes hidden outside contact-center mode, an open history
        /// form is closed and cleared.
        /// </summary>
        private void OnReasonCodeVisibilityChange(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			if (this.historyform.Visible && e.NewValue.Equals(false) && !this.newStateMachine.IsContactCenter)
		{
			this.historyform.HideAndClear();
		}
		}

        /// <summary>
        /// Only IsSupervisor changes matter. They enable or disable the supervisor menu item.
        /// </summary>
        private void OnSupervisorPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsSupervisor"))
            {
                supervisormenuitem.Enabled = SupervisorWindow.IsSupervisor;
            }
        }

        /// <summary>
        /// Only logs the queue change.
        /// </summary>
        private void QueueChange_QueueChanged(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logId, "QueueChange_QueueChanged (from Admin Portal)");
        }

        /// <summary>
        /// Maps each state machine property to the UI it affects. IsLoggedIn refreshes both menu
        /// groups and the manage-queues item. Connected enables or disables the groups. AgentState
        /// unreachable or active closes the history form.
        /// </summary>
        private void OnStateMachinePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
			{
				case "WorkState":
					SetWorkStateUi ();
                    break;
				case "DistributionMode":
					SetDistributionModeUi ();
                    break;
                case "IsLoggedIn":
                    SetWorkStateUi ();
                    SetDistributionModeUi ();
					SetEnableManageQueueItem(this.newStateMachine.IsLoggedIn);
                    break;
                case "HasCallTalking":
                    SetDtmfPad(this.newStateMachine.HasCallTalking);
                    break;
                case "Connected":
                    if (newStateMachine.Connected)
                        EnableButtons();
                    else
                        DisableButtons();
                    break;
                case "AgentState":
                    if (newStateMachine.AgentState == Agent.AgentState.unreachable || newStateMachine.AgentState == Agent.AgentState.active)
                    {
                        if (this.historyform.Visible)
                        {
                            this.historyform.HideAndClear();
                        }
                    }
                    break;
            }
        }
        #region Connection events

        /// <summary>
        /// Marshals synchronously with Invoke when off the UI thread. On the UI thread it logs an
        /// error if the thread is not named "MainThread", but still enables the status and mode
        /// groups and, if present, the supervisor item.
        /// </summary>
        private void EnableButtons()
        {
            if (mainform != null)
            {
                if (mainform?.InvokeRequired ?? true)
                {
                    mainform?.Invoke(new Action(EnableButtons));
                }
                else
                {
                    if (Thread.CurrentThread.Name != "MainThread")
                    {
                        Log.LogErrorLowLevel(logId, $"{nameof(EnableButtons)} must be done on Main thread!!");
                    }

                    statusGroup.Enabled = true;
                    modeGroup.Enabled = true;
                    if (supervisormenuitem != null)
                        supervisormenuitem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Mirror of EnableButtons. It disables the same items after the same marshalling and
        /// thread-name check.
        /// </summary>
        private void DisableButtons()
        {
            if (mainform != null)
            {
                if (mainform?.InvokeRequired ?? true)
                {
                    mainform?.Invoke(new Action(DisableButtons));
                }
                else
                {
                    if (Thread.CurrentThread.Name != "MainThread")
                    {
                        Log.LogErrorLowLevel(logId, $"{nameof(DisableButtons)} must be done on Main thread!!");
                    }
                    statusGroup.Enabled = false;
                    modeGroup.Enabled = false;
                    if (supervisormenuitem != null)
                        supervisormenuitem.Enabled = false;
                }
            }
        }
        #endregion Connection events

        /// <summary>
        /// Called from the HasCallTalking change. It uses BeginInvoke, so off-thread callers return
        /// before the button changes. The enabled flag and the image always change together.
        /// </summary>
        public void SetDtmfPad(bool enabled)
        {
			if (this.mainform.InvokeRequired) {
				this.mainform.BeginInvoke(new Action(delegate { this.SetDtmfPad(enabled); }));
			} else {
				if (enabled) {
					dtmf.Enabled = true;
					dtmf.BackgroundImage = Brivevan.Cs.Plugins.Switch.Properties.Resources.numpad_enabled;
				} else {
					dtmf.Enabled = false;
					dtmf.BackgroundImage = Brivevan.Cs.Plugins.Switch.Properties.Resources.numpad_disabled;
				}
			}
        }

        /// <summary>
        /// Check marks follow the work state: active checks Available, inactive and Available both
        /// check Inactive, standby checks Standby, and any other state checks Logged off. Exactly
        /// one item is checked per call. Off-thread calls are made synchronous with Invoke.
        /// </summary>
        void SetWorkStateUi ()
		{
			if (this.mainform.InvokeRequired) {
				this.mainform.Invoke (new Action (this.SetWorkStateUi));
			} else {
				switch (this.newStateMachine.WorkState) {
					case Agent.WorkState.active:
						this.stateavailablemenuitem.Checked = true;
						this.statestandbymenuitem.Checked = false;
						this.stateinactivemenuitem.Checked = false;
						this.stateloggedoffmenuitem.Checked = false;
						break;
					case Agent.WorkState.inactive:
					case Agent.WorkState.Available:
						this.stateavailablemenuitem.Checked = false;
						this.statestandbymenuitem.Checked = false;
						this.stateinactivemenuitem.Checked = true;
						this.stateloggedoffmenuitem.Checked = false;
						break;
					case Agent.WorkState.standby:
                        this.stateavailablemenuitem.Checked = false;
                        this.statestandbymenuitem.Checked = true;
						this.stateinactivemenuitem.Checked = false;
						this.stateloggedoffmenuitem.Checked = false;
						break;
					default:
						this.stateavailablemenuitem.Checked = false;
						this.statestandbymenuitem.Checked = false;
						this.stateinactivemenuitem.Checked = false;
						this.stateloggedoffmenuitem.Checked = true;
						break;
				}
			}
		}
		
		/// <summary>
		/// Automatic and manual map to their items. Any other distribution mode leaves both
		/// unchecked.
		/// </summary>
		void SetDistributionModeUi ()
		{
			if (this.mainform.InvokeRequired) {
				this.mainform.Invoke (new Action (this.SetDistributionModeUi));
			} else {
				switch (this.newStateMachine.DistributionMode) {
					case Agent.DistributionMode.automatic:
						this.automaticMode.Checked = true;
						this.manualMode.Checked = false;
						break;
					case Agent.DistributionMode.manual:
						this.automaticMode.Checked = false;
						this.manualMode.Checked = true;
						break;
					default:
						this.automaticMode.Checked = false;
						this.manualMode.Checked = false;
						break;
				}
			}
		}

		/// <summary>
		/// The menu item never stays checked. An agent who is not active gets a message with the
		/// state name substituted for [state]; for example, AgentState end is shown as
		/// "concluding". A user without supervisor rights gets an access message. Otherwise the
		/// window is shown topmost, or activated if it is already visible.
		/// </summary>
		void OnSupervisorClicked(object sender, EventArgs e)
		{
			this.supervisormenuitem.Checked = false;
            if (newStateMachine.AgentState != Agent.AgentState.active)
			{
                var state = newStateMachine.AgentState == Agent.AgentState.end ? Agent.AgentState.concluding : newStateMachine.AgentState;
                if (state == Agent.AgentState.end)
                {
                    state = Agent.AgentState.concluding;
                }
                MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.SwitchTopMenuSupervisorUnreachableMessage, "You are currently [state] and cannot access the Supervisor feature.").Replace("[state]", state.ToString()));
			}
			else if (SupervisorWindow == null || (SupervisorWindow!=null && !SupervisorWindow.IsSupervisor)) {
				MdiMessageBox.Show(langconf. EntryString(LanguageIdentifiers.SwitchTopMenuSupervisorAuthorizationMessage, "You do not have access to this feature."));
			}
			else if (!SupervisorWindow.IsVisible) {
				// The supervisor window is a WPF window shown from a WinForms application. This
				// call gives it keyboard input while shown modelessly.
				ElementHost.EnableModelessKeyboardInterop(SupervisorWindow);
				SupervisorWindow.Show();
				SupervisorWindow.Topmost = true;
			}
			else {
				SupervisorWindow.Activate();
			}
		}

		/// <summary>
		/// Runs before each state machine action. Dial clears temporary recordings only when the
		/// current state is neither on hold nor talking, so dialling during a call keeps them.
		/// Answer clears them unless a call is already talking. End, Transfer, Bridge, Park and
		/// Camp close an open history form.
		/// </summary>
		private void BeforeStateMachineAction(object sender, StateMachine.StateMachine.BeforeActionEventArgs e)
		{
			string action = e.Action;
            Log.LogOkLowLevel(logId, "BeforeStateMachineAction, action = " + e.Action);
			if (!String.IsNullOrEmpty(action))
			{
				switch (action)
				{
					case "Dial":
						if (this.recorder != null)
						{
							State tempstate = this.newStateMachine.CurrentState;
							
							if (tempstate != null 
							    && !tempstate.CallOnHold
							    && !tempstate.CallTalking)
							{
								this.recorder.ClearTempRecordings();
							}
						}
						break;
					case "Answer":
						if (this.recorder != null)
						{
							State tempstate = this.newStateMachine.CurrentState;
							
							if (tempstate != null 
							    && !tempstate.CallTalking)
							{
								this.recorder.ClearTempRecordings();
							}
						}
						break;
					case "End":
					case "Transfer":
					case "Bridge":
					case "Park":
					case "Camp":
                        if (this.historyform.Visible)
                        {
                            this.historyform.HideAndClear();
                        }
                        break;
				}
			}
		}

        #region ClearDialFieldTimer
        /// <summary>
        /// Stop then Start restarts the full one-minute countdown instead of keeping the remaining
        /// time.
        /// </summary>
        private void RestartClearDialFieldTimer()
        {
            this.clearDialFieldTimer.Stop();
            this.clearDialFieldTimer.Start();
        }

        /// <summary>
        /// Runs on a timer thread, and GetDialNumberText marshals the reads. Only real input is
        /// cleared: an empty field or one showing the placeholder is left alone.
        /// </summary>
        private void ClearDialFieldTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!string.IsNullOrEmpty( this.GetDialNumberText()) && this.GetDialNumberText() != langconf.EntryString(LanguageIdentifiers.DialNumber))
            {
                Log.LogOkLowLevel(logId, "ClearDialFieldTimer_Elapsed - ResetDialnumber");
                ResetDialnumber(true);
            }
        }
        #endregion ClearDialFieldTimer
        /// <summary>
        /// The placeholder is removed from the text before it is passed to the number search, so
        /// text consisting of the placeholder followed by "5" searches for "5". A non-empty number
        /// typed while focused sets the right-click flag, so the next forced reset keeps it.
        /// </summary>
        private void dialnumber_TextChanged(object sender, EventArgs e)
        {
            this.curDialNumber = this.StrippedDialNumber();
			if (Log.EnableExtendedLog)  Log.LogOkLowLevel(logId, "dialnumber_TextChanged. " + this.curDialNumber);
            this.searchAccessor.SearchNumberFromDialField(this.curDialNumber);

            if ( this.dialnumber.Focused && !string.IsNullOrEmpty(this.curDialNumber) )
            {
                this.dialnumberRightMouseClick = true;
            }

            this.RestartClearDialFieldTimer();

        }

        #region Set maximized window on startup
        /// <summary>
        /// Counts polling rounds of loadedTimer. With a 1 s interval and a maximum of 20, login is
        /// awaited for roughly 20 seconds before polling stops.
        /// </summary>
        private int loginTimeCnt = 0;
		private int loginTimeCntMax = 20;
		/// <summary>
		/// When logged in within the limit, the startup queue handling is run on a new thread and
		/// the counter is reset to 0. Otherwise the timer restarts while the counter is below the
		/// maximum, and the counter is incremented either way.
		/// </summary>
		void loadedTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (this.newStateMachine.IsLoggedIn && this.loginTimeCnt < loginTimeCntMax)
			{
				Thread startQueues = new Thread(() => this.ShowAdminsterQueuesOnStartup());
                startQueues.Name = "ShowAdminsterQueuesOnStartup";
				startQueues.Start();
				loginTimeCnt = 0;
			}
			else
			{
                if (this.loginTimeCnt < loginTimeCntMax)
                {
                    loadedTimer.Start();
                }
                loginTimeCnt++;
			}
		}

		/// <summary>
		/// Acts only with Switch_Target and when both ShowAdministerQueueAtStartup and
		/// ConnectAtStartup are true. It re-enters itself on the UI thread. Supervisors are
		/// skipped. Other users get the queue window, and the agent is set active at once if the
		/// window is not visible, or when it is hidden.
		/// </summary>
		private void ShowAdminsterQueuesOnStartup()
		{
			var license = GetArgument<LicenseModuleMapProvider>();
			if (license.HasModule(FeatureModule.Switch_Target))
			{
				if (this.config.Behaviour.ShowAdministerQueueAtStartup.Value == true && config.Behaviour.ConnectAtStartup == true)
				{
					if (this.mainform.InvokeRequired)
					{
						this.mainform.Invoke(new System.Action(this.ShowAdminsterQueuesOnStartup));
					}
					else
					{
						bool showQueuesChecked = userIdentifier.ZydeskUser.ActiveAuthLevel == AuthLevel.Supervisor;
						if(!showQueuesChecked)
						{
							UpdateSubscriptions();

							if(this.GetArgument<SwitchConfig>().Behaviour.ConnectAtStartup)
							{				
								if(this.GetArgument<AdministerQueuesWindow>().IsVisible)
								{
									// Activation waits for the queue window to be hidden;
									// OnClosingAdminQueues performs it.
									this.GetArgument<AdministerQueuesWindow>().HidingAdminQueues += OnClosingAdminQueues;
								}
								else
								{
									this.newStateMachine.SetState(Agent.WorkState.active);
								}
								
							}								
						}
					}				
				}
			}
		}
		
		/// <summary>
		/// Unsubscribes before acting, so later hides of the queue window do not set the agent
		/// active again.
		/// </summary>
		void OnClosingAdminQueues(object sender, EventArgs e) 
		{
			this.GetArgument<AdministerQueuesWindow>().HidingAdminQueues -= OnClosingAdminQueues;
			this.newStateMachine.SetState(Agent.WorkState.active);
		}
		
		/// <summary>
		/// Brings the main window back onto the desktop. The horizontal range spans all screens:
		/// for screens at x = -1920 (width 1920) and x = 0 (width 2560), the range is -1920 to
		/// 2560, and a window at Left 3000 is moved to 0. Vertical position and negative sizes are
		/// checked against the primary screen only. A hidden window is made visible.
		/// </summary>
		bool CheckMainformPosition()
		{
			int maxleft = 0, maxright = 0;
			foreach (Screen scr in Screen.AllScreens)
			{
				if (scr.Bounds.Left < maxleft)
					maxleft = scr.Bounds.Left;
				if (scr.Bounds.Left + scr.Bounds.Width > maxright)
					maxright = scr.Bounds.Left + scr.Bounds.Width;
			}
			// Primary screen bounds serve as the reference for Top, Height and Width.
			Rectangle desktopSize = Screen.PrimaryScreen.Bounds;

			if (this.mainform != null && this.mainform.Location != null && this.mainform.Size != null)
			{
				bool mainformIsModified = false;
				Log.LogOkLowLevel(logId, string.Format("CheckMainformPosition. Mainform: visible = {0}, left = {1}, top = {2}, height = {3}, width = {4}", this.mainform.Visible, this.mainform.Left, this.mainform.Top, this.mainform.Height, this.mainform.Width));
				if (this.mainform.Left < maxleft || this.mainform.Left > maxright)
				{
					this.mainform.Left = 0;
					mainformIsModified = true;
				}
				if (this.mainform.Top < 0 || this.mainform.Top > desktopSize.Height)
				{
					this.mainform.Top = 0;
					mainformIsModified = true;
				}
				if (this.mainform.Height < 0)
				{
					this.mainform.Height = desktopSize.Height;
					mainformIsModified = true;
				}
				if (this.mainform.Width < 0)
				{
					this.mainform.Width = desktopSize.Width;
					mainformIsModified = true;
				}
				if (!this.mainform.Visible)
				{
					this.mainform.Visible = true;
					mainformIsModified = true;
				}
				// Logged as a warning only when at least one correction was applied.
				if (mainformIsModified)
				{
					Log.LogWarningLowLevel(logId, string.Format("CheckMainformPosition. Mainform modified: visible = {0}, left = {1}, top = {2}, height = {3}, width = {4}", this.mainform.Visible, this.mainform.Left, this.mainform.Top, this.mainform.Height, this.mainform.Width));
				}

				return true;
			}
			else
			{
                if (this.mainform == null)
                {
                    Log.LogErrorLowLevel(logId, "mainform_Load. mainform is null!");
                }
                else
                {
                    Log.LogErrorLowLevel(logId, string.Format("mainform_Load. location is null = {0}, size is null = {1}", this.mainform.Location == null, this.mainform.Size == null));
                }
                return false;
			}
		}
		
		/// <summary>
		/// Polling for login starts only when the position check returned true.
		/// </summary>
		private void mainform_Load(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, "mainform_Load");
			if (CheckMainformPosition())
			{
				loadedTimer.Start();
			}
		}
		
		#endregion
		
		/// <summary>
		/// Reapplies shortcuts after configuration changes. For each action whose shortcut text
		/// differs from the configuration, it updates the tooltip and shortcut, recomputes the
		/// button width and rebuilds the strip. All of this is inside one try block, so an
		/// exception stops the remaining updates and is only logged.
		/// </summary>
		private void cToolStripItems_Apply (object sender, EventArgs e)
		{			
			try{
				
				RegisterShortuts();
				
				if(this.transfer != null && this.transfer.KeyShortcut.ToString() != config.Shortcuts.Transfer.ToString())
				{
					this.transfer.UpdateTooltipShortcut( config.Shortcuts.Transfer );
					this.transfer.KeyShortcut = config.Shortcuts.Transfer;
					transferbutton.Width = CalcButtonWidth(Brivevan.Cs.Plugins.Switch.Properties.Resources.image_transfer_disabled,transfer.Text,
					                                       config.Shortcuts.Transfer.ToString(),transferbutton.Font);
					switchtoolstriptransfer.RebuildToolStrip();
				}
				
				if(this.pick != null && this.pick.KeyShortcut.ToString() != config.Shortcuts.Pick.ToString())
				{
					this.pick.UpdateTooltipShortcut( config.Shortcuts.Pick );
					this.pick.KeyShortcut = config.Shortcuts.Pick;
					picktoolstripbutton.Width = CalcButtonWidth(Brivevan.Cs.Plugins.Switch.Properties.Resources.image_pick_disabled,pick.Text,
					                                            config.Shortcuts.Pick.ToString(),picktoolstripbutton.Font);
					switchtoolstrippick.RebuildToolStrip();
				}
				
				// The global pick has no visible button of its own, so only the minimized pick
				// button is refreshed.
				if(this.gpick != null && this.gpick.KeyShortcut.ToString() != config.Shortcuts.GlobalPick.ToString())
				{
					this.gpick.UpdateTooltipShortcut( config.Shortcuts.GlobalPick );
					this.gpick.KeyShortcut = config.Shortcuts.GlobalPick;
					UpdateGlobalPickButton();
				}
				
				if(this.dial != null && this.dial.KeyShortcut.ToString() != config.Shortcuts.Dial.ToString())
				{
					this.dial.UpdateTooltipShortcut( config.Shortcuts.Dial );
					this.dial.KeyShortcut = config.Shortcuts.Dial;
					dialbutton.Width = CalcButtonWidth(Brivevan.Cs.Plugins.Switch.Properties.Resources.image_dial_disabled,dial.Text,
					                                   config.Shortcuts.Dial.ToString(),dialbutton.Font);
					switchtoolstripdial.RebuildToolStrip();
				}
				
				if(this.hold != null && this.hold.KeyShortcut.ToString() != config.Shortcuts.Hold.ToString())
				{
					this.hold.UpdateTooltipShortcut( config.Shortcuts.Hold );
					this.hold.KeyShortcut = config.Shortcuts.Hold;
					holdresumetoolstripbutton.Width = CalcButtonWidth(Brivevan.Cs.Plugins.Switch.Properties.Resources.image_hold_disabled,hold.Text,
					                                                  config.Shortcuts.Hold.ToString(),holdresumetoolstripbutton.Font);
					switchtoolstriphold.RebuildToolStrip();
				}
				
				if(this.camp != null && this.camp.KeyShortcut.ToString() != config.Shortcuts.Camp.ToString())
				{
					this.camp.UpdateTooltipShortcut( config.Shortcuts.Camp );
					this.camp.KeyShortcut = config.Shortcuts.Camp;
					camptoolstripbutton.Width = CalcButtonWidth(Brivevan.Cs.Plugins.Switch.Properties.Resources.image_camp_disabled,camp.Text,
					                                            config.Shortcuts.Camp.ToString(),camptoolstripbutton.Font);
					switchtoolstripcamp.RebuildToolStrip();
				}
				
                // Follow-me also updates when its shortcut is null, and its strip is refreshed
                // even when nothing changed. Its width uses the dial image resource.
                if (this.followmebutton != null)
                {

                    if ((this.followmebutton.KeyShortcut == null) || (this.followmebutton.KeyShortcut.ToString() != config.Shortcuts.FollowMe.ToString()))
                    {
                        this.followmebutton.UpdateTooltipShortcut(config.Shortcuts.FollowMe);
                        this.followmebutton.KeyShortcut = config.Shortcuts.FollowMe;
                        followmeetoolstripbutton.Width = CalcButtonWidth(Brivevan.Cs.Plugins.Switch.Properties.Resources.image_dial_disabled, followmebutton.Text,
                                                                          config.Shortcuts.FollowMe.ToString(), followmeetoolstripbutton.Font);
                    }

                    switchtoolstripfollowme.Refresh();

                }
                else
                {
                    Log.LogOkLowLevel(logId, string.Format("cToolStripItems_Apply. followmebutton = null"));
                }
			
				if(this.park != null && this.park.KeyShortcut.ToString() != config.Shortcuts.Park.ToString())
				{
					this.park.UpdateTooltipShortcut( config.Shortcuts.Park );
					this.park.KeyShortcut = config.Shortcuts.Park;
					parktoolstripbutton.Width = CalcButtonWidth(Brivevan.Cs.Plugins.Switch.Properties.Resources.image_park_disabled,park.Text,
					                                            config.Shortcuts.Park.ToString(),parktoolstripbutton.Font);
					switchtoolstrippark.RebuildToolStrip();
				}

                if (this.withdraw != null && this.withdraw.KeyShortcut.ToString() != config.Shortcuts.Withdraw.ToString())
				{
					this.withdraw.UpdateTooltipShortcut( config.Shortcuts.Withdraw);
					this.withdraw.KeyShortcut = config.Shortcuts.Withdraw;
					withdrawtoolstripbutton.Width = CalcButtonWidth(Brivevan.Cs.Plugins.Switch.Properties.Resources.image_withdraw_disabled1,withdraw.Text,
					                                                config.Shortcuts.Withdraw.ToString(),withdrawtoolstripbutton.Font);
					switchtoolstripwithdraw.RebuildToolStrip();
				}
				
				if(this.end != null && this.end.KeyShortcut.ToString() != config.Shortcuts.End.ToString())
				{
					this.end.UpdateTooltipShortcut( config.Shortcuts.End );
					this.end.KeyShortcut = config.Shortcuts.End;
					endbutton.Width = CalcButtonWidth(Brivevan.Cs.Plugins.Switch.Properties.Resources.image_end_disabled,end.Text,
					                                  config.Shortcuts.End.ToString(),endbutton.Font);
					switchtoolstripend.RebuildToolStrip();
				}
				
				if(this.record != null && this.record.KeyShortcut.ToString() != config.Shortcuts.Record.ToString())
				{
					this.record.UpdateTooltipShortcut( config.Shortcuts.Record );
					this.record.KeyShortcut = config.Shortcuts.Record;
					recordbutton.Width = CalcButtonWidth(Brivevan.Cs.Plugins.Switch.Properties.Resources.image_record_disabled,this.record.Text,
					                                     config.Shortcuts.Record.ToString(),recordbutton.Font);
					switchtoolstriprecord.RebuildToolStrip();
				}
				
				
				// Standby and offline tooltips are refreshed unconditionally. The manage-queues
				// menu shortcut is rewritten afterwards.
				statestandbymenuitemprovider.UpdateTooltipShortcut( config.Shortcuts.SetStatusStandby );
				stateofflinemenuitemprovider.UpdateTooltipShortcut( config.Shortcuts.SetStatusOffline );
				
				UpdateMenuShortcuts();
			}
			catch(Exception ex){
				Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "cToolStripItems_Apply, error when updating shortcuts: " , ex);
			}
		}
		
		/// <summary>
		/// The width is the wider of the label and the shortcut text, plus the image width and 16
		/// px. For example, a 40 px label, a 55 px shortcut and a 24 px image give 55 + 24 + 16 =
		/// 95.
		/// </summary>
		private int CalcButtonWidth(Bitmap image, string buttonText, string shortcutText, Font font)
		{	
			int buttonTextWidth = TextWidth(buttonText,font);
			int shortcutTextWidth = TextWidth(shortcutText,font);
			int width = buttonTextWidth;
			if(buttonTextWidth<shortcutTextWidth)width=shortcutTextWidth;
			return width + image.Width + 16;
		}
		
		/// <summary>
		/// Measures with a 1 × 1 bitmap's Graphics and rounds half up, so 37.6 px becomes 38.
		/// </summary>
		private int TextWidth(string text,Font f)
		{
			Bitmap bm = new Bitmap(1,1);
			Graphics g = Graphics.FromImage(bm);
			SizeF size = g.MeasureString(text,f);
			return (int)(size.Width + 0.5);
		}
		
		/// <summary>
		/// Registers the DTMF, administer-queue, finish and call-history shortcuts. It runs during
		/// Init and again on every configuration apply.
		/// </summary>
		private void RegisterShortuts()
		{
			keyActionProvider.RegisterShortCut(config.Shortcuts.DTMF,
			                                   new ShortcutHandler(this.OnShortcut_DTMF),
			                                   langconf.EntryString( LanguageIdentifiers.Plugins ), langconf.EntryString ( LanguageIdentifiers.DTMFPad, "DTMF pad" ));
			keyActionProvider.RegisterShortCut(config.Shortcuts.AdministerQueue,
			                                   new ShortcutHandler(this.OnShortcut_AdministerQueue),
			                                   langconf.EntryString ( LanguageIdentifiers.AdminnisterQueues, "Adminster Queues" ));
		 	keyActionProvider.RegisterShortCut(config.Shortcuts.Finish,
		                                       	new ShortcutHandler(OnShortcut_Finish),
		                                       	langconf.EntryString( LanguageIdentifiers.Plugins ), langconf.EntryString ( LanguageIdentifiers.FinishCallbackReason, "Finish callback/reason code" ));
			
			keyActionProvider.RegisterShortCut(config.Shortcuts.CallHistory, 
			                                   new ShortcutHandler(this.OnShortcut_CallHistory),
			                                   langconf.EntryString( LanguageIdentifiers.Plugins ), langconf.EntryString ( LanguageIdentifiers.ShortcutCallHistory, "Call History" ));
		}
		
		/// <summary>
		/// Converts the configured administer-queue shortcut to Keys for the menu item. A null
		/// shortcut leaves the item's keys unchanged.
		/// </summary>
		private void UpdateMenuShortcuts()
		{
			if(config.Shortcuts.AdministerQueue != null)
			{
				Keys keys; config.Shortcuts.AdministerQueue.AsKeyValue( out keys );
				managequeuesmenuitem.ShortcutKeys = keys;
			}
		}
		
		void targethandler_TargetChanged(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, "targethandler_TargetChanged - ResetDialnumber");
			ResetDialnumber();
		}

		/// <summary>
		/// Focuses the dial button's strip, schedules the 500 ms dial-field reset, then about a
		/// second later reactivates the active MDI form.
		/// </summary>
		void dial_CheckedChanged(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, "dial_CheckedChanged");
			if(!dialbutton.Owner.Focused)
				dialbutton.Owner.Focus();

			SetResetDialnumberTimer(true);
			
			DeactivateNumberField();
		}

		/// <summary>
		/// Sleeps on a thread-pool thread so the UI stays responsive. Activation is then done on
		/// the UI thread when one is required.
		/// </summary>
		private void DeactivateNumberField()
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(delegate(object state) {
			                                              	Thread.Sleep(1000);
			                                              	if(this.mainform.InvokeRequired) {
			                                              		this.mainform.Invoke((System.Action) delegate {
			                                              		                     	MdiForm.ActiveMdiForm?.Activate();
			                                              		                     });
			                                              	} else {
			                                              		MdiForm.ActiveMdiForm?.Activate();
			                                              	}
			                                              }));
		}
		
		void transfer_CheckedChanged(object sender, EventArgs e)
		{
			SetResetDialnumberTimer(true);
		}

		/// <summary>
		/// If the field holds a real number rather than the placeholder, focus returns to it.
		/// </summary>
		void end_CheckedChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty( this.GetDialNumberText()) && GetDialNumberText() != this.langconf.EntryString(LanguageIdentifiers.DialNumber))
			{
				dialnumber.Focus();
			}
		}

		/// <summary>
		/// Chooses the channel for the notes form: an offering channel first, otherwise the first
		/// active channel that is incoming or a callback, otherwise the accepted callback channel.
		/// With no channel found, nothing is shown. Off-thread calls are posted with BeginInvoke.
		/// </summary>
		void ShowNotesForm()
		{
			if (mainform.InvokeRequired) {
				mainform.BeginInvoke((MethodInvoker)(() => this.ShowNotesForm()));
			} else {
				
				Log.LogOkLowLevel(logId, "Show Notes Form");
				ChannelData channel;
				if(!newStateMachine.HasOfferingChannel(out channel)) {
					channel = newStateMachine.GetActiveChannels().FirstOrDefault(c => !c.IsOutgoing || c.IsCallbackCall);
		            
		            // if still no channel found, determine if its a callback and we have an accepted channel
		            if (channel == null && newStateMachine.HasAcceptedCallback)
		            {
		                channel = newStateMachine.AcceptedCallbackChannel;
		            }
		        }

		        if (channel != null)
                {
				    historyform.Show(channel, this.statUrl);
    				historyform.AlwaysOnTop();
                }
			}
		}
		
		void ShowNotesActiveCallHistoryButtonClicked(object sender, EventArgs e)
		{
			ShowNotesForm();
		}
				
		/// <summary>
		/// Clicks the Available item on the thread that owns its menu.
		/// </summary>
		void PerformClickAvailable()
		{
			Log.LogOkLowLevel(logId, "PerformClickAvailable, shortcut = " + this.config.Shortcuts.SetStatusAvailable.ToString());
			if(this.stateavailablemenuitem.Owner.InvokeRequired)
			{
				this.stateavailablemenuitem.Owner.BeginInvoke((MethodInvoker)(() => this.stateavailablemenuitem.PerformClick()));
			}
			else
			{
				this.stateavailablemenuitem.PerformClick();
			}
		}
		
		/// <summary>
		/// If Available is not checked, clicking it selects it. If it is already checked and
		/// Available and Unavailable share the same shortcut text, Inactive is clicked instead, so
		/// one key toggles between the two. In every other case the click is cancelled.
		/// </summary>
		void stateavailablemenuitemprovider_BeforeClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!this.stateavailablemenuitem.Checked)
			{
				PerformClickAvailable();
			}
			else if(this.stateavailablemenuitem.Checked && this.config.Shortcuts.SetStatusAvailable.ToString() == this.config.Shortcuts.SetStatusUnavailable.ToString())
			{
				PerformClickInactive();
			}
			else
			{			
				e.Cancel = true; 
			}
		}
		
		void PerformClickInactive()
		{
			Log.LogOkLowLevel(logId, "PerformClickInactive, shortcut = " + this.config.Shortcuts.SetStatusUnavailable.ToString());
			if(this.stateinactivemenuitem.Owner.InvokeRequired)
			{
				this.stateinactivemenuitem.Owner.BeginInvoke((MethodInvoker)(() => this.stateinactivemenuitem.PerformClick()));
			}
			else
			{
				this.stateinactivemenuitem.PerformClick();
			}
		}
		
		/// <summary>
		/// Mirror of the Available handler: the same shared-shortcut rule toggles back to
		/// Available, and otherwise an already-checked Inactive cancels the click.
		/// </summary>
		void stateinactivemenuitemprovider_BeforeClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!this.stateinactivemenuitem.Checked)
			{
				PerformClickInactive();
			}
			else if(this.stateinactivemenuitem.Checked && this.config.Shortcuts.SetStatusAvailable.ToString() == this.config.Shortcuts.SetStatusUnavailable.ToString())
			{
				PerformClickAvailable();
			}
			else
			{			
				e.Cancel = true; 
			}
						
		}

		/// <summary>
		/// Always cancels the provider's own click and performs a menu item click instead,
		/// marshalled to the menu's thread.
		/// </summary>
		void statestandbymenuitemprovider_BeforeClick(object sender, CancelEventArgs e)
		{
			e.Cancel = true;

			if(this.statestandbymenuitem.Owner.InvokeRequired)
			{
				this.statestandbymenuitem.Owner.BeginInvoke((MethodInvoker)(() => this.statestandbymenuitem.PerformClick()));
			}
			else
			{
				this.statestandbymenuitem.PerformClick();
			}
		}
		
		/// <summary>
		/// Same pattern as standby: the provider click is cancelled and the logged-off item is
		/// clicked.
		/// </summary>
		void stateofflinemenuitemprovider_BeforeClick(object sender, CancelEventArgs e)
		{
			e.Cancel = true; 
			
			if(this.stateloggedoffmenuitem.Owner.InvokeRequired)
			{
				this.stateloggedoffmenuitem.Owner.BeginInvoke((MethodInvoker)(() => this.stateloggedoffmenuitem.PerformClick()));
			}
			else
			{
				this.stateloggedoffmenuitem.PerformClick();
			}
		}

		#region TextBox Leave/GotFocus/KeyDown
		/// <summary>
		/// While the dial field has focus, digits 0 to 9 are not redirected to the search box. All
		/// other characters are handled as the box decides.
		/// </summary>
		void SoundexInputBox_BeforeRedirect (AutoCompleteTextBox.CancelArg e)
		{
			if(this.dialnumber.Focused)
			{
				switch(e.Char)
				{
					case '0':case '1':case '2':case '3':case '4':
					case '5':case '6':case '7':case '8':case '9':
						e.CancelRedirect();						
						break;
				}
			}
		}
		#endregion

        #region Layouting
        /// <summary>
        /// Callbacks passed to ToolstripLayout, so saved layouts show or hide strips through the
        /// main form.
        /// </summary>
        private void HideToolStrip (CustomizableToolStrip toolstrip)
		{
			mainform.HideToolStrip(toolstrip);
		}
		
		private void ShowToolStrip (CustomizableToolStrip toolstrip)
		{
			mainform.ShowToolStrip(toolstrip);
		}
		
		/// <summary>
		/// The main form is cast to MdiMainForm to reach the panels' auto-scroll setting.
		/// </summary>
		private void SetToolStripContainerAutoScroll (bool enabled)
		{
			((MdiMainForm)mainform).ToolStripPanelsAutoScroll = enabled;
		}
		#endregion
		
		/// <summary>
		/// Reapplies the one-way numpad routing between the dial field and the search box when the
		/// setting changes.
		/// </summary>
		private void KeyboardDirectNumpad_ValueChanged(object sender, EventArgs e)
		{
			dialnumber.NumpadRedirectEnabled = config.Behaviour.KeyboardDirectNumpad.Value;
			search.SoundexInputBox.RedirectNumpad = !config.Behaviour.KeyboardDirectNumpad.Value;
		}

		/// <summary>
		/// Closes a pending unavailable message box with an Abort result and drops the reference,
		/// so a second call does nothing.
		/// </summary>
		private void HideUnavailable()
		{	
			if(unavailableMessageBox != null)
			{
				unavailableMessageBox.DialogResult = DialogResult.Abort;
				unavailableMessageBox.Close();
				unavailableMessageBox = null;
			}
		}

		/// <summary>
		/// Runs two seconds after a pick or dial. It does nothing when no Record action was built.
		/// </summary>
		void delayStartRecord_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (record != null)
			{
				record.StartRecording();
			}
		}

		#region PickButton Funktionality
	
		/// <summary>
		/// Restores the main form and activates it if it is inactive, posting itself to the UI
		/// thread when needed. It then resets the dial field without forcing and, when
		/// always-record is on, starts the two-second recording delay.
		/// </summary>
		void gpick_Clicked(object sender, EventArgs e)
		{
			if (mainform.InvokeRequired)
			{
				mainform.BeginInvoke(new EventHandler(this.gpick_Clicked), new object[] { sender, e });
			}
			else
			{
				mainform.Restore();
				if (!mainform.IsActive)
				{
					mainform.BeginShowAndActivate();
				}
			}

			Log.LogOkLowLevel(logId, "gpick_Clicked - ResetDialnumber");
			ResetDialnumber();
			
			if (record != null)
			{		
				if (record.CallRecordingAlways)
				{
					delayStartRecord.Start();
				}
			}
		}

		/// <summary>
		/// Same steps as the global pick handler, for the pick button on the main tool strip.
		/// </summary>
		void pick_Clicked (object sender, EventArgs e)
		{	
			if (mainform.InvokeRequired)
			{
				mainform.BeginInvoke(new EventHandler(this.pick_Clicked), new object[] { sender, e });
			}
			else
			{
				mainform.Restore();
				if (!mainform.IsActive)
				{
					mainform.BeginShowAndActivate();
				}
			}

			Log.LogOkLowLevel(logId, "pick_Clicked - ResetDialnumber");
			ResetDialnumber();

			if (record != null)
			{		
				if (record.CallRecordingAlways)
				{
					delayStartRecord.Start();
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Hover highlight: gamma 0.7 applied to the enabled icon. A disabled button keeps its
		/// disabled image.
		/// </summary>
		private void dtmf_MouseEnter(object sender, EventArgs e)
		{
			if (dtmf.Enabled)
			{
				dtmf.BackgroundImage = dtmfIcon.AddGamma(0.7).Bitmap;
			}
		}
		
		private void dtmf_MouseLeave(object sender, EventArgs e)
		{
			if (dtmf.Enabled)
			{
				dtmf.BackgroundImage = dtmfIcon.Bitmap;
			}
		}
		
		private void dtmfpopup_DigitClicked(object sender, DTMFPopup.DTMFEventArgs e)
		{
			newStateMachine.SendDtmf(e.Digits);
		}
		
		/// <summary>
		/// Toggles the DTMF popup. It opens just beside the owning strip and is moved back inside
		/// the screen's working area: with a working area bottom of 1040, a popup height of 200 and
		/// an initial bottom of 1100, Top becomes 840. The popup takes over the owning form's
		/// TopMost flag.
		/// </summary>
		private void dtmf_Click(object sender, EventArgs e)
		{
			if (dtmfpopup.Visible)
			{
				dtmfpopup.Hide();
			}
			else
			{
				dtmfpopup.Location = dtmf.Owner.PointToScreen(new Point(dtmf.Owner.Left + 5, dtmf.Owner.Top));
				
				// check screen border
				var scrnarr = Screen.FromControl(dtmf.Owner).WorkingArea;
				
				if (dtmfpopup.Bottom > scrnarr.Bottom)
				{
					dtmfpopup.Top = scrnarr.Bottom - dtmfpopup.Height;
				}
				
				if (dtmfpopup.Right > scrnarr.Right)
				{
					dtmfpopup.Left = scrnarr.Right - dtmfpopup.Width;
				}

				dtmfpopup.TopMost = dtmf.Owner.FindForm().TopMost;
				dtmfpopup.Show();
			}
		}
		
		/// <summary>
		/// Shortcut handlers return true when they handled the key. This one acts only while an MDI
		/// form is active.
		/// </summary>
		private bool OnShortcut_DTMF(object sender, EventArgs e)
		{
			if(MdiForm.HasActiveForm)
			{
				dtmf_Click(sender, e);
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Runs the manage-queues action on a new named thread. CheckManageQueueItem marshals its
		/// own menu change.
		/// </summary>
		private bool OnShortcut_AdministerQueue(object sender, EventArgs e)
		{
			if(MdiForm.HasActiveForm)
			{
				Thread ClickManage = new Thread(()=> this.ModeManageQueuesClicked(sender, e));
                ClickManage.Name = "ModeManageQueuesClicked";
				ClickManage.Start();
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Opens the call history window only while an MDI form is active. It does nothing if that
		/// component is not available.
		/// </summary>
		bool OnShortcut_CallHistory (object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, string.Format("OnShortcut_CallHistory, HasActiveForm = {0}",MdiForm.HasActiveForm));
			if ( MdiForm.HasActiveForm == false) return false;
			this.GetArgument<CallHistoryWindow>()?.Show();
			return true;
		}
		
		/// <summary>
		/// Handled only when reason codes are required. The result then comes from
		/// FinishCallbackReasonCodes.
		/// </summary>
		private bool OnShortcut_Finish(object sender, EventArgs e)
		{
			if(newStateMachine.RequireReasonCodes)
			{
				return newStateMachine.FinishCallbackReasonCodes();
			}
			
			return false;
		}
		
		/// <summary>
		/// Forwards the minimized switch's pick button to the global pick action.
		/// </summary>
		void PickButton_Click (object sender, EventArgs e)
		{
			gpick.Click();
		}
		
		void gpick_EnabledChanged (object sender, EventArgs e)
		{
			UpdateGlobalPickButton();
		}
		
		#region Other
		private ClearDelegate clearhandler;

		/// <summary>
		/// Re-posts itself to the search control's thread through the cached clearhandler before
		/// clearing.
		/// </summary>
		void ClearSearch()
		{
			if (search.InvokeRequired) {
				search.BeginInvoke(this.clearhandler);
			} else {
				this.search.ClearSearch();
				Log.LogOkLowLevel(logId, "ClearSearch: Search field cleared");
			}
		}

		private UpdateDelegate updatehandler;

		/// <summary>
		/// Mirrors the hidden global-pick button onto the minimized pick button. The size gains 4
		/// px in width and 3 px in height, so 60 × 40 becomes 64 × 43. The text is blanked so only
		/// the image shows.
		/// </summary>
		void UpdateGlobalPickButton()
		{
			if (switchminimized.InvokeRequired)
			{
				switchminimized.BeginInvoke(this.updatehandler);
			}
			else
			{
				switchminimized.PickButton.Enabled = gpick.Enabled;
				switchminimized.PickButton.Size = new Size((gpicktoolstripbutton.Width) + 4, (gpicktoolstripbutton.Height) + 3);
				switchminimized.PickButton.BackgroundImage = gpicktoolstripbutton.BaseBackgroundImage;
				switchminimized.PickButton.BackgroundImageLayout = gpicktoolstripbutton.BackgroundImageLayout;
				switchminimized.PickButton.Text = "";
			}
		}
		#endregion
		
		/// <summary>
		/// Unchecks the provider and requests the active work state. The final check mark comes
		/// from SetWorkStateUi when the WorkState change arrives.
		/// </summary>
		private void StateAvailableClicked(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, "StateAvailableClicked");

			bool isLoggedIn = newStateMachine.IsLoggedIn;

			stateavailablemenuitemprovider.Checked = false;
			
			newStateMachine.SetState(Agent.WorkState.active);
		}
		
		/// <summary>
		/// The standby check mark is preset from the current state before standby is requested.
		/// </summary>
		private void StateStandbyClicked(object sender, EventArgs e)
		{
			if(newStateMachine.WorkState != Agent.WorkState.standby)
			{
				statestandbymenuitemprovider.Checked = false;
			}
			else
			{
				statestandbymenuitemprovider.Checked = true;
			}

			bool isLoggedIn = newStateMachine.IsLoggedIn;
			newStateMachine.SetState(Agent.WorkState.standby);
		}
		
		/// <summary>
		/// If already inactive or Available, inactive is reasserted without validation. Otherwise
		/// inactive is requested only if UnsubscribeQueuesValidation returns true; if it returns
		/// false, the state is left unchanged.
		/// </summary>
		private void StateInactiveClicked(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, "StateInactiveClicked");
			
			bool isLoggedIn = newStateMachine.IsLoggedIn;

			stateinactivemenuitemprovider.Checked = false;
			
			if(this.newStateMachine.WorkState == Agent.WorkState.inactive || this.newStateMachine.WorkState == Agent.WorkState.Available)
			{
				stateinactivemenuitemprovider.Checked = true;
				newStateMachine.SetState(Agent.WorkState.inactive);
				return;
			}
			
			if (this.newStateMachine.UnsubscribeQueuesValidation ())
			{
				newStateMachine.SetState(Agent.WorkState.inactive);
			}
		}
		
		/// <summary>
		/// Unchecks the provider and logs the agent out of the state machine.
		/// </summary>
		private void StateLoggedOffClicked(object sender, EventArgs e)
		{
			stateofflinemenuitemprovider.Checked = false;

			newStateMachine.Logout();
		}
		
		/// <summary>
		/// Switching to manual also switches off the automatic ringtone and raises the ringtone
		/// change.
		/// </summary>
		private void ManualModeClicked(object sender, EventArgs e)
		{
			automaticMode.Checked = false;
			this.newStateMachine.SetDistributionMode(Agent.DistributionMode.manual);
			this.audioconfig.UseAutomaticRingtone = false;
			this.audioconfig.OnRingtoneChanged(this, EventArgs.Empty);
		}
		
		/// <summary>
		/// Switching to automatic also switches on the automatic ringtone and raises the ringtone
		/// change.
		/// </summary>
		private void AutomaticModeClicked(object sender, EventArgs e)
		{
			manualMode.Checked = false;
			this.newStateMachine.SetDistributionMode(Agent.DistributionMode.automatic);
			this.audioconfig.UseAutomaticRingtone = true;
			this.audioconfig.OnRingtoneChanged(this, EventArgs.Empty);
		}
		
		/// <summary>
		/// Opens the queue window and clears the menu item's check mark.
		/// </summary>
		private void ModeManageQueuesClicked(object sender, EventArgs e)
		{
			UpdateSubscriptions();
			CheckManageQueueItem (false);
		}
		
		private void CheckManageQueueItem (bool check)
		{
			if (this.managequeuesmenuitem.Owner.InvokeRequired) {
				this.managequeuesmenuitem.Owner.BeginInvoke ((MethodInvoker)(() => this.CheckManageQueueItem (check)));
			} else {
				this.managequeuesmenuitem.Checked = check;
			}
		}
		
		/// <summary>
		/// Does nothing before the menu item exists, so it is safe to call during Init.
		/// </summary>
		private void SetEnableManageQueueItem(bool enable)
		{
			if ( this.managequeuesmenuitem != null) 
				EnableManageQueueItem(enable);
		}
		
		/// <summary>
		/// Also skips when the item has no owner yet. Otherwise the change is posted to the owner's
		/// thread.
		/// </summary>
		private void EnableManageQueueItem(bool enable)
		{			
			if (this.managequeuesmenuitem != null && this.managequeuesmenuitem.Owner!=null) {
				if (this.managequeuesmenuitem.Owner.InvokeRequired) {
					this.managequeuesmenuitem.Owner.BeginInvoke ((MethodInvoker)(() => this.EnableManageQueueItem (enable)));
				} else {
					this.managequeuesmenuitem.Enabled = enable;
				}
			}
		}
		
		/// <summary>
		/// Shows the queue window when that component is available.
		/// </summary>
		private void UpdateSubscriptions()
		{
			this.GetArgument<AdministerQueuesWindow>()?.Show();
		}
		
		#region DialField Zeugs
		/// <summary>
		/// Removes the Enter-to-dial hooks. If focus was held for more than 50 ms, the 500 ms reset
		/// is scheduled. A shorter focus, such as one lost 30 ms after being gained, instead writes
		/// back the number saved at focus time.
		/// </summary>
		void dialnumber_LostFocus(object sender, EventArgs e)
		{
			Log.LogOkLowLevel(logId, "dialnumber_LostFocus. curDialNumber = " + this.curDialNumber);

			KeyActionProvider.CancelKeyEvent -= Dial_KeyActionProvider_CancelKeyEvent;
			Keyboard.KeyDown -= Dial_Keyboard_KeyDown;

			if ((DateTime.Now - gotFocusTime) > TimeSpan.FromMilliseconds(50))
			{
				this.SetResetDialnumberTimer(true);
			}
			else
			{
				this.SetDialNumberText(curDialNumber);
			}
		}

		/// <summary>
		/// Stops the reset timer, then force-resets the dial field.
		/// </summary>
		void dialnumber_timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			Log.LogOkLowLevel(logId, "dialnumber_timer_Elapsed - ResetDialnumber");
			this.SetResetDialnumberTimer(false);
			this.ResetDialnumber(true);
		}

		DateTime gotFocusTime = DateTime.MinValue;
		/// <summary>
		/// Clears the grid selection, saves the stripped number for a quick focus loss and clears
		/// the placeholder. gotFocusTime is written last, so it marks the end of this setup.
		/// </summary>
		void dialnumber_GotFocus(object sender, EventArgs e)
		{
            Log.LogOkLowLevel(logId, "dialnumber_GotFocus");
            gantt.Grid.UnselectAll();

			this.curDialNumber = this.StrippedDialNumber();
			this.HandleGotFocus();
            gotFocusTime = DateTime.Now;

        }

		/// <summary>
		/// A right click sets the flag that lets the typed number survive the next reset.
		/// </summary>
		void dialnumber_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				this.dialnumberRightMouseClick = true;
			}
		}

		#region ResetDialnumberTimer

		/// <summary>
		/// Stop and optional Start together restart the full 500 ms interval.
		/// </summary>
		void SetResetDialnumberTimer(Boolean start)
		{
			dialnumber_timer.Stop();
			if (start) dialnumber_timer.Start();
		}

		/// <summary>
		/// Thin wrapper. Forced resets may write the placeholder, while non-forced ones can only
		/// clear the right-click flag (see HandleLostFocus).
		/// </summary>
		void ResetDialnumber(Boolean forced = false)
		{
			Log.LogOkLowLevel(logId, string.Format("ResetDialnumber. forced = {0}", forced));
			this.HandleLostFocus(forced);
		}

		#endregion

		/// <summary>
		/// Does nothing without a text box. Off-thread calls are queued with BeginInvoke, so the
		/// write happens later on the UI thread.
		/// </summary>
		private void SetDialNumberText(String txt)
		{
			if (this.dialnumber.TextBox == null) { return; }
			if (this.dialnumber.TextBox.InvokeRequired) {
				this.dialnumber.TextBox.BeginInvoke(new TextboxSetTextDelegate(this.SetDialNumberText), new object[] { txt });
			} else {
				Log.LogOkLowLevel(logId, "SetDialNumberText, text = " + txt);

				this.dialnumber.TextBox.Text = txt;
			}
		}

		/// <summary>
		/// Removes every occurrence of the placeholder. A field showing only the placeholder gives
		/// an empty string.
		/// </summary>
		private String StrippedDialNumber()
		{
			return this.GetDialNumberText().Replace(langconf.EntryString(LanguageIdentifiers.DialNumber), "");
		}

		/// <summary>
		/// Reads synchronously, using Invoke when off the UI thread. A missing text box or any
		/// exception gives an empty string, so callers treat failures as an empty field.
		/// </summary>
		private String GetDialNumberText()
 		{
			try
			{
				if (this.dialnumber.TextBox == null)
				{
					return "";
				}

				if (this.dialnumber.TextBox.InvokeRequired)
				{
					return (String)this.dialnumber.TextBox.Invoke((Func<string>)(() => this.dialnumber.TextBox.Text));
				}
				else
				{
					var txt = this.dialnumber.TextBox.Text;
					Log.LogOkLowLevel(logId, "SetDialNumberText, text = " + txt);
					return txt;
				}
			}
			catch (Exception e)
			{
				Log.LogExceptionLowLevel(logId, "GetDialNumberText error: ", e);
				return "";
			}
		}

		/// <summary>
		/// The reset timer is stopped before marshalling, so a pending reset cannot clear text the
		/// user just started editing. The Enter hooks are removed before being added, so repeated
		/// focus gains do not subscribe them twice. A field showing the placeholder is emptied, and
		/// the text is set to black.
		/// </summary>
		void HandleGotFocus(Boolean forced = false)
		{
			dialnumber_timer.Stop();

			if (this.dialnumber.TextBox.InvokeRequired) {
				this.dialnumber.TextBox.BeginInvoke(new TextboxHandler(this.HandleGotFocus), forced);
				return;
			}

			if (this.dialnumber.Focused) {
				Log.LogOkLowLevel(logId, string.Format("HandleGotFocus, text = {0}, UseEnterAndDial = {1}", this.dialnumber.TextBox.Text, this.config.Behaviour.UseEnterAndDial));
				if (this.config.Behaviour.UseEnterAndDial)
				{
					KeyActionProvider.CancelKeyEvent -= Dial_KeyActionProvider_CancelKeyEvent;
					KeyActionProvider.CancelKeyEvent += Dial_KeyActionProvider_CancelKeyEvent;

					Keyboard.KeyDown -= Dial_Keyboard_KeyDown;
					Keyboard.KeyDown += Dial_Keyboard_KeyDown;
				}

				if (this.dialnumber.TextBox.Text == langconf.EntryString(LanguageIdentifiers.DialNumber))
				{
					dialnumber.SafeClearTextBox(true);
				}

				dialnumber.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// A non-forced call returns early when the field is empty or dialling is possible, and
		/// also when the right-click flag is set and real, non-grey text is present. After
		/// marshalling, a forced call without the flag writes the grey placeholder. Any call with
		/// the flag set only clears it, so forced = true with the flag set keeps the text once.
		/// Nothing happens while the field is still focused and the call is not forced.
		/// </summary>
		void HandleLostFocus(Boolean forced = false)
		{
			if (!forced
			    && (string.IsNullOrEmpty(GetDialNumberText())
			        || newStateMachine.CanDial))
			{
				Log.LogOkLowLevel(logId, string.Format("HandleLostFocus, dialnumber = {0}, CanDial = {1}", GetDialNumberText(), newStateMachine.CanDial));
				return;
			}

			if (!forced
			    && dialnumberRightMouseClick
			    && !string.IsNullOrEmpty(GetDialNumberText())
			    && dialnumber.ForeColor != Color.LightGray
			    && GetDialNumberText().Length > 0)
			{
				Log.LogOkLowLevel(logId, string.Format("HandleLostFocus, dialnumber = {0}, dialnumberRightMouseClick = {1}", GetDialNumberText(), dialnumberRightMouseClick));
				return;
			}

			if (this.dialnumber.TextBox.InvokeRequired) {
				this.dialnumber.TextBox.BeginInvoke(new TextboxHandler(this.HandleLostFocus), forced);
				return;
			}

			Log.LogOkLowLevel(logId, string.Format("HandleLostFocus, Focused = {0}, forced = {1}, dialnumberRightMouseClick = {2}", this.dialnumber.Focused, forced, this.dialnumberRightMouseClick));
			if (!dialnumber.Focused || forced) {
				if (!this.dialnumberRightMouseClick && forced) {
					dialnumber.ForeColor = Color.LightGray;
					this.dialnumber.TextBox.Text = langconf.EntryString(LanguageIdentifiers.DialNumber);
					Log.LogOkLowLevel(logId, string.Format("HandleLostFocus, text = {0}", GetDialNumberText()));
				}
				else if(this.dialnumberRightMouseClick) {
					this.dialnumberRightMouseClick = false;
				}
				return;
			}
			else {
				if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("HandleLostFocus, still focused"));
			}
		}

		#endregion

		/// <summary>
		/// On Enter with dialling possible, the dial action enabled and an MDI form active, it
		/// dials unless the transfer shortcut is also Return or Enter and a call is talking. In
		/// that case, without dial-field search it focuses the transfer button when an unattended
		/// transfer is possible; with dial-field search it only logs the conflict. The recording
		/// delay starts in every branch.
		/// </summary>
		private void Dial_Keyboard_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
			{
                Log.LogOkLowLevel(logId, string.Format("Dial_Keyboard_KeyDown. Enter key pressed. Transfer Shortcut = {0}. Has Call talking = {1}. Search on dialfield =  {2}",this.transfer.KeyShortcut, newStateMachine.HasCallTalking, searchConfig.NumberLookup.SearchOnDialField));
				if (this.newStateMachine.CanDial && this.dial.Enabled && MdiForm.HasActiveForm) {
					if (!(this.transfer.KeyShortcut.ToString() == System.Windows.Input.Key.Return.ToString() || this.transfer.KeyShortcut.ToString() == System.Windows.Input.Key.Enter.ToString()) || this.newStateMachine.HasCallTalking == false)
					{
						this.BeginDial();
					}
					else
					{
                        if (!searchConfig.NumberLookup.SearchOnDialField)
                        {
                            if (this.newStateMachine.CanTransferUnattended)
                            {
                                FocusTransferButton();
                            }
                        }
                        else
                        {
                            Log.LogWarningLowLevel(logId, "Dial_Keyboard_KeyDown. Enter key pressed. Dial not called. Shortcut command conflict between Dial and Transfer");						
						}
					}
					if(this.record != null)
					{				
						if(this.record.CallRecordingAlways)
						{
							delayStartRecord.Start();
						}
					}
				}
			}
		}

        /// <summary>
        /// Focuses the transfer button's strip on its own thread. Exceptions are logged, not
        /// rethrown.
        /// </summary>
        private void FocusTransferButton()
        {
            try
            {
                if (this.transferbutton != null && this.transferbutton.Owner != null)
                {
                    if (this.transferbutton.Owner.InvokeRequired)
                    {
                        this.transferbutton.Owner.BeginInvoke((MethodInvoker)(() => this.FocusTransferButton()));
                    }
                    else
                    {
                        Log.LogOkLowLevel(logId, "transferbutton. Focus transferbutton");
                        this.transferbutton.Owner.Focus();
                    }
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, "BeginDial: Failed", e);
            }
        }
        /// <summary>
        /// Marks the dial field to process the key, clicks the dial button and keeps focus on its
        /// strip, marshalling to the strip's thread first. Exceptions are logged and swallowed.
        /// </summary>
        private void BeginDial ()
		{
			try
			{
                if (this.dialbutton != null && this.dialbutton.Owner != null)
                {
                    if (this.dialbutton.Owner.InvokeRequired)
                    {
                        this.dialbutton.Owner.BeginInvoke((MethodInvoker)(() => this.BeginDial()));
                    }
                    else
                    {
                        Log.LogOkLowLevel(logId, "BeginDial. Click Dialbutton");
                        this.dialnumber.ProcessKey = true;
                        this.dialbutton.PerformClick();
                        this.dialbutton.Owner.Focus();
                    }
                }
			}
			catch (Exception e)
			{
                Log.LogExceptionLowLevel(logId, "BeginDial: Failed", e);
            }
		}

		/// <summary>
		/// Hooked only while the dial field has focus and Enter-and-dial is on. A key sequence
		/// consisting of a single Return is cancelled, so no global shortcut consumes the Enter
		/// that should dial.
		/// </summary>
		private void Dial_KeyActionProvider_CancelKeyEvent (object sender, KeyActionProvider.CancelKeyActionEventArgs e)
		{
			if ( e.KeyCollection.TrimmedArray.Length == 1 )
			{
				switch ( e.KeyCollection.TrimmedArray[0].Args.KeyData )
				{
					case Keys.Return:
							e.Cancel = true;
							break;
				}
			}
		}

        /// <summary>
        /// Layout handler that carries a fixed toolbar position for ordering the switch strips.
        /// </summary>
        private class SwitchToolStripItemLayoutHandler : ToolStripItemLayoutHandler
		{
			int position;
			
			public SwitchToolStripItemLayoutHandler (ToolStripItemProvider itemProvider, LayoutFamily layoutFamily,
				string layoutIdentifier, int position) : base (itemProvider, layoutFamily, layoutIdentifier)
			{
				this.position = position;
			}
			
			/// <summary>
			/// Two switch handlers compare by position. Other handlers of the same layout family
			/// compare by the hash codes of their types. Handlers of different families are ordered
			/// by family.
			/// </summary>
			public override int CompareTo (ILayoutItem item)
			{
				if (item is SwitchToolStripItemLayoutHandler) {
					SwitchToolStripItemLayoutHandler sitem = item as SwitchToolStripItemLayoutHandler;
					return this.position.CompareTo (sitem.position);
				} else if (this.LayoutFamily.Equals (item.LayoutFamily)) {
					return this.GetType ().GetHashCode ().CompareTo (item.GetType ().GetHashCode ());
				}
				return this.LayoutFamily.CompareTo (item.LayoutFamily);
			}
			
			/// <summary>
			/// After the base resets its defaults, Update applies them to the tool strip item.
			/// </summary>
			public override void SetDefaultValues ()
			{
				base.SetDefaultValues ();
				this.Update ();
			}
		}

        string IMsgs.DialNumberFieldNotANumber
        {
            get
            {
                return "";
            }
        }
    }
}
