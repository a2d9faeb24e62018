/*
 * Keeps event subscriptions with a BroadWorks server at user, group and enterprise level in step
 * with what the application asks for, leaving the server calls to abstract members that a derived
 * class supplies. Each subscribe marks a tag in SubscriptionsInProgress, and AddSubscription then
 * records the result in maps keyed by target id and by subscription id. It also moves the one-shot
 * SubscriptionUpdateTimer to about five minutes before the nearest expiry. That timer renews
 * subscriptions near expiry, and failed renewals are dropped from the maps and retried through a
 * 60 second timer. VerifySubscriptions waits until no subscribe is in progress, then reconciles
 * the maps with the server's list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Timers;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Lib.Net.Sockets.HTTPProtocolManager;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    /// <summary>
    /// Generic over the event package type, which is the key of the per-target dictionaries and of
    /// UnsubscribedSubscriptionIdSubscriptionDataMap, and which is written into tags and log lines
    /// through its string form.
    /// </summary>
    public abstract class BaseEventSubscriber<TBwEventPackage> : IDisposable
    {
        //Parameters
        protected const string EnterpriseUrlTemplate = "/{1}/v1.0/enterprise/{0}";
        /// <summary>
        /// Path templates for string.Format: the highest numbered placeholder fills the segment
        /// before v1.0, and the lower numbered ones fill the ids in order. The group template takes
        /// the service provider id as {0} and the group id as {1}.
        /// </summary>
        protected const string GroupUrlTemplate = "/{2}/v1.0/serviceprovider/{0}/group/{1}";
        protected const string UserUrlTemplate = "/{1}/v1.0/user/{0}";
        protected const string SubscribeUrlTemplate = "/{1}/v1.0/subscription/{0}";
        protected const string SubscriptionsUrlTemplate = "/{1}/v1.0/subscription?subscriberId={0}";
        protected const int MaxFailCount = 2;
        /// <summary>
        /// Subscriptions whose resubscribe failed and that wait for the next tick of
        /// _resubscribeTimer. Resubscribe fills it and resubscribeTimer_Elapsed drains it, each
        /// under the lock taken through ZyLock.Lock on the list itself.
        /// </summary>
        private readonly System.Collections.Generic.List<SubscriptionData> _resubscriptionList = new System.Collections.Generic.List<SubscriptionData>();
        /// <summary>
        /// Lead time before expiry at which a renewal is due. For a subscription expiring 3600
        /// seconds from now, CheckForSubscriptionUpdateReSchedule sets the timer to 3600000 -
        /// 300000 = 3300000 ms, so the check runs 55 minutes from now.
        /// </summary>
        protected const int CheckReSubscribeIntervalInMilliseconds = 300000; //5mins
        /// <summary>
        /// Fires 60 seconds after Resubscribe starts it. Its handler stops it at once, so each
        /// start gives one batch of retries.
        /// </summary>
        private readonly Timer _resubscribeTimer = new Timer(60000);
        //Application wide parameters
        protected string ApplicationId { get; private set; }
        /// <summary>
        /// One-shot timer, because the constructor sets AutoReset to false. It fires once each time
        /// CheckForSubscriptionUpdateReSchedule starts it, and CheckForSubscriptionUpdates stops it
        /// again.
        /// </summary>
        protected Timer SubscriptionUpdateTimer; //Executed when subscription is close to expire
        protected BroadWorksConnectConfig ConnectConfig;
        /// <summary>
        /// Checked inside the user loops and the expiry check, which then return early. Stop sets
        /// it.
        /// </summary>
        protected bool StopSignal; //Signal exiting application, end all handlers and threads
        protected Encoding Encoding;
        /// <summary>
        /// Used as a set of tags for subscribes that were sent but not yet recorded, with each
        /// value equal to its key. It is also the lock object that keeps its emptiness and
        /// NoSubscriptionsInProgressEvent in step.
        /// </summary>
        protected ConcurrentDictionary<string, string> SubscriptionsInProgress = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Reset when a tag is added and set when the last tag is removed, all under the lock on
        /// SubscriptionsInProgress. It starts unset, and VerifySubscriptions only waits on it after
        /// it has found tags present.
        /// </summary>
        protected System.Threading.ManualResetEvent NoSubscriptionsInProgressEvent = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// Maps a target id (user, group or enterprise id, with no level in the key) to the live
        /// subscription for each event package, so each target holds at most one subscription per
        /// package. IsSubscriptionAlreadyActive reads this map to skip duplicate subscribes.
        /// </summary>
        protected ConcurrentDictionary<string, System.Collections.Generic.Dictionary<TBwEventPackage, SubscriptionData>> UserSubscriptionMap = new ConcurrentDictionary<string, System.Collections.Generic.Dictionary<TBwEventPackage, SubscriptionData>>();
        /// <summary>
        /// Maps subscription id to data for every subscription currently held. It is the source for
        /// renewals in CheckForSubscriptionUpdates, for VerifySubscriptionsLocked and for
        /// UnsubscribeAll.
        /// </summary>
        protected ConcurrentDictionary<string, SubscriptionData> SubscriptionIdSubscriptionDataMap = new ConcurrentDictionary<string, SubscriptionData>();
        /// <summary>
        /// Keeps, for each event package, the id of the last subscription that was ended, replaced
        /// after a failed renewal or terminated. This lets GetSubscriptionEventType still name the
        /// package of an event that arrives for that id. A newer entry for the same package
        /// overwrites the older id.
        /// </summary>
        protected ConcurrentDictionary<TBwEventPackage, string> UnsubscribedSubscriptionIdSubscriptionDataMap = new ConcurrentDictionary<TBwEventPackage, string>();
        /// <summary>
        /// Subscriber ids taken from recorded subscriptions; VerifySubscriptionsLocked asks the
        /// server for the subscriptions of each. Entries are added under ZyLock.Lock and are not
        /// removed in this class.
        /// </summary>
        protected HashSet<string> Subscribers = new HashSet<string>();
        /// <summary>
        /// Expiry that the update timer is currently aimed at, with DateTime.MaxValue meaning none.
        /// CheckForSubscriptionUpdateReSchedule only ever moves it earlier, and
        /// CheckForSubscriptionUpdates resets it to MaxValue before computing the next one.
        /// </summary>
        protected DateTime CurrentNextCheckSubscriptionTime = DateTime.MaxValue;
        //Each instance may have its own subscription timout
        protected int SubscriptionTimeInSeconds = 3600;

        /// <summary>
        /// Returns the subscriptions that were known locally but missing at the server, after
        /// removing them from the maps so the caller can subscribe them again. The check runs only
        /// while no subscribe is in progress. Otherwise a subscribe that had reached the server but
        /// not yet AddSubscription would look unknown and be unsubscribed.
        /// </summary>
        public System.Collections.Generic.List<SubscriptionData> VerifySubscriptions()
        {
            lock (SubscriptionsInProgress)
            {
                if (SubscriptionsInProgress.IsEmpty)
                {
                    return VerifySubscriptionsLocked();
                }
            }

            //Need to wait until all concurrent subscriptions are finished until we can safely verify subscriptions
            //Wait max 30 seconds and then exit with exception
            if (NoSubscriptionsInProgressEvent.WaitOne(30000))
            {
                // Checked again under the lock because another subscribe may have added a tag
                // between the event being set and this point. In that case control falls through
                // to the exception.
                lock (SubscriptionsInProgress)
                {
                    if (SubscriptionsInProgress.IsEmpty)
                    {
                        return VerifySubscriptionsLocked();
                    } 
                }
            }
            // Thrown both when the 30 second wait times out and when the re-check finds tags
            // again.
            throw new Exception("Cannot verify subscriptions. New subscriptions are in progress and exlusive acce for more than 30 seconds");
        }

        /// <summary>
        /// Must be called with the lock on SubscriptionsInProgress held and no tags present. It
        /// starts from the server's list of subscriptions for every known subscriber under this
        /// ApplicationId. Each local subscription found there is struck off that list, each one not
        /// found becomes missing, and whatever is left on the list is unsubscribed. Example: local
        /// {s1, s2} and server {s2, s3} give s1 as missing, keep s2, and unsubscribe s3.
        /// </summary>
        private System.Collections.Generic.List<SubscriptionData> VerifySubscriptionsLocked()
        {
            System.Collections.Generic.List<SubscriptionData> missingSubscriptions = new System.Collections.Generic.List<SubscriptionData>();
            //Get all known subscription for our subscribtions
            BwLog.LogOkMiddleLevel("Verifying subscriptions with broadworks");
            System.Collections.Generic.Dictionary<string, SubscriptionData> broadWorksActiveSubscriptions = new System.Collections.Generic.Dictionary<string, SubscriptionData>();
            // GetSubscriptions adds to the same dictionary, keyed by subscription id, for each
            // subscriber in turn.
            foreach (string subscriber in Subscribers)
            {
                GetSubscriptions(subscriber, ApplicationId, ref broadWorksActiveSubscriptions);
            }
            //Track our subscriptions brodworks does not know about
            foreach (SubscriptionData knownActiveSubscription in SubscriptionIdSubscriptionDataMap.Values)
            {
                if (!broadWorksActiveSubscriptions.ContainsKey(knownActiveSubscription.SubscriptionId))
                {
                    //Adding subscription
                    BwLog.LogErrorMiddleLevel(string.Format("Subscription could not be verified at broadworks, new will be created. {0}: {1}, SubscriptionID: {2}, EventType: {3}, Expires: {4}", knownActiveSubscription.Level, knownActiveSubscription.SubscriberId, knownActiveSubscription.SubscriptionId, knownActiveSubscription.EventPackage, knownActiveSubscription.Expires.ToLocalTime()));
                    missingSubscriptions.Add(knownActiveSubscription);
                }
                else 
                {
                    //Remove known subscription for broadworks active subscriptsions, leaving the unknowns for unsubscribe
                    broadWorksActiveSubscriptions.Remove(knownActiveSubscription.SubscriptionId);
                }
            }
            //Track unknown broadworks subscriptions
            foreach (SubscriptionData activeBwSubscription in broadWorksActiveSubscriptions.Values)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Unsubscribing unknown {0} subscription: {1}, SubscriptionID: {2}, EventType: {3}, Expires: {4}", activeBwSubscription.Level, activeBwSubscription.SubscriberId, activeBwSubscription.SubscriptionId, activeBwSubscription.EventPackage, activeBwSubscription.Expires.ToLocalTime()));
                // UnSubscribe receives the server's record. These subscriptions were never in the
                // local maps, so nothing local is removed. An exception here ends verification and
                // reaches the caller.
                UnSubscribe(activeBwSubscription);
            }
            //Remove missing subscriptions to allow for new subscription creations
            foreach (SubscriptionData missingSubscription in missingSubscriptions)
            {
                // Missing entries leave both maps, so IsSubscriptionAlreadyActive no longer
                // reports them and a later subscribe call creates them anew. Unlike the other
                // removal paths, this one does not record their ids in
                // UnsubscribedSubscriptionIdSubscriptionDataMap.
                SubscriptionIdSubscriptionDataMap.TryRemove(missingSubscription.SubscriptionId);
                System.Collections.Generic.Dictionary<TBwEventPackage, SubscriptionData> userSubscriptionDictionary;
                if (UserSubscriptionMap.TryGetValue(missingSubscription.SubscripitonTargetId, out userSubscriptionDictionary))
                {
                    userSubscriptionDictionary.Remove(missingSubscription.EventPackage);
                }
            }
            BwLog.LogOkMiddleLevel("Subscription verification finished");
            return missingSubscriptions;
        }

        /// <summary>
        /// Needs a config with Encoding and ApplicationId, and also HttpConnectConfig.User when
        /// ApplicationId is null or empty. The update timer is created without an interval, and
        /// only CheckForSubscriptionUpdateReSchedule starts it.
        /// </summary>
        protected BaseEventSubscriber(BroadWorksConnectConfig connectConfig)
        {
            ConnectConfig = connectConfig;
            Encoding = connectConfig.Encoding;
            //Start the timer, the call back function will update the timer tick value
            SubscriptionUpdateTimer = new Timer { AutoReset = false };
            // The handler runs on a thread pool thread, so CheckForSubscriptionUpdates can run
            // alongside calls made by the application.
            SubscriptionUpdateTimer.Elapsed += (s, e) => CheckForSubscriptionUpdates();
            _resubscribeTimer.Elapsed += resubscribeTimer_Elapsed;
            ApplicationId = connectConfig.ApplicationId;
            // Falls back to a name built from the HTTP user, so GetSubscriptions in
            // VerifySubscriptionsLocked always receives a non-empty application id.
            if (string.IsNullOrEmpty(ApplicationId))
            {
                ApplicationId = "Brivevan_" + connectConfig.HttpConnectConfig.User;
            }
        }
        
        private void resubscribeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped first so the timer stays off while the batch runs. A retry that fails again
            // goes through Resubscribe, which finds the timer disabled and starts a new 60 second
            // countdown.
            _resubscribeTimer.Stop();
            System.Collections.Generic.List<SubscriptionData> currentList;
            using (ZyLock.Lock(_resubscriptionList))
            {
                // The list is copied and emptied under the lock, so entries added by retries that
                // fail during this run wait for the next tick and are not retried in this loop.
                currentList = new System.Collections.Generic.List<SubscriptionData>(_resubscriptionList);
                _resubscriptionList.Clear();
            }
            if (currentList.Count > 0)
            {
                BwLog.LogOkMiddleLevel($"Resubscribe timer elapsed, stating resubscription of {currentList.Count} subscriptions");
            }
            // Each entry goes through BeginResubscribe. That call records a new subscription,
            // drops the entry on the codes it treats as final, or queues it again.
            foreach (SubscriptionData d in currentList)
            {
                BeginResubscribe(d);
            }
        }

        /// <summary>
        /// Called after every successful subscribe or renewal. It clears the in-progress tag first,
        /// which may release a waiting VerifySubscriptions. It then stores the data under its
        /// target id and event package, replacing any older entry, records the subscriber id, and
        /// indexes the data by subscription id. Finally it lets the update timer move earlier if
        /// this expiry is the nearest.
        /// </summary>
        protected void AddSubscription(SubscriptionData subscriptionData)
        {
            RemoveInProgressSubscription(subscriptionData);
            System.Collections.Generic.Dictionary<TBwEventPackage, SubscriptionData> userSubscriptions;
            // For a target not yet in the map, a new inner dictionary holding only this entry is
            // put in.
            if(!UserSubscriptionMap.TryGetValue(subscriptionData.SubscripitonTargetId, out userSubscriptions))
            {
                UserSubscriptionMap[subscriptionData.SubscripitonTargetId] = new System.Collections.Generic.Dictionary<TBwEventPackage, SubscriptionData>{{ subscriptionData.EventPackage, subscriptionData} };
            }
            else
            {
                // An existing entry for the package is overwritten, as happens when a renewal
                // returns new data for the same target.
                if (userSubscriptions.ContainsKey(subscriptionData.EventPackage))
                {
                    userSubscriptions[subscriptionData.EventPackage] = subscriptionData;
                }
                else
                {
                    userSubscriptions.Add(subscriptionData.EventPackage, subscriptionData);
                }
            }
            using (ZyLock.Lock(Subscribers))
            {
                if (!Subscribers.Contains(subscriptionData.SubscriberId))
                {
                    Subscribers.Add(subscriptionData.SubscriberId);
                }
            }
            // Assignment is used, not TryAdd, so a repeated subscription id replaces the older
            // data.
            SubscriptionIdSubscriptionDataMap[subscriptionData.SubscriptionId] = subscriptionData;
            // Moves the timer only when this expiry is earlier than the one already scheduled.
            CheckForSubscriptionUpdateReSchedule(subscriptionData.Expires);
        }
        
        /// <summary>
        /// Calls UnSubscribe for every held subscription, then empties all local state. If
        /// UnSubscribe throws, the loop stops and the exception leaves this method before any map
        /// is cleared.
        /// </summary>
        public void UnsubscribeAll()
        {
            BwLog.LogOkMiddleLevel("Unsubscribing all known subscriptions");
            foreach (var subscriptionData in SubscriptionIdSubscriptionDataMap)
            {
                BwLog.LogOkMiddleLevel($"Unsubscribing broadworks {subscriptionData.Value.Level} id: {subscriptionData.Value.SubscripitonTargetId}, eventpackage: {subscriptionData.Value.EventPackage}");
                UnSubscribe(subscriptionData.Value);
            }
            SubscriptionIdSubscriptionDataMap.Clear();
            UserSubscriptionMap.Clear();
            UnsubscribedSubscriptionIdSubscriptionDataMap.Clear();
            _resubscriptionList.Clear();
        }

        /// <summary>
        /// Does nothing when the target has no subscription for the package. On success the
        /// subscription leaves both maps and its id is kept as the last unsubscribed id for the
        /// package. If UnSubscribe throws, the local maps stay as they were and the exception
        /// reaches the caller.
        /// </summary>
        public void Unsubscribe(string id, TBwEventPackage eventPackage)
        {
            //Use event package to make sure only one of type is unsubscribed
            System.Collections.Generic.Dictionary<TBwEventPackage, SubscriptionData> userSubscriptionDictionary;
            SubscriptionData subscriptionData;
            if (UserSubscriptionMap.TryGetValue(id, out userSubscriptionDictionary) && userSubscriptionDictionary.TryGetValue(eventPackage, out subscriptionData))
            {
                BwLog.LogOkMiddleLevel($"Unsubscribing broadworks {subscriptionData.Level} id: {subscriptionData.SubscripitonTargetId}, eventpackage: {subscriptionData.EventPackage}");
                UnSubscribe(subscriptionData);
                userSubscriptionDictionary.Remove(eventPackage);
                // Kept so GetSubscriptionEventType can still resolve events that arrive for this
                // id after it was ended.
                UnsubscribedSubscriptionIdSubscriptionDataMap[subscriptionData.EventPackage] = subscriptionData.SubscriptionId;
                SubscriptionIdSubscriptionDataMap.TryRemove(subscriptionData.SubscriptionId);
            }
        }
        
        /// <summary>
        /// Reschedules the one-shot update timer to fire CheckReSubscribeIntervalInMilliseconds
        /// before the given expiry, but only if that expiry is earlier than the one already
        /// scheduled; a later or equal expiry is ignored. Passing DateTime.MaxValue therefore
        /// leaves a stopped timer stopped while nothing is scheduled.
        /// </summary>
        private void CheckForSubscriptionUpdateReSchedule(DateTime subscriptionExpirationDate)
        {
            if (subscriptionExpirationDate < CurrentNextCheckSubscriptionTime)
            {
                CurrentNextCheckSubscriptionTime = subscriptionExpirationDate;
                SubscriptionUpdateTimer.Stop();
                //Set Interval for next verify, CheckReSubscribeIntervalInMilliseconds = time before subscription timeout to try to resubscribe
                double timeToNextValidation =  (CurrentNextCheckSubscriptionTime - DateTime.UtcNow).TotalMilliseconds - CheckReSubscribeIntervalInMilliseconds;
                // System.Timers.Timer needs a positive interval, so an expiry already inside the
                // lead time, or already past, gives 1 ms and the check runs at once. Example: an
                // expiry 4 minutes away gives 240000 - 300000 = -60000, so 1 is used.
                SubscriptionUpdateTimer.Interval = timeToNextValidation > 0 ? timeToNextValidation : 1;
                SubscriptionUpdateTimer.Start();
                BwLog.LogOkMiddleLevel($"Check for subscriptionupdates are have changed to be executed {CheckReSubscribeIntervalInMilliseconds / 1000} seconds before nearest expire time: {CurrentNextCheckSubscriptionTime.ToLocalTime()}");
            }
        }

        /// <summary>
        /// Syncs user subscriptions for one event package with the given list. Listed users not yet
        /// subscribed are subscribed, and already subscribed users who are not listed are
        /// unsubscribed. Returns true if at least one subscribe failed with a non-web exception or a
        /// web error without a server error code, so that the caller can retry.
        /// </summary>
        public virtual bool SubscribeUsers(System.Collections.Generic.List<string> broadWorksUserIDs, TBwEventPackage eventPackage)
        {
            BwLog.LogOkMiddleLevel("Starting broadworks user event subscriptions for eventtype(" + eventPackage + ")");
            bool retry = false;
            //Create a list of known users we are sunscribing to (this event type)
            HashSet<string> knownSubscribedUsers = new HashSet<string>();
            // Collects every target that holds a user level subscription for this package. Targets
            // still in the set after the loop below are the ones to unsubscribe.
            foreach (var user in UserSubscriptionMap)
            {
                SubscriptionData knownSubscription;
                if (user.Value.TryGetValue(eventPackage, out knownSubscription) && knownSubscription.Level == SubscriptionLevel.User)
                {
                    knownSubscribedUsers.Add(user.Key);
                }
            }
            //Create subscriptions for users not already subscribing to app events
            string okString = "";
            string errorString = "";

            foreach (string broadWorksUserID in broadWorksUserIDs)
            {
                // Null or empty ids are skipped: they are not subscribed and do not count as
                // known.
                if (!string.IsNullOrEmpty(broadWorksUserID))
                {
                    // Returns false on stop without writing the summary logs, so a stopped run
                    // never asks for a retry.
                    if (StopSignal) { return false; }
                    // Example: known {A, B} and list {B, C} mean C is subscribed, B is removed
                    // from the set, and A stays in the set to be unsubscribed below.
                    if (!knownSubscribedUsers.Contains(broadWorksUserID))
                    {
                        try
                        {
                            UserSubscribe(broadWorksUserID, eventPackage, false);
                            okString += "\n\t" + broadWorksUserID;
                        }
                        catch (ZyWebException e)
                        {
                            // A web error with a server error code is logged and not retried. One
                            // without a code, such as a timeout or gateway error, asks the caller
                            // to retry, as other exceptions do.
                            ErrorInfo error = GetErrorInfo(e.Response.Body);
                            if (error.ErrorCode != 0)
                            {
                                //Error 100001 (User id not found), 100002 (Service Provider id not found at broadworks), 100003 (userID not found at broadworks)), not a real error, politly ignore it
                                if (error.ErrorCode == 100001 || error.ErrorCode == 100002 || error.ErrorCode == 100003)
                                {
                                    errorString += $"\n\tError subscribing status for User: {broadWorksUserID}, EventType: {eventPackage}, Error: {error.DescriptionEnglish}. No new subscription will be created";
                                }
                                else
                                {
                                    errorString += $"\n\tError subscribing status for User: {broadWorksUserID}, EventType: {eventPackage}, Error: {error.DescriptionEnglish}. Data: {e.Message}.No new subscription will be created";
                                }
                            }
                            else
                            {
                                errorString += $"\n\tError subscribing status for User: {broadWorksUserID}, EventType: {eventPackage}, Error: {e.Message}";
                                retry = true;
                            }
                        }
                        catch (Exception e)
                        {
                            errorString += "\n\tError subscribing for BroadWorks user:" + broadWorksUserID + ". Error: " + e.Message;
                            retry = true;
                        }
                    }
                    else
                    {
                        // Removing a listed user from the set keeps it from being unsubscribed
                        // below.
                        knownSubscribedUsers.Remove(broadWorksUserID);
                    }
                }
                //Else ignore
            }
            if (okString.Length > 0)
            {
                BwLog.LogOkMiddleLevel("Subscribed eventtype(" + eventPackage + ") for new BroadWorks users:" + okString);
            }
            else
            {
                BwLog.LogOkMiddleLevel("No new eventtype(" + eventPackage + ") user subscriptions");
            }
            if (errorString.Length > 0)
            {
                BwLog.LogErrorMiddleLevel("Subscription eventtype(" + eventPackage + ") errors:" + errorString);
            }
            //Unsubscribe users not allowed (removed from group or profile or never added
            okString = "";
            errorString = "";
            // Only user level targets were collected, so group and enterprise subscriptions in the
            // shared UserSubscriptionMap are kept.
            foreach (string broadWorksUserID in knownSubscribedUsers)
            {
                try
                {
                    // Checked for each user, so a stop can come after only part of the set has
                    // been handled.
                    if (StopSignal){return false;}
                    // Unsubscribe failures are only logged and do not set retry.
                    Unsubscribe(broadWorksUserID, eventPackage);
                    okString += "\n\t" + broadWorksUserID;
                }
                catch (Exception e)
                {
                    errorString += "\n\tError unsubscribing BroadWorks user: " + broadWorksUserID + ". Error: " + e.Message;
                }
            }
            if (okString.Length > 0)
            {
                BwLog.LogOkMiddleLevel("Unsubscribed eventtype(" + eventPackage + ") for removed BroadWorks users:" + okString);
            }
            else
            {
                BwLog.LogOkMiddleLevel("No eventtype(" + eventPackage + ") users to unsubscribe");
            }
            if (errorString.Length > 0)
            {
                BwLog.LogErrorMiddleLevel("UnSubscription eventtype(" + eventPackage + ") errors:" + errorString);
            }
            // Only the subscribe failures described in the summary set this; unsubscribe failures
            // never do.
            return retry;
        }

        /// <summary>
        /// For each listed user, takes a fresh initial status subscription and ends it again
        /// straight away, so each user goes through subscribe and then unsubscribe. Returns true if
        /// any subscribe failed for any reason, unlike SubscribeUsers, where web errors that carry
        /// a server code do not ask for a retry. A stop returns false at once.
        /// </summary>
        public virtual bool SubscribeUserInitialStatus(System.Collections.Generic.List<string> broadWorksUserSubscribeList, TBwEventPackage eventPackage)
        {
            BwLog.LogOkMiddleLevel($"Starting broadworksuser initial status event ({eventPackage}) subscriptions for {broadWorksUserSubscribeList.Count} users");
            string okString = "";
            string errorString = "";
            bool retry = false;
            foreach (string broadWorksUserID in broadWorksUserSubscribeList)
            {
                bool skipUnSubscribe = false;
                if (StopSignal){return false;}
                //Users will never get presence if there is no active subscription
                //The unsubscribe is separated and will be done regardless of errors that caused the subscribe to fail
                try
                {
                    // If the user already holds a subscription for this package, UserSubscribe
                    // returns without a call, and the Unsubscribe below then ends that existing
                    // subscription.
                    UserSubscribe(broadWorksUserID, eventPackage, true);
                    okString += "\n\t" + broadWorksUserID;
                }
                catch (ZyWebException e)
                {
                    ErrorInfo error = GetErrorInfo(e.Response.Body);
                    if (error.ErrorCode != 0)
                    {
                        //Error 100001 (User id not found), 100002 (Service Provider id not found at broadworks), 100003 (userID not found at broadworks)), not a real error, politly ignore it
                        if (error.ErrorCode == 100001 || error.ErrorCode == 100002 || error.ErrorCode == 100003)
                        {
                            errorString += $"\n\tError subscribing initial status for User: {broadWorksUserID}, EventType: {eventPackage}, Error: {error.DescriptionEnglish}. No new subscription will be created";
                        }
                        else
                        {
                            errorString += $"\n\tError subscribing initial status for User: {broadWorksUserID}, EventType: {eventPackage}, Error: {error.DescriptionEnglish}. Data: {e.Message}.No new subscription will be created";
                        }
                    }
                    else
                    {
                        errorString += $"\n\tError subscribing initial status for User: {broadWorksUserID}, EventType: {eventPackage}, Error: {e.Message}. No new subscription will be created";
                    }
                    // Marks the user as failed, which skips the unsubscribe below and, through the
                    // retry flag, asks the caller to try again.
                    skipUnSubscribe = true;
                }
                catch (Exception e)
                {
                    errorString += $"\n\tError subscribing initial status for User: {broadWorksUserID}, EventType: {eventPackage}, Error: {e.Message}. No new subscription will be created";
                    skipUnSubscribe = true;
                }
                
                //ALWAYS UNSUBSCRIBE OR terminal will not recieve presence. Splatted from "acceptance / unsubscribe" as this came with the SubscribeUserInitialStatus
                //error if dissable if it didn't already raise error for not being able to subscribe and not now being able to unsubscribe 
                try
                {
                    // Runs after a successful subscribe, or after UserSubscribe returned early
                    // because a subscription was already held.
                    if (!skipUnSubscribe)
                    {
                        Unsubscribe(broadWorksUserID, eventPackage);
                    }
                }
                catch (ZyWebException e)
                {
                    ErrorInfo error = GetErrorInfo(e.Response.Body);
                    if (error.ErrorCode != 0)
                    {
                        //Error 100001 (User id not found), 100002 (Service Provider id not found at broadworks), 100003 (userID not found at broadworks)), not a real error, politly ignore it
                        if (error.ErrorCode == 100001 || error.ErrorCode == 100002 || error.ErrorCode == 100003)
                        {
                            errorString += $"\n\tError unsubscribing initial status subscription for User: {broadWorksUserID}, EventType: {eventPackage}, Error: {error.DescriptionEnglish}. ";
                        }
                        else
                        {
                            errorString += $"\n\tError unsubscribing initial status subscription for User: {broadWorksUserID}, EventType: {eventPackage}, Error: {error.DescriptionEnglish}. Data: {e.Message}.";
                        }
                    }
                    else
                    {
                        errorString += $"\n\tError unsubscribing initial status subscription for User: {broadWorksUserID}, EventType: {eventPackage}, Error: {e.Message}. ";
                    }
                }
                catch (Exception e)
                {
                    errorString += $"\n\tError unsubscribing initial status subscription for User: {broadWorksUserID}, EventType: {eventPackage}, Error: {e.Message}. ";
                }
                // Only failed subscribes set retry; unsubscribe failures are logged and otherwise
                // ignored.
                retry |= skipUnSubscribe;
            }

            if (okString.Length > 0)
            {
                BwLog.LogOkMiddleLevel($"Subscribed Initial ({eventPackage}) status for BroadWorks users: {okString}");
            }
            else
            {
                BwLog.LogOkMiddleLevel("No Initial status requested, no user within scope");
            }
            //It is importand to se which user had errors from to activly close subscriptions
            if (errorString.Length > 0)
            {
                BwLog.LogErrorMiddleLevel("Initial Status Subscription errors:" + errorString);
            }

            return retry;
        }

        /// <summary>
        /// Subscribes one user for one package unless the map already holds that pair. The tag
        /// stays in progress for the whole call so VerifySubscriptions waits. Web and other errors
        /// from SubscribeUser reach the caller with no code filtering at this level.
        /// </summary>
        public virtual void UserSubscribe(string broadWorksUserId, TBwEventPackage eventPackage, bool initialSubscribe)
        {
            if (IsSubscriptionAlreadyActive(broadWorksUserId, eventPackage))
            {
                return;
            }
            string subscriptionTag = GetUserSubscriptionTag(eventPackage, broadWorksUserId, SubscriptionLevel.User);
            // Example: user u1 and a package whose string form is P give the tag "u1:P:User".
            AddInProgressSubscription(subscriptionTag);
            // If SubscribeUser throws, the tag is removed from SubscriptionsInProgress before the
            // exception goes to the caller.
            SubscriptionData subscriptionData;
            try
            {
                subscriptionData = SubscribeUser(broadWorksUserId, eventPackage, initialSubscribe);
            }
            catch
            {
                RemoveInProgressSubscriptionTag(subscriptionTag);
                throw;
            }
            // AddSubscription removes the tag again and records the data.
            AddSubscription(subscriptionData);
        }

        /// <summary>
        /// Same pattern as UserSubscribe at group level, with the tag built from service provider
        /// and group. A web error with one of the two codes named below is logged and swallowed;
        /// any other web error is rethrown after the tag is removed.
        /// </summary>
        public virtual void GroupSubscribe(string serviceProviderId, string broadWorksgroupId, TBwEventPackage eventPackage)
        {
            if (IsSubscriptionAlreadyActive(broadWorksgroupId, eventPackage))
            {
                return;
            }
            try
            {
                // The tag is built here and again in the catch, which gives the same string
                // because its inputs are the same.
                AddInProgressSubscription(GetGroupSubscriptionTag(eventPackage, serviceProviderId, broadWorksgroupId, SubscriptionLevel.Group));
                AddSubscription(SubscribeGroup(serviceProviderId, broadWorksgroupId, eventPackage));
            }
            catch (ZyWebException e)
            {
                RemoveInProgressSubscriptionTag(GetGroupSubscriptionTag(eventPackage, serviceProviderId, broadWorksgroupId, SubscriptionLevel.Group));
                ErrorInfo error = GetErrorInfo(e.Response.Body);
                //Error 110860 (Not subscribed to this event at the SP or Enterprise level), Error 110861 (The group service is not configured for the Business Communicator – PC)
                if (error.ErrorCode != 0 && (error.ErrorCode == 110861 || error.ErrorCode == 110860))
                {
                    BwLog.LogErrorLowLevel($"\n\tError subscribing for Group: {broadWorksgroupId}, ServiceProvider: {serviceProviderId}, " +
                    $"EventType: {eventPackage}, Error: {error.DescriptionEnglish}. " +
                    "No new subscription will be created");
                }
                //Some other exception
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds the tag for data that already exists and clears it, setting the event when no
        /// subscribe remains in progress. The data must carry the same target, service provider and
        /// package that were used when the tag was added. Otherwise a different tag is removed and
        /// the original stays.
        /// </summary>
        protected void RemoveInProgressSubscription(SubscriptionData subscriptionData)
        {
            string subscriptionTag = GetSubscriptionTag(subscriptionData);
            lock (SubscriptionsInProgress)
            {
                SubscriptionsInProgress.TryRemove(subscriptionTag);
                if (SubscriptionsInProgress.IsEmpty)
                {
                    NoSubscriptionsInProgressEvent.Set();
                }
            }
        }

        /// <summary>
        /// Same as RemoveInProgressSubscription for a tag that is already known. It is used on the
        /// error paths, where no SubscriptionData exists.
        /// </summary>
        private void RemoveInProgressSubscriptionTag(string subscriptionTag)
        {
            lock (SubscriptionsInProgress)
            {
                SubscriptionsInProgress.TryRemove(subscriptionTag);
                if (SubscriptionsInProgress.IsEmpty)
                {
                    NoSubscriptionsInProgressEvent.Set();
                }
            }
        }

        /// <summary>
        /// Rebuilds the tag that the matching subscribe call added, using the level stored in the
        /// data. Any other level gives an empty string, which never matches a tag added by this
        /// class because those always contain colons.
        /// </summary>
        protected string GetSubscriptionTag(SubscriptionData subscriptionData)
        {
            if (subscriptionData.Level == SubscriptionLevel.User)
            {
                return GetUserSubscriptionTag(subscriptionData.EventPackage, subscriptionData.SubscripitonTargetId, subscriptionData.Level);
            }
            if (subscriptionData.Level == SubscriptionLevel.Group)
            {
                return GetGroupSubscriptionTag(subscriptionData.EventPackage, subscriptionData.ServiceproviderId, subscriptionData.SubscripitonTargetId, subscriptionData.Level);
            }
            if (subscriptionData.Level == SubscriptionLevel.Enterprise)
            {
                return GetEnterpriseSubscriptionTag(subscriptionData.EventPackage, subscriptionData.SubscripitonTargetId, subscriptionData.Level);
            }
            return "";
        }

        /// <summary>
        /// The level argument is written into the tag, so tags of different levels for the same id
        /// and package stay apart.
        /// </summary>
        protected string GetUserSubscriptionTag(TBwEventPackage eventPackage, string broadWorksUserId, SubscriptionLevel level)
        {
            return string.Format("{0}:{1}:{2}", broadWorksUserId, eventPackage, level);
        }

        protected string GetGroupSubscriptionTag(TBwEventPackage eventPackage, string serviceProviderId, string broadWorksgroupId, SubscriptionLevel level)
        {
            // Service provider and group are joined with a colon first, so "sp1" and group "g1"
            // with package P give "sp1:g1:P:Group".
            return string.Format("{0}:{1}:{2}", serviceProviderId + ":" + broadWorksgroupId, eventPackage, level);
        }

        protected string GetEnterpriseSubscriptionTag(TBwEventPackage eventPackage, string enterpriseId, SubscriptionLevel level)
        {
            return string.Format("{0}:{1}:{2}", enterpriseId, eventPackage, level);
        }
        
        /// <summary>
        /// A tag that is already present is left as it is and the event is not touched. Otherwise
        /// the tag is added and the event reset so VerifySubscriptions waits. Holding the lock
        /// keeps the check, the add and the reset together.
        /// </summary>
        protected void AddInProgressSubscription(string subscriptionTag)
        {
            lock (SubscriptionsInProgress)
            {
                if (!SubscriptionsInProgress.ContainsKey(subscriptionTag))
                {
                    SubscriptionsInProgress.TryAdd(subscriptionTag, subscriptionTag);
                    NoSubscriptionsInProgressEvent.Reset();
                }
            }
        }
        
        /// <summary>
        /// Enterprise counterpart of GroupSubscribe. Only the single code named below is logged and
        /// swallowed; any other web error is rethrown after the tag is removed.
        /// </summary>
        public virtual void EnterpriseSubscribe(string enterpriseId, TBwEventPackage eventPackage)
        {
            if (IsSubscriptionAlreadyActive(enterpriseId, eventPackage))
            {
                return;
            }
            try
            {
                AddInProgressSubscription(GetEnterpriseSubscriptionTag(eventPackage, enterpriseId, SubscriptionLevel.Enterprise));
                AddSubscription(SubscribeEnterprise(enterpriseId, eventPackage));
            }
            catch (ZyWebException e)
            {
                RemoveInProgressSubscriptionTag(GetEnterpriseSubscriptionTag(eventPackage, enterpriseId, SubscriptionLevel.Enterprise));
                ErrorInfo error = GetErrorInfo(e.Response.Body);
                //Error 110861 (The group service is not configured for the Business Communicator – PC) - The resource you are requesting is not enabled for the group or user.
                if (error.ErrorCode != 0 && error.ErrorCode == 110861)
                {
                    BwLog.LogErrorLowLevel($"\n\tError subscribing for Enterprise: {enterpriseId}, EventType: {eventPackage}, Error: {error.DescriptionEnglish}. No new subscription will be created");
                }
                //Some other exception
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// True when the target already holds a subscription for the package in
        /// UserSubscriptionMap. The key is the target id alone, whatever the level.
        /// </summary>
        protected bool IsSubscriptionAlreadyActive(string subscriptionTarget, TBwEventPackage eventPackage)
        {
            System.Collections.Generic.Dictionary<TBwEventPackage, SubscriptionData> userSubscriptionDictionary;
            SubscriptionData _;
            if (UserSubscriptionMap.TryGetValue(subscriptionTarget, out userSubscriptionDictionary) && userSubscriptionDictionary.TryGetValue(eventPackage, out _))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles a server notice that a subscription has ended. A known id is removed from both
        /// maps and kept as the last unsubscribed id for its package, and the method returns true
        /// with the data; nothing is resubscribed here. An unknown id is only logged and gives
        /// false with null data.
        /// </summary>
        public virtual bool ProcessTerminatedSubscription(string broadWorksId, string subscriptionId, out SubscriptionData subscriptionData)
        {
            if (SubscriptionIdSubscriptionDataMap.TryGetValue(subscriptionId, out subscriptionData))
            {
                UnsubscribedSubscriptionIdSubscriptionDataMap[subscriptionData.EventPackage] = subscriptionData.SubscriptionId;
                SubscriptionIdSubscriptionDataMap.TryRemove(subscriptionId);
                System.Collections.Generic.Dictionary<TBwEventPackage, SubscriptionData> userSubscriptionDictionary;
                if (UserSubscriptionMap.TryGetValue(subscriptionData.SubscripitonTargetId, out userSubscriptionDictionary))
                {
                    userSubscriptionDictionary.Remove(subscriptionData.EventPackage);
                }
                BwLog.LogWarningMiddleLevel($"{subscriptionData.Level} Subscription for ID: {subscriptionData.SubscripitonTargetId} with SubscriptionId: {subscriptionId} for EventType: {subscriptionData.EventPackage}, was Terminated.");
                return true;
            }
            BwLog.LogOkMiddleLevel("Old subscription is terminated. Id: " + broadWorksId + " SubscriptionID: " + subscriptionId);
            return false;
        }

        /// <summary>
        /// Runs from the update timer. Through SubscriptionUpdate it renews each subscription that
        /// expires within CheckReSubscribeIntervalInMilliseconds plus 2 seconds. It then
        /// reschedules the timer for the earliest expiry among the rest. A snapshot of the id map
        /// is walked because renewals change the map during the loop.
        /// </summary>
        protected virtual void CheckForSubscriptionUpdates()
        {
            //If verify subscription fails next verify will be in 2 minutes
            DateTime nextCheck = DateTime.MaxValue;
            try
            {
                SubscriptionUpdateTimer.Stop();
                // Reset so the closing reschedule is accepted even when its expiry is later than
                // the one just handled. Renewals in the loop may set it again through
                // AddSubscription.
                CurrentNextCheckSubscriptionTime = DateTime.MaxValue;
                DateTime now = DateTime.UtcNow;
                int min = CheckReSubscribeIntervalInMilliseconds;
                int max = (min + 2000);
                // Integer division makes both bounds read 5 in the log: 300000 / 60000 and 302000
                // / 60000.
                BwLog.LogOkMiddleLevel($"Checking for nearly expireing subscriptions (within {min / 60000} to {max / 60000} minutes)");
                // Comparing expiries against now plus 302000 ms picks those due within just over
                // five minutes. Example: a subscription expiring in 4 minutes is renewed. One
                // expiring in 10 minutes only sets nextCheck, so the timer fires in 10 - 5 = 5
                // minutes.
                now = now.AddMilliseconds(max);
                Dictionary<string, SubscriptionData> knownActiveSubscriptions = new Dictionary<string, SubscriptionData>(SubscriptionIdSubscriptionDataMap);
                foreach (SubscriptionData subscription in knownActiveSubscriptions.Values)
                {
                    if (StopSignal)
                    {
                        // Returns before the reschedule at the end, so after a stop this method
                        // does not start the timer again.
                        return;
                    }
                    if ((now.CompareTo(subscription.Expires)) >= 0)
                    {
                        //The subscription typicly needs to be restarted
                        BwLog.LogOkMiddleLevel($"\n\tUpdating expirering subscription. {subscription.Level}: {subscription.SubscriberId}, SubscriptionID: {subscription.SubscriptionId}, EventType: {subscription.EventPackage}, Expires: {subscription.Expires.ToLocalTime()}");
                        SubscriptionUpdate(subscription);
                    }
                    else
                    {
                        //Keep track on the next time we ned to verify subscriptions
                        if (subscription.Expires < nextCheck)
                        {
                            nextCheck = subscription.Expires;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Example for the fallback below: now plus 2 minutes plus 300000 ms, minus the
                // same 300000 ms lead in the reschedule, fires the timer two minutes from now.
                BwLog.LogExceptionMiddleLevel("Error checking for subscription updates, setting next update check to 2 minutes", e);
                //fallback defualt verify tijme 2 minutes from now
                nextCheck = DateTime.UtcNow;
                nextCheck = nextCheck.AddMinutes(2).AddMilliseconds(CheckReSubscribeIntervalInMilliseconds);
            }
            // With nothing left to wait for, nextCheck stays DateTime.MaxValue and the timer stays
            // stopped until AddSubscription starts it again.
            CheckForSubscriptionUpdateReSchedule(nextCheck);
        }

        /// <summary>
        /// Renews one subscription through UpdateSubscription and records the returned data with
        /// AddSubscription. Any failure becomes an ErrorInfo and goes to
        /// ProcessSubscriptionUpdateError. When the server gave no code, that ErrorInfo is built
        /// from the exception message.
        /// </summary>
        protected virtual void SubscriptionUpdate(SubscriptionData subscriptionData)
        {
            try
            {
                SubscriptionData newSubscriptionData = UpdateSubscription(subscriptionData);
                AddSubscription(newSubscriptionData);
            }
            catch (ZyWebException e)
            {
                ErrorInfo error = GetErrorInfo(e.Response.Body);
                // A zero code means GetErrorInfo found no server code in the body, so the
                // ErrorInfo built from the exception message is used instead.
                if (error.ErrorCode == 0)
                {
                    error = new ErrorInfo(e.Message, e.Message);
                }
                ProcessSubscriptionUpdateError(subscriptionData, error);
            }
            catch (Exception e)
            {
                ErrorInfo error = new ErrorInfo(e.Message, e.Message);
                ProcessSubscriptionUpdateError(subscriptionData, error);
            }
        }

        /// <summary>
        /// Logs the failure and, for most errors, drops the old subscription and tries to subscribe
        /// again at once through BeginResubscribe. Codes 110860, 110861 and the three 1000xx codes
        /// return early, before the removal below, so those entries stay in both maps. Code 110862,
        /// any other code, and no code all reach the removal.
        /// </summary>
        protected void ProcessSubscriptionUpdateError(SubscriptionData subscriptionData, ErrorInfo error)
        {
            System.Collections.Generic.Dictionary<TBwEventPackage, SubscriptionData> userSubscriptionDictionary;
            try
            {
                if (error.ErrorCode != 0)
                {
                    //110862 (SubscriptionId is not found), 110860 (Not subscribed to this event at the SP or Enterprise level), 110861 (The group service is not configured for the Business Communicator – PC)
                    if (error.ErrorCode == 110862)
                    {
                        BwLog.LogErrorMiddleLevel($"\tError updating expirering subscription (SubscriptionId not found) for {subscriptionData.Level}: {subscriptionData.SubscripitonTargetId}, SubscriptionID: {subscriptionData.SubscriptionId}, EventType: {subscriptionData.EventPackage}, Error: {error.DescriptionEnglish}. New {subscriptionData.Level} subscription will be created.");
                    }
                    else if (error.ErrorCode == 110860)
                    {
                        BwLog.LogErrorMiddleLevel($"\tError updating expirering subscription for Group: {subscriptionData.SubscripitonTargetId}, ServiceProvider: {subscriptionData.ServiceproviderId}, SubscriptionID: {subscriptionData.SubscriptionId}, EventType: {subscriptionData.EventPackage}, Error: {error.DescriptionEnglish}. No new subscription will be created");
                        return;
                    }
                    else if (error.ErrorCode == 110861)
                    {
                        BwLog.LogErrorMiddleLevel($"\tError updating expirering subscription for Enterprise: {subscriptionData.SubscripitonTargetId}, SubscriptionID: {subscriptionData.SubscriptionId}, EventType: {subscriptionData.EventPackage}, Error: {error.DescriptionEnglish}. No new subscription will be created");
                        return;
                    }
                    //100001 (User id not found), 100002 (Service Provider id not found at broadworks), 100003 (userID not found at broadworks)), not a real error, politly ignore it
                    else if (error.ErrorCode == 100001 || error.ErrorCode == 100002 || error.ErrorCode == 100003)
                    {
                        BwLog.LogErrorMiddleLevel($"\tError updating expirering subscription for User: {subscriptionData.SubscripitonTargetId}, SubscriptionID: {subscriptionData.SubscriptionId}, EventType: {subscriptionData.EventPackage}, Error: {error.DescriptionEnglish}. No new subscription will be created");
                        return;
                    }
                    //Some other exception, generelly means that subscription should be recreated and renewed
                    else
                    {
                        BwLog.LogErrorMiddleLevel($"\tError updating expirering subscription for {subscriptionData.Level}: {subscriptionData.SubscripitonTargetId}, SubscriptionID: {subscriptionData.SubscriptionId}, EventType: {subscriptionData.EventPackage}, Error: {error.DescriptionEnglish}.New {subscriptionData.Level} subscription will be created.");
                    }
                }
                //No error message from Broadworks
                else
                {
                    // Only the log text depends on the level here; every level goes on to the
                    // removal and resubscribe below.
                    if (subscriptionData.Level == SubscriptionLevel.User || subscriptionData.Level == SubscriptionLevel.Enterprise)
                    {
                        BwLog.LogErrorMiddleLevel($"\tError updating expirering subscription for {subscriptionData.Level}: {subscriptionData.SubscripitonTargetId}, SubscriptionID: {subscriptionData.SubscriptionId}, EventType: {subscriptionData.EventPackage}, Expires: {subscriptionData.Expires.ToLocalTime()}. Error: {error.DescriptionEnglish}New group subscription will be created.");
                    }
                    else
                    {
                        BwLog.LogErrorMiddleLevel($"\tError updating expirering subscription for GroupID: {subscriptionData.SubscripitonTargetId}, SubscriptionID: {subscriptionData.SubscriptionId}, EventType: {subscriptionData.EventPackage}, Expires: {subscriptionData.Expires.ToLocalTime()}. Error: {error.DescriptionEnglish}. New group subscription will be created.");
                    }
                }
            }
            catch (Exception e)
            {
                // A failure while logging is swallowed, so the removal and resubscribe below still
                // run.
                BwLog.LogExceptionLowLevel("Error finding reason for subscription update failure. New subscription will be generated", e);
            }
            //Remove old subscription
            if (UserSubscriptionMap.TryGetValue(subscriptionData.SubscripitonTargetId, out userSubscriptionDictionary))
            {
                userSubscriptionDictionary.Remove(subscriptionData.EventPackage);
            }
            // The old id is kept as the last unsubscribed id for the package before it leaves the
            // id map.
            UnsubscribedSubscriptionIdSubscriptionDataMap[subscriptionData.EventPackage] = subscriptionData.SubscriptionId;
            SubscriptionIdSubscriptionDataMap.TryRemove(subscriptionData.SubscriptionId);
            // The old data is passed on, so the new subscription uses the same level, target,
            // service provider and package.
            BeginResubscribe(subscriptionData);
        }

        /// <summary>
        /// Makes one immediate attempt to subscribe again at the level stored in the data. Web
        /// errors 100002 and 100003 end it for good. Any other failure, with or without a code,
        /// queues the data for the 60 second retry timer. Group and enterprise subscribes swallow
        /// their own listed codes, so those cases end without a retry.
        /// </summary>
        private void BeginResubscribe(SubscriptionData data)
        {
            try
            {
                if (data.Level == SubscriptionLevel.User)
                {
                    UserSubscribe(data.SubscripitonTargetId, data.EventPackage, data.InitialSubscription);
                }
                else if (data.Level == SubscriptionLevel.Group)
                {
                    GroupSubscribe(data.ServiceproviderId, data.SubscripitonTargetId, data.EventPackage);
                }
                else if (data.Level == SubscriptionLevel.Enterprise)
                {
                    EnterpriseSubscribe(data.SubscripitonTargetId, data.EventPackage);
                }
                else
                {
                    // A level other than the three handled is dropped without a retry.
                    return;
                }
            }
            catch (ZyWebException e)
            {
                ErrorInfo error = GetErrorInfo(e.Response.Body);
                if (error.ErrorCode != 0)
                {
                    //100002 (Service Provider id not found at broadworks), 100003  (userID not found at broadworks), Not a Bw error, politly ignore it
                    if (error.ErrorCode == 100002 || error.ErrorCode == 100003)
                    {
                        BwLog.LogErrorMiddleLevel($"Resubscription failed for {data.Level} : {data.SubscripitonTargetId}, EventPackage: {data.EventPackage}. ErrorMessage: {error.DescriptionEnglish}. No new subscription will be created");
                        return;
                    }
                }
                BwLog.LogExceptionMiddleLevel($"Resubscription failed for {data.Level} : {data.SubscripitonTargetId}, EventPackage: {data.EventPackage}", e);
                // Each failure queues the data again, so it keeps being retried every 60 seconds
                // until one of the other outcomes occurs.
                Resubscribe(data);
            }
            catch (Exception e)
            {
                BwLog.LogExceptionMiddleLevel($"Resubscription failed for {data.Level} : {data.SubscripitonTargetId}, EventPackage: {data.EventPackage}", e);
                Resubscribe(data);
            }
        }


        /// <summary>
        /// Starts the 60 second timer when nothing is pending or the timer is off, then adds the
        /// data to the pending list under its lock.
        /// </summary>
        protected virtual void Resubscribe(SubscriptionData data)
        {
            if (_resubscriptionList.Count == 0 || !_resubscribeTimer.Enabled)
            {
                BwLog.LogOkMiddleLevel($"Scheduling resubscribe of failed subscription in 60 seconds for BroadWorks {data.Level}: {data.SubscripitonTargetId}, EventPackage: {data.EventPackage}");
                _resubscribeTimer.Start();
            }
            else
            {
                BwLog.LogOkMiddleLevel($"Adding resubscribe of failed subscription to scheduler (allready in countdown) for BroadWorks {data.Level}: {data.SubscripitonTargetId}, EventPackage: {data.EventPackage}");
            }
            using (ZyLock.Lock(_resubscriptionList))
            {
                _resubscriptionList.Add(data);
            }
        }

        /// <summary>
        /// Drops every held subscription locally and subscribes each one again from its stored
        /// data, without calling UnSubscribe for the old ones. The old ids are first kept per
        /// package so GetSubscriptionEventType can still resolve late events. Failures are only
        /// logged and nothing is queued for retry.
        /// </summary>
        public virtual void ResubscribeAll()
        {
            //Get list of current subscribed users be4 we close all subscriptions, so we know who to subscribe to again
            foreach (var subscriptionData in SubscriptionIdSubscriptionDataMap.Values)
            {
                // The map is keyed by package, so only one old id per package survives this loop.
                UnsubscribedSubscriptionIdSubscriptionDataMap[subscriptionData.EventPackage] = subscriptionData.SubscriptionId;
            }
            SubscriptionIdSubscriptionDataMap.Clear();
            BwLog.LogOkMiddleLevel("Resubscribing all known subscriptions");
            List<SubscriptionData> oldSubscriptions = new List<SubscriptionData>();
            foreach (var user in UserSubscriptionMap)
            {
                oldSubscriptions.AddRange(user.Value.Values);
            }
            // Clearing before the loop makes IsSubscriptionAlreadyActive false for each entry, so
            // the subscribe calls below are not skipped.
            UserSubscriptionMap.Clear();
            foreach (SubscriptionData subscriptionData in oldSubscriptions)
            {
                try
                {
                    if (subscriptionData.Level == SubscriptionLevel.Group)
                    {
                        GroupSubscribe(subscriptionData.ServiceproviderId, subscriptionData.SubscripitonTargetId, subscriptionData.EventPackage);
                    }
                    else if (subscriptionData.Level == SubscriptionLevel.User)
                    {
                        UserSubscribe(subscriptionData.SubscripitonTargetId, subscriptionData.EventPackage, subscriptionData.InitialSubscription);
                    }
                    else if (subscriptionData.Level == SubscriptionLevel.Enterprise)
                    {
                        EnterpriseSubscribe(subscriptionData.SubscripitonTargetId, subscriptionData.EventPackage);
                    }
                }
                catch (ZyWebException e)
                {
                    ErrorInfo error = GetErrorInfo(e.Response.Body);
                    //100002 (Service Provider id not found at broadworks), 100003 (userID not found at broadworks)), 110860 (Not subscribed to this event at the SP or Enterprise level), 110861 (The group service is not configured for the Business Communicator – PC)
                    if (error.ErrorCode != 0 && (error.ErrorCode == 100002 || error.ErrorCode == 100003 || error.ErrorCode == 110860 || error.ErrorCode == 110861))
                    {
                        BwLog.LogErrorMiddleLevel($"Resubscription failed for {subscriptionData.Level} : {subscriptionData.SubscripitonTargetId}, EventPackage: {subscriptionData.EventPackage}. ErrorMessage: {error.DescriptionEnglish}. No new subscription will be created");
                    }
                    else
                    {
                        BwLog.LogExceptionMiddleLevel($"Resubscription failed for {subscriptionData.Level} : {subscriptionData.SubscripitonTargetId}, EventPackage: {subscriptionData.EventPackage}", e);
                    }
                }
                catch (Exception e)
                {
                    BwLog.LogExceptionMiddleLevel($"Resubscription failed for {subscriptionData.Level} : {subscriptionData.SubscripitonTargetId}, EventPackage: {subscriptionData.EventPackage}", e);
                }
            }
        }

        /// <summary>
        /// Returns the package for a subscription id and sets active when the subscription is still
        /// held. Otherwise it looks through the last unsubscribed id of each package and returns
        /// that package with active false. An id found in neither place throws.
        /// </summary>
        public TBwEventPackage GetSubscriptionEventType(string subscripionId, out bool active)
        {
            active = false;
            SubscriptionData subscriptionData;
            if (SubscriptionIdSubscriptionDataMap.TryGetValue(subscripionId, out subscriptionData))
            {
                active = true;
                return subscriptionData.EventPackage;
            }
            // Linear search over the values; the map holds at most one entry per package.
            foreach (var keyvalue in UnsubscribedSubscriptionIdSubscriptionDataMap)
            {
                if (keyvalue.Value == subscripionId)
                {
                    return keyvalue.Key;
                }
            }
            throw new Exception("Cannot get eventtype because subscription not found for SubscriptionId " + subscripionId);
        }

        /// <summary>
        /// The code above expects the returned data to carry the target id, level and package of
        /// the arguments, because AddSubscription and GetSubscriptionTag rely on them. Web failures
        /// are caught as ZyWebException so their response body can be read.
        /// </summary>
        protected abstract SubscriptionData SubscribeUser(string broadWorksUserId, TBwEventPackage eventPackage, bool initialSubscribe);
        protected abstract SubscriptionData SubscribeGroup(string serviceproviderId, string groupId, TBwEventPackage eventPackage);
        protected abstract SubscriptionData SubscribeEnterprise(string enterpriseId, TBwEventPackage eventPackage);
        /// <summary>
        /// Returns the data after a renewal, which AddSubscription stores in place of the old data.
        /// </summary>
        protected abstract SubscriptionData UpdateSubscription(SubscriptionData subscriptionData);
        /// <summary>
        /// Ends one subscription at the server. It is called both with locally held data and with
        /// records returned by GetSubscriptions.
        /// </summary>
        protected abstract void UnSubscribe(SubscriptionData data);
        protected abstract bool GetSubscription(string subscriptionId, out SubscriptionData subscriptionData);
        /// <summary>
        /// Must add the server's subscriptions for the subscriber and application to the given
        /// dictionary keyed by subscription id, because VerifySubscriptionsLocked compares by that
        /// key.
        /// </summary>
        protected abstract bool GetSubscriptions(string subscriberId, string applicationId, ref Dictionary<string, SubscriptionData> subscriptions);
        /// <summary>
        /// Parses an error body; the code above reads an ErrorCode of 0 as meaning there is no
        /// server code.
        /// </summary>
        protected abstract ErrorInfo GetErrorInfo(string body);

        /// <summary>
        /// Sets StopSignal first so running loops exit, then stops both timers and unsubscribes
        /// everything. Any exception, including one from UnSubscribe, is logged and not rethrown.
        /// </summary>
        internal void Stop()
        {
            try
            {
                StopSignal = true;
                _resubscribeTimer?.Stop();
                SubscriptionUpdateTimer?.Stop();
                // After this reset, the next AddSubscription sees any expiry as earlier and starts
                // the timer again.
                CurrentNextCheckSubscriptionTime = DateTime.MaxValue;
                UnsubscribeAll();
            }
            catch (Exception e)
            {
                BwLog.LogExceptionLowLevel("Error stopping event subscription interface", e);
            }
        }

        /// <summary>
        /// Only stops and disposes the two timers and does not unsubscribe, so Stop is the call
        /// that ends subscriptions at the server.
        /// </summary>
        public void Dispose()
        {
            SubscriptionUpdateTimer?.Stop();
            SubscriptionUpdateTimer?.Dispose();
            _resubscribeTimer?.Stop();
            _resubscribeTimer?.Dispose();
        }
        
        /// <summary>
        /// Plain holder of subscription fields. Most setters are internal or protected, so only
        /// code in this assembly or in SubscriptionData sets them.
        /// </summary>
        public class SubscriptionDataSimple
        {
            public string ApplicationId { get; set; }
            public DateTime SubscriptionTime { get; internal set; }
            public bool InitialSubscription { get; protected set; }
            public string ServiceproviderId { get; protected set; }
            public string SubscripitonTargetId { get; protected set; }
            public string SubscriberId { get; internal set; }
            public string SubscriptionId { get; internal set; }
            public DateTime Expires { get; internal set; }
            public SubscriptionLevel Level { get; protected set; }
        }
        //Holding data for all subscriptions
        public class SubscriptionData : SubscriptionDataSimple
        {
            /// <summary>
            /// Leaves the service provider empty and InitialSubscription false.
            /// </summary>
            public SubscriptionData(string subscriberId, SubscriptionLevel level, String subscriptionId, string subscripitonTargetId, int expiresInSeconds, TBwEventPackage eventPackage)
                : this(subscriberId, level, subscriptionId, subscripitonTargetId, expiresInSeconds, eventPackage, "")
            {
            }

            /// <summary>
            /// Times are taken from DateTime.UtcNow, and Expires is creation time plus
            /// expiresInSeconds, so 3600 makes the subscription count as expiring one hour after
            /// this object is built. Log lines convert it with ToLocalTime.
            /// </summary>
            public SubscriptionData(string subscriberId, SubscriptionLevel level, String subscriptionId, string subscripitonTargetId, int expiresInSeconds, TBwEventPackage eventPackage, string serviceproviderId)
            {
                SubscriberId = subscriberId;
                SubscriptionId = subscriptionId;
                SubscriptionTime = DateTime.UtcNow;
                Expires = DateTime.UtcNow;
                Expires = Expires.AddSeconds(expiresInSeconds);
                Level = level;
                EventPackage = eventPackage;
                SubscripitonTargetId = subscripitonTargetId;
                ServiceproviderId = serviceproviderId;
                InitialSubscription = false;
            }

            /// <summary>
            /// Like the constructor above, but it stores the initial status flag, which
            /// BeginResubscribe and ResubscribeAll pass back to UserSubscribe. The service provider
            /// stays empty.
            /// </summary>
            public SubscriptionData(string subscriberId, SubscriptionLevel level, String subscriptionId, string subscripitonTargetId, int expiresInSeconds, TBwEventPackage eventPackage, bool initialSubscription)
            {
                SubscriberId = subscriberId;
                SubscriptionId = subscriptionId;
                SubscriptionTime = DateTime.UtcNow;
                Expires = DateTime.UtcNow;
                Expires = Expires.AddSeconds(expiresInSeconds);
                Level = level;
                EventPackage = eventPackage;
                SubscripitonTargetId = subscripitonTargetId;
                ServiceproviderId = "";
                InitialSubscription = initialSubscription;
            }
            /// <summary>
            /// Set only by the constructors.
            /// </summary>
            public TBwEventPackage EventPackage { get; private set; }
        }
    }
}
