/*
 * Keeps one chat-server login behind a connection interface. It holds the host, port and
 * credentials, and runs a retry loop on a thread-pool thread. Login(args), Connect and
 * AutoReconnect all queue that loop. Each pass builds a new ChatConnectionHandler, connects,
 * creates and logs in a ChatUserHandler, then subscribes to its close and logout events and raises
 * ConnectionChanged and stateChanged. LoggedIn and Connected are true exactly while a
 * ChatUserHandler is held, and the close, logout and disconnect paths clear it. The connecting
 * flag stops a second loop from starting, and shouldBeLoggedIn records whether a session is
 * wanted.
 */
using System;
using System.Threading;
using NLog;
using Brivevan.Common.Chat.Interface.Exceptions;
using Brivevan.Common.Domain.Model.Infrastructure.Chat;
using Brivevan.Common.Domain.Model.Infrastructure.Datatypes;
using Brivevan.Common.Utilities;

namespace Brivevan.Common.Chat.Interface
{
    public class ChatUserProxy : IConnection
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Supplies the display strings returned by ConnectionStatus and ConnectionDescription.
        /// </summary>
        public interface ILanguage
        {
            string Connected { get; }
            string Disconnected { get; }
            string ConnectionDescription{ get; }
        }

        /// <summary>
        /// Replaced by a new instance on every login attempt, and set to null when the server
        /// closes the connection.
        /// </summary>
        private ChatConnectionHandler connection;
        /// <summary>
        /// Set when a login loop starts and cleared by Disconnect; AutoReconnect retries only while
        /// it is true, and returns it.
        /// </summary>
        private bool shouldBeLoggedIn;

        #region Private properties

        private readonly ILanguage lang;
        private string username, password, resource;
        private readonly string host;
        private readonly int port;
        /// <summary>
        /// Set only under connectingLock, but cleared without it by the loop and by Disconnect;
        /// clearing it makes a running loop stop at its next condition check.
        /// </summary>
        private bool connecting = false;
        private readonly object connectingLock = new object();
        /// <summary>
        /// Counts AutoReconnect retries since the last Connect, which resets it to zero.
        /// </summary>
        private int autoReconnectCounter;
        #endregion

        public event EventHandler ConnectionChanged;
        public event EventHandler AuthorizationFailed;
        public ChatUserHandler ChatUserHandler { get; private set; }

        public int ConnectionGroup
        {
            get
            {
                // Returns -1 unconditionally.
                return -1;
            }
        }
        public bool LoggedIn
        {
            get { return ChatUserHandler != null; }
        }

        public event EventHandler stateChanged;

        public bool Connected
        {
            get { return LoggedIn; }
        }

        #region public properties


        public string ConnectionDescription
        {
            get { return lang.ConnectionDescription; }
        }

        public string ConnectionStatus
        {
            get { return !LoggedIn ? lang.Disconnected : lang.Connected; }
        }

        /// <summary>
        /// Needs a non-empty host and a positive port; the credentials are not checked.
        /// </summary>
        public bool IsValid
        {
            get { return !String.IsNullOrEmpty(host) && port > 0; }
        }

        #endregion

        /// <summary>
        /// The loop stops once loginCounter reaches this value, so with 2 it makes at most two
        /// attempts; an authorization failure stops it after one.
        /// </summary>
        private int tryLoginMax = 2; //when attempting to log in. Should try to log in again after error
        /// <summary>
        /// Caps how many login loops AutoReconnect queues between calls to Connect.
        /// </summary>
        private int autoReconnectMax = 5;

        public ChatUserProxy(string host, int port, ILanguage lang, string username, string password, string resource)
        {
            this.host = host;
            this.port = port;
            this.lang = lang;
            this.username = username;
            this.password = password;
            this.resource = resource;
        }

