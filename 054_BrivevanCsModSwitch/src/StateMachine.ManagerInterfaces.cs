/*
 * Exposes the state machine through narrow interfaces by explicit interface implementation: nearly
 * every IQueueManager and IConnectionManager member forwards an event, property or call to a
 * member declared elsewhere in the class, a few under a different name. The
 * ISwitchUserStateProvider part holds real logic and lets the state machine act as one of its own
 * user-state providers. Chat, mail, callback, recording, link, transfer and hold-queue events all
 * lead to switchuserstateprovide_SetIdleBusy, which reports Busy or Idle or starts the begin-wrap
 * timer. That timer's elapsed handler picks a wrap-up length and calls BeginWrapUp, which arms the
 * wrap-up timer. When the wrap-up timer elapses, or SkipWrapUp runs, the state returns to Idle if
 * the own user is idle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Zap;
using System.Timers;
using Brivevan.Cs.Lib.OLD.Windows.Forms;
using Brivevan.Cs.Lib;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.Switch.Properties;

namespace Brivevan.Cs.Mod.Switch
{
   public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider
   {
      #region IQueueManager Members


      /// <summary>
      /// Each explicit event adds and removes handlers on the class's own event of the same kind. A
      /// subscriber reached through IQueueManager therefore sits in the same delegate list as a
      /// direct subscriber, and it is called whenever the class raises that event.
      /// </summary>
      event SwitchQueueEventHandler IQueueManager.SwitchQueueUpdated
      {
         add { SwitchQueueUpdated += value; }
         remove { SwitchQueueUpdated -= value; }
      }

      event EventHandler IQueueManager.SwitchChannelsChanged
      {
         add { SwitchChannelsChanged += value; }
         remove { SwitchChannelsChanged -= value; }
      } 

      event EventHandler IQueueManager.SwitchChannelUserLinksChanged
      {
         add { SwitchChannelUserLinksChanged += value; }
         remove { SwitchChannelUserLinksChanged -= value; }
      }

      event EventHandler IQueueManager.SwitchChannelQueueLinksChanged
      {
         add { SwitchChannelQueueLinksChanged += value; }
         remove { SwitchChannelQueueLinksChanged -= value; }
      }

      event EventHandler IQueueManager.SwitchQueuesChanged
      {
         add { SwitchQueuesChanged += value; }
         remove { SwitchQueuesChanged -= value; }
      } 

      event EventHandler IQueueManager.SwitchUsersChanged
      {
         add { SwitchUsersChanged += value; }
         remove { SwitchUsersChanged -= value; }
      }

      event SwitchQueueEventHandler IQueueManager.SwitchQueueChannelsChanged
      {
         add { SwitchQueueChannelsChanged += value; }
         remove { SwitchQueueChannelsChanged -= value; }
      }

      event SwitchQueueEventHandler IQueueManager.SwitchQueueSubscribersChanged
      {
         add { SwitchQueueSubscribersChanged += value; }
         remove { SwitchQueueSubscribersChanged -= value; }
      }

      event SwitchChannelEventHandler IQueueManager.SwitchChannelTransferChanged
      {
         add { SwitchChannelTransferChanged += value; }
         remove { SwitchChannelTransferChanged -= value; }
      }

      event EventHandler IQueueManager.SwitchChannelTransfersChanged
      {
         add { SwitchChannelTransfersChanged += value; }
         remove { SwitchChannelTransfersChanged -= value; }
      }

      event SwitchChannelEventHandler IQueueManager.SwitchChannelAdded
      {
         add { SwitchChannelAdded += value; }
         remove { SwitchChannelAdded -= value; }
      }

      event SwitchChannelEventHandler IQueueManager.SwitchChannelRemoved
      {
         add { SwitchChannelRemoved += value; }
         remove { SwitchChannelRemoved -= value; }
      }

      event EventHandler IQueueManager.VisualizedQueueLinksChanged
      {
         add { VisualizedQueueLinksChanged += value; }
         remove { VisualizedQueueLinksChanged -= value; }
      }

      /// <summary>
      /// The monitored-changed event has its own handler type, unlike the plain EventHandler events
      /// above, so subscribers must match SwitchQueueMonitoredChangedEventHandler.
      /// </summary>
      event SwitchQueueMonitoredChangedEventHandler IQueueManager.SwitchQueueMonitoredChanged
      {
         add { SwitchQueueMonitoredChanged += value; }
         remove { SwitchQueueMonitoredChanged -= value; }
      }
      

      /// <summary>
      /// Read-only views of the collections the state machine keeps; the interface never gets a
      /// setter, so queues, users and channels change only inside the class.
      /// </summary>
      SwitchQueue[] IQueueManager.SwitchQueues
      {
         get { return this.SwitchQueues; }
      }
      
      SwitchUser[] IQueueManager.SwitchUsers
      {
         get { return this.SwitchUsers; }
      }
      
      SwitchChannel[] IQueueManager.SwitchChannels
      {
         get { return this.SwitchChannels; }
      }

      SwitchChannel[] IQueueManager.SwitchChannelsInTransfer
      {
          get { return this.SwitchChannelsInTransfer; }
      }
      
      /// <summary>
      /// The interface names differ from the backing names: SwitchLinks returns the channel-user
      /// links and QueueLinks returns the channel-queue links.
      /// </summary>
      SwitchChannelUserLink[] IQueueManager.SwitchLinks
      {
         get { return this.SwitchChannelUserLinks; }
      }

      SwitchChannelQueueLink[] IQueueManager.QueueLinks
      {
         get { return this.SwitchChannelQueueLinks; }
      }

      SwitchChannelQueueLink[] IQueueManager.VisualizedQueueLinks
      {
         get { return VisualizedQueueLinks; }
      }

      int IQueueManager.SwitchQueuesCount
      {
         get { return this.SwitchQueuesCount; }
      }

      int IQueueManager.SwitchUsersCount
      {
         get { return this.SwitchUsersCount; }
      }

      int IQueueManager.SwitchChannelsCount
      {
         get { return this.SwitchChannelsCount; }
      }

      /// <summary>
      /// This counts channel-user links only; channel-queue links are not included.
      /// </summary>
      int IQueueManager.SwitchLinksCount
      {
          get { return this.SwitchChannelUserLinksCount; }
      }
      
      
      /// <summary>
      /// Returns the channels of one queue; the overload below passes a predicate so that only the
      /// channels it accepts are returned.
      /// </summary>
      SwitchChannel[] IQueueManager.GetSwitchChannels(SwitchQueue switchqueue)
      {
         return GetSwitchQueueChannels(switchqueue);
      }

      SwitchChannel[] IQueueManager.GetSwitchChannels(SwitchQueue switchqueue, Predicate<SwitchChannel> predicate)
      {
         return GetSwitchQueueChannels(switchqueue, predicate);
      }

      void IQueueManager.UpdateQueueSubscriptions()
      {
         UpdateQueueSubscriptions();
      }

      /// <summary>
      /// The greeting flag goes straight to the client in m_client with no bookkeeping in the state
      /// machine.
      /// </summary>
      void IQueueManager.SetListenGreeting(bool listenGreeting)
      {
         this.m_client.SetListenGreeting(listenGreeting);
      }

      ISwitchQueueUserClientSubscription[] IQueueManager.GetQueueUserSubscriptions(SwitchQueue switchqueue)
      {
         return GetSwitchQueueUserSubscriptions(switchqueue);
      }

      int IQueueManager.GetQueueUserSubscriptionsCount(SwitchQueue switchqueue)
      {
         return GetSwitchQueueUserSubscriptionsCount(switchqueue);
      }

      /// <summary>
      /// The interface says BackupReadyOnly while the implementation counts subscriptions that have
      /// backup ready; both names lead to the same count.
      /// </summary>
      int IQueueManager.GetQueueUserSubscriptionsBackupReadyOnlyCount(SwitchQueue switchqueue)
      {
         return GetQueueUserSubscriptionsWithBackupReadyCount(switchqueue);
      }

      ISwitchQueueUserClientSubscription IQueueManager.GetSpecificQueueUserSubscription(SwitchUser switchuser, SwitchQueue switchqueue)
      {
         return GetSpecificQueueUserClientSubscription(switchuser, switchqueue);       
      }

      ISwitchQueueUserClientSubscription[] IQueueManager.GetQueueUserSubscriptions(SwitchUser switchuser)
      {
         return GetSwitchQueueUserSubscriptions(switchuser);
      }

      int IQueueManager.GetQueueUserSubscriptionsCount(SwitchUser switchuser)
      {
         return GetSwitchQueueUserSubscriptionsCount(switchuser);
      }

      int IQueueManager.GetSwitchChannelsCount(SwitchQueue switchqueue)
      {
         return GetSwitchQueueChannelsCount(switchqueue);
      }

      int IQueueManager.GetSwitchChannelsCount(SwitchQueue switchqueue, Predicate<SwitchChannel> predicate)
      {
         return GetSwitchQueueChannelsCount(switchqueue, predicate);      
      }

      /// <summary>
      /// The Get methods follow the try-get pattern: the bool says whether a match was found and
      /// the out parameter carries it, and the forwarders pass both through unchanged.
      /// </summary>
      bool IQueueManager.GetSwitchQueue(string queuename, out SwitchQueue switchqueue)
      {
         return GetSwitchQueue(queuename, out switchqueue);      
      }

      bool IQueueManager.GetSwitchUser(string username, out SwitchUser switchuser)
      {
         return GetSwitchUser(username, out switchuser);      
      }

      /// <summary>
      /// This overload looks a user up by the numeric zap id instead of the username.
      /// </summary>
      bool IQueueManager.GetSwitchUser(int zapId, out SwitchUser switchuser)
      {
         return GetSwitchUser(zapId, out switchuser);  
      }

      /// <summary>
      /// This overload looks a user up by trunk and extension and takes the queue handler as a
      /// third argument.
      /// </summary>
      bool IQueueManager.GetSwitchUser(string trunk, string extension, QueueHandler queuehandler, out SwitchUser switchuser)
      {
         return GetSwitchUser(trunk, extension, queuehandler, out switchuser);
      }

      bool IQueueManager.SwitchChannelExists(SwitchChannel switchchannel)
      {
         return SwitchChannelExists(switchchannel);
      }

      bool IQueueManager.GetSwitchQueueFromNumber(string number, out SwitchQueue queue)
      {
         return GetSwitchQueueFromNumber(number, out queue);      
      }

      bool IQueueManager.GetSwitchChannel(string zytag, out SwitchChannel switchchannel)
      {
         return GetSwitchChannel(zytag, out switchchannel);      
      }

      bool IQueueManager.GetSwitchChannelUserLink(string zytag, out SwitchChannelUserLink switchlink)
      {
         return GetSwitchChannelUserLink(zytag, out switchlink);      
      }

      bool IQueueManager.GetSwitchChannelUserLink(SwitchUser switchuser, out SwitchChannelUserLink switchlink)
      {
         return GetSwitchChannelUserLink(switchuser, out switchlink);      
      }

      /// <summary>
      /// This variant differs from the one above only in the WithoutOwner lookup it calls.
      /// </summary>
      bool IQueueManager.GetSwitchChannelUserLinkWithoutOwner(SwitchUser switchuser, out SwitchChannelUserLink switchlink)
      {
         return GetSwitchChannelUserLinkWithoutOwner(switchuser, out switchlink);      
      }

      bool IQueueManager.GetSwitchChannelQueueLink(string zytag, out SwitchChannelQueueLink switchlink)
      {
         return GetSwitchChannelQueueLink(zytag, out switchlink);      
      }

      bool IQueueManager.IsAccepted(SwitchChannel switchchannel)
      {
         return IsAccepted(switchchannel);      
      }

      /// <summary>
      /// Builds a single subscription from the queue name, the role converted by Transform, and the
      /// skill, then hands it to the subscribe mediator.
      /// </summary>
      void IQueueManager.Subscribe(SwitchQueue switchqueue, QueueSubscriptionRole role, int skill)
      {
         QueueSubscription queuesub = new QueueSubscription(switchqueue.QueueName, Transform(role), skill);

         QueueSubscribeMediator(queuesub);
      }


      /// <summary>
      /// Walks the three sequences in step and pairs them by position. For queues [A, B], roles
      /// [r1, r2] and skills [5, 3] it builds (A, r1, 5) and (B, r2, 3) and sends both to the
      /// mediator in one call. Roles and skills must each hold at least as many items as there are
      /// queues.
      /// </summary>
      void IQueueManager.MultiSubscribe(IEnumerable<SwitchQueue> switchqueues, IEnumerable<QueueSubscriptionRole> roles, IEnumerable<int> skills)
      {
         IEnumerator<QueueSubscriptionRole> rit = roles.GetEnumerator();
         IEnumerator<int> skit = skills.GetEnumerator();
         List<QueueSubscription> queuesubs = new List<QueueSubscription>();

         foreach(SwitchQueue sq in switchqueues)
         {
            // A fresh enumerator starts before its first item, so MoveNext must run before Current
            // is read on each pass.
            rit.MoveNext();
            skit.MoveNext();

            queuesubs.Add(new QueueSubscription(sq.QueueName, Transform(rit.Current), skit.Current));
         }

         QueueSubscribeMediator(queuesubs.ToArray());
      }


      /// <summary>
      /// The single queue name is wrapped in a one-element array so that single and multiple
      /// unsubscribes go through the same mediator call, which takes names only.
      /// </summary>
      void IQueueManager.Unsubscribe(SwitchQueue switchqueue)
      {
         QueueUnsubscribeMediator(new string[] { switchqueue.QueueName });
      }


      /// <summary>
      /// Only the queue names are collected, because unsubscribing needs neither role nor skill.
      /// </summary>
      void IQueueManager.MultiUnsubscribe(IEnumerable<SwitchQueue> switchqueues)
      {
         List<string> queuenames = new List<string>();

         foreach(SwitchQueue sq in switchqueues)
         {
            queuenames.Add(sq.QueueName);
         }

         QueueUnsubscribeMediator(queuenames.ToArray());
      }


      /// <summary>
      /// The channel is identified to the client by its ZapZyTag, and the queue by its name.
      /// </summary>
      void IQueueManager.SetQueuename(SwitchChannel switchchannel, SwitchQueue switchqueue)
      {
         this.m_client.SetQueuename(switchchannel.ZapZyTag, switchqueue.QueueName);
      }

      bool IQueueManager.VisualizeQueue(SwitchQueue switchqueue)
      {
         return VisualizeQueue(switchqueue);      
      }

      bool IQueueManager.VisualizeQueueLink(SwitchChannelQueueLink queuelink)
      {
         return VisualizeQueueLink(queuelink);      
      }

      bool IQueueManager.VisualizeQueueChannel(SwitchChannel switchchannel)
      {
         return VisualizeQueueChannel(switchchannel);      
      }

      bool IQueueManager.VisualizeInTransfer(SwitchChannel switchchannel)
      {
         return VisualizeInTransfer(switchchannel);      
      }

      bool IQueueManager.RemoveFromTransferVisualization(SwitchChannel switchchannel)
      {
         return RemoveFromTransferVisualization(switchchannel);      
      }

      /// <summary>
      /// Forwards the channels and returns the interval the transfer-visualization cleanup should
      /// use for them.
      /// </summary>
      TimeSpan IQueueManager.TransferVisualizationCleanupInterval(IEnumerable<SwitchChannel> switchchannels)
      {
         return TransferVisualizationCleanupInterval(switchchannels);      
      }

      #endregion

      #region IConnectionManager Members
                  
      /// <summary>
      /// Connection-facing members: login and logout events, connection flags, user mode and
      /// destination, target devices, state providers and wrap-up control.
      /// </summary>
      string IConnectionManager.GetStateActionDescString(StateActionDesc desc)
      {
         return GetStateActionDescString(desc);      
      }

      /// <summary>
      /// The state machine implements IStateMachine itself, so it returns itself.
      /// </summary>
      IStateMachine IConnectionManager.StateMachine
      {
         get { return this; }
      }
      
      OwnUserEventProxy IConnectionManager.OwnUserProxy
      {
         get { return OwnUserProxy; }
      }
      
      string IConnectionManager.StateDump
      {
         get { return StateDump; }
      }
      
      /// <summary>
      /// This flag can be read and written through the interface; its change is announced by the
      /// RequestModeDisabledChanged event below, which is backed by DisableRequestModeChanged.
      /// </summary>
      bool IConnectionManager.RequestModeDisabled
      {
         get { return RequestModeDisabled; }
         set { RequestModeDisabled = value; }
      }

      event EventHandler IConnectionManager.RequestModeDisabledChanged
      {
         add { DisableRequestModeChanged += value; }
         remove { DisableRequestModeChanged -= value; }
      }   

      event EventHandler IConnectionManager.LoggedIn
      {
         add { LoggedIn += value; }
         remove { LoggedIn -= value; }
      }
      
      event EventHandler IConnectionManager.LoginFailed
      {
         add { LoginFailed += value; }
         remove { LoginFailed -= value; }
      }

      event EventHandler IConnectionManager.LoginCompleted
      {
         add { LoginCompleted += value; }
         remove { LoginCompleted -= value; }
      }

      event EventHandler IConnectionManager.TerminateApplication
      {
         add { TerminateApplication += value; }
         remove { TerminateApplication -= value; }
      }
      
      event EventHandler<CloseActionEventArgs> IConnectionManager.LoggedOut
      {
         add { LoggedOut += value; }
         remove { LoggedOut -= value; }
      }
      
      event EventHandler IConnectionManager.SwitchUsersChanged
      {
         add { SwitchUsersChanged += value; }
         remove { SwitchUsersChanged -= value; }
      }
      
      event EventHandler IConnectionManager.SwitchUserStateProviderStateChanged
      {
         add { SwitchUserStateProviderStateChanged += value; }
         remove { SwitchUserStateProviderStateChanged -= value; }
      }

     /// <summary>
     /// No event of its own backs this one: handlers go onto the SwitchUserUpdated event of the
     /// own-user proxy, so they fire on every update of the own user.
     /// </summary>
     event EventHandler IConnectionManager.ConnectionStateChanged
      {
         add { ownuserproxy.SwitchUserUpdated += value; }
         remove { ownuserproxy.SwitchUserUpdated -= value; }
      }

      event StateMachinePingEventHandler IConnectionManager.Ping
      {
         add { Ping += value; }
         remove { Ping -= value; }
      }

      event SwitchUserCreateEventHandler IConnectionManager.ZapUserLoggedIn
      {
         add { ZapUserLoggedIn += value; }
         remove { ZapUserLoggedIn -= value; }
      }

      event ClientInfoEventHandler IConnectionManager.ClientActionInfo
      {
         add { ClientActionInfo += value; }
         remove { ClientActionInfo -= value; }
      }

      event SwitchUserEventHandler IConnectionManager.SwitchUserUpdated
      {
         add { SwitchUserUpdated += value; }
         remove { SwitchUserUpdated -= value; }
      }

      event EventHandler IConnectionManager.BeforeLogin
      {
         add { BeforeLogin += value; }
         remove { BeforeLogin -= value; }
      }
      
      event EventHandler<BeforeSetUserWorkStateEventArgs> IConnectionManager.BeforeSetUserWorkState
      {
         add { BeforeSetUserWorkState += value; }
         remove { BeforeSetUserWorkState -= value; }
      }
      
      event EventHandler<BeforeSetUserWorkStateEventArgs> IConnectionManager.BeforeSetWorkState
      {
         add { BeforeSetWorkState += value; }
         remove { BeforeSetWorkState -= value; }
      }
      
      event EventHandler<BeforeSetUserWorkStateEventArgs> IConnectionManager.SetWorkStateCancelled
      {
         add { SetWorkStateCancelled += value; }
         remove { SetWorkStateCancelled -= value; }
      }
      
      event CancelEventHandler IConnectionManager.BeforeClose
      {
         add { BeforeClose += value; }
         remove { BeforeClose -= value; }
      }
      
      event EventHandler IConnectionManager.Closing
      {
         add { Closing += value; }
         remove { Closing -= value; }
      }
      
      event CancelEventHandler IConnectionManager.AbortMultiLogin
      {
         add { AbortMultiLogin += value; }
         remove { AbortMultiLogin -= value; }
      }
      
      event EventHandler IConnectionManager.ConnectedToServerChanged
      {
         add { ConnectedToServerChanged += value; }
         remove { ConnectedToServerChanged -= value; }
      }

      event MessageReceivedEventHandler IConnectionManager.MessageReceived
      {
         add { MessageReceived += value; }
         remove { MessageReceived -= value; }
      }
      
      event EventHandler IConnectionManager.SwitchUserSetUnavailableFromServer
      {
         add { SwitchUserSetUnavailableFromServer += value; }
         remove { SwitchUserSetUnavailableFromServer -= value; }
      }
      
      event EventHandler IConnectionManager.SwitchUserStateProvidersChanged
      {
         add { SwitchUserStateProvidersChanged += value; }
         remove { SwitchUserStateProvidersChanged -= value; }
      }
      
      /// <summary>
      /// This comes from the state machine's own ConnectedToServer property; HasInternalConnection
      /// below instead reports the client's Connected flag, and the two can differ.
      /// </summary>
      bool IConnectionManager.ConnectedToServer
      {
         get { return ConnectedToServer; }
      }
      
      /// <summary>
      /// IsMultiLogin maps to MultiLogin and ContinueLogin maps to LoginContinue; both can be set
      /// through the interface.
      /// </summary>
      bool IConnectionManager.IsMultiLogin
      {
         get { return MultiLogin; }
         set { MultiLogin = value; }
      }
      
      bool IConnectionManager.ContinueLogin
      {
         get { return LoginContinue; }
         set { LoginContinue = value; }
      }

      bool IConnectionManager.HasInternalConnection
      {
          get { return this.m_client.Connected; }
      }
     
      /// <summary>
      /// Returns the setter object used to change the user's work state; Logout below goes through
      /// it.
      /// </summary>
      SwitchUserConnectionStateSetter IConnectionManager.SwitchUserConnectionStateSetter
      {
         get { return this.SwitchUserConnectionStateSetter; }
      }

      ConnectionState IConnectionManager.ConnectionState
      {
          get { return this.ConnectionState; }
      }

      /// <summary>
      /// The idle-state delay can be read and written through the interface and is stored in the
      /// class's IdleStateDelay.
      /// </summary>
      int IConnectionManager.IdleStateDelay
      {
         get{ return IdleStateDelay; }
         set{ IdleStateDelay = value; }
      }

      SwitchUser IConnectionManager.OwnUser { 
         get { return OwnUser; }
      }

      IEnumerable<SwitchUser> IConnectionManager.SwitchUsers
      {
         get { return SwitchUsers; }
      }

      int IConnectionManager.SwitchUsersCount
      {
         get { return SwitchUsersCount; }
      }

      /// <summary>
      /// Looks the user up by the ZapUser username among the users the state machine knows and
      /// throws the found object away; any known user with that username counts as logged in.
      /// </summary>
      bool IConnectionManager.IsLoggedIn(SwitchUser switchuser)
      {
         SwitchUser loggedInSwitchUser;          
         return GetSwitchUser(switchuser.ZapUser.Username, out loggedInSwitchUser); 
      }
      
      void IConnectionManager.SetUserMode(SwitchUserMode mode)
      {
         SetUserMode(mode);      
      }

      void IConnectionManager.SetUserMode(SwitchUserMode mode, bool allowtransfer)
      {
         SetUserMode(mode, allowtransfer);      
      }

      void IConnectionManager.EnterFollowMe()
      {
         EnterFollowMe();      
      }

      void IConnectionManager.EnterFollowMe(string siptrunk, string extension)
      {
         EnterFollowMe(siptrunk, extension);      
      }

      void IConnectionManager.SetUserDestination(string siptrunk, string extension)
      {
         SetUserDestination(siptrunk, extension);
      }

      void IConnectionManager.RegisterTargetDevice(ITargetDeviceHandler handler)
      {
         RegisterTargetDevice(handler);
      }

      bool IConnectionManager.SolveActiveTargetDeviceHandler(out ITargetDeviceHandler handler)
      {
         return SolveActiveTargetDeviceHandler(out handler);
      }
      
      bool IConnectionManager.CurrentActiveTargetDeviceHandler(out ITargetDeviceHandler handler)
      {
         return CurrentActiveTargetDeviceHandler(out handler);
      }
      
      void IConnectionManager.RegisterSwitchUserStateProvider(ISwitchUserStateProvider provider)
      {
         RegisterSwitchUserStateProvider(provider);
      }

      
      /// <summary>
      /// ExtendWrapUp and SkipWrapUp forward to the private methods below, which act only while
      /// wrap-up is running.
      /// </summary>
      void IConnectionManager.ExtendWrapUp(int seconds)
      {
          ExtendWrapUp(seconds);
      }


      void IConnectionManager.SkipWrapUp()
      {
          SkipWrapUp();
      }


      void IConnectionManager.UnregisterSwitchUserStateProvider(ISwitchUserStateProvider provider)
      {
         UnregisterSwitchUserStateProvider(provider);      
      }

      void IConnectionManager.BeginBusy()
      {
         BeginBusy();      
      }

      bool IConnectionManager.GetSwitchUserStateProvider(string displayname, out ISwitchUserStateProvider provider)
      {
         return GetSwitchUserStateProvider(displayname, out provider);      
      }

      /// <summary>
      /// Gathers the combined state of the registered providers, leaving out any provider passed in
      /// exclude.
      /// </summary>
      void IConnectionManager.GetCurrentSwitchUserProviderState(out SwitchUserState userstate, 
                                                                out SwitchUserWorkState workstate, 
                                                                out SwitchChatState chatstate, 
                                                                out SwitchMailState mailstate,
                                                                out SwitchSocialState socialstate,
                                                                out string reason, 
                                                                params ISwitchUserStateProvider[] exclude)
      {
          GetCurrentSwitchUserProviderState(out userstate, out workstate, out chatstate, out mailstate, out socialstate, out reason, exclude); 
      }

      string IConnectionManager.UserExtension
      {
         get { return m_client.Extension; }
      }
      
      string IConnectionManager.UserSipTrunk
      {
         get { return m_client.SipTrunk; }
      }

      void IConnectionManager.Connect()
      {
         Connect();      
      }
      
      void IConnectionManager.Connect(SwitchUserWorkState state, SwitchUserMode mode)
      {
         Connect(state, mode);      
      }
      
      bool IConnectionManager.Close()
      {
         return Close();      
      }

      bool IConnectionManager.Close(bool force)
      {
         return Close(force);      
      }

      void IConnectionManager.Pong()
      {
         Pong();      
      }
      
      /// <summary>
      /// Sets the global variable "unavailable_timer" to LoggedOff in Core first, then sets the
      /// work state to LoggedOff with an empty reason.
      /// </summary>
      void IConnectionManager.Logout()
      {
         // Core is reached through the IStateMachine view of this object, hence the local.
         IStateMachine statemachine = this;
         statemachine.Core.SetGlobalVar("unavailable_timer", SwitchUserWorkState.LoggedOff);
         this.SwitchUserConnectionStateSetter.SetState(SwitchUserWorkState.LoggedOff, "");            
      }
      #endregion




      #region IConnectionManager Members

      /// <summary>
      /// Copies the provider list into a new array while holding ZyLock on m_stateproviders.
      /// Callers can then walk the snapshot without holding the lock while providers are registered
      /// or unregistered.
      /// </summary>
      ISwitchUserStateProvider[] IConnectionManager.SwitchUserStateProviders
      {
         get
         {
            using(ZyLock.Lock(m_stateproviders, "-"))
            {
               return m_stateproviders.ToArray();
            }
         }
      }

      #endregion

      #region ISwitchUserStateProvider Members

      /// <summary>
      /// Backing event for ISwitchUserStateProvider.StateChanged; both
      /// Onswitchuserstateprovider_StateChanged overloads raise it.
      /// </summary>
      event EventHandler switchuserstateprovider_StateChanged;

      /// <summary>
      /// Returns true while the timer that begins wrap-up is running.
      /// </summary>
      private bool OwnUserInStateWrapupNirvana { get { return switchuserstatebeginwrap_timer.Enabled; } }

      /// <summary>
      /// As a provider, State, ChatState and MailState come from fields set in this region, while
      /// WorkState always reports Active and SocialState always reports Unknown.
      /// </summary>
      string ISwitchUserStateProvider.DisplayName { get { return DisplayName; } }
      SwitchUserState ISwitchUserStateProvider.State
      {
         get { return switchuserstateprovider_State; }
      }

      SwitchUserWorkState ISwitchUserStateProvider.WorkState
      {
         get { return SwitchUserWorkState.Active; }
      }

      SwitchChatState ISwitchUserStateProvider.ChatState
      {
         get { return switchusersteprovider_ChatState; }
      }

      SwitchMailState ISwitchUserStateProvider.MailState
      {
         get { return switchusersteprovider_MailState; }
      }


      SwitchSocialState ISwitchUserStateProvider.SocialState
      {
          get { return SwitchSocialState.Unknown; }
      }

      event EventHandler ISwitchUserStateProvider.StateChanged
      {
         add { switchuserstateprovider_StateChanged += value; }
         remove { switchuserstateprovider_StateChanged -= value; }
      }

      string ISwitchUserStateProvider.StateChangedReason
      {
         get { return switchuserstateprovider_statechangedreason; }
      }

      /// <summary>
      /// The chat, mail, callback, call-reason and call-recording handlers ignore their event
      /// arguments and re-evaluate the busy or idle state.
      /// </summary>
      private void StateMachine_HasAcceptedChatChanged(object sender, ChatEventArgs e)
      {
         switchuserstateprovide_SetIdleBusy();
      }

      private void StateMachine_HasAcceptedMailChanged(object sender, MailEventArgs e)
      {
         switchuserstateprovide_SetIdleBusy();
      }

      /// <summary>
      /// Only hold-queue channel changes matter here; changes on other queues leave the provider
      /// state as it is.
      /// </summary>
      private void switchuserstateprovide_StateMachine_SwitchQueueChannelsChanged(object sender, Switch.SwitchQueueEventArgs e)
      {
         if (e.SwitchQueue.IsHoldQueue)
            switchuserstateprovide_SetIdleBusy();
      }

      /// <summary>
      /// Transfer changes of other users are ignored; only the own user's can change this
      /// provider's state.
      /// </summary>
      private void switchuserstateprovide_StateMachine_SwitchUserTransfersChanged(object sender, SwitchUserEventArgs e)
      {
         if (e.SwitchUser.IsOwnUser)
         {
            switchuserstateprovide_SetIdleBusy();
         }
      }

      /// <summary>
      /// Only the own user's link changes are handled. The handler returns at once, and the
      /// re-evaluation runs on a thread-pool thread after 200 ms.
      /// </summary>
      private void switchuserstateprovide_StateMachine_SwitchUserLinkChanged(object sender, SwitchUserEventArgs e)
      {
         if (e.SwitchUser.IsOwnUser)
         {
            //Without this special delay, a state might not become idle if two variables,
            //say "hasDTMFCollect" and "Hasacceptedchat", are changed simultaneously.

            ThreadPool.QueueUserWorkItem(state =>
            {
               Thread.Sleep(200);
               switchuserstateprovide_SetIdleBusy();
            });
         }
      }

      private void switchuserstateprovide_OwnUserProxy_SwitchUserUpdated(object sender, EventArgs e)
      {
         switchuserstateprovide_SetIdleBusy();
      }

      private void StateMachine_HasAcceptedCallBackChanged(object sender, EventArgs e)
      {
         switchuserstateprovide_SetIdleBusy();
      }

      private void StateMachine_CallReasonsUpdated(object sender, EventArgs e)
      {
         switchuserstateprovide_SetIdleBusy();
      }

      private void StateMachine_CallRecordingUpdated(object sender, EventArgs e)
      {
         switchuserstateprovide_SetIdleBusy();
      }

      /// <summary>
      /// Looks at the newest action state only. Dial starts busy through BeginBusy; Pick while the
      /// own user is Unavailable reports Idle; every other action is ignored.
      /// </summary>
      private void switchuserstateprovide_StateMachine_ActionStateAppended(object sender, EventArgs e)
      {
         switch (this.PeekActionState())
         {
            case StateAction.Dial:
               BeginBusy();
               break;

            case StateAction.Pick:
               if (ownuserproxy.OwnUser.State == SwitchUserState.Unavailable)
               {
                  Onswitchuserstateprovider_StateChanged(SwitchUserState.Idle, string.Empty);
               }
               break;
         }
      }

      /// <summary>
      /// Decides the provider state from the own user. Without an own user it reports Idle. When
      /// the provider is not Busy and the user is not Active, it reports Busy or Idle. When the
      /// user is idle, it chooses between waiting, wrap-up and Idle. In every other case it stops
      /// both timers.
      /// </summary>
      private void switchuserstateprovide_SetIdleBusy()
      {
         if (OwnUser.IsEmpty)
         {
            Onswitchuserstateprovider_StateChanged(SwitchUserState.Idle, string.Empty);
            return;
         }

         // In this branch Busy is reported for a linked non-idle channel, an incoming transfer or
         // an accepted callback. Otherwise Idle is reported only when the own user is Unavailable,
         // and nothing changes in the remaining cases.
         if (switchuserstateprovider_State != SwitchUserState.Busy && OwnUser.State != SwitchUserState.Active)
         {
             // A parked or pre-transfer channel does not count as busy. SwitchLink is read only
             // after IsIdle has returned false.
             if (!IsIdle(OwnUser) && OwnUser.SwitchLink.SwitchChannel.ZapChannel.ChannelType != ChannelType.Parked
                 && OwnUser.SwitchLink.SwitchChannel.ZapChannel.ChannelType != ChannelType.PreTransfer)
            {
               // The timers are stopped before reporting Busy so that a pending begin-wrap or
               // wrap-up countdown cannot move the state on later.
               switchuserstate_StopTimers();
               Onswitchuserstateprovider_StateChanged(SwitchUserState.Busy, string.Empty);
            }
            else if (OwnUser.HasIncommingTransferChannel && OwnUser.IncommingTransferChannel.ZapChannel.ChannelType != ChannelType.Parked
                 && OwnUser.IncommingTransferChannel.ZapChannel.ChannelType != ChannelType.PreTransfer)
            {
               // An incoming transfer follows the same parked and pre-transfer rule as the linked
               // channel above.
               switchuserstate_StopTimers();
               Onswitchuserstateprovider_StateChanged(SwitchUserState.Busy, string.Empty);
            }
            else if (OwnUser.HasAcceptedCallBack)
            {
               // An accepted callback makes the provider Busy even without a linked channel.
               switchuserstate_StopTimers();
               Onswitchuserstateprovider_StateChanged(SwitchUserState.Busy, string.Empty);
            }
            else if (OwnUser.State == SwitchUserState.Unavailable) Onswitchuserstateprovider_StateChanged(SwitchUserState.Idle, string.Empty);            
         }
         else if (IsIdle(OwnUser))
         {
            // Without the double negation this reads: accepted callback, or call recording, or a
            // call handled with reason codes while not in follow-me, or an accepted chat. Any of
            // these holds off wrap-up and Idle. For example, an idle user after a reason-coded
            // call, without follow-me or recording, keeps the current state with no event.
            if(!(!HasAcceptedCallBack(OwnUser) && !HasCallRecording && (!HandledCallWithReasonCodes || OwnUser.FollowMe)) || HasAcceptedChat())
            {
               if (HasCallRecording)
               {
                  // Only recording raises an event here; the other holding conditions wait
                  // silently until a later re-evaluation.
                  OnWaitingForCallRecording();
               }
            }
            
            else if (!OwnUser.HasIncommingTransferChannel)
            {
               // With no incoming transfer, a pending action state or a non-empty first offered
               // channel starts the begin-wrap countdown; otherwise the user goes straight to
               // Idle. With an incoming transfer nothing happens.
               if (PeekActionState() != StateAction.NULL || !OwnUser.FirstOfferedChannel.IsEmpty)
               {
                  // Stopping before Start restarts the begin-wrap countdown in full and cancels
                  // any wrap-up countdown that was running.
                  switchuserstate_StopTimers();
                  this.switchuserstatebeginwrap_timer.Start();
               }               
               else
               { 
                  Onswitchuserstateprovider_StateChanged(SwitchUserState.Idle, string.Empty);
               }
            }
         }
         else switchuserstate_StopTimers();
      }

      /// <summary>
      /// Stops both timers; the Busy paths and the non-idle fallback call it so that neither timer
      /// fires after the state has moved on.
      /// </summary>
      private void switchuserstate_StopTimers()
      {
         switchuserstatebeginwrap_timer.Stop();
         switchuserstatewrapprovider_timer.Stop();
      }

      /// <summary>
      /// Picks the wrap-up length and starts it. The default is 2 seconds. A parked first offered
      /// channel, or a single channel on park with an empty first offered channel, marks the
      /// store-operator case. After that, follow-me, store-operator and outbound calls override the
      /// value.
      /// </summary>
      private void switchuserstatebeginwrap_timer_Elapsed(object sender, ElapsedEventArgs e)
      {
         switchuserstate_StopTimers();

         double seconds = 2;
         SwitchQueue latestqueue = SwitchQueue.Empty;
         bool storeoperator = false;
         
         if (OwnUser.FirstOfferedChannelWasLinked)
         {                             
            // The queue is taken only when the first offered channel was linked; otherwise it
            // stays empty and its wrap-up setting is not used.
            latestqueue = OwnUser.FirstOfferedChannel.LastQueue;

            if (OwnUser.FirstOfferedChannel.CallState == SwitchChannelCallState.Parked)
            {               
               storeoperator = true;
            }
            else if (OwnUser.SwitchChannelsOnPark.Length == 1 && OwnUser.FirstOfferedChannel.IsEmpty)
            {
               storeoperator = true;
            }

         }

         // The queue's wrap-up time replaces the default only when positive, outside the
         // store-operator case, and for a service center or contact-center agent. For example, a
         // queue with 30 seconds gives 30 for an inbound agent call.
         if (!latestqueue.IsEmpty && latestqueue.WrapupSeconds > 0 &&  !storeoperator && (IsServiceCenter || IsContactcenterAgent))
         {
            seconds = latestqueue.WrapupSeconds;
         }

         // The overrides run after the queue value, so follow-me always gives 10 seconds, even
         // where the queue says 30. Store-operator gives 0.1 seconds, and an outgoing first linked
         // channel takes the configured outbound wrap-up time.
         if (ownuserproxy.OwnUser.FollowMe)
         {
            seconds = 10;
         }
         else if (storeoperator)
         {
            seconds = 0.1;
         }
         else if (OwnUser.FirstLinkedChannel.ChannelType == SwitchChannelCallDirection.Outgoing)
         {
            seconds = m_config.WrapupOutboundTimer;
         }

         BeginWrapUp(seconds);
      }

      /// <summary>
      /// Stops the wrap-up timer, records when the user will become idle, and arms the timer for
      /// the full length again. The interval is the length in milliseconds, so 2.5 seconds gives
      /// 2500. Finally it reports Wrapup. A second call restarts the countdown rather than adding
      /// to it.
      /// </summary>
      void BeginWrapUp(double seconds)
      {
         this.switchuserstatewrapprovider_timer.Stop();
         OwnUser.NextIdleState = DateTime.Now.AddSeconds(seconds);
         this.switchuserstatewrapprovider_timer.Interval = seconds * 1000;
         this.switchuserstatewrapprovider_timer.Start();
         Log.LogOkMiddleLevel("Switch/Statemachine/State", String.Format("Wrapup begun ({0}s)", seconds));

         Onswitchuserstateprovider_StateChanged(SwitchUserState.Wrapup, string.Empty);
      }

      /// <summary>
      /// Acts only while the own user's state is Wrapup. The remaining time is cut to whole seconds
      /// and raised to zero if already past, then the extension is added. For example, 7.8 seconds
      /// left plus 30 gives a fresh 37-second countdown, and an expired deadline plus 30 gives 30.
      /// </summary>
      void ExtendWrapUp(int seconds)
      {
          if (OwnUser.State == SwitchUserState.Wrapup)
          {
              int newseconds = (int)(OwnUser.NextIdleState - DateTime.Now).TotalSeconds;

              if(newseconds < 0)
              {
                  newseconds = 0;
              }
             
              newseconds += seconds;
              BeginWrapUp(newseconds);
          }
      }

      /// <summary>
      /// The timer callback and SkipWrapUp share the same handling.
      /// </summary>
      private void switchuserstatewrapprovide_timer_Elapsed(object sender, ElapsedEventArgs e)
      {
         HandleWrapupTimerElapsed();
      }

      /// <summary>
      /// Stops the wrap-up timer and reports Idle only if the own user is idle and is not on
      /// transfer hold with an incoming transfer. Otherwise the state stays until another event
      /// re-evaluates it.
      /// </summary>
      private void HandleWrapupTimerElapsed()
      {
         this.switchuserstatewrapprovider_timer.Stop();
         
         //It IS possible for user not to be idle here. For example - 
         //if a customer has put the operator on transfer hold,
         //and the operator sets wrapup, then press ctrl + v, 
         //will cause Switchusers[zapuser].state to become "busy",
         //even though sw.providerstate is still in "wrapup"...

         if (IsIdle(OwnUser) && (OwnUser.ZapUser.Mode != UserMode.OnTransferHold || !OwnUser.HasIncommingTransferChannel))
         {
            // The action state is cleared first because in SetIdleBusy a pending action state
            // restarts the begin-wrap countdown, which would start another wrap-up.
            ClearActionState();
            Onswitchuserstateprovider_StateChanged(SwitchUserState.Idle, string.Empty);
         }
      }

      /// <summary>
      /// Stores the state and reason before raising StateChanged, so handlers reading State or
      /// StateChangedReason see the new values; the federated state is set after the handlers run.
      /// </summary>
      void Onswitchuserstateprovider_StateChanged(SwitchUserState state, string reason)
      {
         switchuserstateprovider_State = state;
         switchuserstateprovider_statechangedreason = reason;

         if(switchuserstateprovider_StateChanged != null)
         {
            switchuserstateprovider_StateChanged(this, EventArgs.Empty);
         }

         SetFedaratedState(state);
      }

      /// <summary>
      /// The chat overload changes only the chat state and reason; it leaves the user state alone
      /// and does not set the federated state.
      /// </summary>
      void Onswitchuserstateprovider_StateChanged(SwitchChatState chatstate, string reason)
      {
         switchusersteprovider_ChatState = chatstate;
         switchuserstateprovider_statechangedreason = reason;

         if(switchuserstateprovider_StateChanged != null)
         {
            switchuserstateprovider_StateChanged(this, EventArgs.Empty);
         }      
      }

      /// <summary>
      /// Raises WaitingforCallRecording if it has subscribers; SetIdleBusy calls it while a
      /// recording holds off wrap-up.
      /// </summary>
      void OnWaitingForCallRecording()
      {
         if(WaitingforCallRecording != null)
         {
            WaitingforCallRecording(this, EventArgs.Empty);
         }      
      }

      /// <summary>
      /// Raises ContinueDialEvent if it has subscribers.
      /// </summary>
      void OnContinueDial()
      {
         if(ContinueDialEvent != null)
         {
            ContinueDialEvent(this, EventArgs.Empty);
         }      
      }

      /// <summary>
      /// Only does something while the wrap-up timer is running. It then applies the elapsed
      /// handling at once, so the idle checks still apply and a user who is not idle stays in
      /// Wrapup with the timer stopped.
      /// </summary>
      private void SkipWrapUp()
      {
          if (this.switchuserstatewrapprovider_timer.Enabled)
          {
              HandleWrapupTimerElapsed();
          }
      }
   }
   #endregion
}
