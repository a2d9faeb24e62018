/*
 * Exposes the switch state machine's shared state and lookups: readouts of configuration and
 * client, a text dump for diagnostics, the event declarations, a short history of recent state
 * actions, and searches over the dictionaries of users, queues, channels, channel-user links,
 * channel-queue links and per-user queue subscriptions. Many readers enter a ZyLock.Lock block on
 * the dictionary they read and either copy its values to an array or search inside the block, so
 * callers work on snapshots. The bool lookups set their out value to the type's Empty instance on
 * a miss, while the specific subscription lookup returns null. User-name lookups go through
 * AdjustKey, which strips backslashes before the dictionary is searched.
 */
#region Imports

using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Zap;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Compression;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.IO;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Mod.Wrapper.Lync;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Data.SortedDatabaseTables;
using Brivevan.Cs.Lib.ThirdPartyIntegration;
using Brivevan.Cs.Lib.Win32;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

#endregion

namespace Brivevan.Cs.Mod.Switch
{
	public partial class StateMachine : IStateMachine,
		ICore, IQueueManager,
		IConnectionManager, ICallManager,
		ISwitchUserStateProvider
	{
		#region Diagnostics

		/// <summary>
		/// Builds a multi-section text image of the machine for diagnostics: configuration values,
		/// the ZapClient's view of the same settings, the recent action history, and every user,
		/// queue, channel, link and subscription, each section headed by a dashed title line.
		/// </summary>
		private string StateDump
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				StringBuilder sbtmp = new StringBuilder();

				sb.AppendFormat("SWITCH STATEMACHINE IMAGE {0}", DateTime.Now);
				sb.AppendLine();
				sb.AppendLine();
				sb.AppendLine("--- IConfig ------------------------------------");
				sb.AppendFormat("UserName:               {0}{1}", m_config.UserName, Environment.NewLine);
				sb.AppendFormat("SipTrunk:               {0}{1}", m_config.SipTrunk, Environment.NewLine);
				sb.AppendFormat("Extension:              {0}{1}", m_config.Extension, Environment.NewLine);
				sb.AppendFormat("UserMode:               {0}{1}", m_config.UserMode, Environment.NewLine);
				sb.AppendFormat("AmiProxyIP:             {0}{1}", m_config.AmiProxyIP, Environment.NewLine);
				sb.AppendFormat("AmiProxyPort:           {0}{1}", m_config.AmiProxyPort, Environment.NewLine);
				sb.AppendFormat("NotifyIncommingChannel: {0}{1}", m_config.NotifyIncommingChannel, Environment.NewLine);
				sb.AppendFormat("Target device:          {0}{1}", targetdevicehandlers.ToString(), Environment.NewLine);
				// sbtmp is reset here and used to join the subscribed queues, so two subscriptions
				// print as "A (r1), B (r2)", with the separator added only before the second and
				// later entries.
				sbtmp.Length = 0;
				foreach (ISwitchQueueUserConfigSubscription i in m_config.SubscribedQueues)
				{
					if (sbtmp.Length > 0)
					{
						sbtmp.Append(", ");
					}
					sbtmp.AppendFormat("{0} ({1})", i.QueueName, i.SubscriptionRole);
				}
				sb.AppendFormat("SubscribedQueues:       {0}{1}", sbtmp.ToString(), Environment.NewLine);
				sb.AppendLine();
				sb.AppendLine();
				sb.AppendLine("--- Zap.ZapClient ------------------------------");
				sb.AppendFormat("ZapUserID:              {0}{1}", m_client.ZapUserID, Environment.NewLine);
				sb.AppendFormat("UserName:               {0}{1}", m_client.Username, Environment.NewLine);
				sb.AppendFormat("SipTrunk:               {0}{1}", m_client.SipTrunk, Environment.NewLine);
				sb.AppendFormat("Extension:              {0}{1}", m_client.Extension, Environment.NewLine);
				sb.AppendFormat("UserMode:               {0}{1}", m_client.Mode, Environment.NewLine);
				sb.AppendFormat("State:                  {0}{1}", m_client.State, Environment.NewLine);
				sb.AppendFormat("AmiProxyIP:             {0}{1}", m_client.AmiProxyIP, Environment.NewLine);
				sb.AppendFormat("AmiProxyPort:           {0}{1}", m_client.AmiProxyPort, Environment.NewLine);
				sb.AppendLine();
				sb.AppendLine();
				sb.AppendLine("--- m_stateactions -----------------------------");
				foreach (StateAction i in m_stateactions)
				{
					sb.AppendLine(i.ToString());
				}
				sb.AppendLine();
				sb.AppendLine("--- m_switchusers ------------------------------");
				foreach (SwitchUser i in m_switchusers.Values)
				{
					// The format places argument 0, the newline, last, so each user line reads as
					// its ToString text, user name and user id, then a line break.
					sb.AppendFormat("{1} {2} {3} {0}", Environment.NewLine, i.ToString(), i.ZapUser.Username, i.ZapUser.ZapUserID);
				}
				sb.AppendLine();
				sb.AppendLine("--- m_switchqueues -----------------------------");
				foreach (SwitchQueue i in m_switchqueues.Values)
				{
					sb.AppendFormat("{0} Channels: ", i.QueueName);
					// Every channel currently held by the queue is printed by its ZapZyTag,
					// separated by two spaces, all on the queue's line.
					foreach (SwitchChannel j in i.QueueChannels)
					{
						sb.AppendFormat("{0}  ", j.ZapZyTag);
					}
					sb.AppendLine();
				}

				sb.AppendLine();
				sb.AppendLine("--- m_switchchannels ---------------------------");
				foreach (SwitchChannel i in m_switchchannels.Values)
				{
					// Each channel line reaches through Owner.ZapUser and
					// SwitchQueueLink.SwitchQueue, so the dump expects every channel to have an
					// owner and a queue link set.
					sb.AppendFormat("{1}, Zap.UserName:{2}, Zap.ZapUserID:{3}, SwitchUser:{4}, SwitchQueue:{5}{0}", Environment.NewLine, i.ZapZyTag, i.Owner.ZapUser.Username, i.Owner.ZapUser.ZapUserID, i.Owner.ToString(), i.SwitchQueueLink.SwitchQueue.ToString());
				}

				sb.AppendLine();
				sb.AppendLine("--- m_switchchanneluserlinks -------------------");
				foreach (SwitchChannelUserLink i in m_switchchanneluserlinks.Values)
				{
				}

				sb.AppendLine();
				sb.AppendLine("--- m_switchchannelqueuelinks -------------------");
				// Goes through the SwitchChannelQueueLinks property, which copies the link values
				// under the lock before this loop runs.
				foreach (SwitchChannelQueueLink i in this.SwitchChannelQueueLinks)
				{
					sb.AppendFormat("{1}, {2}, pos:{3}{0}", Environment.NewLine, i.SwitchChannel.ZapZyTag, i.SwitchQueue.ZapQueue.Queuename, i.Position);
				}

				sb.AppendLine();
				sb.AppendLine("--- m_switchusersubscriptions -------------------");
				// Subscriptions are nested: the outer dictionary is keyed by ZapUserID, the inner
				// one by queue name, so this prints one line per user and queue pair.
				foreach (Dictionary<string, ISwitchQueueUserClientSubscription> i in m_switchusersubscriptions.Values)
				{
					foreach (ISwitchQueueUserClientSubscription j in i.Values)
					{
						sb.AppendFormat("{1}, {2} {3}{0}", Environment.NewLine, j.SwitchQueue.QueueName, j.SwitchUser.ToString(), j.SwitchUser.ZapUser.Username);
					}
				}

				return sb.ToString();
			}
		}

		protected OwnUserEventProxy OwnUserProxy
		{
			get { return ownuserproxy; }
		}

		/// <summary>
		/// The setter logs and raises ConnectedToServerChanged on every assignment, even when the
		/// value is unchanged, so handlers must tolerate repeated notifications.
		/// </summary>
		protected bool ConnectedToServer
		{
			get { return this.connectedToServer; }
			set
			{
				this.connectedToServer = value;
				Log.LogOkLowLevel(this.logId, string.Format("ConnectedToServer = {0}", this.connectedToServer), null);
				this.OnConnectedToServerChanged(EventArgs.Empty);
			}
		}

		protected bool MultiLogin
		{
			get { return this.multiLogin; }
			set { this.multiLogin = value; }
		}

		protected bool LoginContinue
		{
			get { return this.continueLogin; }
			set { this.continueLogin = value; }
		}

		#endregion Diagnostics

		#region Public Properties
		/// <summary>
		/// The getter reads the own user's ZapUser.ChatUri, while the setter hands the value to
		/// m_client.SetChatExtension with the Lync handler; the two do not touch the same field
		/// here.
		/// </summary>
		public string LyncSipUri
		{
			get { return this.OwnUser.ZapUser.ChatUri; }
			set { this.m_client.SetChatExtension(Zap.QueueHandler.Lync, value); }
		}

		/// <summary>
		/// Same split as LyncSipUri: reads the own user's XmppExtension, writes through the client
		/// with the Xmpp handler.
		/// </summary>
		public string XmppSipUri
		{
			get { return this.OwnUser.ZapUser.XmppExtension; }
			set { this.m_client.SetChatExtension(Zap.QueueHandler.Xmpp, value); }
		}

		public virtual IServerTime ServerTime
		{
			get { return this.serverTime; }
		}
		public virtual IConfig Config
		{
			get { return this.m_config; }
		}
		public virtual ISipTrunk SipTrunk
		{
			get
			{
				return this.m_siptrunk;
			}
		}
		public virtual IAudioConfig AudioConfig
		{
			get
			{
				return this.m_audioconfig;
			}
		}
		public virtual ILanguageConfig LanguageConfig
		{
			get
			{
				return this.m_langconfig;
			}
		}
		public virtual Brivevan.Cs.Mod.Operator.IConnectionStatus ConnectionStatus
		{
			get
			{
				return this.m_connectionStatus;
			}
		}
		protected virtual Zap.ZapClient Client
		{
			get
			{
				return this.m_client;
			}
		}
		/// <summary>
		/// Both version strings come straight from the connected ZapClient, so they reflect
		/// whatever the client last received.
		/// </summary>
		public string SwitchProxyVersion
		{
			get
			{
				return m_client.ServerVersion;
			}
		}
		public string ZapVersion
		{
			get
			{
				return m_client.ZapVersion;
			}
		}
		protected virtual int IdleStateDelay
		{
			get { return idlestatedelay; }
			set { idlestatedelay = value; }
		}
		public bool DisableInactiveDialog
		{
			get { return disableInactiveDialog; }
			set { disableInactiveDialog = value; }
		}
		public bool DisableLastQueueDialog
		{
			get { return disableLastQueueDialog; }
			set { disableLastQueueDialog = value; }
		}
		public bool IsServiceCenter
		{
			get { return this.m_isServiceCenter; }
		}
		public bool IsContactCenter
		{
			get { return this.m_isContactCenter; }
		}
		public bool IsContactcenterAgent
		{
			get { return this.m_iscontactcenteragent; }
		}
		public SwitchUserWorkState AdminInactiveType
		{
			get { return this.m_admininactivetype; }
		}
		public int MaxChatsOnIdle
		{
			get { return this.m_maxchatsonidle; }
		}
		public int MaxChatsOnBusy
		{
			get { return this.m_maxchatsonbusy; }
		}
		private bool InSupervisorMode
		{
			get { return this.inSupervisorMode; }
			set { this.inSupervisorMode = value; }
		}
		public Brivevan.Cs.Lib.Controller.Controller Controller
		{
			get { return this.controller; }
		}
		protected virtual SwitchUserConnectionStateSetter SwitchUserConnectionStateSetter
		{
			get { return this.userconnectionstatesetter; }
		}
		#endregion Public Properties

		#region Events
		/// <summary>
		/// All events here are protected except BeforeSubscribe, which is public; the class raises
		/// them through its own On-methods or direct invocation.
		/// </summary>
		protected event EventHandler DisableRequestModeChanged;
		protected event EventHandler LoggedIn;
		protected event EventHandler LoginFailed;
		protected event EventHandler LoginCompleted;
		protected event EventHandler TerminateApplication;
		protected event EventHandler<CloseActionEventArgs> LoggedOut;
		protected event StateMachinePingEventHandler Ping;
		protected event SwitchUserCreateEventHandler ZapUserLoggedIn;
		protected event EventHandler ConnectedToServerChanged;
		protected event EventHandler SwitchUserStateProvidersChanged;
		protected event EventHandler SwitchUsersChanged;
		protected event EventHandler SwitchUserStateProviderStateChanged;
		protected event SwitchQueueEventHandler SwitchQueueCreated;
		protected event SwitchQueueEventHandler SwitchQueueUpdated;
		protected event EventHandler SwitchQueuesChanged;
		protected event EventHandler SwitchChannelsChanged;
		protected event SwitchQueueMonitoredChangedEventHandler SwitchQueueMonitoredChanged;
		protected event SwitchChannelEventHandler SwitchChannelTransferChanged;
		protected event SwitchChannelEventHandler SwitchChannelAdded;
		protected event SwitchChannelEventHandler SwitchChannelRemoved;
		protected event EventHandler VisualizedQueueLinksChanged;
		protected event EventHandler SwitchChannelTransfersChanged;
		protected event EventHandler SwitchChannelUserLinksChanged;
		protected event EventHandler SwitchChannelQueueLinksChanged;
		protected event SwitchUserEventHandler SwitchUserLinkChanged;
		protected event SwitchUserEventHandler SwitchUserUpdated;
		protected event CancelEventHandler BeforeClose;
		protected event EventHandler Closing;
		protected event EventHandler BeforeLogin;
		// --> SetWorkState
		protected event EventHandler<BeforeSetUserWorkStateEventArgs> BeforeSetUserWorkState;
		protected event EventHandler<BeforeSetUserWorkStateEventArgs> BeforeSetWorkState;
		protected event EventHandler<BeforeSetUserWorkStateEventArgs> SetWorkStateCancelled;
		// <-- SetWorkState
		public event SwitchQueuesEventHandler BeforeSubscribe;
		protected event SwitchUserEventHandler SwitchUserSubscriptionsChanged;
		protected event SwitchUserEventHandler SwitchUserTransfersChanged;
		protected event SwitchUserEventHandler SwitchUserSpyChanged;
		protected event SwitchQueueEventHandler SwitchQueueChannelsChanged;
		protected event SwitchQueueEventHandler SwitchQueueSubscribersChanged;
		protected event SwitchChannelEventHandler SwitchChannelChanged;
		protected event MessageReceivedEventHandler MessageReceived;
		protected event SwitchChannelEventHandler IncommingcallNotificationBegin;
		protected event SwitchChannelEventHandler IncommingcallNotificationEnd;
		protected event CancelEventHandler AbortMultiLogin;
		protected event CallInformationEventHandler CallInformationRequest;
		protected event ClientInfoEventHandler ClientActionInfo;
		protected event DestinationEventHandler BeforeDial;
		protected event DestinationEventHandler BeforeUnattendedTransfer;
		protected event CampOnHoldEventHandler BeforeCampOnHold;
		protected event EventHandler ActionStateAppended;
		protected event EventHandler SwitchUserSetUnavailableFromServer;
		protected event EventHandler HasAcceptedCallBackChanged;
		protected event ChatEventHandler HasAcceptedChatChanged;
		protected event MailEventHandler HasAcceptedMailChanged;
		protected event SocialEventHandler HasAcceptedSocialChanged;
		protected event CancelEventHandler BeforeActionPick;
		protected event EventHandler BeforeResume;
		protected event EventHandler CallReasonsUpdated;
		protected event EventHandler WaitingforCallRecording;
		protected event EventHandler CallRecordingUpdated;
		protected event EventHandler ContinueDialEvent;
		#endregion Events

		#region ActionStates
		/// <summary>
		/// Empties the recent action history under the same lock that AppendActionState and
		/// PeekActionState use.
		/// </summary>
		private void ClearActionState()
		{
			using (ZyLock.Lock(this.m_stateactions, "-"))
			{
				this.m_stateactions.Clear();
			}
		}
		/// <summary>
		/// Adds an action and trims from the front until at most ten remain, so the list always
		/// holds the ten newest actions, oldest first.
		/// </summary>
		private void AppendActionState(StateAction action)
		{
			using (ZyLock.Lock(this.m_stateactions, "-"))
			{
				this.m_stateactions.Add(action);
				while (this.m_stateactions.Count > 10)
				{
					this.m_stateactions.RemoveAt(0);
				}
			}
			// Raised after the lock block ends, so handlers that call PeekActionState can take the
			// lock again.
			if (ActionStateAppended != null) { ActionStateAppended(this, EventArgs.Empty); }
		}
		/// <summary>
		/// Index counts back from the newest entry: with three stored actions, index 0 returns the
		/// last one added, index 2 the oldest, and index 3 or more returns StateAction.NULL.
		/// </summary>
		private StateAction PeekActionState(int index)
		{
			using (ZyLock.Lock(this.m_stateactions, "-"))
			{
				if (this.m_stateactions.Count > index)
				{
					return this.m_stateactions[this.m_stateactions.Count - 1 - index];
				}
			}
			return StateAction.NULL;
		}
		#endregion ActionStates

		#region Protected Properties
		protected virtual ConnectionState ConnectionState
		{
			get
			{
				// Only the Unknown and LoggedOff work states count as disconnected; every other
				// state of the own user, including any not listed, maps to Connected.
				switch (this.OwnUser.WorkState)
				{
					case SwitchUserWorkState.Unknown:
					case SwitchUserWorkState.LoggedOff:
						return ConnectionState.DisConnected;
					default:
						return ConnectionState.Connected;
				}
			}
		}
		/// <summary>
		/// Returns a copy of the queue values made under the lock, so callers can loop over it
		/// while the dictionary changes.
		/// </summary>
		protected virtual SwitchQueue[] SwitchQueues
		{
			get
			{
				using (ZyLock.Lock(this.m_switchqueues, "m_switchqueues"))
				{
					SwitchQueue[] array = new SwitchQueue[this.m_switchqueues.Count];
					this.m_switchqueues.Values.CopyTo(array, 0);
					return array;
				}
			}
		}
		protected virtual int SwitchQueuesCount
		{
			get
			{
				using (ZyLock.Lock(this.m_switchqueues, "m_switchqueues"))
				{
					return this.m_switchqueues.Count;
				}
			}
		}
		/// <summary>
		/// Copy of the user values made under the lock; the order follows the dictionary's value
		/// enumeration.
		/// </summary>
		protected virtual SwitchUser[] SwitchUsers
		{
			get
			{
				using (ZyLock.Lock(this.m_switchusers, "m_switchusers"))
				{
					SwitchUser[] array = new SwitchUser[this.m_switchusers.Count];
					this.m_switchusers.Values.CopyTo(array, 0);
					return array;
				}
			}
		}
		protected virtual int SwitchUsersCount
		{
			get
			{
				using (ZyLock.Lock(this.m_switchusers, "-"))
				{
					return this.m_switchusers.Count;
				}
			}
		}
		protected virtual SwitchChannel[] SwitchChannels
		{
			get
			{
				using (ZyLock.Lock(this.m_switchchannels, "m_switchchannels"))
				{
					SwitchChannel[] array = new SwitchChannel[this.m_switchchannels.Count];
					this.m_switchchannels.Values.CopyTo(array, 0);
					return array;
				}
			}
		}
		/// <summary>
		/// Filters all channels with InTransferPredicate; the filter runs inside GetSwitchChannels'
		/// lock block.
		/// </summary>
		protected virtual SwitchChannel[] SwitchChannelsInTransfer
		{
			get
			{
        return GetSwitchChannels(InTransferPredicate);
			}
		}

    /// <summary>
    /// A channel counts as in transfer when it is a call (not chat, social or mail) and its last
    /// history event is either TransferTrying, or BridgeSuccess where this channel is not the
    /// bridge's second tag.
    /// </summary>
    private bool InTransferPredicate(SwitchChannel switchchannel)
    {
      if (switchchannel.IsChat || switchchannel.IsSocial || switchchannel.IsMail)
        return false;

      SwitchChannelEvent lasthistory = switchchannel.LastHistory;
      if (lasthistory is SwitchChannelEvent.TransferTrying)
      {
        return true;
      }
      else if (lasthistory is SwitchChannelEvent.BridgeSuccess)
      {
        SwitchChannelEvent.BridgeSuccess sw = lasthistory as SwitchChannelEvent.BridgeSuccess;
        // After a bridge, the channel whose tag equals ZyTag2 is the receiving side and is
        // excluded; the other bridged channel is still reported as transferring.
        return (switchchannel.ZapZyTag != sw.ZyTag2);
      }
      else
        return false;
    }

		protected virtual int SwitchChannelsCount
		{
			get
			{
				using (ZyLock.Lock(this.m_switchchannels, "m_switchchannels"))
				{
					return this.m_switchchannels.Count;
				}
			}
		}
		/// <summary>
		/// Uses LINQ ToArray on the values under the lock, giving the same kind of snapshot as the
		/// other array properties.
		/// </summary>
		protected virtual SwitchChannelQueueLink[] SwitchChannelQueueLinks
		{
			get
			{
				using (ZyLock.Lock(this.m_switchchannelqueuelinks, "m_switchchannelqueuelinks"))
				{
					return this.m_switchchannelqueuelinks.Values.ToArray();
				}
			}
		}
		protected virtual int SwitchChannelQueueLinksCount
		{
			get
			{
				using (ZyLock.Lock(this.m_switchchannelqueuelinks, "m_switchchannelqueuelinks"))
				{
					return this.m_switchchannelqueuelinks.Count;
				}
			}
		}
		protected virtual SwitchChannelUserLink[] SwitchChannelUserLinks
		{
			get
			{
				using (ZyLock.Lock(this.m_switchchanneluserlinks, "m_switchchanneluserlinks"))
				{
					SwitchChannelUserLink[] array = new SwitchChannelUserLink[this.m_switchchanneluserlinks.Count];
					this.m_switchchanneluserlinks.Values.CopyTo(array, 0);
					return array;
				}
			}
		}
		protected virtual int SwitchChannelUserLinksCount
		{
			get
			{
				using (ZyLock.Lock(this.m_switchchanneluserlinks, "m_switchchanneluserlinks"))
				{
					return this.m_switchchanneluserlinks.Count;
				}
			}
		}
		/// <summary>
		/// Returns the stored array itself rather than a copy, so callers share the instance the
		/// machine holds.
		/// </summary>
		protected virtual SwitchChannelQueueLink[] VisualizedQueueLinks
		{
			get
			{
				return this.visualizedqueuelinks;
			}
		}
		/// <summary>
		/// Returns SwitchUser.Empty when no own user id is set or when the adjusted id is not a key
		/// in m_switchusers, so callers can compare against Empty instead of checking null.
		/// </summary>
		protected virtual SwitchUser OwnUser
		{
			get
			{
				SwitchUser su;
				if (this.m_ownuserid.Equals(StateMachine.EmptyUserId) || (!this.m_switchusers.TryGetValue(this.AdjustKey(this.m_ownuserid), out su)))
				{
					return SwitchUser.Empty;
				}
				else
				{
					return su;
				}
			}
			// Stores the raw user name; backslashes are removed only at lookup time by AdjustKey,
			// so "a\b" is stored as is and looked up as "ab".
			set { this.m_ownuserid = value.ZapUser.Username; }
		}
		protected virtual string OwnUserId
		{
			get { return this.m_ownuserid; }
		}
		protected virtual bool HasOwnUser
		{
			// True only when OwnUser resolves to a real entry, meaning an id is set and the user
			// dictionary holds it.
			get { return !(this.OwnUser == SwitchUser.Empty); }
		}
		protected virtual bool RequestModeDisabled
		{
			get
			{
				return this.requestmodedisabled;
			}
			// Disabling moves the own user from Request to Notify mode and leaves other modes
			// alone; enabling restores the configured UserMode regardless of the current mode.
			set
			{
				this.requestmodedisabled = value;
				if (HasOwnUser)
				{
					if (this.requestmodedisabled)
					{
						if (OwnUser.Mode == SwitchUserMode.Request)
						{
							OwnUser.Mode = SwitchUserMode.Notify;
						}
					}
					else
					{
						OwnUser.Mode = this.m_config.UserMode;
					}
				}
				// The change event fires on every assignment, even when there is no own user and
				// no mode was touched.
				this.OnRequestModeDisabledChanged(EventArgs.Empty);
			}
		}
		#endregion Protected Properties

		#region Protected Methods
		/// <summary>
		/// Removes every backslash, so "x\y\z" becomes "xyz"; the key must not be null, because
		/// Replace is called on it.
		/// </summary>
		private string AdjustKey(string key)
		{
			return key.Replace("\\", "");
		}

		/// <summary>
		/// Linear scan of all users comparing ZapUser.ZapUserID, done inside the lock; returns on
		/// the first match.
		/// </summary>
		protected virtual bool HasSwitchUser(int zapuserid)
		{
			using (ZyLock.Lock(this.m_switchusers, "m_switchusers"))
			{
				foreach (SwitchUser su in this.m_switchusers.Values)
				{
					if (su.ZapUser.ZapUserID.Equals(zapuserid))
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Searches the SwitchUsers copy instead of taking the lock itself and returns the first
		/// user whose ZapUserID matches, or Empty with false.
		/// </summary>
		protected virtual bool GetSwitchUser(int zapuserid, out SwitchUser switchuser)
		{
			SwitchUser[] switchusers = this.SwitchUsers;
			for (int i = 0; i < switchusers.Length; i++)
			{
				if (switchusers[i].ZapUserID == zapuserid)
				{
					switchuser = switchusers[i];
					return true;
				}
			}
			switchuser = SwitchUser.Empty;
			return false;
		}

		/// <summary>
		/// Direct dictionary lookup on the adjusted name; on a miss the out value is replaced with
		/// SwitchUser.Empty instead of the default TryGetValue leaves.
		/// </summary>
		protected virtual bool GetSwitchUser(string username, out SwitchUser switchuser)
		{
			using (ZyLock.Lock(this.m_switchusers, "m_switchusers"))
			{
				if (this.m_switchusers.TryGetValue(AdjustKey(username), out switchuser))
				{
					return true;
				}
			}
			switchuser = SwitchUser.Empty;
			return false;
		}
		/// <summary>
		/// Walks a copy of the keys and tests each user against several rules in order; the first
		/// user that passes any rule wins.
		/// </summary>
		protected virtual bool GetSwitchUser(string siptrunk, string extension, Zap.QueueHandler queuehandlertype, out SwitchUser switchuser)
		{
			using (ZyLock.Lock(this.m_switchusers, "m_switchusers"))
			{
				List<String> keys = new List<String>(this.m_switchusers.Keys);
				foreach (String key in keys)
				{
					if (this.m_switchusers.TryGetValue(this.AdjustKey(key), out switchuser))
					{
						// Telephony and None handlers need both the SIP trunk and the extension of
						// the user's destination to match.
						if ((queuehandlertype == Zap.QueueHandler.Telephony || queuehandlertype == Zap.QueueHandler.None) && switchuser.ZapUser.Destination.SipTrunk.Equals(siptrunk) && switchuser.ZapUser.Destination.Extension.Equals(extension))
						{
							return true;
						}
						// Broadworks compares the extension with the user's BroadworksExtension.
						if ((queuehandlertype == Zap.QueueHandler.Broadworks) && switchuser.ZapUser.BroadworksExtension.Equals(extension))
						{
							return true;
						}
						// Any handler other than Telephony and None, Broadworks included, also
						// matches on the destination extension alone, without checking the trunk;
						// for a Lync handler and extension "200", a user whose destination
						// extension is "200" is returned.
						if ((queuehandlertype != Zap.QueueHandler.Telephony && queuehandlertype != Zap.QueueHandler.None && switchuser.ZapUser.Destination.Extension.Equals(extension)))
						{
							return true;
						}
						// Checked for every handler type: the extension may also equal the user's
						// ChatUri or XmppExtension.
						if (switchuser.ZapUser.ChatUri.Equals(extension))
						{
							return true;
						}
						if (switchuser.ZapUser.XmppExtension.Equals(extension))
						{
							return true;
						}
					}
				}
			}
			switchuser = SwitchUser.Empty;
			return false;
		}
		protected virtual bool HasSwitchQueue(string queuename)
		{
			return this.m_switchqueues.ContainsKey(queuename);
		}
		/// <summary>
		/// Exact lookup by queue name; on a miss the out value becomes SwitchQueue.Empty.
		/// </summary>
		protected virtual bool GetSwitchQueue(string queuename, out SwitchQueue switchqueue)
		{
			if (this.m_switchqueues.TryGetValue(queuename, out switchqueue))
			{
				return true;
			}
			else
			{
				switchqueue = SwitchQueue.Empty;
				return false;
			}
		}
		protected virtual bool SwitchChannelExists(SwitchChannel channel)
		{
			return this.SwitchChannelExists(channel.ZapZyTag);
		}
		/// <summary>
		/// Channels are keyed by ZapZyTag, which is why the SwitchChannel overload above forwards
		/// that tag.
		/// </summary>
		protected virtual bool SwitchChannelExists(string zytag)
		{
			using (ZyLock.Lock(this.m_switchchannels, "m_switchchannels"))
			{
				return this.m_switchchannels.ContainsKey(zytag);
			}
		}
		/// <summary>
		/// Copies the queue values to a list first, then returns the first queue whose QueueNumber
		/// equals the given number, or Empty with false.
		/// </summary>
		protected virtual bool GetSwitchQueueFromNumber(string number, out SwitchQueue queue)
		{
			foreach (SwitchQueue sq in new List<SwitchQueue>(m_switchqueues.Values))
			{
				if (sq.QueueNumber.Equals(number))
				{
					queue = sq;
					return true;
				}
			}
			queue = SwitchQueue.Empty;
			return false;
		}
		protected virtual bool GetSwitchChannel(string channelid, out SwitchChannel switchchannel)
		{
			using (ZyLock.Lock(this.m_switchchannels, "m_switchchannels"))
			{
				if (this.m_switchchannels.TryGetValue(channelid, out switchchannel))
				{
					return true;
				}
			}
			switchchannel = SwitchChannel.Empty;
			return false;
		}
		/// <summary>
		/// The predicate is evaluated while the lock block is held, so it should not itself wait on
		/// the channel lock from another thread.
		/// </summary>
		protected virtual SwitchChannel[] GetSwitchChannels(Predicate<SwitchChannel> predicate)
		{
			using (ZyLock.Lock(this.m_switchchannels, "-"))
			{
				List<SwitchChannel> lst = new List<SwitchChannel>(this.m_switchchannels.Values);
				return lst.FindAll(predicate).ToArray();
			}
		}
		protected virtual bool GetSwitchChannelUserLink(string channelid, out SwitchChannelUserLink userlink)
		{
			using (ZyLock.Lock(this.m_switchchanneluserlinks, "m_switchchanneluserlinks"))
			{
				if (this.m_switchchanneluserlinks.TryGetValue(channelid, out userlink))
				{
					return true;
				}
			}
			userlink = SwitchChannelUserLink.Empty;
			return false;
		}
		/// <summary>
		/// Finds the first channel whose latest history event is DialTrying started by the given
		/// user; channels without history are skipped before LastHistory is read.
		/// </summary>
		protected virtual bool GetSwitchChannelDialing(SwitchUser switchuser, out SwitchChannel switchchannel)
		{
			using (ZyLock.Lock(this.m_switchchannels, "m_switchchannels"))
			{
				foreach (SwitchChannel sc in new List<SwitchChannel>(this.m_switchchannels.Values))
				{
					if (sc.HasHistory && sc.LastHistory is SwitchChannelEvent.DialTrying)
					{
						SwitchChannelEvent.DialTrying i = sc.LastHistory as SwitchChannelEvent.DialTrying;
						if (i.SwitchUser.Equals(switchuser))
						{
							switchchannel = sc;
							return true;
						}
					}
				}
				switchchannel = SwitchChannel.Empty;
				return false;
			}
		}
		protected virtual bool GetSwitchChannelUserLink(SwitchUser switchuser, out SwitchChannelUserLink userlink)
		{
			foreach (SwitchChannelUserLink link in this.SwitchChannelUserLinks)
			{
				// && binds tighter than ||, so a link matches when the user is its origination and
				// owns the channel's ZapUserID, or when the user is its destination regardless of
				// ownership.
				if (link.Origination.Equals(switchuser) && link.SwitchChannel.ZapChannel.ZapUserID == switchuser.ZapUserID || link.Destination.Equals(switchuser))
				{
					// The detailed log line is written only with extended logging on and only for
					// the own user.
					if (Log.EnableExtendedLog && switchuser.Equals(this.OwnUser))
					{
						Log.LogOkLowLevel(this.logId, string.Format("Found switch link for switchuser: {0}\nLink Origination: {1}, Link ZapUserId: {2} & Link Destination: {3}", switchuser.Username, link.Origination.Destination, link.SwitchChannel.ZapChannel.ZapUserID, link.Destination), null);
					}
					userlink = link;
					return true;
				}
			}
			userlink = SwitchChannelUserLink.Empty;
			return false;
		}

		/// <summary>
		/// Matches purely on the channel receiver's extension equalling the user's destination
		/// extension, ignoring origination and ownership; the first such link is returned.
		/// </summary>
		protected virtual bool GetSwitchChannelUserLinkWithoutOwner(SwitchUser switchuser, out SwitchChannelUserLink userlink)
		{
			foreach (SwitchChannelUserLink link in this.SwitchChannelUserLinks)
			{
				if (link.SwitchChannel.ZapChannel.Receiver.Extension.Equals(switchuser.Destination.Extension))
				{
					userlink = link;
					return true;
				}
			}
			userlink = SwitchChannelUserLink.Empty;
			return false;
		}

		/// <summary>
		/// Lookup by channel id; on a miss the out value becomes SwitchChannelQueueLink.Empty.
		/// </summary>
		protected virtual bool GetSwitchChannelQueueLink(string channelid, out SwitchChannelQueueLink queuelink)
		{
			if (!this.m_switchchannelqueuelinks.TryGetValue(channelid, out queuelink))
			{
				queuelink = SwitchChannelQueueLink.Empty;
				return false;
			}
			return true;
		}
		/// <summary>
		/// Collects only channels where the user is the link's origination; links where the user is
		/// the destination are not included, unlike GetSwitchChannelUserLink.
		/// </summary>
		protected virtual SwitchChannel[] GetSwitchUserChannels(SwitchUser switchuser)
		{
			using (ZyLock.Lock(this.m_switchchanneluserlinks, "m_switchchanneluserlinks"))
			{
				List<SwitchChannel> channels = new List<SwitchChannel>();
				foreach (SwitchChannelUserLink link in this.m_switchchanneluserlinks.Values)
				{
					if (link.Origination.Equals(switchuser))
					{
						channels.Add(link.SwitchChannel);
					}
				}
				return channels.ToArray();
			}
		}
		/// <summary>
		/// Delegates to the predicate overload with the truepredicate field as the filter.
		/// </summary>
		protected virtual SwitchChannel[] GetSwitchQueueChannels(SwitchQueue switchqueue)
		{
			return this.GetSwitchQueueChannels(switchqueue, this.truepredicate);
		}
		/// <summary>
		/// Scans the snapshot of all channel-queue links and keeps channels linked to this queue
		/// that also pass the predicate, in the snapshot's order.
		/// </summary>
		protected virtual SwitchChannel[] GetSwitchQueueChannels(SwitchQueue switchqueue, Predicate<SwitchChannel> predicate)
		{
			List<SwitchChannel> channels = new List<SwitchChannel>();
			foreach (SwitchChannelQueueLink link in this.SwitchChannelQueueLinks)
			{
				if (link.SwitchQueue.Equals(switchqueue) && predicate(link.SwitchChannel))
				{
					channels.Add(link.SwitchChannel);
				}
			}
			return channels.ToArray();
		}
		protected virtual int GetSwitchQueueChannelsCount(SwitchQueue switchqueue)
		{
			return this.GetSwitchQueueChannelsCount(switchqueue, this.truepredicate);
		}
		/// <summary>
		/// Same filter as GetSwitchQueueChannels, counting matches instead of building a list.
		/// </summary>
		protected virtual int GetSwitchQueueChannelsCount(SwitchQueue switchqueue, Predicate<SwitchChannel> predicate)
		{
			int count = 0;
			foreach (SwitchChannelQueueLink link in this.SwitchChannelQueueLinks)
			{
				if (link.SwitchQueue.Equals(switchqueue) && predicate(link.SwitchChannel))
				{
					count++;
				}
			}
			return count;
		}
		/// <summary>
		/// Returns the user's subscriptions across all queues, or an empty array when the user's
		/// ZapUserID has no entry.
		/// </summary>
		protected virtual ISwitchQueueUserClientSubscription[] GetSwitchQueueUserSubscriptions(SwitchUser switchuser)
		{
			using (ZyLock.Lock(this.m_switchusersubscriptions, "m_switchusersubscriptions"))
			{
				Dictionary<String, ISwitchQueueUserClientSubscription> dct;
				if (this.m_switchusersubscriptions.TryGetValue(switchuser.ZapUserID, out dct))
				{
					return dct.Values.ToArray();
				}
				else
				{
					return new ISwitchQueueUserClientSubscription[0];
				}
			}
		}
		/// <summary>
		/// Builds the full subscription array just to read its length.
		/// </summary>
		protected virtual int GetSwitchQueueUserSubscriptionsCount(SwitchUser switchuser)
		{
			return this.GetSwitchQueueUserSubscriptions(switchuser).Length;
		}

		/// <summary>
		/// Two-level lookup: first by the user's ZapUserID, then by the queue's name; returns null,
		/// not an Empty object, when either level misses, so callers must check for null.
		/// </summary>
		protected virtual ISwitchQueueUserClientSubscription GetSpecificQueueUserClientSubscription(SwitchUser switchuser, SwitchQueue switchqueue)
		{
			using (ZyLock.Lock(this.m_switchusersubscriptions, "m_switchusersubscriptions"))
			{
				Dictionary<String, ISwitchQueueUserClientSubscription> dct;
				if (this.m_switchusersubscriptions.TryGetValue(switchuser.ZapUserID, out dct))
				{
					ISwitchQueueUserClientSubscription tmp;
					if (dct.TryGetValue(switchqueue.QueueName, out tmp))
					{
						return tmp;
					}
				}
				return null;
			}
		}
		#endregion Protected Methods
	}
}