        /// <summary>
        /// Handles the connection's Closed event. stateChanged fires before the fields are cleared,
        /// so its handlers still see LoggedIn as true. ConnectionChanged fires after, and its
        /// handlers see false.
        /// </summary>
        private void OnConnectionClosed(object sender, EventArgs e)
        {
            _logger.Warn("Connection to XMPP server closed");
            Util.FireEventSafe(stateChanged, this, EventArgs.Empty);
            connection = null;
            ChatUserHandler = null;
            if(ConnectionChanged != null)
                ConnectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stores the new credentials and returns at once; the login runs on a thread-pool thread,
        /// so its outcome is reported only through the events.
        /// </summary>
        public void Login(string username, string password, string resource)
        {
            _logger.Trace("Login username = " + username + ", resource = " + resource);
            this.username = username;
            this.password = password;
            this.resource = resource;
            ThreadPool.QueueUserWorkItem(o => Login());
        }

        /// <summary>
        /// Tries to login for current username and password to XMPP chat server. 
        /// </summary>
        private void Login()
        {
            // The check and set run under a lock, so only one thread can start connecting.
            lock (connectingLock)
            {
                if (connecting)
                {
                    _logger.Info("Login. Already connecting");
                    return;
                }
                connecting = true;
            }
            // Marks that a session is wanted, so AutoReconnect will retry even if every attempt
            // here fails.
            shouldBeLoggedIn = true;
            var loginCounter = 0;
            while (!Connected && connecting)
            {
                _logger.Info(String.Format("Login. loginCounter = {0}", loginCounter));
                try{
                    // Closes any previous connection first and ignores its errors, so each attempt
                    // starts from a fresh handler.
                    if(connection != null)
                        connection.Close();
                }catch{  }
                // 4000 ms plus 0–999 ms from a generator seeded with the username hash, so a given
                // username always gets the same offset. The doubling in finally is lost, because
                // this line recomputes the value on each pass, so every pause lasts 4–5 seconds.
                int sleep = 4000 + new Random(username.GetHashCode()).Next(1000);
                try
                {
                    ChatUserHandler = null;
                    connection = new ChatConnectionHandler(host, port);
                    connection.Connect();
                    _logger.Info("Login. connected");
                    ChatUserHandler = connection.CreateChatUserHandler(username, password, resource);
                    ChatUserHandler.Login();
                    _logger.Info("Login. ChatUserHandler logged in");
                    // LoggedOut is subscribed only after Login has returned without throwing.
                    ChatUserHandler.LoggedOut += OnLoggedOut;
                    if (ChatUserHandler != null)
                    {
                        // Success path: subscribes to close notifications, raises both change
                        // events and leaves the loop.
                        connection.Closed += OnConnectionClosed;
                        Util.FireEventSafe(ConnectionChanged, this, EventArgs.Empty);
                        Util.FireEventSafe(stateChanged, this, EventArgs.Empty);
                        connecting = false;
                        break;
                    }
                    // Counts a failed attempt; passes below tryLoginMax log and retry, and the
                    // pass that reaches it ends the loop.
                    loginCounter = loginCounter + 1;
                    if (loginCounter < tryLoginMax) 
                        _logger.Warn("Login. Could not connect to chat server");
                    else if (loginCounter == tryLoginMax)
                    {
                        _logger.Warn(String.Format("Login. Connection to chat server attempted more than {0} times, giving up!", tryLoginMax));
                        connecting = false;
                        break;
                    }
                }
                catch (ChatException ex)
                {
                    ChatUserHandler = null;
                    // Bad credentials raise AuthorizationFailed and end the loop without another
                    // attempt.
                    if (ex.Error == ChatError.Authorization)
                    {
                        _logger.Error(ex, "Login. Could not connect to chat server, credentials not valid. ChatException: " + ex.Message);
                        OnAuthorizationFailed();
                        connecting = false;
                        break;
                    }
                    loginCounter = loginCounter + 1;
                    if (loginCounter < tryLoginMax)
                        _logger.Error("Login. Could not connect to chat server. ChatException: ", ex);
                    else if (loginCounter == tryLoginMax)
                    {
                        _logger.Error(ex, String.Format("Login. Connection to chat server attempted more than {0} times, giving up! ChatException: {1}", tryLoginMax, ex.Message));
                        connecting = false;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure counts toward tryLoginMax in the same way as a
                    // ChatException.
                    ChatUserHandler = null;
                    loginCounter = loginCounter + 1;
                    if (loginCounter < tryLoginMax)
                        _logger.Error(ex, "Login. Could not connect to chat server. Exception: " + ex.Message);
                    else if (loginCounter == tryLoginMax)
                    {
                        _logger.Error(ex, String.Format("Login. Connection to chat server attempted more than {0} times, giving up!. Exception: {1}", tryLoginMax, ex.Message));
                        connecting = false;
                        break;
                    }
                }
                finally
                {
                    // Runs after every pass, including the successful one and each one that
                    // breaks, so Login returns only after a 4–5 second pause.
                    System.Threading.Thread.Sleep(sleep);
                    sleep = sleep * 2;
                }
            }
            // Also clears the flag when the loop ends through its condition rather than a break.
            connecting = false;
        }

        /// <summary>
        /// stateChanged always fires. ConnectionChanged fires only if a handler is still held,
        /// meaning a close or disconnect has not already cleared it and reported the change; then
        /// the handler is dropped.
        /// </summary>
        private void OnLoggedOut(object sender, EventArgs e)
        {
            _logger.Info("OnLoggedOut called");
            Util.FireEventSafe(stateChanged, this, EventArgs.Empty);
            if (ChatUserHandler != null) //if chat user handler still login, should trigger "ConnectionChanged" event
                Util.FireEventSafe(ConnectionChanged, this, EventArgs.Empty);
            ChatUserHandler = null;
        }

        public void Connect()
        {
            _logger.Info("Connect");
            // Restores the full AutoReconnect budget before logging in with the stored
            // credentials.
            autoReconnectCounter = 0;
            Login(username, password, resource);
        }

        public void Disconnect()
        {
            _logger.Info("Disconnect");
            // Logout errors, including a missing handler, are ignored so the flags are still
            // cleared and the connection still closed.
            try 
            {
                ChatUserHandler.Logout();
            }
            catch { }
            try
            {
                // With these cleared, AutoReconnect stops retrying and a running login loop exits
                // at its next check, after its current pause.
                shouldBeLoggedIn = false;
                connecting = false;
                ThreadPool.QueueUserWorkItem(o => CloseConnection());
            }
            catch (Exception e)
            {
                _logger.Error(e, "Exception caught disconnecting from xmpp chat server");
            }
        }

        /// <summary>
        /// Drops the handler; the connection field itself is cleared only by OnConnectionClosed.
        /// </summary>
        private void CloseConnection()
        {
            _logger.Info("CloseConnection");
            if (connection != null)
                connection.Close();
            ChatUserHandler = null;
        }

        /// <summary>
        /// Empty: calling it performs no check.
        /// </summary>
        public void CheckConnection()
        { }

        /// <summary>
        /// Queues one more login loop when a session is wanted, none is held and fewer than
        /// autoReconnectMax retries were made; with 5, the fifth retry logs the give-up warning,
        /// and later calls queue nothing until Connect resets the counter. The queued loop returns
        /// at once if another is already connecting.
        /// </summary>
        public bool AutoReconnect()
        {
            _logger.Info(String.Format("AutoReconnect. shouldBeLoggedIn = {0}, Connected = {1}, autoReconnectCounter = {2}", shouldBeLoggedIn, Connected, autoReconnectCounter));
            if (shouldBeLoggedIn && !Connected && autoReconnectCounter < autoReconnectMax)
            {
                ++autoReconnectCounter;
                ThreadPool.QueueUserWorkItem(o =>
                {
                    Login();
                });
                if (autoReconnectCounter >= autoReconnectMax)
                {
                    _logger.Warn(String.Format("AutoReconnect. autoReconnectCounter = {0}. Giving up!", autoReconnectCounter));
                }
            }
            return shouldBeLoggedIn;
        }

        protected virtual void OnAuthorizationFailed()
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot leave it null.
            EventHandler handler = AuthorizationFailed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
