/*
 * Keeps the switch client's lookup maps and state fields, and connects the state machine's events
 * to handlers that recompute visible queue links, send notifications and run one-shot timers. Work
 * posted through AddToEventQueue is gathered for 250 ms, duplicates are removed, and the rest runs
 * in instance order. The manual-idle timer moves an idle user in request mode to Unavailable when
 * queued calls stay visible too long. That step arms the unavailable timer, which later either
 * returns the user to Idle or logs them off. Backup-receptionist handlers funnel changes into a
 * 300 ms debounce timer.
 */
using System;
using Brivevan.Cs.Lib.Data.Drawing;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sound;
using Brivevan.Cs.Lib.Data.Device;
using System.Collections;
using System.Collections.Generic;
using Brivevan.Cs.Mod.Operator;
using System.Threading;
using Brivevan.Cs.Mod.Switch;
using Network = System.Net;
using Brivevan.Cs.Lib.Net;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Switch.Media;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.Switch.Report;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Switch.Report.UserCallCounters;
using System.Collections.Concurrent;
using System.Linq;
using Brivevan.Cs.Lib.Windows.Forms;
using Zap = Brivevan.Cs.Mod.Operator.RawController;


namespace Brivevan.Cs.Mod.Switch {
	public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider {
		private bool _switchusersreceived = false;
		private bool _switchchannelsreceived = false;
		private bool _switchqueuesreceived = false;
		private bool _Hascallrecording = false;

		private Zap.ClientType m_clienttype = Zap.ClientType.Receptionist;
		private bool isAdministrator = false;

		public bool WaitingForFreeSeating { get; set; } = false;
		private object _reconnectlock = new object();
		private int _reconnectcounter = 0;

		/// <summary>
		/// Accepts every channel, for use wherever a SwitchChannel filter is required but nothing
		/// should be excluded.
		/// </summary>
		System.Predicate<SwitchChannel> truepredicate = (c => true);
		List<ITargetDeviceHandler> targetdevicehandlers = new List<ITargetDeviceHandler>();
		bool connectedToServer = false;
		bool multiLogin = false;
		bool continueLogin = true;
		int idlestatedelay = 10;
		bool disableInactiveDialog = false;
		bool disableLastQueueDialog = false;

		bool m_isServiceCenter = false;
		bool m_isContactCenter = false;
		bool m_iscontactcenteragent = false;
		SwitchUserWorkState m_admininactivetype = SwitchUserWorkState.Inactive;

		int m_maxchatsonidle = 6;
		int m_maxchatsonbusy = 6;

		bool inSupervisorMode = false;

		private List<StateAction> m_stateactions = new List<StateAction>();

		/// <summary>
		/// These maps are ConcurrentDictionary instances, so single operations on them need no
		/// external lock even when timer callbacks and event handlers run on different threads.
		/// </summary>
		private ConcurrentDictionary<string, SwitchUser> m_switchusers = new ConcurrentDictionary<string, SwitchUser>();
		private ConcurrentDictionary<string, SwitchQueue> m_switchqueues = new ConcurrentDictionary<string, SwitchQueue>();
		private ConcurrentDictionary<string, SwitchChannel> m_switchchannels = new ConcurrentDictionary<string, SwitchChannel>();
		private ConcurrentDictionary<string, SwitchChannelUserLink> m_switchchanneluserlinks = new ConcurrentDictionary<string, SwitchChannelUserLink>();
		private ConcurrentDictionary<string, SwitchChannelQueueLink> m_switchchannelqueuelinks = new ConcurrentDictionary<string, SwitchChannelQueueLink>();

		/// <summary>
		/// Holds the same subscription objects indexed both ways: by int key then string key, and
		/// by string key then int key. Any add or remove must touch both maps to keep them
		/// consistent.
		/// </summary>
		private Dictionary<int, Dictionary<string, ISwitchQueueUserClientSubscription>> m_switchusersubscriptions = new Dictionary<int, Dictionary<string, ISwitchQueueUserClientSubscription>>();
		private Dictionary<string, Dictionary<int, ISwitchQueueUserClientSubscription>> m_switchqueuesubscriptions = new Dictionary<string, Dictionary<int, ISwitchQueueUserClientSubscription>>();
		private ConcurrentDictionary<string, ChannelCallBackState> m_switchchannel_accept_map = new ConcurrentDictionary<string, ChannelCallBackState>();
		private ConcurrentDictionary<string, ChannelChatState> m_chat_accept_map = new ConcurrentDictionary<string, ChannelChatState>();
		private ConcurrentDictionary<string, ChannelMailState> m_mail_accept_map = new ConcurrentDictionary<string, ChannelMailState>();
		private ConcurrentDictionary<string, ChannelSocialState> m_social_accept_map = new ConcurrentDictionary<string, ChannelSocialState>();

		private ConcurrentDictionary<string, SwitchChannel> m_chat_accept_map_channels = new ConcurrentDictionary<string, SwitchChannel>();
		private List<ISwitchUserStateProvider> m_stateproviders = new List<ISwitchUserStateProvider>();
		private SwitchMailState switchusersteprovider_MailState = SwitchMailState.Unknown;
		private SwitchChatState switchusersteprovider_ChatState = SwitchChatState.Unknown;
		private SwitchUserState switchuserstateprovider_State = SwitchUserState.Idle;
		private string switchuserstateprovider_statechangedreason = "";

		/// <summary>
		/// Replaced as a whole by UpdateVisibleQueueLinks, never changed in place. It starts as an
		/// empty array rather than null, so Length checks work before the first update.
		/// </summary>
		private SwitchChannelQueueLink[] visualizedqueuelinks = new SwitchChannelQueueLink[0]; //all links visible to user



		private string m_ownuserid = EmptyUserId;
		private bool requestmodedisabled = false;
		private bool showingQueuesDialog = false;

		private object setstatelocker = new object();

		List<SwitchChannelQueueLink> lastvisualizedlist = new List<SwitchChannelQueueLink>();

		private SingleMethodConstruct notification_SendNotification_construct = new SingleMethodConstruct();

		bool maxLicenceReached = false;
		int lastzapuserid = 0;
		string lastIP = "";

		private SingleMethodConstruct _beginconnectsmc = new SingleMethodConstruct();
		private List<string> _pendingqueuesubscriptions = new List<string>();
		private DateTime _pendingqueuesubscriptionsUpdated = DateTime.UtcNow;
		private HashSet<string> _pendingqueueunsubscriptions = new HashSet<string>();
		private CloseAction switchcloseaction = CloseAction.Unknown;
		private bool recordingDone = false;
		private DateTime lastend = DateTime.Now;
		private int lastzapuserId = -1;
		private DateTime lastpick = DateTime.Now;
		private SingleMethodConstruct singleDtmfConstruct = new SingleMethodConstruct();
		private SwitchUserState lastFedaratedState = SwitchUserState.Unknown;
		private ITargetDeviceHandler _currentdevicehandler = new EmptyTargetDeviceHandler();
		/// <summary>
		/// Starts at DateTime.MinValue, so any comparison against the one-second
		/// Toggle_allowedrepeat window finds the last hit long past.
		/// </summary>
		private DateTime Toggle_lasthit = DateTime.MinValue;
		private TimeSpan Toggle_allowedrepeat = new TimeSpan(0, 0, 1);
		private object Toggle_lock = new object();

		/// <summary>
		/// Registers every internal subscriber before the instance is used, in this order: the task
		/// timer, the state-provider handlers and wrap timers, then the notification, visible-link,
		/// manual-idle and unavailable handlers. Multicast handlers on one event run in
		/// subscription order, so the order here is also the order in which handlers react.
		/// </summary>
		private StateMachine() {
			userconnectionstatesetter = new SwitchUserConnectionStateSetter(this);
			ownuserproxy = new OwnUserEventProxy(this);
			// One-shot timer (AutoReset false): it stops after each elapse and only runs again
			// when AddToEventQueue or tasktimer_Elapsed starts it.
			m_tasktimer = new System.Timers.Timer();
			m_tasktimer.AutoReset = false;
			m_tasktimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(tasktimer_Elapsed).Invoke;
			m_tasktimer.Interval = 250;
			m_taskqueue = new Queue<TaskDispatcher>();

			// The connection-state setter is registered as a provider before this instance, which
			// registers itself only after switchuserstateprovide_SetIdleBusy has run.
			RegisterSwitchUserStateProvider(userconnectionstatesetter);
			SwitchUserLinkChanged += new SwitchUserEventHandler(switchuserstateprovide_StateMachine_SwitchUserLinkChanged);
			SwitchUserTransfersChanged += new SwitchUserEventHandler(switchuserstateprovide_StateMachine_SwitchUserTransfersChanged);
			SwitchQueueChannelsChanged += new SwitchQueueEventHandler(switchuserstateprovide_StateMachine_SwitchQueueChannelsChanged);
			ActionStateAppended += new EventHandler(switchuserstateprovide_StateMachine_ActionStateAppended);
			HasAcceptedCallBackChanged += new EventHandler(StateMachine_HasAcceptedCallBackChanged);
			CallReasonsUpdated += new EventHandler(StateMachine_CallReasonsUpdated);
			HasAcceptedChatChanged += new ChatEventHandler(StateMachine_HasAcceptedChatChanged);
			HasAcceptedMailChanged += new MailEventHandler(StateMachine_HasAcceptedMailChanged);
			CallRecordingUpdated += new EventHandler(StateMachine_CallRecordingUpdated);

			// Both wrap timers are one-shot, 3000 ms and 1000 ms, and have to be started again
			// explicitly before they fire again.
			switchuserstatewrapprovider_timer = new System.Timers.Timer();
			switchuserstatewrapprovider_timer.AutoReset = false;
			switchuserstatewrapprovider_timer.Elapsed += WorkerWrapper.PrepareTimerElapsed(switchuserstatewrapprovide_timer_Elapsed).Invoke;
			switchuserstatewrapprovider_timer.Interval = 3000;
			switchuserstatebeginwrap_timer = new System.Timers.Timer();
			switchuserstatebeginwrap_timer.AutoReset = false;
			switchuserstatebeginwrap_timer.Elapsed += WorkerWrapper.PrepareTimerElapsed(switchuserstatebeginwrap_timer_Elapsed).Invoke;
			switchuserstatebeginwrap_timer.Interval = 1000;

			OwnUserProxy.SwitchUserUpdated += new EventHandler(switchuserstateprovide_OwnUserProxy_SwitchUserUpdated);

			switchuserstateprovide_SetIdleBusy();
			RegisterSwitchUserStateProvider(this);

			//these events build up the notification item

			SwitchUserUpdated += new SwitchUserEventHandler(notification_StateMachine_SwitchUserUpdated);
			// A second handler on SwitchQueueChannelsChanged; the one added earlier for the state
			// provider runs first.
			SwitchQueueChannelsChanged += new SwitchQueueEventHandler(notification_StateMachine_SwitchQueueChannelsChanged);
			SwitchUserTransfersChanged += new SwitchUserEventHandler(notification_StateMachine_SwitchUserTransfersChanged);
			HasAcceptedCallBackChanged += new EventHandler(notification_StateMachine_HasAcceptedCallBackChanged);
			OwnUser.SubscribedQueuesChanged += new EventHandler(OwnUser_SubscribedQueuesChanged);
			VisualizedQueueLinksChanged += new EventHandler(notification_StateMachine_VisualizedQueueLinksChanged);

			//used to visualize the visible queue links in the queues dialog(local)
			SwitchChannelsChanged += new EventHandler(visiblequeuelinks_SwitchChannelsChanged);
			SwitchUsersChanged += new EventHandler(visiblequeuelinks_SwitchUsersChanged);
			SwitchQueueSubscribersChanged += new SwitchQueueEventHandler(visiblequeuelinks_SwitchQueueSubscribersChanged);
			SwitchChannelQueueLinksChanged += new EventHandler(visiblequeuelinks_SwitchChannelQueueLinksChanged);
			SwitchChannelTransfersChanged += new EventHandler(visiblequeuelinks_SwitchChannelTransfersChanged);
			OwnUserProxy.SwitchUserStandbyChanged += new EventHandler(visiblequeuelinks_SwitchUserStandbyChanged);
			SwitchQueueUpdated += new SwitchQueueEventHandler(visiblequeuelinks_SwitchQueueUpdated);

				// No interval is set here; manualidle_StartStopTimer sets it from
				// Config.ManualIdleTimeout just before each start.
				manualidle_timer = new System.Timers.Timer();
				manualidle_timer.AutoReset = false;
				manualidle_timer.Elapsed += WorkerWrapper.PrepareTimerElapsed(manualidle_timer_Elapsed).Invoke;
				SwitchChannelUserLinksChanged += new EventHandler(manualidle_StateMachine_SwitchChannelUserLinksChanged);
				VisualizedQueueLinksChanged += new EventHandler(manualidle_StateMachine_VisualizedQueueLinksChanged);
				SwitchUserUpdated += new SwitchUserEventHandler(manualidle_StateMachine_SwitchUserUpdated);

				SwitchUserUpdated += new SwitchUserEventHandler(unavailable_StateMachine_SwitchUserUpdated);
				SwitchUserSetUnavailableFromServer += new EventHandler(StateMachine_SwitchUserSetUnavailableFromServer);
				// Its interval is set from Config.UnavailableTimeout each time
				// StateMachine_SwitchUserSetUnavailableFromServer starts it.
				unavailable_action_timer = new System.Timers.Timer();
				unavailable_action_timer.AutoReset = false;
				unavailable_action_timer.Elapsed += WorkerWrapper.PrepareTimerElapsed(unavailable_action_timer_Elapsed).Invoke;
		}
		/// <summary>
		/// Because the task timer is one-shot and disabled after it fires, the first task queued
		/// after a batch starts a new 250 ms window. Tasks added within that window join the same
		/// batch and do not restart the countdown.
		/// </summary>
		protected virtual void AddToEventQueue(TaskDispatcher c) {
			using (ZyLock.Lock(m_taskqueue, "-")) {
				m_taskqueue.Enqueue(c);
			}
			if (!m_tasktimer.Enabled) {
				m_tasktimer.Start();
			}
		}
		/// <summary>
		/// The queue is copied and cleared under the lock, so tasks enqueued while this batch runs
		/// go into the next batch. Sorting with HashComparer puts equal tasks next to each other so
		/// one pass can drop duplicates. For example, A, B, A sorts to A, A, B and is cut to A, B.
		/// A second sort with InstanceComparer then sets the order in which the survivors run.
		/// </summary>
		private void tasktimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
			List<TaskDispatcher> tasks = new List<TaskDispatcher>();
			using (ZyLock.Lock(m_taskqueue, "-")) {
				tasks.AddRange(m_taskqueue.ToArray());
				m_taskqueue.Clear();
			}
			tasks.Sort(TaskDispatcher.HashComparer);
			for (int i = 1; i < tasks.Count; i++) {
				if (tasks[i].Equals(tasks[i - 1])) {
					// The i-- re-checks the same index against its new neighbour, so a run of
					// three equal tasks collapses to one.
					tasks.RemoveAt(i--);
				}
			}
			tasks.Sort(TaskDispatcher.InstanceComparer);
			for (int i = 0; i < tasks.Count; i++) {
				tasks[i].Invoker.Invoke();
			}
			// If tasks arrived during this batch, Stop then Start restarts the 250 ms countdown
			// from now. Failures here are logged and not rethrown.
			try {
				if (m_taskqueue.Count > 0) {
					m_tasktimer.Stop();
					m_tasktimer.Start();
				}
			} catch (Exception ex) {
				Log.LogExceptionLowLevel(logId, "tasktimer_Elapsed: Failed", ex);
			}
		}

