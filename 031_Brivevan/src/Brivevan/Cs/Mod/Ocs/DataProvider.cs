/*
 * Connects an EvnoVo.OcsClient presence session to a grid column, a presence aggregator and a
 * connection status display. A table of OCS db users, indexed by DN, SIP URI and phone number,
 * turns application users into SIP URIs. When the grid asks for a user's presence, the cached
 * value in userMap is returned, or a placeholder is returned and a subscription is queued on the
 * thread pool. Client events (status update, subscription added or removed) then refresh userMap
 * and invalidate the grid cell registered for that URI. Init must run before any login, because it
 * creates the client and wires its events. A login stores the server, user and credentials, and
 * AutoReconnect replays them when the client reports it has closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Log = Brivevan.Cs.Lib.Data.Log;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Ocs
{
    public class DataProvider : IGridColumnDataProvider<User.User, OcsUser>, IConnection, IPresenceProvider<User.User>
    {
        /// <summary>
        /// Holds the URI and the user for one queued subscription, because
        /// ThreadPool.QueueUserWorkItem hands the callback a single state object.
        /// </summary>
        class SubscribeState
        {
            public string uri;
            public Brivevan.Cs.Mod.User.User user;
            public SubscribeState(string uri, Brivevan.Cs.Mod.User.User user)
            {
                this.uri = uri;
                this.user = user;
            }
        }

        /// <summary>
        /// Matches the signature of the grid request arguments that RequestForUpdate stores in
        /// gridMap.
        /// </summary>
        public delegate void OcsUserUpdatedEventHandler(Brivevan.Cs.Lib.Windows.Forms.GridDataRequestArgs<User.User> args);
        public delegate void ConnectionStatusEventHandler(ConnectionStatusEventArgs eventArgs);
        public delegate void UserStatusEventHandler(OcsUser eventArgs);

        /// <summary>
        /// Supplies the localized status texts and error descriptions that this class shows through
        /// IConnection.ConnectionStatus.
        /// </summary>
        Language langconf;
        /// <summary>
        /// Null until Init creates it. Every public entry point except the login methods checks for
        /// null before using it.
        /// </summary>
        private EvnoVo.OcsClient ocs;
        /// <summary>
        /// Maps a SIP URI to the grid request arguments registered by RequestForUpdate, so that a
        /// later presence event can invalidate just that cell. It is cleared on close and on
        /// ClearSubscriptions.
        /// </summary>
        private Dictionary<string, Brivevan.Cs.Lib.Windows.Forms.GridDataRequestArgs<User.User>> gridMap;
        /// <summary>
        /// Maps a SIP URI to the latest OcsUser. Request stores OcsUser.Empty here as a placeholder
        /// while a subscription is pending, so the same URI is queued only once.
        /// </summary>
        private Dictionary<string, OcsUser> userMap;
        /// <summary>
        /// Dictionary from OCS db user dn to OCS db user.
        /// </summary>
        Dictionary<string, OCS.OcsDbUser> dn_ocsdb_usermap;
        /// <summary>
        /// Dictionary from OCS db user sip uri to OCS db user.
        /// </summary>
        Dictionary<string, OCS.OcsDbUser> uri_ocsdb_usermap;
        /// <summary>
        /// Dictionary from OCS db user phonenumber to OCS db user
        /// </summary>
        Dictionary<string, OCS.OcsDbUser> phone_ocsdb_usermap;

        /// <summary>
        /// True only when the client exists and reports CanSubscribe. Request, RequestForUpdate,
        /// Subscribe and SetCollection do nothing useful while this is false.
        /// </summary>
        public bool LoggedIn
        {
            get { return this.ocs != null && this.ocs.CanSubscribe; }
        }
        /// <summary>
        /// Set by Init. It is invalidated as a whole when no single cell can be targeted, or when
        /// the connection state changes.
        /// </summary>
        private IGridColumn<User.User> column;
        /// <summary>
        /// When set, GetUri falls back to "sip:" plus the user's SMTP address for users that have
        /// no SIP URI in the OCS db table.
        /// </summary>
        private bool emailForSip;
        /// <summary>
        /// Remembered from the last login so that AutoReconnect reconnects over the same transport.
        /// </summary>
        private bool useTLS;

        /// <summary>
        /// Raised through OnConnectionStatusChanged after the column has been invalidated.
        /// </summary>
        public event ConnectionStatusEventHandler ConnectionStatusChanged;
        /// <summary>
        /// Raised only for presence updates whose SIP URI exactly equals the connected user's own
        /// URI.
        /// </summary>
        public event UserStatusEventHandler MyStatusChanged;

        /// <summary>
        /// Translates the client's connection state into this module's ConnectionStatus. A missing
        /// client counts as Disconnected, and any unlisted client state becomes Other.
        /// </summary>
        public ConnectionStatus ConnectionStatus
        {
            get
            {
                if (ocs == null)
                    return ConnectionStatus.Disconnected;

                switch (ocs.ConnectionState)
                {
                    case EvnoVo.ConnectionState.Connected:
                        return ConnectionStatus.Connected;
                    case EvnoVo.ConnectionState.Connecting:
                        return ConnectionStatus.Connecting;
                    case EvnoVo.ConnectionState.Disconnected:
                        return ConnectionStatus.Disconnected;
                    case EvnoVo.ConnectionState.Disconnecting:
                        return ConnectionStatus.Disconnecting;
                    default:
                        return ConnectionStatus.Other;
                }
            }
        }

        /// <summary>
        /// Replaces all three lookup tables in one pass. The lock on dn_ocsdb_usermap guards all
        /// three tables, and AddOcsDbUser takes the same lock.
        /// </summary>
        public IEnumerable<OCS.OcsDbUser> OcsDbUsrs
        {
            set
            {
                using (ZyLock.Lock(this.dn_ocsdb_usermap, "DataProvider.OcsDbUsrs (dn_ocsdb_usermap)"))
                {
                    this.dn_ocsdb_usermap.Clear();
                    this.uri_ocsdb_usermap.Clear();
                    this.phone_ocsdb_usermap.Clear();
                    // Keys are the DN as given, the SIP URL lower-cased, and the phone number
                    // lower-cased and trimmed. For example, " 123 " is stored under "123". When
                    // two entries share a key, the later one wins.
                    foreach(var ocsdbusr in value){
                        this.dn_ocsdb_usermap[ocsdbusr.UsrDn] = ocsdbusr;
                        this.uri_ocsdb_usermap[ocsdbusr.SipUrl.ToLower()] = ocsdbusr;
                        this.phone_ocsdb_usermap[ocsdbusr.IpPhonenumber.ToLower().Trim()] = ocsdbusr;
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the DN is unknown. The DN lookup uses the dictionary's
        /// default comparison, so it is case-sensitive.
        /// </summary>
        public string GetIpPhonenumber(string usrdn)
        {
            OCS.OcsDbUser ocsdbusr;
            if (dn_ocsdb_usermap.TryGetValue(usrdn, out ocsdbusr))
            {
                return ocsdbusr.IpPhonenumber;
            }
            return string.Empty;
        }

        /// <summary>
        /// The input is normalized the same way the setter normalizes the keys, so " 123 " finds an
        /// entry stored from "123". An unknown number gives an empty string.
        /// </summary>
        public string GetSipUriFromPhonenumber(string phonenumber)
        {
            OCS.OcsDbUser ocsdbusr;
            if (phone_ocsdb_usermap.TryGetValue(phonenumber.ToLower().Trim(), out ocsdbusr))
            {
                return ocsdbusr.SipUrl;
            }
            return string.Empty;
        }

        /// <summary>
        /// Reset the status (change back to automatic)
        /// </summary>
        public void ResetStatus()
        {
            // Does nothing when Init has not yet created the client.
            if (this.ocs != null)
                this.ocs.ResetState();
        }

        /// <summary>
        /// Set a new status
        /// </summary>
        /// <param name="status">The status to be set</param>
        public void SetMyStatus(OcsUserState status)
        {
            if (this.ocs != null)
            {
                // Starts at None, so an OcsUserState value that no case below handles sends None
                // to the client.
                EvnoVo.ContactState newStatus = EvnoVo.ContactState.None;
                switch (status)
                {
                    case OcsUserState.Available:
                        newStatus = EvnoVo.ContactState.Online;
                        break;
                    case OcsUserState.Away:
                        newStatus = EvnoVo.ContactState.Away;
                        break;
                    case OcsUserState.BeRightBack:
                        newStatus = EvnoVo.ContactState.BeRightBack;
                        break;
                    case OcsUserState.Busy:
                        newStatus = EvnoVo.ContactState.Busy;
                        break;
                    case OcsUserState.DoNotDisturb:
                        newStatus = EvnoVo.ContactState.DoNotDisturb;
                        break;
                    case OcsUserState.Inactive:
                        newStatus = EvnoVo.ContactState.Inactive;
                        break;
                    // BusyInactive maps to the client's InCall state, and Other maps to Unknown,
                    // so these names do not line up one-to-one.
                    case OcsUserState.BusyInactive:
                        newStatus = EvnoVo.ContactState.InCall;
                        break;
                    case OcsUserState.Offline:
                        newStatus = EvnoVo.ContactState.Offline;
                        break;
                    case OcsUserState.Other:
                        newStatus = EvnoVo.ContactState.Unknown;
                        break;
                    case OcsUserState.Unknown:
                        newStatus = EvnoVo.ContactState.None;
                        break;
                }

                this.ocs.SetState(newStatus);
            }
        }

        /// <summary>
        /// Connection settings saved by the login methods and by updateConfiguration, and replayed
        /// by AutoReconnect. An empty connectionPass is how AutoReconnect tells Windows
        /// authentication from a manual login.
        /// </summary>
        string connectionDescription = "Lync";
        /// <summary>
        /// Appended to the localized status text. It is cleared at the start of each login attempt
        /// and on a successful login, and set by validation failures and by OnLogInFailed.
        /// </summary>
        string errorDescription = "";
        string connectionServer = "";
        string connectionUsername = "";
        string connectionPass = "";
        string manualSipUri = "";

        /// <summary>
        /// Subscribe produces these values: InvalidSipUri for a missing URI or a negative client
        /// result, AllreadySubscribed for a client result of 1, SubscriptionOK for other
        /// non-negative results, and Error when not logged in or when an exception occurs.
        /// </summary>
        public enum SubscriptionResult
        {
            InvalidSipUri = 0,
            AllreadySubscribed = 1,
            SubscriptionOK = 2,
            Error = 3
        }

        /// <summary>
        /// Chooses where LoginManual takes the SIP URI from. The alias names share the same values,
        /// so a switch case on Ad also matches SipUriServerLookup, and likewise for the other
        /// pairs.
        /// </summary>
        public enum SipUriLocation
        {
            Ad = 0,
            Username = 1,
            Manual = 2,
            // The names the OCS plug-in's settings page uses.
            SipUriServerLookup = Ad,
            UserName = Username,
            ManualSipUri = Manual
        }
        private SipUriLocation sipUriLocation;

        /// <summary>
        /// Only builds the empty lookup tables. Callers must still call Init to create the client,
        /// and fill OcsDbUsrs so that users can be resolved.
        /// </summary>
        public DataProvider(Language langconf, bool emailForSip, string name)
        {
            this.langconf = langconf;
            this.emailForSip = emailForSip;
            connectionDescription = name;
            this.gridMap = new Dictionary<string, GridDataRequestArgs<User.User>>();
            this.userMap = new Dictionary<string, OcsUser>();
            this.dn_ocsdb_usermap = new Dictionary<string, OCS.OcsDbUser>();
            this.uri_ocsdb_usermap = new Dictionary<string, OCS.OcsDbUser>();
            this.phone_ocsdb_usermap = new Dictionary<string, OCS.OcsDbUser>();
        }

        /// <summary>
        /// Unlike the OcsDbUsrs setter, this stores the phone number without lower-casing or
        /// trimming it; it takes the same lock on dn_ocsdb_usermap as the setter.
        /// </summary>
        private void AddOcsDbUser(string usr_dn, string sip_url, string ip_phonenumber)
        {
            Log.LogOkLowLevel("OcsDataProvider", string.Format("AddOcsDbUser {0}: {1}", usr_dn, sip_url));

            // Called from GetUri after an SMTP fallback. It caches the derived URI under the
            // user's DN, so the next GetUri finds it through the DN table.
            OCS.OcsDbUser newOcsdbusr = new OCS.OcsDbUser(usr_dn, sip_url, ip_phonenumber);

            using (ZyLock.Lock(this.dn_ocsdb_usermap, "DataProvider.AddOcsDbUser (dn_ocsdb_usermap)"))
            {
                this.dn_ocsdb_usermap[newOcsdbusr.UsrDn] = newOcsdbusr;
                this.uri_ocsdb_usermap[newOcsdbusr.SipUrl.ToLower()] = newOcsdbusr;
                this.phone_ocsdb_usermap[newOcsdbusr.IpPhonenumber] = newOcsdbusr;
            }
        }

        /// <summary>
        /// Remembered by the login methods. AutoReconnect, ocs_OnLoggedIn, ocs_OnStatusUpdate and
        /// SetCollection use it to find the connected user's own URI.
        /// </summary>
        private User.User connectionUser = null;
        /// <summary>
        /// Counts reconnect attempts made from ocs_OnClosed. Only that handler changes it, and it
        /// resets to 0 after the limit has been hit.
        /// </summary>
        private int reconnectCounter = 0;

        /// <summary>
        /// Stores the column on every call, but creates the client and subscribes to its eight
        /// events only the first time. Calling Init again does not create a second client.
        /// </summary>
        public void Init(IGridColumn<User.User> column)
        {
            this.column = column;

            if (ocs == null)
            {
                Log.LogOkLowLevel("Ocs/Dataprovider", "Init");
                ocs = new EvnoVo.OcsClient();
                ocs.OnClosed += new EvnoVo.OcsClient.ClosedEventHandler(ocs_OnClosed);
                ocs.OnDebug += new EvnoVo.OcsClient.DebugEventHandler(ocs_OnDebug);
                ocs.OnInternalError += new EvnoVo.OcsClient.InternalErrorEventHandler(ocs_OnInternalError);
                ocs.OnLoggedIn += new EvnoVo.OcsClient.LoggedInEventHandler(ocs_OnLoggedIn);
                ocs.OnLogInFailed += new EvnoVo.OcsClient.LogInFailedEventHandler(ocs_OnLogInFailed);
                ocs.OnStatusUpdate += new EvnoVo.OcsClient.StatusUpdateEventHandler(ocs_OnStatusUpdate);
                ocs.OnSubscriptionAdded += new EvnoVo.OcsClient.SubscriptionAddedEventHandler(ocs_OnSubscriptionAdded);
                ocs.OnSubscriptionRemoved += new EvnoVo.OcsClient.SubscriptionRemovedEventHandler(ocs_OnSubscriptionRemoved);
            }
        }

        public void LoginWindowsAuth(string servername, User.User user, bool useTLS)
        {
            ConnectionStatus connstatus = this.ConnectionStatus;

            Log.LogOkLowLevel("Ocs/Dataprovider", "LoginWindowsAuth");

            this.errorDescription = "";
            string uri = "";
            // Checks the account before the server, so a user without a SIP URI reports
            // NoAccountFound even when no server is set. Both failures return without touching the
            // stored connection settings.
            if (!GetUri(user, out uri))
            {
                Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("LoginWindowsAuth: NoAccountFound ({0}, usr_id={1})", user.DisplayName, user.Id));
                this.errorDescription = langconf.NoAccountFound;
                return;
            }
            if (string.IsNullOrEmpty(servername))
            {
                Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("LoginWindowsAuth: NoServerConfigured ({0})", servername));
                this.errorDescription = langconf.NoServerConfigured;
                return;
            }

            this.connectionServer = servername;
            // Clearing the password marks this connection as Windows-authenticated, so
            // AutoReconnect will call LoginWindowsAuth again.
            connectionPass = "";
            this.connectionUser = user;
            this.useTLS = useTLS;
            EvnoVo.TransportType transport = useTLS ? EvnoVo.TransportType.TLS : EvnoVo.TransportType.TCP;

            try
            {
                // The returned code is only logged. Whether the login succeeds arrives later
                // through the OnLoggedIn or OnLogInFailed handlers wired in Init. If Init has not
                // run, ocs is null, and the resulting exception is caught and logged below.
                int connresult = this.ocs.Login(uri, this.connectionServer, transport);
                Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("LoginWindowsAuth.Login returned {3} ({0}, {1}, transport={2})", uri, this.connectionServer, transport, connresult));
            }
            catch (System.Exception ex)
            {
                Log.LogExceptionLowLevel("Ocs/Dataprovider", string.Format("LoginWindowsAuth.Login error ({0}, {1}, transport={2})", uri, this.connectionServer, transport), ex);
            }
        }

        public void LoginManual(string servername, SipUriLocation sipUriLocation, string manualSipUri, string username, string password, User.User user, bool useTLS)
        {
            this.errorDescription = "";
            // Null credentials are turned into empty strings, so the Length use in the log below
            // and the checks in AutoReconnect cannot meet null.
            if (String.IsNullOrEmpty(password))
                password = "";
            if (String.IsNullOrEmpty(username))
                username = "";

            Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("LoginManual: {0}/{1}/{2}/{3}", servername, username, user.DisplayName, useTLS));

            string uri = "";

            switch (sipUriLocation)
            {

                case SipUriLocation.Ad:
                    if (!GetUri(user, out uri))
                    {
                        Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("LoginManual: NoAccountFound ({0}, usr_id={1})", user.DisplayName, user.Id));
                        this.errorDescription = langconf.NoAccountFound;
                        return;
                    }
                    break;
                // With the Username option the URI is built as "sip:" followed by the user name.
                // For example, the user name "jdoe" becomes "sip:jdoe".
                case SipUriLocation.Username:
                    uri = "sip:" + username;
                    break;
                // Manual, and any other value, uses the caller's manualSipUri unchanged.
                default:
                    uri = manualSipUri;
                    break;
            }

            // A manual login needs a password. An empty one is reported as NoServerConfigured, the
            // same error as a missing server.
            if (String.IsNullOrEmpty(servername) || String.IsNullOrEmpty(password))
            {
                Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("LoginManual: NoServerConfigured ({0}, password-length={1})", servername, password.Length));

                this.errorDescription = langconf.NoServerConfigured;
                return;
            }

            // The settings are saved only after validation passes, so a failed attempt keeps the
            // previous reconnect settings. A non-empty password makes AutoReconnect choose
            // LoginManual next time.
            this.connectionServer = servername;
            this.sipUriLocation = sipUriLocation;
            this.manualSipUri = manualSipUri;
            this.connectionPass = password;
            this.connectionUser = user;
            this.connectionUsername = username;
            this.useTLS = useTLS;

            try
            {
                EvnoVo.TransportType transport = useTLS ? EvnoVo.TransportType.TLS : EvnoVo.TransportType.TCP;
                int connresult = this.ocs.Login(uri, connectionServer, connectionUsername, connectionPass, transport);
                Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("LoginManual.Login returned {3} ({0}, {1}, transport={2})", uri, connectionServer, transport, connresult));
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel("Ocs/Dataprovider", "LoginManual login error: ", e);
            }
        }

        public int ConnectionGroup
        {
            get { return -1; }
        }

        /// <summary>
        /// Replays the last successful settings and chooses the login method by whether a password
        /// is stored. It returns true once a login call has been made, even if that call fails
        /// later. The real result comes through the client's login events.
        /// </summary>
        public bool AutoReconnect(out bool connecting)
        {
            connecting = false;
            errorDescription = "";

            // Both checks depend on an earlier successful login (or on updateConfiguration for the
            // server). Without that, reconnecting fails at once and sets a localized error.
            if (connectionServer.Length == 0)
            {
                this.errorDescription = langconf.NoServerConfigured;
                Log.LogOkLowLevel("Ocs/Dataprovider", "AutoReconnect Error (NoServerConfigured)");
                return false;
            }
            else if (this.connectionUser == null)
            {
                this.errorDescription = langconf.NoAccountFound;
                Log.LogOkLowLevel("Ocs/Dataprovider", "AutoReconnect Error (NoAccountFound)");
                return false;
            }

            if (connectionPass.Length == 0)
            {
                connecting = true;
                LoginWindowsAuth(connectionServer, this.connectionUser, this.useTLS);
            }
            else
            {
                connecting = true;
                LoginManual(connectionServer, this.sipUriLocation, this.manualSipUri, connectionUsername, connectionPass, this.connectionUser, this.useTLS);
            }

            // connecting is false on every return path. A caller such as ocs_OnClosed therefore
            // always sees false.
            connecting = false;
            Log.LogOkLowLevel("Ocs/Dataprovider", "AutoReconnect. (returns true)");
            
            return true;
        }

        /// <summary>
        /// Changes only the server and the credentials. The user and the SIP URI source stay as the
        /// last login left them. Choosing Windows authentication clears both credentials, so
        /// AutoReconnect uses LoginWindowsAuth.
        /// </summary>
        public void updateConfiguration(string connectionServer, string connectionUser, string connectionPass, bool useWindowsAuthentication)
        {
            this.connectionServer = connectionServer;
            if (!useWindowsAuthentication)
            {
                connectionUsername = connectionUser;
                this.connectionPass = connectionPass;
            }
            else
            {
                connectionUsername = "";
                this.connectionPass = "";
            }
        }

        public bool Close()
        {
            // Subscribers to Closing are told before the client is closed, and they are told even
            // when there is no client.
            this.OnClosing();

            try
            {
                if (this.ocs != null)
                {
                    int closeResult = this.ocs.Close();
                    Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("Close, result = {0}, UserName = {1}", closeResult, ocs.Username));
                    // A client close result of 0 or more counts as success. A missing client or an
                    // exception makes Close return false.
                    return closeResult >= 0;
                }
            }
            catch (System.Exception ex)
            {
                Log.LogExceptionLowLevel("Ocs/Dataprovider", string.Format("UserName = {0}", this.ocs.Username ), ex);

                // Only the exception path reports Disconnected here. A normal close leaves the
                // status change to the client's own events.
                this.OnConnectionStatusChanged(new ConnectionStatusEventArgs(Brivevan.Cs.Mod.Ocs.ConnectionStatus.Disconnected));
            }

            return false;
        }

        public event EventHandler Closing;
        public void OnClosing()
        {
            if (this.Closing != null)
                this.Closing(this, EventArgs.Empty);
        }

        /// <summary>
        /// Resolves the user's URI and asks the client to subscribe, then maps the numeric result
        /// to a SubscriptionResult. An exception closes the whole connection before Error is
        /// returned.
        /// </summary>
        private SubscriptionResult Subscribe( User.User user)
        {
            try
            {
                if (this.LoggedIn)
                {
                    string uri = "";
                    if (!GetUri(user, out uri))
                    {
                        if (user != null) Log.LogWarningLowLevel("Ocs/Dataprovider", string.Format("Subscribe: NoAccountFound ({0})", user.DisplayName));
                        return SubscriptionResult.InvalidSipUri;
                    }
                    int result = this.ocs.Subscribe(uri);
                    if (result < 0)
                        return SubscriptionResult.InvalidSipUri;
                    else if (result == 1)
                        return SubscriptionResult.AllreadySubscribed;
                    else
                        return SubscriptionResult.SubscriptionOK;
                }
            }
            catch (System.Exception ex)
            {
                Log.LogExceptionLowLevel("Ocs/Dataprovider", "Exception caught subscribing to user", ex);

                this.Close();
            }
            return SubscriptionResult.Error;
        }

        /// <summary>
        /// Empties the local caches before clearing the client's subscriptions. The forced column
        /// invalidation then makes every cell request its presence again, which queues new
        /// subscriptions.
        /// </summary>
        public void ClearSubscriptions() 
        {
            if (this.ocs != null)
            {
                try
                {
                    this.userMap.Clear();
                    this.gridMap.Clear();

                    int result = this.ocs.ClearSubscriptions();
                    Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("ClearSubscriptions (result = {0})", result));
                    this.column.Invalidate(true);
                }
                catch(Exception ex)
                {
                    Log.LogExceptionLowLevel("Ocs/Dataprovider", "ClearSubscriptions exception", ex);
                }
            }
        }

        /// <summary>
        /// Runs when the client reports its connection closed. The cached presence and grid
        /// registrations are dropped, Disconnected is reported, and then either a reconnect is
        /// attempted or, after too many attempts, stateChanged is raised.
        /// </summary>
        private void ocs_OnClosed(EvnoVo.OcsClient sender, EventArgs e)
        {
            Log.LogWarningLowLevel("Ocs/Dataprovider", "OnClosed");
            using (ZyLock.Lock(this.userMap, "DataProvider.ocs_OnClosed (userMap)"))
            {
                this.userMap.Clear();
            }
            using (ZyLock.Lock(this.gridMap, "DataProvider.ocs_OnClosed (gridMap)"))
            {
                this.gridMap.Clear();
            }
            this.OnConnectionStatusChanged(new ConnectionStatusEventArgs(Brivevan.Cs.Mod.Ocs.ConnectionStatus.Disconnected));

            // AutoReconnect always hands back connecting = false, so each reconnect increases the
            // counter. With the counter starting at 0, closes one to five each try to reconnect
            // and raise it to 5. The sixth close raises stateChanged and resets the counter to 0
            // without trying again.
            if (reconnectCounter > 4)
            {
                this.OnStateChanged();
                reconnectCounter = 0;
            }
            else
            {
                bool connecting = false;
                this.AutoReconnect(out connecting); //autoreconnect
                if (!connecting)
                {//tried to reconnect but nothing happened, e.g. servername is unknown
                    reconnectCounter ++;
                }
            }
        }

        private void ocs_OnDebug(EvnoVo.OcsClient sender, EvnoVo.DebugEventArgs e)
        {
            Log.LogOkLowLevel("Ocs/Dataprovider", e.Msg);
        }

        private void ocs_OnInternalError(EvnoVo.OcsClient sender, EvnoVo.InternalErrorEventArgs e)
        {
            Log.LogErrorLowLevel("Ocs/Dataprovider", "ocs_OnInternalError: " + e.ErrorMsg);
        }

        /// <summary>
        /// On login, the error is cleared, Connected is reported, stateChanged is raised, and the
        /// user subscribes to their own URI. That subscription brings the user's own presence
        /// through ocs_OnStatusUpdate.
        /// </summary>
        private void ocs_OnLoggedIn(EvnoVo.OcsClient sender, EventArgs e)
        {
            Log.LogOkTopLevel("Ocs/Dataprovider", string.Format("ocs_OnLoggedIn: Ussername = {0} (EventArgs = {1})", sender.Username, e.ToString()) );
            this.errorDescription = "";
            this.OnConnectionStatusChanged(new ConnectionStatusEventArgs(Brivevan.Cs.Mod.Ocs.ConnectionStatus.Connected));
            this.OnStateChanged();
            string uri = "";
            if (GetUri(connectionUser, out uri))
            {
                ocs.Subscribe(uri);
            }
        }

        private void ocs_OnLogInFailed(EvnoVo.OcsClient sender, EvnoVo.LogInFailedEventArgs e)
        {
            Log.LogWarningLowLevel("Ocs/Dataprovider", string.Format("ocs_OnLogInFailed: Description = {0} (ErrorCode = {1})", e.Description, e.ErrorCode ));
            // The client's description becomes the text appended to the localized status. It is
            // also passed with the error code in the Disconnected event.
            this.errorDescription = e.Description;
            this.OnConnectionStatusChanged(new ConnectionStatusEventArgs(Brivevan.Cs.Mod.Ocs.ConnectionStatus.Disconnected, e.Description, e.ErrorCode));
            this.OnStateChanged();
        }

        /// <summary>
        /// Updates only URIs found in the OCS db table. The event URI is lower-cased for that
        /// lookup, so URIs unknown to the table are ignored.
        /// </summary>
        private void ocs_OnStatusUpdate(EvnoVo.OcsClient sender, EvnoVo.SubscriptionEventArgs e)
        {
            OCS.OcsDbUser ocsuser;
            if (uri_ocsdb_usermap.TryGetValue(e.SipUri.ToLower(), out ocsuser))
            {
                var user = new OcsUser(e, ocsuser);
                Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("ocs_OnStatusUpdate: user.SpiUri = {0}, user.State = {1}", user.SipUri, user.State));
                UpdateUserColumn(user);

                // The own-URI check runs only when someone listens to MyStatusChanged. It compares
                // the event URI exactly, without changing case.
                if (this.MyStatusChanged != null)
                {
                    String uri = "";
                    if (GetUri(connectionUser, out uri))
                    {
                        if (e.SipUri == uri)
                            this.OnMyStatusChanged(user);
                    }
                    else
                    {
                        Log.LogWarningLowLevel("Ocs/Dataprovider", "Cannot get my OCS sip uri!");
                    }
                }
            }
        }

        /// <summary>
        /// Treats a new subscription like a status update: it builds an OcsUser from the event and
        /// refreshes the cache and the grid.
        /// </summary>
        private void ocs_OnSubscriptionAdded(EvnoVo.OcsClient sender, EvnoVo.SubscriptionEventArgs e)
        {
            OCS.OcsDbUser ocsuser;
            if (uri_ocsdb_usermap.TryGetValue(e.SipUri.ToLower(), out ocsuser))
            {
                var user = new OcsUser(e, ocsuser);
                this.UpdateUserColumn(user);
                Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("ocs_OnSubscriptionAdded: user.SipUri = {0}, SubscriptionEventArgs = {1}", user.SipUri, e.ToString()));
            }
        }

        /// <summary>
        /// Removes the URI from both caches, so the next Request for that user queues a new
        /// subscription. Locks are taken on userMap before gridMap, the same order as
        /// UpdateUserColumn.
        /// </summary>
        private void ocs_OnSubscriptionRemoved(EvnoVo.OcsClient sender, EvnoVo.SubscriptionEventArgs e) 
        {
            OCS.OcsDbUser ocsuser;
            if (uri_ocsdb_usermap.TryGetValue(e.SipUri.ToLower(), out ocsuser))
            {
                var user = new OcsUser(e, ocsuser);

                using (ZyLock.Lock(this.userMap, "DataProvider.ocs_OnSubscriptionRemoved (userMap)"))
                using (ZyLock.Lock(this.gridMap, "DataProvider.ocs_OnSubscriptionRemoved (gridMap)"))
                {
                    using (ZyLock.Lock(this.userMap, "DataProvider.ocs_OnSubscriptionRemoved (userMap)"))
                    {
                        this.userMap.Remove(user.SipUri);
                        Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("ocs_OnSubscriptionRemoved: user.SipUri = {0}, SubscriptionEventArgs = {1}", user.SipUri, e.ToString()));
                    }
                    this.gridMap.Remove(user.SipUri);
                }
            }
        }

        private void OnConnectionStatusChanged(ConnectionStatusEventArgs args)
        {
            // The column is invalidated with true before listeners run, so cells are redrawn with
            // the new connection state.
            this.column.Invalidate(true);

            if (this.ConnectionStatusChanged != null)
                this.ConnectionStatusChanged(args);
        }

        private void OnMyStatusChanged(OcsUser args)
        {
            if (this.MyStatusChanged != null)
            {
                Log.LogOkMiddleLevel("Ocs/Dataprovider", "OnMyStatusChanged: " + args.State.ToString() );
                this.MyStatusChanged(args);
            }
        }

        /// <summary>
        /// Stores the new presence, then looks for a grid cell registered under the same URI. When
        /// one exists, that cell is invalidated and UserUpdated is raised with its row's DN.
        /// Otherwise the whole column is invalidated.
        /// </summary>
        private void UpdateUserColumn(OcsUser user)
        {
            GridDataRequestArgs<User.User> gargs = null;

            bool retrieved = false;

            // Locks userMap and then gridMap. Keeping this order wherever both locks are held
            // stops two threads from each holding one lock while waiting for the other.
            using (ZyLock.Lock(this.userMap, "DataProvider.UpdateUserColumn (userMap)"))
            {
                this.userMap[user.SipUri] = user;
                using (ZyLock.Lock(this.gridMap, "DataProvider.UpdateUserColumn (gridMap)"))
                {
                    retrieved = this.gridMap.TryGetValue(user.SipUri, out gargs);
                }
            }

            if (retrieved)
            {
                gargs.Invalidate();

                if (this.UserUpdated != null)
                {
                    this.UserUpdated(gargs.Data.Dn);
                    Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("UpdateUserColumn: {0}", user.SipUri) );
                }
            }
            else
            {
                this.column.Invalidate();
            }
        }

        /// <summary>
        /// Only unsubscribes. It drops every client subscription whose URI is neither the user's
        /// own URI nor the URI of anyone in users. New subscriptions are added later through
        /// Request.
        /// </summary>
        public void SetCollection(List<User.User> users)
        {
            if (this.LoggedIn == false)
            {
                Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("SetCollection return (not LoggedIn)") );
                return;
            }

            string myuri = "";
            GetUri(connectionUser, out myuri);

            // Both sides are lower-cased and trimmed before they are compared. For example, a
            // subscription to "SIP:A@X " is kept when a listed user resolves to "sip:a@x". Each
            // GetUri call may also store an SMTP-derived URI in the OCS db tables.
            foreach (EvnoVo.Subscription subscribedUser in this.ocs.GetSubscriptions())
            {
                string usruri = subscribedUser.SipUri.ToLower().Trim();
                bool unsubscribe = true; //don't remove me!
                // The own uri is compared after lower-casing and trimming both the subscription
                // uri and myuri.
                if (usruri == myuri.ToLower().Trim())
                {
                    unsubscribe = false; //i am part of the users in my favorites list
                }
                else
                {
                    for (int i = 0; i < users.Count; ++i)
                    {
                        string userUri = "";
                        if (GetUri(users[i], out userUri))
                        {
                            if (usruri.Equals(userUri.ToLower().Trim()))
                            {
                                unsubscribe = false; //Contained in updated latest collection
                                break;
                            }
                        }
                    }
                }

                if (unsubscribe) //not found in new state of collection
                {
                    this.ocs.Unsubscribe(subscribedUser.SipUri);
                    Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("SetCollection unsubscribe: {0}", subscribedUser.SipUri));
                }
            }
        }

        IGridColumnDataProvider<User.User, OcsUser> IGridColumnDataProvider<User.User, OcsUser>.Clone()
        {
            throw new Exception("Method not implemented");
        }

        /// <summary>
        /// Returns the cached presence for the user's URI. On the first request it stores
        /// OcsUser.Empty as a placeholder and queues AddSubscription, so repeated grid paints do
        /// not subscribe twice. Until an event replaces the placeholder, callers get Empty.
        /// </summary>
        public OcsUser Request(User.User t)
        {
            if (!this.LoggedIn || t == null)
                return OcsUser.Empty;

            string uri = "";
            if (GetUri(t, out uri))
            {
                OcsUser result;
                using (ZyLock.Lock(this.userMap, "DataProvider.Request (userMap)"))
                {
                if (userMap.TryGetValue(uri, out result))
                    return result;
                else
                {
                    // The placeholder is written while the lock is held, so a second request for
                    // the same URI made during subscription finds it and returns at once.
                    userMap[uri] = OcsUser.Empty;
                    System.Threading.ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(AddSubscription, new SubscribeState(uri, t)));
                }
                }
            }
            return OcsUser.Empty;
        }

        public OcsUser RequestPeriodsShown(User.User t)
        {
            throw new Exception("Method not implemented");
        }

        /// <summary>
        /// Runs on a thread-pool thread. When the client says the URI is already subscribed, no new
        /// subscription is made, so the current presence is loaded from the client's subscription
        /// list.
        /// </summary>
        private void AddSubscription(object state)
        {
            SubscribeState subscribeState = state as SubscribeState;
            string uri = subscribeState.uri;
            User.User t = subscribeState.user;

            SubscriptionResult sr = this.Subscribe(t);

            if (sr == SubscriptionResult.AllreadySubscribed)
                GetSubscriptions();
        }

        /// <summary>
        /// Fills userMap from every client subscription whose URI is in the OCS db table, replacing
        /// placeholders. It then invalidates the whole column once.
        /// </summary>
        private void GetSubscriptions()
        {
            foreach (EvnoVo.Subscription subscribedUser in this.ocs.GetSubscriptions())
            {
                OCS.OcsDbUser ocsuser;
                if(this.uri_ocsdb_usermap.TryGetValue(subscribedUser.SipUri.ToLower(), out ocsuser))
                {
                    OcsUser user = new OcsUser(subscribedUser, ocsuser);
                    using (ZyLock.Lock(this.userMap, "DataProvider.GetSubscriptions (userMap)"))
                    {
                        userMap[user.SipUri] = user;
                    }
                }
            }
            column.Invalidate();
        }

        /// <summary>
        /// Registers the grid request arguments under the user's URI, so that later presence events
        /// can invalidate this cell. It then returns the same result as Request.
        /// </summary>
        OcsUser IGridColumnDataProvider<User.User, OcsUser>.RequestForUpdate(User.User t, GridDataRequestArgs<User.User> e)
        {
            if (!this.LoggedIn || t == null)
                return OcsUser.Empty;

            string uri = "";
            if (GetUri(t, out uri))
            {
                using (ZyLock.Lock(this.gridMap, "DataProvider.RequestForUpdate (gridMap)"))
                {
                    this.gridMap[uri] = e;
                }
                return Request(t);
            }
            return OcsUser.Empty;
        }

        /// <summary>
        /// Looks up the user's DN in the OCS db table first. When there is no entry, or the entry
        /// has an empty SIP URL, it tries the SMTP fallback. A URI found that way is cached with an
        /// empty phone number. A null user gives false and an empty uri.
        /// </summary>
        public bool GetUri(Brivevan.Cs.Mod.User.User user, out string uri)
        {
            if (user != null)
            {
                OCS.OcsDbUser ocsdbusr;
                if (this.dn_ocsdb_usermap.TryGetValue(user.Dn, out ocsdbusr))
                {
                    uri = ocsdbusr.SipUrl;
                    if (!string.IsNullOrEmpty(uri))
                    {
                        return true;
                    }
                }
                if (getUriFromSmtp(user, out uri))
                {
                    AddOcsDbUser(user.Dn, uri, string.Empty);
                    return true;
                }
            }
            uri = string.Empty;
            return false;
        }
        /// <summary>
        /// Works only when emailForSip was enabled in the constructor. It builds the URI by putting
        /// "sip:" in front of the SMTP address, without changing case or checking the format.
        /// </summary>
        bool getUriFromSmtp(Brivevan.Cs.Mod.User.User user, out string uri)
        {
            if (user != null && this.emailForSip)
            {
                if (string.IsNullOrEmpty(user.SmtpAddress))
                {
                    uri = string.Empty;
                    return false;
                }
                uri = "sip:" + user.SmtpAddress;
                return true;
            }
            uri = string.Empty;
            return false;
        }

        int IGridColumnDataProvider<User.User, OcsUser>.ExpandedLength(User.User t)
        {
            return 1;
        }

        bool IConnection.Connected
        {
            get { return this.ConnectionStatus == Brivevan.Cs.Mod.Ocs.ConnectionStatus.Connected; }
        }

        string IConnection.ConnectionDescription
        {
            get { return this.connectionDescription; }
        }

        /// <summary>
        /// Builds the localized text for the current connection status. When an error is set, it
        /// appends " - " and the error description to the status text.
        /// </summary>
        string IConnection.ConnectionStatus
        {
            get { Log.LogOkLowLevel("Ocs/Dataprovider", string.Format("IConnection.ConnectionStatus, ConnectionStatus= {0}, errorDescription = {1}", this.ConnectionStatus.ToString(), this.errorDescription )); string s = "";
                switch (this.ConnectionStatus)
                {
                case Brivevan.Cs.Mod.Ocs.ConnectionStatus.Connected:
                    s = this.langconf.Connected;
                    break;
                case Brivevan.Cs.Mod.Ocs.ConnectionStatus.Connecting:
                    s = this.langconf.Connecting;
                    break;
                case Brivevan.Cs.Mod.Ocs.ConnectionStatus.Disconnected:
                    s = this.langconf.Disconnected;
                    break;
                case Brivevan.Cs.Mod.Ocs.ConnectionStatus.Disconnecting:
                    s = this.langconf.Disconnecting;
                    break;
                default:
                    s = this.langconf.Unknown;
                    break;
                }

                if (this.errorDescription.Length != 0)
                    s = s + " - " + this.errorDescription;

                return s;
            }
        }

        /// <summary>
        /// Raised after a login succeeds, after a login fails, and when ocs_OnClosed stops trying
        /// to reconnect.
        /// </summary>
        public event EventHandler stateChanged;
        void OnStateChanged()
        {
            if (this.stateChanged != null)
            {
                this.stateChanged(this, new EventArgs());
            }
          }

        /// <summary>
        /// Connecting from the connection UI uses the same stored settings as an automatic
        /// reconnect.
        /// </summary>
        bool IConnection.Connect(out bool connecting)
        {
            return this.AutoReconnect(out connecting);
        }

        void IConnection.Disconnect()
        {
            Log.LogOkLowLevel("Ocs/Dataprovider", "IConnection.Disconnect");

            this.Close();
        }

        public void CheckConnection()
        {
        }

        /// <summary>
        /// Localized texts used for the status display and for the errors set by the login methods
        /// and AutoReconnect.
        /// </summary>
        public interface Language
        {
            string Connected { get; }
            string Connecting { get; }
            string Disconnected { get; }
            string Disconnecting { get; }
            string Unknown { get; }
            string NoAccountFound { get; }
            string NoServerConfigured { get; }
            string CannotParseURINoAtFound { get; }
            string CannotParseURINoColonFound { get; }
        }

        /// <summary>
        /// Raised from UpdateUserColumn with the DN of the grid row whose presence changed.
        /// </summary>
        public event PresenceAggregator<User.User>.PresenceEventHandler UserUpdated;

        /// <summary>
        /// Reports distribution lists as Offline without asking the client. Other users go through
        /// Request, so the first query for a user returns the state of OcsUser.Empty and queues a
        /// subscription.
        /// </summary>
        PresenceInfo IPresenceProvider<User.User>.GetStatus(User.User user)
        {
            if (user.TypeName == Brivevan.Cs.Lib.Net.Mail.UsrTypeName.DistributionList)
            {
                return new PresenceInfo(PresenceInfo.PresenceStatus.Offline, "");
            }
            OcsUser ocsuser = this.Request(user);

            // Groups client states into the aggregator's four levels: Available and Inactive count
            // as Available, Away and BeRightBack as Away, and Busy and BusyInactive as Busy.
            // DoNotDisturb and all remaining states fall through to Offline with an empty
            // description.
            switch (ocsuser.State)
            {
                case OcsUserState.Available:
                case OcsUserState.Inactive:
                    return new PresenceInfo(PresenceInfo.PresenceStatus.Available, ocsuser.StateDescription);

                case OcsUserState.Away:
                case OcsUserState.BeRightBack:
                    return new PresenceInfo(PresenceInfo.PresenceStatus.Away, ocsuser.StateDescription);

                case OcsUserState.Busy:
                case OcsUserState.BusyInactive:
                    return new PresenceInfo(PresenceInfo.PresenceStatus.Busy, ocsuser.StateDescription);
            }

            return new PresenceInfo(PresenceInfo.PresenceStatus.Offline, "");
        }

        /// <summary>
        /// The same text as the connection description. It is "Lync" by default and set from the
        /// constructor's name argument.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return this.connectionDescription;
            }
        }
    } //eo class Dataprovider
} //eo namespace Brivevan.Cs.Mod.Ocs
