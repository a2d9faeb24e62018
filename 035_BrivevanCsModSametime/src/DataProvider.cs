/*
 * Connects a Sametime client (STClient) to a user grid. Each grid user is looked up by Dn in a
 * cache of SametimeUser objects, and an unknown user gets a placeholder entry and a presence
 * subscription. Connection goes through the IConnection members, which call Login. Init must run
 * first, because it builds the client and attaches the handlers that fill the cache. Status
 * updates from the client replace cache entries and raise EventReceived for any grid registered
 * through RequestForUpdate, while SetCollection prunes the cache and registrations to the current
 * user set.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Sydelio;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Sametime
{
    public class DataProvider : IGridColumnDataProvider<User.User, SametimeUser>, IConnection
    {
        /// <summary>
        /// Texts shown by ConnectionStatus; JvmNotFound becomes the connection error when the
        /// client's Init returns -3.
        /// </summary>
        public interface Language
        {
            string Connected { get; }
            string Disconnected { get; }
            string JvmNotFound { get; }
        }

        /// <summary>
        /// Raised from OnStatusUpdate, and only for IDs that have a grid registered in userGrids.
        /// </summary>
        public event DataProviderEventHandler EventReceived;

        private STClient stClient = null;

        /// <summary>
        /// Read from the client, so it throws before Init; Login treats an empty value as a sign
        /// that the client's JVM has not been set up yet.
        /// </summary>
        public string JvmPath { get { return stClient.JvmPath; } }

        /// <summary>
        /// Cache keyed by Sametime ID, which is the user's Dn; a value may be the shared
        /// SametimeUser.Empty placeholder until the first status update for that ID arrives.
        /// </summary>
        private Dictionary<string, SametimeUser> sametimeUsers;

        /// <summary>
        /// Grid registration per Dn, set by RequestForUpdate; a later registration for the same Dn
        /// replaces the earlier one.
        /// </summary>
        private Dictionary<string, GridDataRequestArgs<User.User>> userGrids;

        /// <summary>
        /// Users requested while connected but before OnLoggedIn has run; processRequests drains
        /// them under the same lock.
        /// </summary>
        private Queue<User.User> requests = new Queue<User.User>();

        /// <summary>
        /// Set by OnLoggedIn; this differs from initialized, which only records that Init built the
        /// client.
        /// </summary>
        private bool isInitialized = false;

        /// <summary>
        /// Set by OnLogInFailed; once it is true, Request stops queuing users and just returns
        /// null.
        /// </summary>
        private bool initFailed = false;

        /// <summary>
        /// ConnectionStatus shows this in preference to the connected or disconnected text; it is
        /// cleared at the start of each Login.
        /// </summary>
        private string connectionError = "";

        private static string logId = "DataProvider";

        private string sametimeHost;
        private string username;
        private string password;
        /// <summary>
        /// Passed to the client's Init only while the client's JvmPath is still empty, so a change
        /// after the first successful Init has no effect.
        /// </summary>
        private string jvmPath;

        private bool initialized;

        Language langconf;

        public DataProvider(string sametimeHost, string username, string password, string jvmPath, Language langconf)
        {
            this.userGrids = new Dictionary<string, GridDataRequestArgs<User.User>>();
            this.sametimeUsers = new Dictionary<string, SametimeUser>();

            this.username = username;
            this.sametimeHost = sametimeHost;
            this.password = password;
            this.jvmPath = jvmPath;
            this.langconf = langconf;

        }

        /// <summary>
        /// A second call does nothing. Init must come before Connect, AutoReconnect, Disconnect and
        /// Dispose, which all end up dereferencing stClient.
        /// </summary>
        public void Init()
        {

            if (!initialized)
            {
                initialized = true;

                Log.LogOkLowLevel(logId, "Constructing StClient");

                this.stClient = new STClient();

                Log.LogOkLowLevel(logId, "StClient constructed");

                stClient.OnInternalError += stClient_OnInternalError;
                stClient.OnLoggedIn += stClient_OnLoggedIn;
                stClient.OnLoggedOut += stClient_OnLoggedOut;
                stClient.OnLogInFailed += stClient_OnLogInFailed;
                stClient.OnResolveFailed += stClient_OnResolveFailed;
                stClient.OnStatusUpdate += stClient_OnStatusUpdate;
                stClient.OnSubscriptionAdded += stClient_OnSubscriptionAdded;
                stClient.OnSubscriptionRemoved += stClient_OnSubscriptionRemoved;
                stClient.OnSubscriptions += stClient_OnSubscriptions;
            }

        }

        /// <summary>
        /// The host is not updated here; the new values take effect at the next Login.
        /// </summary>
        public void updateConfig(string username, string password, string jvmPath)
        {
            this.username = username;
            this.password = password;
            this.jvmPath = jvmPath;
        }

        /// <summary>
        /// Terminates the client only if Init has built one.
        /// </summary>
        public void Shutdown()
        {
            if (initialized)
            {
                stClient.SelfTerminate();
            }
        }

        /// <summary>
        /// Takes the client through Init (first time only), then Start and Login, and stops at the
        /// first negative return. Only -3 from Init sets a user-visible error; other failures are
        /// only logged, so ConnectionStatus then shows the disconnected text.
        /// </summary>
        private void Login()
        {
            connectionError = "";
            // Starts positive, so when the client's JVM is already set up the Init step is skipped
            // and the checks below pass.
            int ret = 1;
            if (String.IsNullOrEmpty(stClient.JvmPath))
            {
                Log.LogOkLowLevel(logId, "Sametime Initializing");
                ret = this.stClient.Init(Environment.CurrentDirectory, jvmPath);
            }
            if (ret == -3)
            {
                connectionError = langconf.JvmNotFound;
                return;
            }
            
            if (ret < 0)
            {
                Log.LogWarningLowLevel(logId, "Sametime could not init with path " + jvmPath + " (" + ret + ")");
                return;
            }

            ret = this.stClient.Start(); 
            if (ret < 0)
            {
                Log.LogWarningLowLevel(logId, "Sametime client could not start (" + ret + ")");
                return;
            }

            Log.LogOkLowLevel(logId, "Sametime Logging in");
            // The handlers attached in Init (OnLoggedIn, OnLogInFailed) set the state that Request
            // and ConnectionStatus read.
            ret = stClient.Login(this.sametimeHost, username, password);
            if (ret < 0)
            {
                Log.LogWarningLowLevel(logId, "Sametime could not login to host " + sametimeHost + ", with user: " + username + " (" + ret + ")");
            }
        }

        void stClient_OnSubscriptionRemoved(STClient sender, SubscriptionEventArgs e)
        {
        }

        void stClient_OnSubscriptionAdded(STClient sender, SubscriptionEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the whole cache entry, so a placeholder or a subscription-list entry becomes a
        /// full SametimeUser. Exceptions are logged here and not passed back to the client.
        /// </summary>
        void stClient_OnStatusUpdate(STClient sender, StatusUpdateEventArgs e)
        {
            try
            {
                this.sametimeUsers[e.ID] = new SametimeUser(e);
                if (userGrids.ContainsKey(e.ID))
                {
                    OnEventReceived(new DataProviderEventArgs(this.userGrids[e.ID]));
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "stClient_OnStatusUpdate, error", ex);
            }
        }

        void stClient_OnResolveFailed(STClient sender, SubscribeFailedEventArgs e)
        {
        }

        void stClient_OnLogInFailed(STClient sender, LogInFailedEventArgs e)
        {
            // Example: an STError shown as X with code 5 makes ConnectionStatus show "X(5)" until
            // the next Login.
            connectionError = e.STError.ToString() + "(" + e.ErrorCode.ToString() + ")";
            Log.LogWarningMiddleLevel(logId, "Sametime login failed: (" + e.ErrorCode.ToString() + ") " + e.STError.ToString());
            this.initFailed = true;
        }

        /// <summary>
        /// Cached entries are kept but marked UNKNOWN, and each registered grid is invalidated.
        /// </summary>
        void stClient_OnLoggedOut(STClient sender, EventArgs e)
        {
            OnStateChanged();
            Log.LogOkLowLevel(logId, "Sametime logged off, setting all users to unknown!");
            foreach (SametimeUser user in sametimeUsers.Values)
            {
                user.SetStatus(Status.UNKNOWN);
            }
            using (ZyLock.Lock(this.userGrids, "DataProvider.stClient_OnLoggedOut (userGrids)"))
            {
                foreach (GridDataRequestArgs<User.User> userGrid in this.userGrids.Values)
                {
                    userGrid.Invalidate();
                }
            }
        }

        void stClient_OnLoggedIn(STClient sender, LoggedInEventArgs e)
        {
            OnStateChanged();
            Log.LogOkLowLevel(logId, "StClient initialized");
            // The flag is set and the queue drained under the requests lock, so a concurrent
            // Request either enqueues before the drain or sees isInitialized and looks the user up
            // directly.
            using (ZyLock.Lock(this.requests, "DataProvider.stClient_OnLoggedIn (requests)"))
            {
                this.isInitialized = true;
                processRequests();
            }
            // The client's subscription list is delivered to OnSubscriptions.
            AddCurrentSubscriptions();
        }

        /// <summary>
        /// An ID already cached, for example one requested before this list arrived, keeps its
        /// existing entry.
        /// </summary>
        void stClient_OnSubscriptions(STClient sender, SubscriptionsEventArgs e)
        {
            if (e.Subscriptions != null)
            {
                foreach (string subscription in e.Subscriptions)
                {
                    if (!sametimeUsers.ContainsKey(subscription))
                        sametimeUsers.Add(subscription, new SametimeUser(subscription));
                }
            };
        }

        private void AddCurrentSubscriptions()
        {
            this.stClient.GetSubscriptions();
        }

        public IGridColumnDataProvider<User.User, SametimeUser> Clone()
        {
            throw new NotImplementedException("Method not implemented");
        }

        void stClient_OnInternalError(STClient sender, InternalErrorEventArgs e)
        {
            Log.LogErrorLowLevel(logId, "Error in Sametime integration: " + e.ErrorMsg);
        }

        private void OnEventReceived(DataProviderEventArgs e)
        {
            if (this.EventReceived != null) EventReceived(this, e);
        }

        /// <summary>
        /// Callers hold the requests lock. Each queued user goes through getContact, which
        /// subscribes unknown users; the returned values are discarded, and results reach grids
        /// through later status updates.
        /// </summary>
        private void processRequests()
        {
            foreach (User.User user in this.requests)
            {
                getContact(user);
            }
            this.requests.Clear();
        }

        /// <summary>
        /// Detaches the handlers that Init attached; it neither logs out nor terminates the client.
        /// </summary>
        public void Dispose()
        {

            stClient.OnInternalError -= stClient_OnInternalError;
            stClient.OnLoggedIn -= stClient_OnLoggedIn;
            stClient.OnLoggedOut -= stClient_OnLoggedOut;
            stClient.OnLogInFailed -= stClient_OnLogInFailed;
            stClient.OnResolveFailed -= stClient_OnResolveFailed;
            stClient.OnStatusUpdate -= stClient_OnStatusUpdate;
            stClient.OnSubscriptionAdded -= stClient_OnSubscriptionAdded;
            stClient.OnSubscriptionRemoved -= stClient_OnSubscriptionRemoved;
        }

        /// <summary>
        /// Only IDs present in the cache, placeholders included, open a chat; null or unknown IDs
        /// are ignored.
        /// </summary>
        public void chat(string id)
        {
            if (id != null && sametimeUsers.ContainsKey(id))
            {
                stClient.StartChat(id);
            }
        }

        #region IGridColumnDataProvider<User,SametimeUser> Members
        /// <summary>
        /// Returns null when not connected, when the user is queued, or when getContact has just
        /// subscribed; otherwise returns the cached entry.
        /// </summary>
        public SametimeUser Request(User.User user)
        {
            if (!Connected) return null; // The provider is not initialized until a connection is made
            using (ZyLock.Lock(this.requests, "DataProvider.Request (requests)"))
            {
                if (!this.isInitialized)
                {
                    if (!this.initFailed) this.requests.Enqueue(user);
                    return null;
                }
            }
            return getContact(user);
        }

        public SametimeUser RequestPeriodsShown(User.User user)
        {
            throw new NotImplementedException("Method not implemented");
        }

        /// <summary>
        /// The first request for a Dn stores SametimeUser.Empty, subscribes and returns null; later
        /// calls return that placeholder until OnStatusUpdate replaces it. Example: Request(A)
        /// gives null, a second Request(A) gives Empty, and after an update with ID A it gives the
        /// full user.
        /// </summary>
        private SametimeUser getContact(User.User user)
        {
            try
            {
                if (sametimeUsers.ContainsKey(user.Dn))
                {
                    return sametimeUsers[user.Dn];
                }
                else
                {
                    this.sametimeUsers.Add(user.Dn, SametimeUser.Empty);
                    stClient.AddSubscription(user.Dn);
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "getContact, error", ex);
            }
            return null;
        }

        /// <summary>
        /// Registers e as the grid to notify when this user's status changes, then looks the user
        /// up as Request does.
        /// </summary>
        public SametimeUser RequestForUpdate(User.User user, GridDataRequestArgs<User.User> e)
        {
            if (!Connected) return null; // The provider is not initialized until a connection is made
            if (user == null)
                return null;            
            using (ZyLock.Lock(userGrids, "DataProvider.RequestForUpdate (userGrids)"))
            {
                this.userGrids[user.Dn.ToString()] = e;
            }
            return Request(user);
        }

        public int ExpandedLength(User.User user)
        {
            return 1;
        }

        /// <summary>
        /// Keeps only the entries whose Dn is in users, swaps in the new dictionaries, then removes
        /// the subscription of each grid-registered Dn no longer present. Example: with grids for A
        /// and B and users B and C, B is kept and A's subscription is removed. The users sequence
        /// is enumerated twice, so it must yield the same items both times.
        /// </summary>
        public void SetCollection(IEnumerable<User.User> users)
        {
            if (!Connected) return; // The provider is not initialized until a connection is made
            Dictionary<string, GridDataRequestArgs<User.User>> newUserGrids = new Dictionary<string, GridDataRequestArgs<User.User>>();
            Dictionary<string, SametimeUser> newSametimeUsers = new Dictionary<string, SametimeUser>();
            foreach (Brivevan.Cs.Mod.User.User user in users)
            {
                string key = user.Dn;
                using (ZyLock.Lock(userGrids, "DataProvider.SetCollection (UserGrids)"))
                {
                    if (this.userGrids.ContainsKey(key))
                    {
                        newUserGrids[key] = this.userGrids[key];
                    }
                }
                using (ZyLock.Lock(sametimeUsers, "DataProvider.SetCollection (sametimeUsers-1)"))
                {
                    if (sametimeUsers.ContainsKey(key))
                    {
                        newSametimeUsers[key] = sametimeUsers[key];
                    }
                }
            }
            Dictionary<string, GridDataRequestArgs<User.User>> oldUserGrids;
            // Kept so that the dropped keys can still be found after the swap.
            oldUserGrids = this.userGrids;
                
            using (ZyLock.Lock(this.userGrids, "DataProvider.SetCollection (userGrids)"))
                this.userGrids = newUserGrids;
            using (ZyLock.Lock(this.sametimeUsers, "DataProvider.SetCollection (sametimeUsers-2)"))
                this.sametimeUsers = newSametimeUsers;
            foreach (User.User user in users)
            {
                // Removing the current users leaves only the Dn keys that dropped out.
                oldUserGrids.Remove(user.Dn);
            }
            foreach (string key in oldUserGrids.Keys)
            {
                stClient.RemoveSubscription(key);
            }
        }

        #endregion

        #region IConnection Members

        /// <summary>
        /// True only after Init has built the client and the client reports that it is logged in.
        /// </summary>
        public bool Connected
        {
            get
            {
                return stClient != null && stClient.IsLoggedIn;
            }
        }

        #endregion

        #region IConnection Members

        string IConnection.ConnectionDescription
        {
            get { return "Sametime"; }
        }

        #endregion

        #region IConnection Members

        string IConnection.ConnectionStatus
        {
            get { return (!String.IsNullOrEmpty(this.connectionError)) ? this.connectionError : ((this.stClient.IsLoggedIn) ? this.langconf.Connected : this.langconf.Disconnected); }
        }

        #endregion

        /// <summary>
        /// Raised by OnLoggedIn and OnLoggedOut.
        /// </summary>
        public event EventHandler stateChanged;

        internal void OnStateChanged()
        {
            if (this.stateChanged != null)
                this.stateChanged(this, EventArgs.Empty);

        }

        #region IConnection Members

        /// <summary>
        /// Always returns true with connecting set to false, however far Login got; the outcome
        /// shows up in Connected and ConnectionStatus.
        /// </summary>
        bool IConnection.Connect(out bool connecting)
        {
            connecting = false;
            if (!this.Connected)
                Login();
            return true;
        }

        #endregion

        #region IConnection Members


        public int ConnectionGroup
        {
            get { return -1; }
        }

        #endregion

        #region IConnection Members

        /// <summary>
        /// Same as Connect, plus a log line with the current Connected value.
        /// </summary>
        bool IConnection.AutoReconnect(out bool connecting)
        {
            connecting = false;
            Log.LogWarningLowLevel(logId, String.Format("AutoReconnect, Connected = {0}, (returns true)", this.Connected));
            if(!this.Connected)
                Login();
            return true;
        }

        #endregion

        #region IConnection Members

        /// <summary>
        /// Logs out, then stops the client; if logout fails it is logged and Stop is skipped.
        /// </summary>
        void IConnection.Disconnect()
        {
            int ret = stClient.Logout();
            if (ret < 0)
            {
                Log.LogWarningLowLevel(logId, "Sametime DataProvider could not logout (" + ret + ")");
                return;
            }
            ret = stClient.Stop();
            if (ret < 0)
            {
                Log.LogWarningLowLevel(logId, "Sametime DataProvider could not stop (" + ret + ")");
            }
        }

        #endregion


        public void CheckConnection()
        {
        }
    }
}
