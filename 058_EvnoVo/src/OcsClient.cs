using System;
using System.Collections.Generic;

namespace EvnoVo
{
    /* the purpose of this class is to offer a simple interface to
     * use the UCCAPI
     *
     * Required:
     * ::::::::::::::::::::::::::::::::::::::::::::::::::
     * OCS UCC API
     * ::::::::::::::::::::::::::::::::::::::::::::::::::
     */ 

    // public API
    /// <summary>
    /// OcsClient is the interface for talking to the OCS API
    /// </summary>
    public class OcsClient
    {
        #region Public Events and delegates

        public delegate void InternalErrorEventHandler(OcsClient sender, InternalErrorEventArgs e);
        public delegate void DebugEventHandler(OcsClient sender, DebugEventArgs e);
        public delegate void LoggedInEventHandler(OcsClient sender, EventArgs e);
        public delegate void LogInFailedEventHandler(OcsClient sender, LogInFailedEventArgs e);
        public delegate void ClosedEventHandler(OcsClient sender, EventArgs e);
        public delegate void SubscriptionAddedEventHandler(OcsClient sender, SubscriptionEventArgs e);
        public delegate void SubscriptionRemovedEventHandler(OcsClient sender, SubscriptionEventArgs e);
        public delegate void StatusUpdateEventHandler(OcsClient sender, SubscriptionEventArgs e);

        /// <summary>
        /// OnInternalError happens if we catch an error
        /// </summary>
        public event InternalErrorEventHandler OnInternalError;
        /// <summary>
        /// Each Raise method swallows any exception from the handlers, so a failing subscriber
        /// never propagates into the caller that raised the event. If one handler throws, the
        /// handlers after it in the invocation list are not run.
        /// </summary>
        internal void RaiseInternalError(string msg)
        {
            try
            {
                if (OnInternalError != null)
                    OnInternalError(this, new InternalErrorEventArgs(msg));
            }
            catch
            {
            }
        }// RaiseInternalError

        /// <summary>
        /// OnDebug shows some UCCAPI debug messages
        /// </summary>
        public event DebugEventHandler OnDebug;
        /// <summary>
        /// Like the other Raise methods, this takes no action when nobody is subscribed.
        /// </summary>
        internal void RaiseDebug(string msg)
        {
            try
            {
                if (OnDebug != null)
                    OnDebug(this, new DebugEventArgs(msg));
            }
            catch
            {
            }
        }// RaiseDebug

        /// <summary>
        /// OnLoggedIn means the login was successful
        /// </summary>
        public event LoggedInEventHandler OnLoggedIn;
        internal void RaiseLoggedIn()
        {
            try
            {
                if (OnLoggedIn != null)
                    OnLoggedIn(this, new EventArgs());
            }
            catch
            {
            }
        }// RaiseLoggedIn

        /// <summary>
        /// OnLogInFailed means an error happened during login
        /// </summary>
        public event LogInFailedEventHandler OnLogInFailed;
        internal void RaiseLogInFailed(int errorCode, string descr)
        {
            try
            {
                if (OnLogInFailed != null)
                    OnLogInFailed(this, new LogInFailedEventArgs(errorCode, descr));
            }
            catch
            {
            }
        }// RaiseLogInFailed

        /// <summary>
        /// OnClosed means the connection to the server was closed
        /// </summary>
        public event ClosedEventHandler OnClosed;
        internal void RaiseClosed()
        {
            try
            {
                if (OnClosed != null)
                    OnClosed(this, new EventArgs());
            }
            catch
            {
            }
        }// RaiseClosed

        /// <summary>
        /// OnSubscriptionAdded happens when a new subscription is added (to the contact group)
        /// </summary>
        public event SubscriptionAddedEventHandler OnSubscriptionAdded;
        /// <summary>
        /// This event is built from the raw uri and flag, while the removed and status events are
        /// built from a Contact via ToSubscription.
        /// </summary>
        internal void RaiseSubscriptionAdded(string sipUri, bool isPrivateContact)
        {
            try
            {
                if (OnSubscriptionAdded != null)
                    OnSubscriptionAdded(this, new SubscriptionEventArgs(sipUri, isPrivateContact));
            }
            catch
            {
            }
        }// RaiseSubscriptionAdded

