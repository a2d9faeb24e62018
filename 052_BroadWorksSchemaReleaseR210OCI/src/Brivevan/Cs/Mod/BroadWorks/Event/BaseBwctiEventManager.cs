/*
 * Manages a set of BroadWorks CTI event channels: it opens listeners, registers each one with the
 * platform through add, update and delete channel requests built by the channel message factory,
 * and handles the keepalives, events and responses that arrive on them. Every outgoing request
 * gets an id from SetRequestProperties and a callback stored under that id; ProcessCtiResponse
 * later matches the response by id and runs the callback, which for channel requests is
 * ChannelResponseHandler. Successful channel responses set the channel's expiry and reschedule a
 * one-shot timer that renews channels about five minutes before they expire. Failed or lost
 * channels are retried, either at once or through a reconnect timer whose delay doubles. When no
 * channel is left active, the manager stops its timers and listeners and raises
 * ReinitServerSignal.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.BroadWorks.Com;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    /// <summary>
    /// Generic over the event type queued for consumers, the event package type used for
    /// subscriptions, and the request and response types exchanged on the channels. Subclasses
    /// supply request ids, error extraction, channel response parsing and the subscription
    /// interface.
    /// </summary>
    public abstract class BaseBwctiEventManager<TEventType, TBwEventPackage, TBwRequest, TBwResponse>
        : IBwctiRequestHandler<TBwRequest, TBwResponse>, ICtiEventInterface<TEventType, TBwEventPackage>, IEventInterface<TEventType, TBwEventPackage>, IDisposable
    {
        #region Fields

        protected const int MaximumFailures = 2;
        /// <summary>
        /// 300000 ms is five minutes. It is the lead time before a channel's expiry at which the
        /// update timer fires, and the look-ahead window used when that timer checks for channels
        /// to renew.
        /// </summary>
        protected const int CheckUpdateChannelIntervalInMilliseconds = 300000;
        /// <summary>
        /// One-shot timer (AutoReset is false) that is armed only by
        /// CheckForChannelUpdateReSchedule and runs channelUpdateTimer_Elapsed.
        /// </summary>
        protected System.Timers.Timer ChannelUpdateTimer;
        protected BaseBwctiChannelMessageFac<TBwRequest, TEventType> ChannelRequestManager;

        /// <summary>
        /// Pending requests keyed by request id. Each entry holds the request that was sent and the
        /// callback to run when the response with the same id arrives. ProcessCtiResponse removes
        /// the entry after the callback runs, and Stop clears all entries.
        /// </summary>
        private readonly ConcurrentDictionary<string, KeyValuePair<TBwRequest, BwctiResponseHandler<TBwRequest, TBwResponse>.ProcessCtiResponse>> _responseHandlers =
            new ConcurrentDictionary<string, KeyValuePair<TBwRequest, BwctiResponseHandler<TBwRequest, TBwResponse>.ProcessCtiResponse>>();

        /// <summary>
        /// Lifetime in seconds requested for every add and update channel request. A successful
        /// response's own expire value, not this one, sets the channel's Expire.
        /// </summary>
        protected int DefaultExpiration = 3600;

        /// <summary>
        /// Current delay of the reconnect timer. It starts at the default and doubles after each
        /// round with a failure, up to the maximum; a round in which every reconnect starts without
        /// error resets it to the default.
        /// </summary>
        private double channelReconnectTimeoutInMSec;
        private const double MaxChannelReconnectTimeoutInMSec = 1800000; // 30 min..
        private const double DefaultChannelReconnectTimeoutInMSec = 30000; // 0.5 min..
        /// <summary>
        /// Expiry time the update timer is currently aimed at. DateTime.MaxValue means nothing is
        /// scheduled, so the next expiry reported to CheckForChannelUpdateReSchedule always arms
        /// the timer.
        /// </summary>
        protected DateTime CurrentNextCheckChannelUpdateTime = DateTime.MaxValue;

        private readonly System.Timers.Timer _channelReconnectTimer;


        /// <summary>
        /// Sets the possible maximum number of channels that can exist within one event server channelset and that the broadworks platform support
        /// </summary>
        private const int MaximumChannels = 8;

        /// <summary>
        /// Channels waiting for the next reconnect timer tick. Access is guarded by locking the
        /// list itself.
        /// </summary>
        private readonly List<BaseBwCtiEventListner<TBwRequest>> _reconnectChannelList =
            new List<BaseBwCtiEventListner<TBwRequest>>();

        private readonly BaseCtiProtocolManager _protocolManager;

        /// <summary>
        /// Every channel this manager owns, keyed by channel name, whether it is connected or not.
        /// ChannelCount counts all of them.
        /// </summary>
        private readonly ConcurrentDictionary<string, BaseBwCtiEventListner<TBwRequest>> _connectionList =
            new ConcurrentDictionary<string, BaseBwCtiEventListner<TBwRequest>>();

        /// <summary>
        /// Ids of channels that the platform has confirmed through a successful add. Every access
        /// here locks on the set itself. ProcessCtiRequest sends only through channels whose id is
        /// in this set.
        /// </summary>
        private readonly HashSet<string> _activeChannels = new HashSet<string>();

        private readonly object _requestIdLock = new object();

        /// <summary>
        /// Set once no channel is active. While it is true, reconnect attempts and reconnect
        /// scheduling are skipped.
        /// </summary>
        private bool _reinitnow;

        private long _requestId;

        private readonly BroadWorksConnectConfig _connectConfig;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The reconnect timer is built with the default 30 s interval but is not started. The
        /// update timer gets no interval and is not started either, so neither fires until the
        /// first reconnect is queued or the first successful channel response arrives.
        /// </summary>
        protected BaseBwctiEventManager(BroadWorksConnectConfig connectConfig, BaseCtiProtocolManager protocolManager, BaseBwctiChannelMessageFac<TBwRequest, TEventType> channelRequestManager)
        {
            channelReconnectTimeoutInMSec = DefaultChannelReconnectTimeoutInMSec;
            _channelReconnectTimer = new System.Timers.Timer(channelReconnectTimeoutInMSec);
            ActiveChannelCountChangedSignal = new AutoResetEvent(false);
            ReinitServerSignal = new AutoResetEvent(false);
            _connectConfig = connectConfig;
            _reinitnow = false;
            _protocolManager = protocolManager;
            Encoding = connectConfig.Encoding;
            EventQueue = new SafeEventQueue<TEventType>();
            ChannelRequestManager = channelRequestManager;

            // Credentials in the form user:password, encoded with the configured encoding and then
            // Base64. The result is kept in Auth for subclasses.
            Auth = Convert.ToBase64String(Encoding.GetBytes(connectConfig.CtiConnectConfig.User + ":" + connectConfig.CtiConnectConfig.Password));
            ChannelUpdateTimer = new System.Timers.Timer
            {
                AutoReset = false
            };
            ChannelUpdateTimer.Elapsed += channelUpdateTimer_Elapsed;
            _channelReconnectTimer.Elapsed += new ElapsedEventHandler(channelReconnectTimer_Elapsed);
        }

        /// <summary>
        /// A daemon thead event daemon thed execute this method periodically to check if any of the channels is going to expire in a certain intervall (default 5 minutes),
        /// to update those channels to ensure no channels are ever expiring
        /// </summary>
        private void channelUpdateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first keeps a late restart from overlapping this pass; the timer is armed
            // again only through CheckForChannelUpdateReSchedule below or from update responses.
            ChannelUpdateTimer.Stop();
            var message = "";
            var nextUpdateForExecution = DateTime.MaxValue;
            // Resetting the scheduled time to MaxValue means the next expiry reported by this
            // pass, or by an update response, always re-arms the timer.
            CurrentNextCheckChannelUpdateTime = DateTime.MaxValue;
            var currentTime = DateTime.UtcNow;
            int updateIntervall = CheckUpdateChannelIntervalInMilliseconds;
            // specified in milliseconds 
            const int updateIntervallTimeout = 2000;
            // specified in milliseconds
            var updateThreshold = updateIntervallTimeout + updateIntervall;
            // specified in milliseconds
            BwLog.LogOkMiddleLevel(String.Format("Checking for nearly expiring channels (within {0} to {1} minutes)", (updateIntervall / 60 / 1000), (updateThreshold / 1000 / 60)));
            // Shifts "now" by 302000 ms (2000 + 300000). A channel expiring in 4 minutes falls
            // before that point and is renewed now. A channel expiring in 10 minutes is not, and
            // becomes a candidate for the next wake-up.
            currentTime = currentTime.AddMilliseconds(updateThreshold);
            foreach (var channel in _connectionList)
            {
                // Expire is set in UTC by ChannelResponseHandler, so it compares directly with the
                // shifted UtcNow.
                if (currentTime.CompareTo(channel.Value.Expire) >= 0)
                {
                    BwLog.LogOkMiddleLevel(string.Format("Updating expiring channel. Name: {0}, ID: {1}, Expires: {2}",
                                                         channel.Key, channel.Value.ChannelId,
                                                         channel.Value.Expire.ToLocalTime()));
                    try
                    {
                        // Only sends the update request. The new expiry and the reschedule come
                        // later, when ChannelResponseHandler processes the response.
                        UpdateChannel(channel.Value);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one channel is logged and the loop moves on to the rest.
                        BwLog.LogExceptionLowLevel(string.Format("Error updating expiring channel. Name: {0}, ID: {1}", channel.Key, channel.Value.ChannelId), ex);
                    }
                }
                else if (channel.Value.Expire < nextUpdateForExecution)
                {
                    // Tracks the earliest expiry among channels not renewed in this pass. If every
                    // channel was renewed, it stays at MaxValue and the timer is left stopped
                    // until an update response reschedules it.
                    nextUpdateForExecution = channel.Value.Expire;
                }
            }
            BwLog.LogOkMiddleLevel(message);

            // Return Channels timers with nearest time
            CheckForChannelUpdateReSchedule(nextUpdateForExecution);
        }

        #region Reschedule Check Update

        /// <summary>
        /// Moves the update timer earlier only when the given expiry is sooner than the one already
        /// scheduled, so one timer always serves the nearest expiry. Worked example: with nothing
        /// scheduled and an expiry 3600 s away, the interval becomes 3,600,000 − 300,000 =
        /// 3,300,000 ms, and the timer fires 55 minutes from now. An expiry already less than five
        /// minutes away gives a negative value, and the timer is then set to fire after 1 ms.
        /// </summary>
        private void CheckForChannelUpdateReSchedule(DateTime subscriptionExpirationDate)
        {
            if (subscriptionExpirationDate < CurrentNextCheckChannelUpdateTime)
            {
                CurrentNextCheckChannelUpdateTime = subscriptionExpirationDate;
                ChannelUpdateTimer.Stop();
                var timeout = (CurrentNextCheckChannelUpdateTime - DateTime.UtcNow).TotalMilliseconds - CheckUpdateChannelIntervalInMilliseconds;
                // Timer.Interval must be greater than zero, so non-positive values are replaced by
                // 1 ms.
                ChannelUpdateTimer.Interval = timeout > 0 ? timeout : 1;
                ChannelUpdateTimer.Start();
                const int time = CheckUpdateChannelIntervalInMilliseconds / 1000;
                BwLog.LogOkMiddleLevel(
                    string.Format("Check for channel updates have changed to be executed {0} seconds before nearest expire time: {1}", time, CurrentNextCheckChannelUpdateTime.ToLocalTime()));
            }
        }

        #endregion Reschedule Check Update

        #endregion Constructors


        /// <summary>
        /// Implemented by subclasses to stamp the request, for example with a request id. It
        /// returns the id that the response will carry, and that id becomes the key in
        /// _responseHandlers.
        /// </summary>
        protected abstract string SetRequestProperties(ref TBwRequest request);

        protected abstract ErrorInfo GetErrorInfo(TBwResponse response);

        /// <summary>
        /// Returns true when the response confirms the channel. It then outputs the granted
        /// lifetime in seconds and the channel id the platform assigned.
        /// </summary>
        protected abstract bool ProcessChannelResponse(TBwResponse response, TBwRequest request, out int expire,
                                                       out string channelId);

        /// <summary>
        /// Renews an existing channel under its current id with the default lifetime.
        /// ChannelResponseHandler handles the result as an Update.
        /// </summary>
        protected void UpdateChannel(BaseBwCtiEventListner<TBwRequest> channel)
        {
            var request = ChannelRequestManager.UpdateChannelRequest(channel.ChannelId, DefaultExpiration, ChannelSetId, channel.Weight,
                                      channel.Priority);
            SendRequest(request, channel,
                      (resp, req) => ChannelResponseHandler(resp, req, channel, false, Operation.Update));
        }

        /// <summary>
        /// Shared callback for add and update channel requests. On success it sets the channel's
        /// UTC expiry, reschedules renewal and updates the active set. On failure it hands off to
        /// the add or update error path. reconnectOfTerminatedChannel is true only for re-adds of a
        /// channel that had been lost or terminated.
        /// </summary>
        public void ChannelResponseHandler(TBwResponse response, TBwRequest request, BaseBwCtiEventListner<TBwRequest> channel, bool reconnectOfTerminatedChannel, Operation operation)
        {
            int expire;
            string channelId;


            if (ProcessChannelResponse(response, request, out expire, out channelId))
            {
                var newUpdateDate = DateTime.UtcNow;
                // Example: an expire of 3600 gives an Expire one hour from now, and the reschedule
                // below aims the update timer at 55 minutes from now.
                newUpdateDate = newUpdateDate.AddSeconds(expire);
                channel.Expire = newUpdateDate;

                CheckForChannelUpdateReSchedule(newUpdateDate);

                switch (operation)
                {
                    case Operation.Add:
                        channel.ChannelId = channelId;
                        // Wakes anyone waiting on the active channel count. The AutoResetEvent
                        // releases one waiter and then resets.
                        ActiveChannelCountChangedSignal.Set();
                        lock (_activeChannels)
                        {
                            _activeChannels.Add(channel.ChannelId);
                            // A count of 1 after the add means this is the only active channel. If
                            // it came back from a loss, subscriptions are renewed through it so
                            // events flow again.
                            if (reconnectOfTerminatedChannel && _activeChannels.Count == 1 /*first channel is connected and set as active */)
                            {
                                //resubscribe..
                                SubscriptionInterface.ResubscribeAll();
                            }
                        }
                        break;

                    case Operation.Update:
                        // The platform may answer an update with a different channel id. In that
                        // case the old id is swapped for the new one in the active set, under the
                        // lock, so ProcessCtiRequest keeps finding this channel.
                        if (channel.ChannelId != channelId)
                        {
                            lock (_activeChannels)
                            {
                                _activeChannels.Remove(channel.ChannelId);
                                channel.ChannelId = channelId;
                                _activeChannels.Add(channel.ChannelId);
                            }
                        }
                        break;
                }

            }
            else
            {
                // Failed update responses retry the channel at once through BeginReconnectChannel.
                // Failed add responses go through ReconnectChannel and wait for the reconnect
                // timer.
                var error = GetErrorInfo(response);
                switch (operation)
                {
                    case Operation.Update:
                        ProcessChannelUpdateError(channel, error);
                        break;

                    default:
                        ProcessChannelAddError(channel, error);
                        break;
                }
            }
        }

        /// <summary>
        /// Processes the channel update error.
        /// </summary>
        /// <param name="error">The error.</param>
        private void ProcessChannelUpdateError(BaseBwCtiEventListner<TBwRequest> channel, ErrorInfo error)
        {
            try
            {
                // An ErrorCode of 0 and any unlisted code both fall through to a reconnect. Only
                // the four codes grouped below return without one.
                if (error.ErrorCode != 0)
                {
                    if (error.ErrorCode == 110842 ||
                        error.ErrorCode == 110841)
                    //Channel Set ID does not exist in the system..
                    {
                        BwLog.LogErrorMiddleLevel(string.Format("\tError updating expirering channel (ChannelSet/ChannelId not found) for channel: {0}({1}) Error: {2}. New channel will be created.", channel.ChannelName,
                            channel.ChannelId, error.DescriptionEnglish));
                    }
                    else if (error.ErrorCode == 100001 || // Service Provider does not exist.
                             error.ErrorCode == 100002 || // Group Provide does not exist
                             error.ErrorCode == 100003 || // user does not exist in the system
                             error.ErrorCode == 100004) //the user’s services are not assigned or authorized
                    {
                        BwLog.LogErrorMiddleLevel($"\tError updating expirering channel: {channel.ChannelName}({channel.ChannelId}) for User: {_connectConfig.CtiConnectConfig.User}. Error: {error.DescriptionEnglish}. No new channel will be created");
                        // Returning here leaves the channel out of both the active set and the
                        // reconnect queue.
                        return;
                    }
                    else
                    {
                        BwLog.LogErrorMiddleLevel(string.Format("\tError updating expirering channel: {0}({1}) for User: {2}. Error: {3}. New channel will be created",
                                                                channel.ChannelName,
                                                                channel.ChannelId,
                                                                _connectConfig.CtiConnectConfig.User,
                                                                error.DescriptionEnglish));
                    }
                }
                else
                {
                    BwLog.LogErrorMiddleLevel(string.Format("\tError updating expirering channel: {0}({1}) for User: {2}. Error: {3}. New channel will be created",
                        channel.ChannelName,
                        channel.ChannelId,
                        _connectConfig.CtiConnectConfig.User,
                        error.DescriptionEnglish));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionLowLevel("Error finding reason for channel update failure. New channel will be generated", ex);
            }
            // Re-adds the channel right away as a new channel, not after the reconnect timer, and
            // flags it as a reconnect so the first active channel triggers ResubscribeAll.
            BeginReconnectChannel(channel);
        }

        /// <summary>
        /// Processes the channel add error.
        /// </summary>
        /// <param name="error">The error.</param>
        private void ProcessChannelAddError(BaseBwCtiEventListner<TBwRequest> channel, ErrorInfo error)
        {
            try
            {
                if (error.ErrorCode != 0)
                {
                    if (error.ErrorCode == 110842) //Channel Set ID does not exist in the system
                    {
                        BwLog.LogErrorMiddleLevel(string.Format("\tError adding channel (ChannelSet not found) for channel: {0}({1}) Error: {2}. New channel will be created.", channel.ChannelName,
                            channel.ChannelId, error.DescriptionEnglish));
                    }
                    else if (error.ErrorCode == 100001 || // Service Provider does not exist.
                             error.ErrorCode == 100002 || // Group Provide does not exist
                             error.ErrorCode == 100003 || // user does not exist in the system
                             error.ErrorCode == 100004) //the user’s services are not assigned or authorized
                    {
                        BwLog.LogErrorMiddleLevel($"\tError adding channel: {channel.ChannelName}({channel.ChannelId}) for User: {_connectConfig.CtiConnectConfig.User}. Error: {error.DescriptionEnglish}. No new channel will be created");
                        return;
                    }
                    else
                    {
                        BwLog.LogErrorMiddleLevel(string.Format("\tError adding channel: {0}({1}) for User: {2}. Error: {3}. New channel will be created",
                                                                channel.ChannelName,
                                                                channel.ChannelId,
                                                                _connectConfig.CtiConnectConfig.User,
                                                                error.DescriptionEnglish));
                    }

                }
                else
                {
                    BwLog.LogErrorMiddleLevel(string.Format("\tError adding channel: {0}({1}) for User: {2}. Error: {3}. New channel will be created",
                        channel.ChannelName,
                        channel.ChannelId,
                        _connectConfig.CtiConnectConfig.User,
                        error.DescriptionEnglish));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionLowLevel("Error finding reason for channel add failure. New channel will be generated", ex);
            }
            // Unlike the update path, this queues the channel for the reconnect timer, so repeated
            // add failures are spaced out by the growing delay.
            ReconnectChannel(channel);
        }

        /// <summary>
        /// Handles a message received on one of the cti channels (keepalive, event or response).
        /// </summary>
        private void listner_NewData(BaseBwCtiEventListner<TBwRequest> channel, BaseBwctiMessage broadWorksMessage)
        {
            try
            {
                // Keepalives get an answer built by the factory for the same request id.
                if (broadWorksMessage.Type == BaseBwctiMessage.BwMessageType.KeepAlive)
                {
                    var keepAliveResponse = ChannelRequestManager.KeepAliveResponse(broadWorksMessage.RequestId);
                    channel.Send(keepAliveResponse);
                }
                else if (broadWorksMessage.Type == BaseBwctiMessage.BwMessageType.Event)
                {
                    if (broadWorksMessage.Message != null)
                    {
                        // An event marked SkipEvent is not queued but is still acknowledged below.
                        // The factory may return null, and then no acknowledgement is sent.
                        if (!broadWorksMessage.SkipEvent)
                        {
                            EventQueue.Insert((TEventType)broadWorksMessage.Message);
                        }
                        var eventResponse = ChannelRequestManager.EventResponseSuccess(broadWorksMessage.RequestId, (TEventType)broadWorksMessage.Message);
                        if (eventResponse != null)
                        {
                            channel.Send(eventResponse);
                        }
                    }
                }
                else if (broadWorksMessage.Type == BaseBwctiMessage.BwMessageType.Response)
                {
                    // Responses are matched to their pending request by RequestId. Any exception
                    // in this handler is logged and not rethrown.
                    ProcessCtiResponse((TBwResponse)broadWorksMessage.Message, broadWorksMessage.RequestId);
                }
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionLowLevel(string.Format("Error processing BroadWorks Cti Message ({0})", broadWorksMessage.Type), ex);
            }
        }

        internal abstract void ProcessDeleteChannelResponse(TBwResponse response, TBwRequest request);

        protected string Auth { get; private set; }

        /// <summary>
        /// Each read yields the next number under the lock, so concurrent callers never get the
        /// same id; the first value returned is 1.
        /// </summary>
        protected long NewRequestId
        {
            get
            {
                lock (_requestIdLock)
                {
                    return ++_requestId;
                }
            }
        }

        /// <summary>
        /// Exposes the shared set itself. Callers reading it should lock on it, as this class does.
        /// </summary>
        public HashSet<string> ActiveChannels { get { return _activeChannels; } }
        public string ChannelSetId { get { return _connectConfig.ChannelSetId; } }
        public AutoResetEvent ReinitServerSignal { get; private set; }
        public AutoResetEvent ActiveChannelCountChangedSignal { get; private set; }
        protected string SessionId { get; set; }

        protected Encoding Encoding { get; private set; }

        public SafeEventQueue<TEventType> EventQueue { get; protected set; }

        /// <summary>
        /// Gets the channel count.
        /// </summary>
        /// <value>The channel count.</value>
        public int ChannelCount { get { return _connectionList.Count; } }

        public abstract BaseEventSubscriber<TBwEventPackage> SubscriptionInterface { get; }

        #region Cti Channel Managment

        /// <summary>
        /// Adds a new cti channel to the channel set.
        /// </summary>
        /// <returns></returns>
        public bool AddChannel(string ctiAddress, int ctiPort, int priority, int weight, string channelName)
        {
            // Stays null until the listener is built, so the catch below can tell whether there is
            // a channel to retry.
            BaseBwCtiEventListner<TBwRequest> channel = null;
            try
            {
                // Up to 8 channels per set. The exception thrown here is caught below, and because
                // channel is still null the method simply returns false.
                if (ChannelCount >= MaximumChannels)
                {
                    throw new Exception(string.Format("Current CtiEventManager (ChannelSet={0}) contains the maximum number ({1}) of cti channels. To add new channel please remove an existing one from channelset or create a new CtiEventManager", ChannelSetId, MaximumChannels));
                }
                BwLog.LogOkLowLevel(string.Format("Adding new Cti Channel ({0}) connection", channelName));

                channel = new BaseBwCtiEventListner<TBwRequest>(ctiAddress, ctiPort,
                    _protocolManager, priority, weight, Encoding, false, channelName);

                channel.NewData += listner_NewData;
                channel.ConnectionChanged += channel_ConnectionChanged;
                // Starts listening before the channel is stored and before the add request goes
                // out, so the response can come back on this channel.
                channel.StartListen();

                if (string.IsNullOrEmpty(channelName))
                {
                    // An empty name becomes the next position. Example: with 2 channels stored,
                    // the new one is named "3".
                    channelName = (_connectionList.Count + 1).ToString();
                }
                // TryAdd leaves an existing entry in place when the name is already used; the add
                // request is still sent for this channel.
                _connectionList.TryAdd(channelName, channel);
                var request = ChannelRequestManager.AddChannelRequest(ChannelSetId, weight, priority, DefaultExpiration);
                // true means only that the request was sent; the channel joins the active set when
                // the add response succeeds.
                SendRequest(request, channel, (resp, req) => ChannelResponseHandler(resp, req, channel, false, Operation.Add));
                return true;
            }
            catch (Exception ex)
            {
                if (channel != null)
                {
                    // Stores a channel that failed after being built, so Stop and RemoveChannel
                    // can still find it, and then queues it for a delayed retry.
                    _connectionList.TryAdd(string.IsNullOrEmpty(channelName) ? (_connectionList.Count + 1).ToString() : channelName, channel);
                    BwLog.LogExceptionLowLevel(string.Format("Cti Channel ({0}) connection could not be established (ChannelSet={1}), retrying establishing connection.", channel.ChannelName, ChannelSetId), ex);
                    ReconnectChannel(channel);
                }
            }
            return false;
        }

        /// <summary>
        /// Called with the id of a channel the platform reports as terminated. A matching channel
        /// leaves the active set and is re-added with the reconnect flag set. An id that matches no
        /// channel only produces a log line.
        /// </summary>
        public virtual void ProcessTerminatedChannel(string channelId)
        {
            bool oldChannelTerminatedOk = false;
            foreach (var value in _connectionList.Values)
            {
                if (value.ChannelId == channelId)
                {
                    lock (_activeChannels)
                    {
                        ActiveChannelCountChangedSignal.Set();
                        _activeChannels.Remove(channelId);
                    }
                    oldChannelTerminatedOk = true;
                    BwLog.LogWarningMiddleLevel(string.Format("Channel with ID: {0}, Name: {1}, was Terminated unexpectedly.", channelId, value.ChannelName));
                    BwLog.LogOkLowLevel(string.Format("Trying to reestablish terminated Cti Channel ({0})", value.ChannelName));
                    var request = ChannelRequestManager.AddChannelRequest(ChannelSetId, value.Weight, value.Priority, DefaultExpiration);
                    // The lambda captures this local rather than the loop variable.
                    var channel = value;
                    SendRequest(request, value, (resp, req) => ChannelResponseHandler(resp, req, channel, true, Operation.Add));
                }
            }


            if (!oldChannelTerminatedOk)
            {
                BwLog.LogOkMiddleLevel(string.Format("Old channel is terminated. Id: {0}", channelId));
            }
        }

        /// <summary>
        /// Reacts only to a disconnect. It unhooks this handler, since BeginReconnectChannel hooks
        /// it again. If other channels are still active, only this one is reconnected. If none are
        /// left, the whole manager is shut down and ReinitServerSignal is raised.
        /// </summary>
        private void channel_ConnectionChanged(object sender, EventArgs e)
        {
            try
            {
                var channel = sender as BaseBwCtiEventListner<TBwRequest>;
                if (channel != null && !channel.IsConnected)
                {
                    lock (_activeChannels)
                    {
                        // Signals only if the channel was actually active, and not while a reinit
                        // is already under way.
                        if (_activeChannels.Remove(channel.ChannelId) && !_reinitnow)
                        {
                            ActiveChannelCountChangedSignal.Set();
                        }
                    }
                    channel.ConnectionChanged -= channel_ConnectionChanged;

                    BwLog.LogErrorLowLevel(string.Format("Cti Channel ({0}) connection lost, retrying establishing connection.", channel.ChannelName));

                    if (_activeChannels.Count < 1 && !_reinitnow)
                    {
                        BwLog.LogErrorLowLevel("No Cti Channels active, reinitializing entire server.");
                        // Set before anything else so that reconnect paths running on other
                        // threads stop scheduling work.
                        _reinitnow = true;
                        ReinitServerSignal.Set();
                        _channelReconnectTimer.Stop();
                        ChannelUpdateTimer.Stop();
                        foreach (var value in _connectionList.Values)
                        {
                            value.StopListen();
                        }
                        lock (_reconnectChannelList)
                        {
                            _reconnectChannelList.Clear();
                        }
                        lock (_activeChannels)
                        {
                            _activeChannels.Clear();
                        }
                        // Clears any pending count-change signal so a waiter does not wake on a
                        // change from before the reinit.
                        ActiveChannelCountChangedSignal.Reset();
                        return;
                    }
                    if (_reinitnow)
                    {
                        return;
                    }
                    BeginReconnectChannel(channel);
                }
            }
            catch (Exception exc)
            {
                BwLog.LogExceptionLowLevel("Error handling connection changed for cti event channel", exc);
            }
        }

        #region Reconnect channels

        /// <summary>
        /// Takes a snapshot of the queued channels and empties the queue under its lock, then tries
        /// each one. The interval is doubled before the attempts. Example: 30000 → 60000 ms, then
        /// 120000, and so on, capped at 1800000. Any channel that fails again is queued through
        /// ReconnectChannel, which restarts the timer with the doubled delay.
        /// </summary>
        internal void channelReconnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer keeps running on its own otherwise; it is started again only by
            // ReconnectChannel.
            _channelReconnectTimer.Stop();
            channelReconnectTimeoutInMSec = Math.Min(channelReconnectTimeoutInMSec * 2, MaxChannelReconnectTimeoutInMSec);
            _channelReconnectTimer.Interval = channelReconnectTimeoutInMSec;
            List<BaseBwCtiEventListner<TBwRequest>> reconnectChannels;
            using (ZyLock.Lock(_reconnectChannelList))
            {
                reconnectChannels = new List<BaseBwCtiEventListner<TBwRequest>>(_reconnectChannelList);
                _reconnectChannelList.Clear();
            }
            if (reconnectChannels.Count > 0)
            {
                BwLog.LogOkMiddleLevel(string.Format("Reconnect timer elapsed, stating reconnecting {0} channels", reconnectChannels.Count));
            }
            bool sucessfull = true;
            foreach (var channel in reconnectChannels)
            {
                if (!_reinitnow)
                {
                    sucessfull &= BeginReconnectChannel(channel);
                }
            }
            // Also true when the queue was empty. A round without failures puts the delay back to
            // 30 s.
            if (sucessfull)
            {
                _channelReconnectTimer.Interval = channelReconnectTimeoutInMSec = DefaultChannelReconnectTimeoutInMSec;
            }
        }

        /// <summary>
        /// Restarts the listener if it is disconnected and sends a fresh add request flagged as a
        /// reconnect. It returns true once the request is sent. On an exception it queues the
        /// channel for the timer and returns false, unless a reinit is under way.
        /// </summary>
        protected bool BeginReconnectChannel(BaseBwCtiEventListner<TBwRequest> channel)
        {
            try
            {
                BwLog.LogOkLowLevel(string.Format("Trying to reestablish Cti Channel ({0}) connection", channel.ChannelName));

                if (!channel.IsConnected)
                {
                    // Removing before adding leaves exactly one subscription, whether or not the
                    // handler was already hooked.
                    channel.ConnectionChanged -= channel_ConnectionChanged;
                    channel.ConnectionChanged += channel_ConnectionChanged;
                    channel.StartListen();
                }

                var request = ChannelRequestManager.AddChannelRequest(ChannelSetId, channel.Weight, channel.Priority, DefaultExpiration);
                SendRequest(request, channel, (resp, req) => ChannelResponseHandler(resp, req, channel, true, Operation.Add));
                return true;
            }
            catch (Exception ex)
            {
                if (!_reinitnow)
                {
                    BwLog.LogExceptionLowLevel(string.Format("Cti Channel ({0}) connection could not be established (ChannelSet={1}), retrying establishing connection.", channel.ChannelName, ChannelSetId), ex);
                    ReconnectChannel(channel);
                }
            }
            return false;
        }
        /// <summary>
        /// Queues a channel for the reconnect timer; nothing happens during a reinit. The timer is
        /// started when the queue is empty or the timer is stopped, so channels added while a
        /// countdown runs share that countdown. Contains keeps a channel from being queued twice.
        /// </summary>
        protected void ReconnectChannel(BaseBwCtiEventListner<TBwRequest> channel)
        {
            if (!_reinitnow)
            {
                using (ZyLock.Lock(_reconnectChannelList))
                {
                    if (_reconnectChannelList.Count == 0 || !_channelReconnectTimer.Enabled)
                    {
                        BwLog.LogOkMiddleLevel(string.Format("Scheduling reconnect of failed channel in {2} seconds for Channel {0}({1})", channel.ChannelName, channel.ChannelId, (channelReconnectTimeoutInMSec / 1000d)));
                        _channelReconnectTimer.Start();
                    }
                    else
                    {
                        BwLog.LogOkMiddleLevel(string.Format("Adding reconnect of failed channel to scheduler (allready in countdown) for Channel {0}({1})", channel.ChannelName, channel.ChannelId));
                    }
                    if (!_reconnectChannelList.Contains(channel))
                    {
                        _reconnectChannelList.Add(channel);
                    }
                }
            }
        }

        #endregion Reconnect channels

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            try
            {
                // Unsubscribing first and pausing 2 s lets the unsubscribe responses come back
                // over channels that are still open.
                SubscriptionInterface.UnsubscribeAll();
                //allow some time to we get OK response on UnSubscribe
                Thread.Sleep(2000);
                foreach (var channel in _connectionList)
                {
                    // For connected channels this sends a delete request; for the rest it removes
                    // them at once.
                    RemoveChannel(channel.Value);
                    channel.Value.StopListen();
                }
                _responseHandlers.Clear();
                // Cleared right after the delete requests go out, so late delete responses find no
                // handlers; each channel was stopped above instead of through
                // ProcessDeleteChannelResponse.
                _connectionList.Clear();
                lock (_activeChannels)
                {
                    _activeChannels.Clear();
                }
                SubscriptionInterface.Stop();
            }
            catch (Exception ex)
            {
                BwLog.LogExceptionLowLevel("Error stopping all subscriptions and channels", ex);
            }
        }

        /// <summary>
        /// Performs no work; channels are started individually through AddChannel.
        /// </summary>
        public bool Start()
        {
            return true;
        }

        /// <summary>
        /// Removes the channel.
        /// </summary>
        /// <param name="channel">The channel.</param>
        private void RemoveChannel(BaseBwCtiEventListner<TBwRequest> channel)
        {

            channel.ConnectionChanged -= channel_ConnectionChanged;

            if (channel.IsConnected)
            {
                // NewData stays hooked: the delete response arrives through it.
                var request = ChannelRequestManager.DeleteChannelRequest(channel.ChannelId);
                SendRequest(request, channel, (resp, req) => ProcessDeleteChannelResponse(resp, req, channel));
            }
            else
            {
                channel.NewData -= listner_NewData;
                channel.StopListen();
                using (ZyLock.Lock(_reconnectChannelList))
                {
                    _reconnectChannelList.Remove(channel);
                }
                lock (_activeChannels)
                {
                    _activeChannels.Remove(channel.ChannelId);
                }
                // Searches by value, so the entry is removed whatever name it was stored under.
                foreach (var entry in _connectionList)
                {
                    if (entry.Value == channel)
                    {
                        _connectionList.TryRemove(entry.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the channel.
        /// </summary>
        /// <param name="channelName">Name of the channel.</param>
        public void RemoveChannel(string channelName)
        {
            // Looks up the channel by name and throws when no channel has that name.
            BaseBwCtiEventListner<TBwRequest> channel;
            if (!_connectionList.TryGetValue(channelName, out channel))
            {
                throw new Exception(string.Format(
                    "Cannot remove cti channel from CTIConnection (ChannelSet={0}), because it does not contain a channel with name: {1}.",
                    ChannelSetId, channelName));
            }
            RemoveChannel(channel);
        }

        /// <summary>
        /// Removes the channel.
        /// </summary>
        /// <param name="channelNumber">The channel number.</param>
        public void RemoveChannel(int channelNumber)
        {
            // channelNumber is 1-based, in the dictionary's enumeration order. Example: with 3
            // channels, 4 throws here and 3 picks the last entry. 0 passes this check, and
            // ElementAt(-1) then throws ArgumentOutOfRangeException.
            if (_connectionList.Count < channelNumber)
            {
                throw new Exception(string.Format(
                    "Cannot remove cti channel from CTIConnection (ChannelSet={0}), because it does not contain a channel number {1}, only {2} channels are registered.",
                    ChannelSetId, channelNumber, ChannelCount));
            }
            var channel = _connectionList.ElementAt(channelNumber - 1);
            RemoveChannel(channel.Key);
        }

        #region Request Handling

        /// <summary>
        /// The handler is registered before Send so that a quick response already finds it. With a
        /// null handler the request is sent and any response is only logged as unmatched.
        /// </summary>
        private void SendRequest(TBwRequest request, BaseBwCtiEventListner<TBwRequest> channel, BwctiResponseHandler<TBwRequest, TBwResponse>.ProcessCtiResponse responseHandler)
        {
            var requestId = SetRequestProperties(ref request);
            if (responseHandler != null)
            {
                _responseHandlers.TryAdd(requestId, new KeyValuePair<TBwRequest, BwctiResponseHandler<TBwRequest, TBwResponse>.ProcessCtiResponse>(request, responseHandler));
            }
            channel.Send(request);
        }

        /// <summary>
        /// Sends a caller's request through the first channel that is both connected and confirmed
        /// active. It throws when no channels exist or none qualify.
        /// </summary>
        public void ProcessCtiRequest(TBwRequest request, BwctiResponseHandler<TBwRequest, TBwResponse>.ProcessCtiResponse responseHandler)
        {
            if (ChannelCount < 1)
            {
                throw new Exception("Cannot process BroadWorks Cti Request because no channels are available. Please establish at least one channel to be able to perform requests");
            }

            //get active connected channel
            BaseBwCtiEventListner<TBwRequest> channel = null;
            foreach (var conn in _connectionList.Values)
            {
                if (conn.IsConnected && _activeChannels.Contains(conn.ChannelId))
                {
                    channel = conn;
                    break;
                }
            }
            if (channel != null)
            {
                SendRequest(request, channel, responseHandler);
            }
            else
            {
                throw new Exception("Cannot process BroadWorks Cti Request because no channels are connected. Please establish at least one channel to be able to perform requests");
            }
        }

        /// <summary>
        /// Runs the stored callback with the original request and then drops the entry. If the
        /// callback throws, the entry is still removed so it is not run twice. Ids without an
        /// entry, such as responses arriving after Stop cleared the map, are only logged.
        /// </summary>
        internal virtual void ProcessCtiResponse(TBwResponse response, string requestId)
        {
            try
            {
                if (_responseHandlers.ContainsKey(requestId))
                {
                    _responseHandlers[requestId].Value.Invoke(response, _responseHandlers[requestId].Key);
                    _responseHandlers.TryRemove(requestId);
                }
                else
                {
                    BwLog.LogWarningLowLevel("No Response handler found for Response, cannot process Response");
                }
            }
            catch (Exception e)
            {
                BwLog.LogExceptionLowLevel("Error finding corresponding request/Response handler, cannot execute callback.", e);
                if (_responseHandlers.ContainsKey(requestId))
                {
                    _responseHandlers.TryRemove(requestId);
                }
            }
        }

        /// <summary>
        /// Processes the response for deleting a channel from the broadworks event cti channel set
        /// </summary>
        /// <param name="response">The response.</param>
        /// <param name="request">The request.</param>
        /// <param name="channel">The parsed response.</param>
        private void ProcessDeleteChannelResponse(TBwResponse response, TBwRequest request, BaseBwCtiEventListner<TBwRequest> channel)
        {
            ProcessDeleteChannelResponse(response, request);
            channel.NewData -= listner_NewData;
            channel.StopListen();
            lock (_activeChannels)
            {
                _activeChannels.Remove(channel.ChannelId);
            }
            _connectionList.TryRemove(channel.ChannelName);
        }

        #endregion Request Handling

        #endregion Cti Channel Managment


        #region Disposable

        /// <summary>
        /// Stops and releases both timers; channels are closed by Stop, not here.
        /// </summary>
        public void Dispose()
        {
            _channelReconnectTimer?.Stop();
            _channelReconnectTimer?.Dispose();
            ChannelUpdateTimer?.Stop();
            ChannelUpdateTimer?.Dispose();
        }

        #endregion Disposable
    }
}
