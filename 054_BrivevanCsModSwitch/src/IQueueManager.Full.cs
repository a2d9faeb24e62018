using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Switch {
	/// <summary>
	/// Contract for queues, channels, users and the links between them, as held in the client's
	/// data registry, together with subscription and visualization control.
	/// </summary>
	public interface IQueueManager {
		#region Public Properties

		/// <summary>
		/// The state machine that owns this queue manager.
		/// </summary>
		IStateMachine StateMachine { get; }

		/// <summary>
		/// The list of subscribed queues
		/// </summary>
		SwitchQueue[] SwitchQueues { get; }

		/// <summary>
		/// The list of available switch users
		/// </summary>
		SwitchUser[] SwitchUsers { get; }

		/// <summary>
		/// The list of available channels
		/// </summary>
		SwitchChannel[] SwitchChannels { get; }

		/// <summary>
		/// List of channels in transfer - part of the user/queue-sensitive queues top display
		/// </summary>
		SwitchChannel[] SwitchChannelsInTransfer { get; }

		/// <summary>
		/// Direct user-channel links
		/// </summary>
        SwitchChannelUserLink[] SwitchLinks { get; }

		/// <summary>
		/// The list of active links between a queue and a channel
		/// </summary>
		SwitchChannelQueueLink[] QueueLinks { get; }

		/// <summary>
		/// A similar list to the active ones, but contains the ones that should be visualized
		/// leaving the connection link open while the visualization persists
		/// </summary>
		SwitchChannelQueueLink[] VisualizedQueueLinks { get; }
		#endregion
		#region Events

		/// <summary>
		/// Raised when the queue data registry changes in some way
		/// </summary>
		event EventHandler SwitchUsersChanged;

		/// <summary>
		/// Raised when the queue data registry changes in some way.
		/// </summary>
		event EventHandler SwitchQueuesChanged;

		/// <summary>
		/// Raised when the channel data registry changes.
		/// </summary>
		event EventHandler SwitchChannelsChanged;
		
		/// <summary>
		/// Raised each time SwitchChannelUserLinks changes
		/// </summary>
		event EventHandler SwitchChannelUserLinksChanged;
		
		/// <summary>
		/// Raised when SwitchChannelQueueLinks changes in some way
		/// </summary>
		event EventHandler SwitchChannelQueueLinksChanged;
		
		/// <summary>
		/// Raised each time SwitchChannelTransfers changes
		/// </summary>
		event EventHandler SwitchChannelTransfersChanged;
		
		/// <summary>
		/// Raised when Visualized Queue Links change.
		/// </summary>
		event EventHandler VisualizedQueueLinksChanged;
		
		
		
		
		/// <summary>
		/// Raised with information about a (new) channel - these happens when a new queue call arrives.
		/// </summary>
		event SwitchChannelEventHandler SwitchChannelAdded;
		
		/// <summary>
		/// Raised with information about the channel having been removed from the channel list - this happens when queue calls are cleaned up.
		/// </summary>
		event SwitchChannelEventHandler SwitchChannelRemoved;
		
		
		/// <summary>
		/// Raised when a new SwitchQueue (in the QueueManager) has been created
		/// </summary>
		event SwitchQueueEventHandler SwitchQueueCreated;
		
		
		
		/// <summary>
		/// Raised when the channels associate with a queue has changed in some way
		/// </summary>
		event SwitchQueueEventHandler SwitchQueueChannelsChanged;
		
		
		/// <summary>
		/// Raised when the subscribers associated with a queue has changed in some way
		/// </summary>
		event SwitchQueueEventHandler SwitchQueueSubscribersChanged;

        /// <summary>
        /// Raised when the queue object is either created or updated
        /// </summary>
        event SwitchQueueEventHandler SwitchQueueUpdated;
		
		/// <summary>
		/// Raised when a call is being transfered - event is raised twice, first when the call is being initially transferred, and second one when the transfer is completed/withdrawn
		/// </summary>
		event SwitchChannelEventHandler SwitchChannelTransferChanged;
		
		/// <summary>
		/// Raised when we are about to update subscriptions - since user config is changed, we can make one place to avoid several server side updates
		/// </summary>
		event SwitchQueuesEventHandler BeforeSubscribe;

        /// <summary>
        /// Raised when a queue's monitored status changes; the arguments say which queue and how.
        /// </summary>
        event SwitchQueueMonitoredChangedEventHandler SwitchQueueMonitoredChanged;

		#endregion

		/// <summary>
		/// Returns the list of switch channels associated with the queue
		/// </summary>
		/// <param name="switchqueue">The queue to fetch the associated channels for</param>
		/// <returns></returns>
		SwitchChannel[] GetSwitchChannels(SwitchQueue switchqueue);

		/// <summary>
		/// Returns the list of switch channels associated with the queue using
		/// the predicate to filter the results
		/// </summary>
		/// <param name="switchqueue">The queue to fetch the associated channels for</param>
		/// <returns></returns>
		SwitchChannel[] GetSwitchChannels(SwitchQueue switchqueue, Predicate<SwitchChannel> predicate);

		/// <summary>
		/// Returns the count of switch channels associated with the incoming queue
		/// </summary>
		/// <param name="switchqueue">The queue to fetch the associated channels for</param>
		/// <returns></returns>
		int GetSwitchChannelsCount(SwitchQueue switchqueue);


		/// <summary>
		/// Returns the count of switch channels associated with the incoming queue using
		/// the predicate to filter the results
		/// </summary>
		/// <param name="switchqueue">The queue to fetch the associated channels for</param>
		/// <returns></returns>
		int GetSwitchChannelsCount(SwitchQueue switchqueue, Predicate<SwitchChannel> predicate);


		/// <summary>
		/// Returns all the subscriptions to the supplied queue associated with the role of the logged in user.
		/// In the case of monitor, MultiSubscribe mode may have caused ParkSubscribe and
		/// BackupSubscribe subscriptions to exist.
		/// </summary>
		/// <param name="switchqueue">The queue to fetch the associated subscriptions for</param>
		/// <returns></returns>
		ISwitchQueueUserClientSubscription[] GetQueueUserSubscriptions(SwitchQueue switchqueue);


		/// <summary>
		/// Returns the count of subscriptions to the supplied queue associated with the role of the logged in user.
		/// </summary>
		/// <param name="switchqueue">The queue to fetch the associated subscriptions for</param>
		/// <returns></returns>
		int GetQueueUserSubscriptionsCount(SwitchQueue switchqueue);


		/// <summary>
		/// Returns a subscription to the queue with the primary role QueueSubscriptionRole.Backup
		/// Is for backwards compatability - use GetQueueUserSubscriptions(switchqueue) instead, and iterate the results
		/// </summary>
		/// <param name="switchqueue">The queue to fetch the associated subscriptions for</param>
		/// <returns></returns>
		ISwitchQueueUserClientSubscription GetSpecificQueueUserSubscription(SwitchUser switchuser, SwitchQueue switchqueue);


		/// <summary>
		/// Returns a collection of all subscriptions supplied user has to any queue
		/// primary subscriptions are prioritized over the backup ones
		/// </summary>
		/// <param name="switchqueue">The queue to fetch the associated subscriptions for</param>
		/// <returns></returns>
		ISwitchQueueUserClientSubscription[] GetQueueUserSubscriptions(SwitchUser switchuser);


		/// <summary>
		/// Returns the count of subscriptions to any queue for the switch user
		/// </summary>
		/// <param name="switchqueue">The queue to fetch the associated subscriptions for</param>
		/// <returns></returns>
		int GetQueueUserSubscriptionsCount(SwitchUser switchuser);
		
		/// <summary>
		/// Returns the count of queue subscriptions that belong to QueueSubscriptionRole.Backup
		/// </summary>
		/// <param name="switchqueue"></param>
		/// <returns></returns>
		int GetQueueUserSubscriptionsBackupReadyOnlyCount(SwitchQueue switchqueue);

		/// <summary>
		/// Sends the current subscription set to the server; BeforeSubscribe gives handlers one
		/// place to adjust the queue list first.
		/// </summary>
		void UpdateQueueSubscriptions();

		/// <summary>
		/// Returns the full number of SwitchQueues in data registry
		/// </summary>
		int SwitchQueuesCount { get; }


		/// <summary>
		/// Returns the full number of SwitchUsers in data registry
		/// </summary>
		int SwitchUsersCount { get; }


		/// <summary>
		/// Returns the full number of SwitchChannels in data registry
		/// </summary>
		int SwitchChannelsCount { get; }

		
		/// <summary>
		/// Returns the full number of SwitchLinks in data registry
		/// </summary>
		int SwitchLinksCount { get; }

		/// <summary>
		/// The lookups below use the try-pattern: they return false when no match exists in the
		/// registry, and the out value is then not to be used.
		/// </summary>
		bool GetSwitchQueue(string queuename, out SwitchQueue switchqueue);
		/// <summary>
		/// Matches by user name; the overloads below match by trunk, extension and queue handler,
		/// or by numeric zap id.
		/// </summary>
		bool GetSwitchUser(string username, out SwitchUser switchuser);
		bool GetSwitchUser(string trunk, string extension, Zap.QueueHandler queuehandler, out SwitchUser switchuser);
        bool GetSwitchUser(int zapId, out SwitchUser switchuser);
		/// <summary>
		/// Channels and their user and queue links are keyed by zytag, the same key ICore uses for
		/// channel events.
		/// </summary>
		bool GetSwitchChannel(string zytag, out SwitchChannel switchchannel);
		bool GetSwitchChannelUserLink(string zytag, out SwitchChannelUserLink switchlink);
		/// <summary>
		/// Finds the link that belongs to the given user, matching on the user rather than on the
		/// zytag.
		/// </summary>
		bool GetSwitchChannelUserLink(SwitchUser switchuser, out SwitchChannelUserLink switchlink);

        /// <summary>
        /// Variant of the user-based link lookup that ignores channel ownership when it matches.
        /// </summary>
        bool GetSwitchChannelUserLinkWithoutOwner(SwitchUser switchuser, out SwitchChannelUserLink switchlink);

		/// <summary>
		/// Finds the active link between a queue and the channel with this zytag.
		/// </summary>
		bool GetSwitchChannelQueueLink(string zytag, out SwitchChannelQueueLink switchlink);
		/// <summary>
		/// True only if this channel is still held in the registry; the object may outlive its
		/// removal.
		/// </summary>
		bool SwitchChannelExists(SwitchChannel switchchannel);
		/// <summary>
		/// Resolves a queue from its dialled number rather than from its name.
		/// </summary>
		bool GetSwitchQueueFromNumber(string number, out SwitchQueue queue);
        
        /// <summary>
        /// Reports whether this channel has been accepted.
        /// </summary>
        bool IsAccepted(SwitchChannel switchchannel);

		/// <summary>
		/// Allows for subscribing to a queue with supplied preferences - the call is blocking
		/// </summary>
		/// <param name="switchqueue"></param>
		/// <param name="role"></param>
		/// <param name="skill"></param>
		void Subscribe(SwitchQueue switchqueue, QueueSubscriptionRole role, int skill);

		/// <summary>
		/// Subscribes the current SwitchUser to all the queues defined 
		/// </summary>
		/// <param name="switchqueues"></param>
		/// <param name="roles"></param>
		/// <param name="skills"></param>
		void MultiSubscribe(IEnumerable<SwitchQueue> switchqueues, IEnumerable<QueueSubscriptionRole> roles, IEnumerable<int> skills);

		/// <summary>
		/// Allows for unsubscribing to al the queues
		/// </summary>
		/// <param name="switchqueue"></param>
		void Unsubscribe(SwitchQueue switchqueue);

		/// <summary>
		/// Unsubscribes the current SwitchUser from all the queues defined
		/// </summary>
		/// <param name="switchqueues"></param>
		void MultiUnsubscribe(IEnumerable<SwitchQueue> switchqueues);

		/// <summary>
		/// Allows for emulating a transfer (on the client only) to a specific queue on the supplied channel.
		/// </summary>
		/// <param name="switchchannel">The channel to set the SwitchQueue for</param>
		/// <param name="switchqueue">The new queue for the channel, if set to null, the connection will be removed from the screen</param>
		void SetQueuename(SwitchChannel switchchannel, SwitchQueue switchqueue);

		/// <summary>
		/// Manually Visualize a queue - that is to say put it in the TopList of queues and visualize its channels
		/// </summary>
		/// <param name="switchqueue">The queue to visualize</param>
		/// <returns>Indicates whether the operation was successful or not - triggered SwitchChannelsChanged event</returns>
		bool VisualizeQueue(SwitchQueue switchqueue);

		/// <summary>
		/// Visualize a queue link - that is to say visualize the channel associated with the queuelink
		/// </summary>
		/// <param name="switchlink">The SwitchChannelQueueLink to visualize</param>
		/// <returns>Indicates whehter the operation was successful or not - triggered SwitchChannelsChanged event</returns>
		bool VisualizeQueueLink(SwitchChannelQueueLink queuelink);

		/// <summary>
		/// Visualize a single queue channel - used to visualize a single channel, instead of all the channels on a queue.
		/// </summary>
		/// <param name="channel">The channel to visualize</param>
		/// <returns>Indicates whether the operation was successful or not - triggered SwitchChannelsChanged event</returns>
		bool VisualizeQueueChannel(SwitchChannel channel);

		/// <summary>
		/// Adds the channel to the in-transfer list shown at the top of the queue display; returns
		/// whether the operation took effect.
		/// </summary>
		bool VisualizeInTransfer(SwitchChannel switchchannel);
		/// <summary>
		/// Undoes VisualizeInTransfer; the background cleanup does the same job on its own timer
		/// interval.
		/// </summary>
		bool RemoveFromTransferVisualization(SwitchChannel switchchannel);


		/// <summary>
		/// Find a good interval for when to trigger the background cleanup thread to remove visualizations
		/// </summary>
		/// <returns>TimeSpan giving the prefered interval (the lowest)</returns>
		TimeSpan TransferVisualizationCleanupInterval(IEnumerable<SwitchChannel> switchchannels);

		/// <summary>
		/// Sets whether the greeting is to be played.
		/// </summary>
		void SetListenGreeting(bool listenGreeting);
	}
}