		/// <summary>
		/// This handler and the six below it all just recompute the visible links and ignore their
		/// arguments.
		/// </summary>
		void visiblequeuelinks_SwitchQueueUpdated(object sender, EventArgs e) {
			UpdateVisibleQueueLinks();
		}
		void visiblequeuelinks_SwitchUserStandbyChanged(object sender, EventArgs e) {
			UpdateVisibleQueueLinks();
		}
		void visiblequeuelinks_SwitchChannelQueueLinksChanged(object sender, EventArgs e) {
			UpdateVisibleQueueLinks();
		}
		void visiblequeuelinks_SwitchChannelTransfersChanged(object sender, EventArgs e) {
			UpdateVisibleQueueLinks();
		}
		void visiblequeuelinks_SwitchQueueSubscribersChanged(object sender, SwitchQueueEventArgs e) {
			UpdateVisibleQueueLinks();
		}
		void visiblequeuelinks_SwitchUsersChanged(object sender, EventArgs e) {
			UpdateVisibleQueueLinks();
		}
		void visiblequeuelinks_SwitchChannelsChanged(object sender, EventArgs e) {
			UpdateVisibleQueueLinks();
		}
		/// <summary>
		/// Rebuilds the links shown in the queues dialog. It first takes every queue link that
		/// VisualizeQueueLink accepts, then, when enabled, adds links for notifying voice channels.
		/// Change events fire when the new or the previous set is non-empty.
		/// </summary>
		void UpdateVisibleQueueLinks() {
			List<SwitchChannelQueueLink> links = new List<SwitchChannelQueueLink>();
			foreach (SwitchChannelQueueLink link in this.SwitchChannelQueueLinks) {
				if (VisualizeQueueLink(link))
					links.Add(link);
			}
			// Only channels that are not mail, chat, social or internal are considered. Such a
			// channel counts when it is offering to another owner, or when its latest
			// TransferTrying is a blind or attended transfer to someone other than the own user.
			// In both cases the own user must subscribe to the channel's last queue.
			if (Config.VisualizeNotifyingChannels) {
				foreach (SwitchChannel channel in SwitchChannels) {
					if (channel.ZapChannel.ChannelType == Zap.ChannelType.Mail ||
						channel.ZapChannel.ChannelType == Zap.ChannelType.Chat ||
						channel.ZapChannel.ChannelType == Zap.ChannelType.Social ||
						channel.ZapChannel.ChannelType == Zap.ChannelType.Internal)
						continue;
					bool isVisible = false;
					// A channel offered to the own user is left out by this check.
					if (channel.IsOffering && (channel.Owner != OwnUser)) {
						{
							SwitchChannelQueueLink link = channel.LastQueueLink;
							if (OwnUser.IsSubscribing(link.SwitchQueue)) {
								isVisible = true;
							}
						}
					}
					SwitchChannelEvent.TransferTrying transfertrying;
					// The transfer history is consulted only when the offering check has not
					// already made the channel visible.
					if ((!isVisible) && channel.GetLastHistoryAs<SwitchChannelEvent.TransferTrying>(out transfertrying)) {
						// Transfer types other than Blind and Attended leave the channel hidden.
						switch (transfertrying.TransferType) {
							case Zap.TransferType.Blind:
							case Zap.TransferType.Attended:
								if (!OwnUser.IsDestination(transfertrying.Destination)) {
									SwitchChannelQueueLink link = channel.LastQueueLink;
									if (OwnUser.IsSubscribing(link.SwitchQueue)) {
										isVisible = true;
									}
								}
								break;
						}
					}
					if (isVisible) {
						links.Add(channel.LastQueueLink);
					}
				}
			}
			// Sorting keeps the array in a stable order between rebuilds, whatever order the
			// channel and link enumerations return.
			links.Sort();
			// When both the old and new sets are empty, nothing is raised. Otherwise the array is
			// replaced and the events fire even if the content is unchanged. For example, going
			// from 2 links to 0 raises once, and the next empty rebuild raises nothing.
			if (links.Count > 0 || visualizedqueuelinks.Length > 0) {
				visualizedqueuelinks = links.ToArray();
				{
					OwnUser.OnPickQueueLinksChanged(EventArgs.Empty);
					TaskDispatcher.OnVisualizedQueueLinksChanged(this);
				}
			}
		}
		/// <summary>
		/// The server event always reaches the overload with fromServer true;
		/// manualidle_timer_Elapsed calls it with false.
		/// </summary>
		private void StateMachine_SwitchUserSetUnavailableFromServer(object sender, EventArgs e) {
			StateMachine_SwitchUserSetUnavailableFromServer(true);
		}
		/// <summary>
		/// Stopping first means each call restarts the countdown instead of stacking runs. The
		/// reactivation timeout takes priority over the unavailable timeout, and both use
		/// Config.UnavailableTimeout seconds. For example, 30 gives an interval of 30000 ms. With
		/// no own user, or with neither option set, the timer stays stopped.
		/// </summary>
		private void StateMachine_SwitchUserSetUnavailableFromServer(bool fromServer) {
			unavailable_action_timer.Stop();
			if (!OwnUser.IsEmpty && Config.HasReativationTimeout) {
				unavailable_action_timer.Interval = Config.UnavailableTimeout * 1000;
				unavailable_action_timer.Start();
				Log.LogOkTopLevel("Switch/Statemachine/Timer", string.Format("Switch.Statemachine.Reactivation timer started {0}s", Config.UnavailableTimeout));
			} else if (!OwnUser.IsEmpty && Config.HasUnavailableTimeout) {
				unavailable_action_timer.Interval = Config.UnavailableTimeout * 1000;
				unavailable_action_timer.Start();
				Log.LogOkTopLevel("Switch/Statemachine/Timer", string.Format("Switch.Statemachine.Unavailable timer started: {0}s",Config.UnavailableTimeout));
			}
		}
		/// <summary>
		/// The state is checked again because the user may have left Unavailable since the timer
		/// started. Reactivation puts the user back to Idle. Otherwise, under the unavailable
		/// timeout, the user is logged off and the switch server is marked as desired offline. In
		/// every other case only the cancellation is logged.
		/// </summary>
		private void unavailable_action_timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
			unavailable_action_timer.Stop();
			IStateMachine statemachine = this;
			if (!OwnUser.IsEmpty && Config.HasReativationTimeout && OwnUser.State == SwitchUserState.Unavailable) {
				SwitchUserConnectionStateSetter.SetState(SwitchUserState.Idle, "");
				Log.LogOkTopLevel("Switch/Statemachine/Timer", string.Format("Switch.Statemachine.Reactication timer elapsed: Connected (idle)"));
			} else if (!OwnUser.IsEmpty && Config.HasUnavailableTimeout && OwnUser.State == SwitchUserState.Unavailable) {
				statemachine.Core.SetGlobalVar("unavailable_timer", SwitchUserWorkState.LoggedOff);
				SwitchUserConnectionStateSetter.SetState(SwitchUserWorkState.LoggedOff, "");
				statemachine.ConnectionStatus.SetSwitchServerAsDesiredOffeline();
				Log.LogOkTopLevel("Switch/Statemachine/Timer", string.Format("Switch.Statemachine.Unavailble timer elapsed: DisConnected (loggedoff)"));
			} else {
				Log.LogOkTopLevel("Switch/Statemachine/Timer", string.Format("Switch.Statemachine.Unavailable action timer elapsed: CANCEL (user not unavailable ({0}))", OwnUser.State));
			}
		}
		/// <summary>
		/// Updates for other users are ignored unless the own user is Unavailable. The timer keeps
		/// running while the own user is Unavailable or Busy, and is stopped for any other state or
		/// when there is no own user.
		/// </summary>
		private void unavailable_StateMachine_SwitchUserUpdated(object sender, SwitchUserEventArgs e) {
			if (!e.SwitchUser.IsOwnUser && OwnUser.State != SwitchUserState.Unavailable) {
				return;
			}
			if (OwnUser.IsEmpty || (OwnUser.State != SwitchUserState.Unavailable && OwnUser.State != SwitchUserState.Busy)) {
				if (unavailable_action_timer.Enabled) {
					unavailable_action_timer.Stop();
					Log.LogOkTopLevel("Switch/Statemachine/Timer", string.Format("Switch.Statemachine.Unavailable action timer stopped (user empty or state not unavailable)"));
				}
			}
		}

		private void manualidle_StateMachine_VisualizedQueueLinksChanged(object sender, EventArgs e) {
			manualidle_StartStopTimer();
		}
		private void manualidle_StateMachine_SwitchChannelUserLinksChanged(object sender, EventArgs e) {
			manualidle_StartStopTimer();
		}
		private void manualidle_StateMachine_SwitchUserUpdated(object sender, SwitchUserEventArgs e) {
			if (e.SwitchUser.IsOwnUser) {
				manualidle_StartStopTimer();
			}
		}
		/// <summary>
		/// The conditions are checked in order, and the first one that matches decides the result.
		/// The timer can start only for an idle user in request mode whose work state is not
		/// Inactive or InactiveQC and who has visible queue links. States other than Busy and Idle
		/// fall through and leave the timer as it is.
		/// </summary>
		private void manualidle_StartStopTimer() {
			if (OwnUser.IsEmpty || OwnUser.Mode != SwitchUserMode.Request) {
				manualidle_timer.Stop();
			} else if (OwnUser.State == SwitchUserState.Busy) {
				manualidle_timer.Stop();
				Log.LogOkTopLevel("Switch/Statemachine/Timer", string.Format("Switch.Statemachine.ManualIdle timer stopped: Busy"));
			} else if (OwnUser.WorkState == SwitchUserWorkState.Inactive || OwnUser.WorkState == SwitchUserWorkState.InactiveQC) {
				manualidle_timer.Stop();
				Log.LogOkTopLevel("Switch/Statemachine/Timer", string.Format("Switch.Statemachine.ManualIdle timer stopped: Inactive/InactiveQC"));
			} else if (OwnUser.State == SwitchUserState.Idle) {
				if (VisualizedQueueLinks.Length != 0) {
					// A timer that is already running is not restarted, so repeated events do not
					// push the deadline back. For example, ManualIdleTimeout 20 fires 20000 ms
					// after the first qualifying event.
					if (!manualidle_timer.Enabled && Config.HasManualIdleTimeout) {
						manualidle_timer.Interval = (Config.ManualIdleTimeout * 1000);
						manualidle_timer.Start();
						Log.LogOkTopLevel("Switch/Statemachine/Timer", string.Format("Switch.Statemachine.ManualIdle timer started: {0}s", Config.ManualIdleTimeout));
					}
				} else {
					manualidle_timer.Stop();
					Log.LogOkTopLevel("Switch/Statemachine/Timer", string.Format("Switch.Statemachine.ManualIdle timer stopped: no queued channels"));
				}
			}
		}
		private void manualidle_timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
			manualidle_timer.Stop();
			// The conditions are checked again because the user's state or mode may have changed
			// while the timer ran.
			if (OwnUser.IsEmpty || OwnUser.State != SwitchUserState.Idle || OwnUser.Mode != SwitchUserMode.Request) {
				return;
			}
			if (VisualizedQueueLinks.Length > 0) {
				// The unavailable timer is armed before the state changes to Unavailable, so the
				// reactivation or logoff countdown starts from this moment.
				StateMachine_SwitchUserSetUnavailableFromServer(false);
				SwitchUserConnectionStateSetter.SetState(SwitchUserState.Unavailable, UnavailableReason.ManualIdleTimer);
				// Listeners are told that the change was made by the manual-idle timer, not by the
				// user.
				if (SwitchUserStateUnavaliableManual != null) {
					SwitchUserStateUnavaliableManual(this, EventArgs.Empty);
				}
				Log.LogOkTopLevel("Switch/Statemachine/Timer", string.Format("Switch.Statemachine.ManualIdle timer elapsed: Set to unavailable"));
			}
		}
		private void backupreceptionist_StateMachine_SwitchQueueSubscribersChanged(object sender, SwitchQueueEventArgs e) {
			backupreceptionist_QueueUpdateSubscriptions(e.SwitchQueue);
		}
		/// <summary>
		/// Only updates to other users trigger a backup subscription refresh.
		/// </summary>
		private void backupreceptionist_SwitchUserUpdated(object sender, SwitchUserEventArgs e) {
			if (!e.SwitchUser.IsOwnUser) {
				WaitBeginUpdateBackupSubscription();
				Log.LogOkLowLevel("Switch/Statemachine/Backup/Debug", string.Format("backupreceptionist_SwitchUserUpdated"));
			}
		}
		private void backupreceptionist_SwitchQueueChannelsChanged(object sender, SwitchQueueEventArgs e) {
			backupreceptionist_QueueUpdateSubscriptions(e.SwitchQueue);
		}
		private void backupreceptionist_SwitchUsersChanged(object sender, EventArgs e) {
			WaitBeginUpdateBackupSubscription();
			Log.LogOkLowLevel("Switch/Statemachine/Backup/Debug", string.Format("backupreceptionist_SwitchUsersChanged"));
		}
		private void backupreceptionisttimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
			Log.LogOkLowLevel("Switch/Statemachine/Backup/Debug", string.Format("backupreceptionisttimer_Elapsed"));
			backupreceptionist_UpdateSubscriptions();
		}
		/// <summary>
		/// Hold and park queues are skipped. Only a queue named in the configured subscriptions
		/// triggers a refresh, and the loop breaks after the first match, so each call triggers at
		/// most once.
		/// </summary>
		private void backupreceptionist_QueueUpdateSubscriptions(SwitchQueue switchqueue) {
			if (!switchqueue.IsHoldQueue && !switchqueue.IsParkQueue) {
				foreach (ISwitchQueueUserConfigSubscription queuesubscription in this.Config.SubscribedQueues) {
					if (queuesubscription.QueueName.Equals(switchqueue.QueueName)) {
						Log.LogOkLowLevel("Switch/Statemachine/Backup/Debug", string.Format("backupreceptionist_QueueUpdateSubscriptions"));
						WaitBeginUpdateBackupSubscription();
						break;
					}
				}
			}
		}
		/// <summary>
		/// The 300 ms one-shot timer is created on first use. After that it is started only when
		/// idle, so calls within the window collapse into one refresh and the deadline counts from
		/// the first call.
		/// </summary>
		private void WaitBeginUpdateBackupSubscription() {
			if (beginUpdateBackupSubscriptionTimer != null && !beginUpdateBackupSubscriptionTimer.Enabled) {
				beginUpdateBackupSubscriptionTimer.Start();
				return;
			}
			if (beginUpdateBackupSubscriptionTimer == null) {
				beginUpdateBackupSubscriptionTimer = new System.Timers.Timer(300);
				beginUpdateBackupSubscriptionTimer.Elapsed += new System.Timers.ElapsedEventHandler(BeginUpdateBackupSubscriptionTimer);
				beginUpdateBackupSubscriptionTimer.AutoReset = false;
				beginUpdateBackupSubscriptionTimer.Start();
			}
		}
		private void BeginUpdateBackupSubscriptionTimer(object sender, System.Timers.ElapsedEventArgs e) {
			backupreceptionist_UpdateSubscriptions();
		}
		private void backupreceptionist_UpdateSubscriptions() {

		}
		/// <summary>
		/// Triggered on own user changes
		/// </summary>
		private void notification_StateMachine_SwitchUserUpdated(object sender, SwitchUserEventArgs e) {
			// Only changes to the own user lead to a notification; updates for other users are
			// dropped.
			if (e.SwitchUser == OwnUser) {
				notification_SendNotification();
			}
		}

		/// <summary>
		/// Any change to the accepted callback state leads to a notification, with no filtering.
		/// </summary>
		private void notification_StateMachine_HasAcceptedCallBackChanged(object sender, EventArgs e) {
			notification_SendNotification();
		}

		/// <summary>
		/// Triggered for own transfers
		/// </summary>
		private void notification_StateMachine_SwitchUserTransfersChanged(object sender, SwitchUserEventArgs e) {
			if (e.SwitchUser == OwnUser) {
				notification_SendNotification();
			}
		}

		private void notification_StateMachine_SwitchQueueChannelsChanged(object sender, SwitchQueueEventArgs e) {
			// Changes to hold and park queues do not lead to a notification.
			if (!e.SwitchQueue.IsHoldQueue && !e.SwitchQueue.IsParkQueue) {
				notification_SendNotification();
			}
		}
		/// <summary>
		/// Any change to the own user's subscribed queues leads to a notification.
		/// </summary>
		private void OwnUser_SubscribedQueuesChanged(object sender, EventArgs e) {
			notification_SendNotification();
		}
		/// <summary>
		/// Triggered when a visualized queue link changes
		/// </summary>
		private void notification_StateMachine_VisualizedQueueLinksChanged(object sender, EventArgs e) {
			notification_SendNotification();
		}
	}
}
