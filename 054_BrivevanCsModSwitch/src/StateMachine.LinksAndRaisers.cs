/*
 * Keeps three kinds of relations held by the state machine and announces every change to them:
 * links from channels to users, links from channels to queues with a position, and subscriptions
 * between users and queues, which are stored in two mirrored dictionaries. Each mutator changes
 * its shared collection while holding ZyLock on that collection, releases the lock, and then posts
 * notices through StateMachine.TaskDispatcher. The _On raisers first tell the affected
 * SwitchQueue, SwitchUser or channel owner about the change and then invoke the public event. The
 * plain On methods each raise one event, except OnBeforeCampOnHold, which also normalizes and
 * resolves the target around its handlers. Two static helpers hash and compare sequences element
 * by element, in order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ID;

namespace Brivevan.Cs.Mod.Switch {
	public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider {

		/// <summary>
		/// None of these three events is raised by any method in this file.
		/// </summary>
		public event EventHandler SwitchUserStateUnavaliableManual;
		public event EventHandler PjsipReRegister;
		public event EventHandler PickEnabled;

		/// <summary>
		/// Updates a link between switch channels and user instances.
		/// </summary>
		/// <param name="link">The link which is to be updated.</param>
		protected virtual void UpdateSwitchChannelUserLink(SwitchChannelUserLink link) {
			// Does not touch the link dictionary. It notifies the origination user and the
			// destination user, each only when that user is not empty, and then posts one
			// collection-level notice.
			SwitchUser switchuser = link.Origination;
			if (!switchuser.IsEmpty) {
				StateMachine.TaskDispatcher.OnSwitchUserLinkChanged(this, new SwitchUserEventArgs(switchuser));
			}

			switchuser = link.Destination;
			if (!switchuser.IsEmpty) {
				StateMachine.TaskDispatcher.OnSwitchUserLinkChanged(this, new SwitchUserEventArgs(switchuser));
			}

			StateMachine.TaskDispatcher.OnSwitchChannelUserLinksChanged(this);
		}

		/// <summary>
		/// Removes a link between switch channels and user instances.
		/// </summary>
		/// <param name="link">The link which is to be removed.</param>
		protected virtual void RemoveSwitchChannelUserLink(SwitchChannelUserLink link) {
			// The value removed from the dictionary is discarded. Notifications run after the lock
			// is released, so handlers never execute while the collection is locked.
			using (ZyLock.Lock(m_switchchanneluserlinks, "m_switchchanneluserlinks")) {
				SwitchChannelUserLink empty = SwitchChannelUserLink.Empty;
				this.m_switchchanneluserlinks.TryRemove(link.SwitchChannel.ZapZyTag, out empty);
			}

			// The users notified are the ones on the argument, not the ones on whatever entry the
			// dictionary held. The notices are posted even if no entry existed for the channel.
			UpdateSwitchChannelUserLink(link);
		}

		/// <summary>
		/// Removes a link between switch channels and user instances.
		/// </summary>
		/// <param name="switchchannel">The switch channel which is to be removed from a link.</param>
		protected virtual void RemoveSwitchChannelUserLink(SwitchChannel switchchannel) {
			// Looks up the stored link before removing it, so that its users can still be notified
			// afterwards. If the channel has no entry, the link stays Empty and the per-user
			// notices are skipped.
			SwitchChannelUserLink link;

			using (ZyLock.Lock(m_switchchanneluserlinks, "m_switchchanneluserlinks")) {
				// The lookup and the removal share one lock, so no other thread can replace the
				// entry between reading it and removing it.
				if (!m_switchchanneluserlinks.TryGetValue(switchchannel.ZapZyTag, out link)) {
					link = SwitchChannelUserLink.Empty;
				}
				SwitchChannelUserLink empty = SwitchChannelUserLink.Empty;
				this.m_switchchanneluserlinks.TryRemove(switchchannel.ZapZyTag, out empty);
			}

			// Unlike the link overload, this path does not test Origination and Destination for
			// IsEmpty. Both are notified whenever a stored link was found.
			if (link != SwitchChannelUserLink.Empty) {
				StateMachine.TaskDispatcher.OnSwitchUserLinkChanged(this, new SwitchUserEventArgs(link.Origination));
				StateMachine.TaskDispatcher.OnSwitchUserLinkChanged(this, new SwitchUserEventArgs(link.Destination));
			}

			// The channel's owner is told that its transfers changed, whether or not a link
			// existed.
			if (switchchannel.HasOwner) {
				StateMachine.TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchchannel.Owner));
			}

			SwitchChannelEvent.TransferTrying transertrying;
			SwitchChannelEvent.TransferFailed transferfailed;
			SwitchChannelEvent.DialTrying dialtrying;
			SwitchChannelEvent.DialFailed dialfailed;

			// The four checks below are independent, and more than one can match. A user who
			// appears in several of them, or who is also the owner, therefore receives several
			// transfer notices.
			if (switchchannel.HasHistory) {

				// When the last history entry is a TransferTrying, two users are notified if
				// present: the user recorded on the event, and the user resolved from the
				// destination's trunk, extension and the channel's queue handler through
				// GetSwitchUser.
				if (switchchannel.GetLastHistoryAs<SwitchChannelEvent.TransferTrying>(out transertrying)){
					SwitchUser switchuser = transertrying.SwitchUser;
					if (switchuser != SwitchUser.Empty) {
						StateMachine.TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
					}

					if (GetSwitchUser(transertrying.Destination.SipTrunk, transertrying.Destination.Extension, transertrying.SwitchChannel.ZapChannel.QueueHandler, out switchuser)) {
						StateMachine.TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
					}
				}

				if (switchchannel.GetLastHistoryAs<SwitchChannelEvent.TransferFailed>(out transferfailed)) {
					SwitchUser switchuser = transferfailed.SwitchUser;
					if (switchuser != SwitchUser.Empty) {
						StateMachine.TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
					}

					if (GetSwitchUser(transferfailed.Destination.SipTrunk, transferfailed.Destination.Extension, transferfailed.SwitchChannel.ZapChannel.QueueHandler, out switchuser)) {
						StateMachine.TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
					}
				}

				// Uses the same two notices as the transfer cases, so a dial attempt also counts
				// as a transfer change for the users involved.
				if (switchchannel.GetLastHistoryAs<SwitchChannelEvent.DialTrying>(out dialtrying)) {
					SwitchUser switchuser = dialtrying.SwitchUser;
					if (switchuser != SwitchUser.Empty) {
						StateMachine.TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
					}

					if (GetSwitchUser(dialtrying.Destination.SipTrunk, dialtrying.Destination.Extension, dialtrying.SwitchChannel.ZapChannel.QueueHandler, out switchuser)) {
						StateMachine.TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
					}
				}

				// When the history yields both a DialTrying and a DialFailed, the failing user
				// comes from DialFailed and the destination user is resolved from the DialTrying
				// entry.
				if (switchchannel.GetHistoryStateAs<SwitchChannelEvent.DialTrying, SwitchChannelEvent.DialFailed>(out dialtrying, out dialfailed)) {
					SwitchUser switchuser = dialfailed.SwitchUser;
					if (switchuser != SwitchUser.Empty) {
						StateMachine.TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
					}

					if (GetSwitchUser(dialtrying.Destination.SipTrunk, dialtrying.Destination.Extension, dialtrying.SwitchChannel.ZapChannel.QueueHandler, out switchuser)) {
						StateMachine.TaskDispatcher.OnSwitchUserTransfersChanged(this, new SwitchUserEventArgs(switchuser));
					}
				}
			}

			// Both collection-level notices are posted on every call, even when nothing was
			// removed and no user was notified.
			StateMachine.TaskDispatcher.OnSwitchChannelUserLinksChanged(this);
			StateMachine.TaskDispatcher.OnSwitchChannelTransfersChanged(this);
		}

		/// <summary>
		/// Sets the links between SwitchQueue instances and SwitchChannel instances.
		/// </summary>
		/// <param name="links">A collections of links.</param>
		protected virtual void SetSwitchChannelQueueLinks(SwitchQueue queue, IEnumerable<SwitchChannelQueueLink> links) {
			// Each channel currently in the queue is removed on its own. Every removal renumbers
			// the remaining positions and posts notices before the new links are added one by one.
			foreach (SwitchChannel switchchannel in GetSwitchQueueChannels(queue)) {
				RemoveSwitchChannelQueueLink(switchchannel);
			}

			foreach (SwitchChannelQueueLink link in links) {
				AddSwitchChannelQueueLink(link);
			}
		}

		/// <summary>
		/// Adds a link between SwitchQueue instances and SwitchChannel instances.
		/// </summary>
		/// <param name="link">A link.</param>
		protected virtual void AddSwitchChannelQueueLink(SwitchChannelQueueLink link) {
			using (ZyLock.Lock(m_switchchannelqueuelinks, "m_switchchannelqueuelinks")) {
				// TryAdd keys the link by the channel tag. If the channel already has a link in
				// any queue, the new link is not stored, but the notices below are still posted
				// for the new link's queue.
				this.m_switchchannelqueuelinks.TryAdd(link.SwitchChannel.ZapZyTag, link);
			}

			StateMachine.TaskDispatcher.OnSwitchQueueChannelsChanged(this, new SwitchQueueEventArgs(link.SwitchQueue));
			StateMachine.TaskDispatcher.OnSwitchChannelQueueLinksChanged(this);
		}

		/// <summary>
		/// Removes a link between SwitchQueue instances and SwitchChannel instances.
		/// </summary>
		/// <param name="link">A link.</param>
		protected virtual void RemoveSwitchChannelQueueLink(SwitchChannelQueueLink link) {
			// Only the channel matters for removal. The queue and position on the argument are not
			// compared with the stored link.
			RemoveSwitchChannelQueueLink(link.SwitchChannel);
		}

		/// <summary>
		/// Removes a link between SwitchQueue instances and SwitchChannel instances.
		/// </summary>
		/// <param name="switchchannel">The switch channel which is to be removed from a link.</param>
		protected virtual void RemoveSwitchChannelQueueLink(SwitchChannel switchchannel) {
			SwitchChannelQueueLink link = SwitchChannelQueueLink.Empty;

			using (ZyLock.Lock(m_switchchannelqueuelinks, "m_switchchannelqueuelinks")) {
				// The stored link is read before removal so that its queue and position can drive
				// the renumbering below.
				GetSwitchChannelQueueLink(switchchannel.ZapZyTag, out link);

				SwitchChannelQueueLink empty = SwitchChannelQueueLink.Empty;
				this.m_switchchannelqueuelinks.TryRemove(switchchannel.ZapZyTag, out empty);

				// Renumbering keeps the remaining positions in the queue contiguous. Example: a
				// queue holds channels at positions 1, 2 and 3. Removing position 2 decrements 3
				// to 2, leaving 1 and 2. A position of 0 or less skips renumbering entirely. All
				// of this happens inside the same lock as the removal.
				if (link.Position > 0) {
					foreach (SwitchChannelQueueLink otherLink in SwitchChannelQueueLinks) {
						if (otherLink.SwitchQueue == link.SwitchQueue) {
							if (otherLink.Position > link.Position) {
								otherLink.DecrementPosition();
							}
						}
					}
				}
			}

			// The queue-specific notice is posted only when a stored link was found. The
			// collection-level notice is always posted.
			if (link != SwitchChannelQueueLink.Empty) {
				StateMachine.TaskDispatcher.OnSwitchQueueChannelsChanged(this, new SwitchQueueEventArgs(link.SwitchQueue));
			}
			
			StateMachine.TaskDispatcher.OnSwitchChannelQueueLinksChanged(this);
		}

		/// <summary>
		/// Sets the links between SwitchQueue instances and SwitchUser instances.
		/// </summary>
		/// <param name="switchuser">A SwitchUser.</param>
		/// <param name="subscriptions">A collections of links.</param>
		protected virtual void SetSwitchUserSubscriptions(SwitchUser switchuser, IEnumerable<SwitchQueueUserSubscription> subscriptions) {
			// Clear old subscriptions
			foreach (ISwitchQueueUserClientSubscription oldsubscription in GetSwitchQueueUserSubscriptions(switchuser)) {
				// Each old subscription is removed by its queue, and every removal posts its own
				// queue and user notices before any new subscription is added.
				RemoveSwitchUserSubscription(switchuser, oldsubscription.SwitchQueue);
			}
			
			// Add new subscriptions
			foreach(SwitchQueueUserSubscription subscription in subscriptions) {
				AddSwitchUserSubscription(subscription);
			}
		}

		/// <summary>
		/// Sets the links between SwitchQueue instances and SwitchUser instances.
		/// </summary>
		/// <param name="switchqueue">A SwitchQueue.</param>
		/// <param name="subscriptions">A collections of links.</param>
		protected virtual void SetSwitchQueueSubscribers(SwitchQueue switchqueue, IEnumerable<SwitchQueueUserSubscription> subscriptions) {
			// Clear old subscriptions
			foreach (SwitchUser switchuser in SwitchUsers) {
				// The queue is removed from every known user, whether or not that user was
				// subscribed. Each call posts notices even when nothing was removed.
				RemoveSwitchUserSubscription(switchuser, switchqueue);
			}

			// Add new subscriptions
			foreach (SwitchQueueUserSubscription subscription in subscriptions) {
				AddSwitchUserSubscription(subscription);
			}
		}

		/// <summary>
		/// Adds a link between SwitchQueue and SwitchUser instances.
		/// </summary>
		/// <param name="subscription">A link.</param>
		protected virtual void AddSwitchUserSubscription(ISwitchQueueUserClientSubscription subscription) {
			// Subscriptions are indexed twice: user ID maps to queue name, which maps to the
			// subscription; queue name maps to user ID, which maps to the subscription. The two
			// indexes are updated one after the other, each under its own lock. An inner
			// dictionary is created on first use.
			using (ZyLock.Lock(m_switchusersubscriptions, "m_switchusersubscriptions")) {
				Dictionary<string, ISwitchQueueUserClientSubscription> qdic = null;
				if (!m_switchusersubscriptions.TryGetValue(subscription.SwitchUser.ZapUserID, out qdic)) {
					qdic = new Dictionary<string, ISwitchQueueUserClientSubscription>();
					m_switchusersubscriptions.Add(subscription.SwitchUser.ZapUserID, qdic);
				}
				// Assigning through the indexer replaces any existing subscription for the same
				// user and queue, so a repeated add never creates a duplicate entry.
				qdic[subscription.SwitchQueue.QueueName] = subscription;
			}

			using (ZyLock.Lock(m_switchqueuesubscriptions, "m_switchqueuesubscriptions")) {
				Dictionary<int, ISwitchQueueUserClientSubscription> udic = null;
				if (!m_switchqueuesubscriptions.TryGetValue(subscription.SwitchQueue.QueueName, out udic)) {
					udic = new Dictionary<int, ISwitchQueueUserClientSubscription>();
					m_switchqueuesubscriptions.Add(subscription.SwitchQueue.QueueName, udic);
				}
				// This mirrors the assignment above, so both indexes hold the same subscription
				// object for the pair.
				udic[subscription.SwitchUser.ZapUserID] = subscription;
			}

			StateMachine.TaskDispatcher.OnSwitchQueueSubscribersChanged(this, new SwitchQueueEventArgs(subscription.SwitchQueue));
			StateMachine.TaskDispatcher.OnSwitchUserSubscriptionsChanged(this, new SwitchUserEventArgs(subscription.SwitchUser));
		}

		/// <summary>
		/// Removes links between SwitchQueue instances and SwitchUser instances.
		/// </summary>
		/// <param name="switchuser">A SwitchUser.</param>
		/// <param name="switchqueue">A SwitchQueue.</param>
		protected virtual void RemoveSwitchUserSubscription(SwitchUser switchuser, SwitchQueue switchqueue) {
			using (ZyLock.Lock(m_switchusersubscriptions, "m_switchusersubscriptions")) {
				Dictionary<string, ISwitchQueueUserClientSubscription> qdic = null;
				if (m_switchusersubscriptions.TryGetValue(switchuser.ZapUserID, out qdic)) {
					// If the queue is not present in the user's dictionary, Remove simply returns
					// false. Empty inner dictionaries are left in place.
					qdic.Remove(switchqueue.QueueName);
				}
			}

			using (ZyLock.Lock(m_switchqueuesubscriptions, "m_switchqueuesubscriptions")) {
				Dictionary<int, ISwitchQueueUserClientSubscription> udic = null;
				if (m_switchqueuesubscriptions.TryGetValue(switchqueue.QueueName, out udic)) {
					udic.Remove(switchuser.ZapUserID);
				}
			}

			// The user is notified directly here before the dispatcher notices. This happens even
			// when neither index contained the pair.
			switchuser.OnSubscribedQueuesChanged();

			StateMachine.TaskDispatcher.OnSwitchQueueSubscribersChanged(this, new SwitchQueueEventArgs(switchqueue));
			StateMachine.TaskDispatcher.OnSwitchUserSubscriptionsChanged(this, new SwitchUserEventArgs(switchuser));
		}

		/// <summary>
		/// The event is invoked only when it has handlers. Most raisers below follow the same
		/// pattern.
		/// </summary>
		protected virtual void OnZapUserLoggedIn(SwitchUserCreateEventArgs e) {
			if (ZapUserLoggedIn != null) {
				this.ZapUserLoggedIn(this, e);
			}
		}

		protected virtual void OnRequestModeDisabledChanged(EventArgs e) {
			if (DisableRequestModeChanged != null) {
				this.DisableRequestModeChanged(this, e);
			}
		}

		protected virtual void OnPing(StateMachinePingEventArgs e) {
			if (Ping != null) {
				this.Ping(this, e);
			}
		}

		protected virtual void OnLoggedIn(EventArgs e) {
			if (LoggedIn != null) {
				this.LoggedIn(this, e);
			}
		}

		protected virtual void OnLoginFailed(EventArgs e) {
			if (LoginFailed != null) {
				this.LoginFailed(this, e);
			}
		}

		protected virtual void OnLoginCompleted(EventArgs e) {
			if (LoginCompleted != null) {
				this.LoginCompleted(this, e);
			}
		}

		protected virtual void OnTerminateApplication(EventArgs e) {
			if (TerminateApplication != null) {
				this.TerminateApplication(this, e);
			}
		}

		/// <summary>
		/// The arguments carry the close action stored in switchcloseaction at the time the event
		/// is raised.
		/// </summary>
		protected virtual void OnLoggedOut() {
			if (LoggedOut != null) {
				LoggedOut(this, new CloseActionEventArgs(switchcloseaction));
			}
		}

		/// <summary>
		/// Called when the SwitchChannelTransfersChanged have changed.
		/// </summary>
		protected virtual void _OnSwitchChannelTransfersChanged(EventArgs e) {
			if (SwitchChannelTransfersChanged != null) {
				SwitchChannelTransfersChanged(this, e);
			}
		}

		/// <summary>
		/// Called when the SwitchUsers have changed.
		/// </summary>
		protected virtual void _OnSwitchUsersChanged(EventArgs e) {
			if (SwitchUsersChanged != null) {
				SwitchUsersChanged(this, e);
			}
		}

		/// <summary>
		/// Called when the SwitchQueues have changed.
		/// </summary>
		protected virtual void _OnSwitchQueuesChanged(EventArgs e) {
			if (SwitchQueuesChanged != null) {
				SwitchQueuesChanged(this, e);
			}
		}

		/// <summary>
		/// Called when the SwitchChannels have changed.
		/// </summary>
		protected virtual void _OnSwitchChannelsChanged(EventArgs e) {
			if (SwitchChannelsChanged != null) {
				SwitchChannelsChanged(this, e);
			}
		}

		/// <summary>
		/// Called when the SwitchChannelUserLinks have changed.
		/// </summary>
		protected virtual void _OnSwitchChannelUserLinksChanged(EventArgs e) {
			if (SwitchChannelUserLinksChanged != null) {
				SwitchChannelUserLinksChanged(this, e);
			}
		}

		/// <summary>
		/// Called when the SwitchChannelQueueLinks have changed.
		/// </summary>
		protected virtual void _OnSwitchChannelQueueLinksChanged(EventArgs e) {
			if (SwitchChannelQueueLinksChanged != null) {
				SwitchChannelQueueLinksChanged(this, e);
			}
		}

		/// <summary>
		/// Called when the VisualizedQueueLinksChanged have changed.
		/// </summary>
		protected virtual void _OnVisualizedQueueLinksChanged(EventArgs e) {
			if (VisualizedQueueLinksChanged != null) {
				VisualizedQueueLinksChanged(this, e);
			}
		}

		/// <summary>
		/// Called when the SwitchQueueChannels have changed.
		/// </summary>
		protected virtual void _OnSwitchQueueChannelsChanged(SwitchQueueEventArgs e) {
			// The queue object is updated first, so event handlers see a queue that already
			// reflects the change.
			e.SwitchQueue.OnQueueChannelsChanged();
			if (SwitchQueueChannelsChanged != null) {
				SwitchQueueChannelsChanged(this, e);
			}
		}

		/// <summary>
		/// Called when the SwitchQueueSubscribers have changed.
		/// </summary>
		protected virtual void _OnSwitchQueueSubscribersChanged(SwitchQueueEventArgs e) {
			e.SwitchQueue.OnQueueSubscribersChanged();
			if (SwitchQueueSubscribersChanged != null) {
				SwitchQueueSubscribersChanged(this, e);
			}
		}

		/// <summary>
		/// Called when a SwitchQueue have created.
		/// </summary>
		protected virtual void _OnSwitchQueueCreated(SwitchQueueEventArgs e) {
			if (SwitchQueueCreated != null) {
				SwitchQueueCreated(this, e);
			}
		}

		/// <summary>
		/// Called when a SwitchQueue have updated.
		/// </summary>
		protected virtual void _OnSwitchQueueUpdated(SwitchQueueEventArgs e) {
			e.SwitchQueue.OnSwitchQueueUpdated();
			if (SwitchQueueUpdated != null) {
				SwitchQueueUpdated(this, e);
			}
		}

		/// <summary>
		/// This is the only raiser here that uses the null-conditional invoke. Its behaviour
		/// matches the null checks used by the others.
		/// </summary>
		protected virtual void _OnSwitchQueueMonitoredChanged(SwitchQueueMonitoredEventArgs e) {
			SwitchQueueMonitoredChanged?.Invoke(this, e);
		}

		/// <summary>
		/// Called when a SwitchUser have updated.
		/// </summary>
		protected virtual void _OnSwitchUserUpdated(SwitchUserEventArgs e) {
			// The user receives EventArgs.Empty rather than e. The SwitchUserEventArgs is passed
			// only to the public event.
			e.SwitchUser.OnSwitchUserUpdated(EventArgs.Empty);
			if (SwitchUserUpdated != null) {
				SwitchUserUpdated(this, e);
			}
		}

		/// <summary>
		/// Called when the SwitchUserSubscriptions have changed.
		/// </summary>
		protected virtual void _OnSwitchUserSubscriptionsChanged(SwitchUserEventArgs e) {
			// The user recomputes its subscribed queues before handlers run.
			e.SwitchUser.OnSubscribedQueuesChanged();
			if (SwitchUserSubscriptionsChanged != null) {
				SwitchUserSubscriptionsChanged(this, e);
			}
		}

		/// <summary>
		/// Called when the SwitchUserLinks have changed.
		/// </summary>
		protected virtual void _OnSwitchUserLinkChanged(SwitchUserEventArgs e) {
			e.SwitchUser.OnSwitchLinkChanged();
			if (SwitchUserLinkChanged != null) {
				SwitchUserLinkChanged(this, e);
			}
		}

		/// <summary>
		/// Called when the SwitchUserTransfers have changed.
		/// </summary>
		protected virtual void _OnSwitchUserTransfersChanged(SwitchUserEventArgs e) {
			e.SwitchUser.OnSwitchTransfersChanged();
			if (SwitchUserTransfersChanged != null) {
				SwitchUserTransfersChanged(this, e);
			}
		}

		/// <summary>
		/// Called when the SwitchUserSpy have changed.
		/// </summary>
		protected virtual void _OnSwitchUserSpyChanged(SwitchUserEventArgs e) {
			// A spy change calls the user's transfers-changed method. The user's own notice is
			// therefore the same as for a transfer change, and only the public event differs.
			e.SwitchUser.OnSwitchTransfersChanged();
			if (SwitchUserSpyChanged != null) {
				SwitchUserSpyChanged(this, e);
			}
		}

		/// <summary>
		/// Called when a SwitchChannel have changed.
		/// </summary>
		protected virtual void _OnSwitchChannelChanged(SwitchChannelEventArgs e) {
			// The owner is notified only when it is neither null nor an empty user. The public
			// event is raised in every case.
			if (e.SwitchChannel.Owner != null && !e.SwitchChannel.Owner.IsEmpty) {
				e.SwitchChannel.Owner.OnSwitchChannelChanged();
			}
			if (SwitchChannelChanged != null) {
				SwitchChannelChanged(this, e);
			}
		}

		/// <summary>
		/// Called when a SwitchChannel have added.
		/// </summary>
		protected virtual void _OnSwitchChannelAdded(SwitchChannelEventArgs e) {
			if (SwitchChannelAdded != null) {
				SwitchChannelAdded(this, e);
			}
		}

		/// <summary>
		/// Called when a SwitchChannel have removed.
		/// </summary>
		protected virtual void _OnSwitchChannelRemoved(SwitchChannelEventArgs e) {
			if (SwitchChannelRemoved != null) {
				SwitchChannelRemoved(this, e);
			}
		}

		/// <summary>
		/// Called when a SwitchChannel transfer status have changed
		/// </summary>
		protected virtual void _OnSwitchChannelTransferChanged(SwitchChannelEventArgs e) {
			if (SwitchChannelTransferChanged != null) {
				SwitchChannelTransferChanged(this, e);
			}
		}

		/// <summary>
		/// Called when a SwitchChannel incomming call notification begins
		/// </summary>
		protected virtual void _OnIncommingcallNotificationBegin(SwitchChannelEventArgs e) {
			if (IncommingcallNotificationBegin != null) {
				IncommingcallNotificationBegin(this, e);
			}
		}

		/// <summary>
		/// Called when a SwitchChannel incomming call notification ends
		/// </summary>
		protected virtual void _OnIncommingcallNotificationEnd(SwitchChannelEventArgs e) {
			if (IncommingcallNotificationEnd != null) {
				IncommingcallNotificationEnd(this, e);
			}
		}

		protected virtual void OnMessageReceived(MessageReceivedEventArgs e) {
			if (MessageReceived != null) {
				MessageReceived(this, e);
			}
		}

		/// <summary>
		/// Handlers receive only the list, with no sender. Because the caller's list instance is
		/// passed, any additions or removals made by handlers are visible to the caller afterwards.
		/// </summary>
		protected virtual void OnBeforeSubscribe(List<ISwitchQueueUserConfigSubscription> queues) {
			if (BeforeSubscribe != null) {
				BeforeSubscribe(queues);
			}
		}

		protected virtual void OnBeforeDial(DestinationEventArgs e) {
			if (BeforeDial != null) {
				BeforeDial(this, e);
			}
		}

		protected virtual void OnBeforeCampOnHold(CampOnHoldEventArgs e) {
			// These locals are overwritten after the handlers run, so only the values present
			// after the handlers reach the resolution step.
			Brivevan.Cs.Lib.Data.Device.TargetDeviceType targetdevicetype = e.TargetDeviceType;
			string extension = e.Extension;

				// The normalized target URI is set before the handlers run, so they see it. The
				// device type and extension are read again after the handlers run, so the values
				// resolved below include whatever the handlers set for them.
				e.TargetUriExtension = InternalNormalizationExtension(e.Extension);

			if (BeforeCampOnHold != null) {
				BeforeCampOnHold(this, e);
			}

			targetdevicetype = e.TargetDeviceType;
			extension = e.Extension;

			string siptrunk;
			// The trunk and extension are resolved from the device type and extension read
			// after the handlers, and written back into the arguments.
			SolveSiptrunkExtension(ref targetdevicetype, ref extension, out siptrunk);

			// The resolved device type, trunk and extension are written back into the arguments.
			// Any values that handlers placed in these fields are replaced by the resolved ones.
			e.TargetDeviceType = targetdevicetype;
			e.SipTrunk = siptrunk;
			e.Extension = extension;
		}

		protected virtual void OnBeforeUnattendedTransfer(DestinationEventArgs e) {
			if (BeforeUnattendedTransfer != null) {
				BeforeUnattendedTransfer(this, e);
			}
		}

		protected virtual void OnCallInformationRequest(CallInformationEventArgs e) {
			if (CallInformationRequest != null) {
				// A log line is written only when there are handlers and extended logging is
				// enabled. It records the number and the tag being requested.
				if (Log.EnableExtendedLog) {
					Log.LogOkLowLevel(logId, string.Format("OnCallInformationRequest, Number = {0}, ZapZyTag = {1}", e.Number, e.ZapZyTag), null);
				}
				CallInformationRequest(this, e);
			}
		}

		protected virtual void OnClientActionInfo(ClientInfoEventArgs e) {
			if (ClientActionInfo != null) {
				ClientActionInfo(this, e);
			}
		}

		protected virtual void OnBeforeLogin() {
			if (BeforeLogin != null) {
				BeforeLogin(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Handlers receive the same arguments object as the caller, so any changes they make to it
		/// are visible afterwards. The same applies to the two work-state raisers that follow.
		/// </summary>
		protected virtual void OnBeforeSetUserWorkState(BeforeSetUserWorkStateEventArgs e) {
			if (BeforeSetUserWorkState != null) {
				BeforeSetUserWorkState(this, e);
			}
		}

		protected virtual void OnBeforeSetWorkState(BeforeSetUserWorkStateEventArgs e) {
			if (BeforeSetWorkState != null) {
				BeforeSetWorkState(this, e);
			}
		}

		protected virtual void OnSetWorkStateCancelled(BeforeSetUserWorkStateEventArgs e) {
			if (SetWorkStateCancelled != null) {
				SetWorkStateCancelled(this, e);
			}
		}

		/// <summary>
		/// Handlers can set Cancel on the shared CancelEventArgs, and the caller inspects it on the
		/// same object.
		/// </summary>
		protected virtual void OnBeforeClose(CancelEventArgs e) {
			if (BeforeClose != null) {
				BeforeClose(this, e);
			}
		}

		protected virtual void OnClosing() {
			if (Closing != null) {
				Closing(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// As with BeforeClose, a handler signals cancellation by setting Cancel on e.
		/// </summary>
		protected virtual void OnAbortMultiLogin(CancelEventArgs e) {
			if (AbortMultiLogin != null) {
				AbortMultiLogin(this, e);
			}
		}

		protected virtual void OnConnectedToServerChanged(EventArgs e) {
			if (ConnectedToServerChanged != null) {
				ConnectedToServerChanged(this, e);
			}
		}

		protected virtual void OnSwitchUserStateProvidersChanged() {
			if (SwitchUserStateProvidersChanged != null) {
				SwitchUserStateProvidersChanged(this, EventArgs.Empty);
			}
		}

		protected virtual void OnSwitchUserStateProviderStateChanged(EventArgs e) {
			if (SwitchUserStateProviderStateChanged != null) {
				SwitchUserStateProviderStateChanged(this, e);
			}
		}

		protected virtual void OnSwitchUserSetUnavailableFromServer(EventArgs e) {
			if (SwitchUserSetUnavailableFromServer != null) {
				SwitchUserSetUnavailableFromServer(this, e);
			}
		}

		protected virtual void OnHasAcceptedCallBackChanged(EventArgs e) {
			if (HasAcceptedCallBackChanged != null) {
				HasAcceptedCallBackChanged(this, e);
			}
		}

		protected virtual void OnHasAcceptedChatChanged(ChatEventArgs e) {
			if (HasAcceptedChatChanged != null) {
				HasAcceptedChatChanged(this, e);
			}
		}

		protected virtual void OnHasAcceptedMailChanged(MailEventArgs e) {
			if (HasAcceptedMailChanged != null) {
				HasAcceptedMailChanged(this, e);
			}
		}
		
		protected virtual void OnHasAcceptedSocialChanged(SocialEventArgs e) {
			if (HasAcceptedSocialChanged != null) {
				HasAcceptedSocialChanged(this, e);
			}
		}

		protected virtual void OnCallReasonsUpdated(EventArgs e) {
			if (CallReasonsUpdated != null) {
				CallReasonsUpdated(this, e);
			}
		}

		protected virtual void OnCallRecordingUpdated(EventArgs e) {
			if (CallRecordingUpdated != null) {
				CallRecordingUpdated(this, e);
			}
		}

		/// <summary>
		/// Builds a string of the items' hash codes separated by ", " and hashes that string.
		/// Example: items hashing to 7 and 42 give "7, 42"; swapping their order gives "42, 7" and
		/// usually a different result. An empty sequence hashes the empty string. A null item in a
		/// reference-typed sequence throws when its GetHashCode is called.
		/// </summary>
		internal static int GetHashCode<TItem>(IEnumerable<TItem> coll) {
			StringBuilder sb = new StringBuilder();

			foreach (TItem item in coll) {
				if (sb.Length > 0) {
					sb.Append(", ");
				}

				sb.Append(item.GetHashCode());
			}

			return sb.ToString().GetHashCode();
		}

		/// <summary>
		/// Walks both sequences in lockstep. They are equal only when they have the same length and
		/// every pair at the same position is equal under IEquatable. Any exception, such as one
		/// from a null collection or a null current item, yields false, so two null collections
		/// compare unequal.
		/// </summary>
		internal static bool Equals<TItem>(IEnumerable<TItem> colla, IEnumerable<TItem> collb) where TItem : IEquatable<TItem> {
			bool result;

			try {
				IEnumerator<TItem> ea = colla.GetEnumerator();
				IEnumerator<TItem> eb = collb.GetEnumerator();

				while (true) {
					if (ea.MoveNext()) {
						// Example: comparing [1, 2, 3] with [1, 2]. On the third step the first
						// sequence still has an item but the second has ended, so the result is
						// false.
						if (!eb.MoveNext()) {
							result = false;
							break;
						}
					}
					else {
						// The first sequence has ended, so the result is true only if the second
						// has ended too. Example: comparing [1, 2] with [1, 2, 3], the second
						// still yields 3, so the result is false.
						result = !eb.MoveNext();
						break;
					}

					// The current item of the first sequence supplies Equals. A null there throws,
					// and the catch below turns that into false.
					if (!ea.Current.Equals(eb.Current)) {
						result = false;
						break;
					}
				}
			} catch {
				result = false;
			}

			return result;
		}
	}
}