        /// <summary>
        /// OnSubscriptionRemoved happens when a subscription is removed (from the contact group)
        /// </summary>
        public event SubscriptionRemovedEventHandler OnSubscriptionRemoved;
        /// <summary>
        /// Passing a null c throws inside the try block, and the exception is swallowed, so no
        /// event is raised.
        /// </summary>
        internal void RaiseSubscriptionRemoved(Contact c)
        {
            try
            {
                if (OnSubscriptionRemoved != null)
                    OnSubscriptionRemoved(this, new SubscriptionEventArgs(c.ToSubscription()));
            }
            catch
            {
            }
        }// RaiseSubscriptionRemoved

        /// <summary>
        /// OnStatusUpdate happens when a new status notification is retrieved from the server
        /// </summary>
        public event StatusUpdateEventHandler OnStatusUpdate;
        internal void RaiseStatusUpdate(Contact c)
        {
            try
            {
                if (OnStatusUpdate != null)
                    OnStatusUpdate(this, new SubscriptionEventArgs(c.ToSubscription()));
            }
            catch
            {
            }
        }// RaiseStatusUpdate

        #endregion

        #region Private Members

        /// <summary>
        /// All work is delegated to this instance; this class only adds debug output and the event
        /// plumbing.
        /// </summary>
        OcsClientIntern mObjClientIntern;

        #endregion

        #region Constructors
        
        /// <summary>
        /// constructs a new instance of OcsClient
        /// </summary>
        public OcsClient()
        {
            // The intern object receives this instance so it can raise the events declared above.
            mObjClientIntern = new OcsClientIntern(this);
        }
        
        #endregion

        #region Login/ Close

        /// <summary>
        /// performes a login with username and password
        /// </summary>
        /// <param name="sipUri">the sip uri e.g. some.body@corp.example</param>
        /// <param name="serverName">the server name e.g. my.server.example or an ip address</param>
        /// <param name="username">the username e.g. corp\some.body</param>
        /// <param name="password">the password</param>
        /// <param name="transport">tcp or tls</param>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int Login(string sipUri, string serverName, string username, string password, TransportType transport)
        {
            // Only the password length reaches the debug output, never the password itself. A null
            // password throws NullReferenceException here, before any login attempt.
            RaiseDebug(String.Format("Login by Password({0}, {1}, {2}, {3}, {4})",
                                    sipUri, serverName, username, "pwd (" + password.Length.ToString() + " chars)",
                                    Helper.TransportToString(transport)));
            // The return value is passed back unchanged: 0 means success and anything else is a
            // UCCAPI error code. OnLoggedIn and OnLogInFailed are raised separately from this
            // return value.
            return mObjClientIntern.Login(sipUri, serverName, username, password, transport);
        }// Login

        /// <summary>
        /// performes a login with Windows authentication
        /// </summary>
        /// <param name="sipUri">the sip uri e.g. some.body@corp.example</param>
        /// <param name="serverName">the server name e.g. my.server.example or an ip address</param>
        /// <param name="transport">tcp or tls</param>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int Login(string sipUri, string serverName, TransportType transport)
        {
            // Windows authentication takes no username or password, so Username and Password are
            // not set through this overload.
            RaiseDebug(String.Format("Login by WindowsAuth({0}, {1}, {2})",
                                    sipUri, serverName, Helper.TransportToString(transport)));
            return mObjClientIntern.Login(sipUri, serverName, transport);
        }// Login

        /// <summary>
        /// closes the connection
        /// </summary>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int Close()
        {
            return mObjClientIntern.Close();
        }// Close

        #endregion

        #region Properties

        /// <summary>
        /// ConnectionState
        /// </summary>
        public ConnectionState ConnectionState
        {
            get { return mObjClientIntern.ConnectionState; }
        }

        /// <summary>
        /// The sip uri from login
        /// </summary>
        public string SipUri
        {
            get { return mObjClientIntern.SipUri; }
        }

        /// <summary>
        /// The server name from login
        /// </summary>
        public string ServerName
        {
            get { return mObjClientIntern.ServerName; }
        }

        /// <summary>
        /// The username from login if logged in with user/password
        /// </summary>
        public string Username
        {
            get { return mObjClientIntern.Username; }
        }

        /// <summary>
        /// The password from login if logged in with user/password
        /// </summary>
        public string Password
        {
            get { return mObjClientIntern.Password; }
        }

        /// <summary>
        /// The domain if logged in with windows auth
        /// </summary>
        public string Domain
        {
            get { return mObjClientIntern.Domain; }
        }

        /// <summary>
        /// returns whether the client is able to subscribe to other contacts
        /// </summary>
        public bool CanSubscribe
        {
            get { return mObjClientIntern.CanSubscribe; }
        }

        /// <summary>
        /// if true the clients publishes the device event machine
        /// </summary>
        public bool SetMachineState
        {
            // Reading and writing both go straight through to the intern object; this class keeps
            // no copy of the value.
            get { return mObjClientIntern.SetMachineState; }
            set { mObjClientIntern.SetMachineState = value; }
        }

        #endregion

        #region Public Subscription methods

        /// <summary>
        /// subscribes to the presence of other contacts
        /// </summary>
        /// <param name="sipUri">the sip uri of the other contact</param>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int Subscribe(string sipUri)
        {
            return mObjClientIntern.Subscribe(sipUri);
        }// Subscribe

        /// <summary>
        /// unsubscribes from the presence of other contacts
        /// </summary>
        /// <param name="sipUri">the sip uri of the other contact</param>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int Unsubscribe(string sipUri)
        {
            return mObjClientIntern.Unsubscribe(sipUri);
        }// Unsubscribe

        /// <summary>
        /// returns a list of all subscriptions
        /// </summary>
        /// <returns>a list with type.EvnoVo.Subscription</returns>
        public List<Subscription> GetSubscriptions()
        {
            return mObjClientIntern.GetSubscriptions();
        }

        /// <summary>
        /// removes all subscriptions
        /// </summary>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int ClearSubscriptions()
        {
            return mObjClientIntern.ClearSubscriptions();
        }// ClearSubscriptions

        #endregion

        #region State and Note

        /// <summary>
        /// sets the custom state
        /// </summary>
        /// <param name="newState">the new ContactState</param>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int SetState(ContactState newState)
        {
            // An empty customString and token are passed through; all SetState overloads pass true
            // as the last argument.
            return mObjClientIntern.PublishAvailability(newState, "", "", true);
        }// SetState

        /// <summary>
        /// sets the custom state
        /// </summary>
        /// <param name="newState">the new ContactState</param>
        /// <param name="customString">a customString</param>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int SetState(ContactState newState, string customString)
        {
            // The token is passed as an empty string.
            return mObjClientIntern.PublishAvailability(newState, customString, "", true);
        }// SetState

        /// <summary>
        /// sets the custom state
        /// </summary>
        /// <param name="newState">the new ContactState</param>
        /// <param name="customString">a customString</param>
        /// <param name="token">an availability token</param>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int SetState(ContactState newState, string customString, string token)
        {
            return mObjClientIntern.PublishAvailability(newState, customString, token, true);
        }// SetState

        /// <summary>
        /// sets the note
        /// </summary>
        /// <param name="note">the note as plain text [classic presence interface ;-)]</param>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int SetNote(string note)
        {
            // The flag passed here is true. ResetNote passes false together with an empty note,
            // which is what separates a reset from setting an empty note.
            return mObjClientIntern.PublishNote(note, true);
        }// SetNote

        /// <summary>
        /// resets the note (empties it) and the token
        /// </summary>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int ResetNote()
        {
            // The empty note plus the false flag clears both the note and the token.
            return mObjClientIntern.PublishNote("", false);
        }// ResetNote

        /// <summary>
        /// resets the state and token
        /// </summary>
        /// <returns>a UCCAPI error code or 0 on success</returns>
        public int ResetState()
        {
            // UNKNOWN combined with false is the reset form; SetState(ContactState.UNKNOWN) passes
            // true instead and is not equivalent.
            return mObjClientIntern.PublishAvailability(ContactState.UNKNOWN, "", "", false);
        }// ResetState

        #endregion
    }
}
