/*
 * Uses a small connection state machine guarded by one lock. Login moves CLOSED to LOGGING_IN and
 * enables the endpoint. OnEnable then reaches LOGGED_IN after building the presence subscription,
 * or drops back to CLOSED through Reset. Close moves to CLOSING and disables the endpoint, and
 * OnDisable ends in Reset. Subscribe, Unsubscribe and both Publish calls check that state under
 * the same lock before touching the endpoint, so outside a completed sign-in they return
 * UCC_E_INVALID_OBJECT_STATE. Login, close and subscription notifications to OcsClient are raised
 * after the lock is released, while RaiseInternalError is called inside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.UccApi;

namespace EvnoVo
{
    /// <summary>
    /// The working part of OcsClient: signs one OCS endpoint in through the UCC API, keeps a
    /// presence subscription with a Contact per subscribed SIP URI, and publishes the own state and
    /// note. Calls return 0 or a UCC error code; sign-in and sign-out results arrive through the
    /// endpoint events and are passed on as the OcsClient events.
    /// </summary>
    internal class OcsClientIntern : _IUccEndpointEvents
    {
        /// <summary>
        /// The unchecked casts make both codes negative ints, so callers such as ClearSubscriptions
        /// can tell them apart from the 0 and 1 results.
        /// </summary>
        private const int UCC_E_NOT_EXIST = unchecked((int)0x80EE0058);
        private const int UCC_E_INVALID_OBJECT_STATE = unchecked((int)0x80EE0061);
        /// <summary>
        /// Container passed to every category instance built in Publish.
        /// </summary>
        private const int CONTAINER_ID = 2;

        private readonly OcsClient client;
        private readonly object sync = new object();
        private readonly UccUriManager uriManager = new UccUriManager();
        /// <summary>
        /// Keyed by the SIP URI as given to Subscribe and compared without regard to case, so
        /// "sip:A@x" and "sip:a@x" are one subscription.
        /// </summary>
        private readonly Dictionary<string, Contact> contacts = new Dictionary<string, Contact>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// The platform is created on the first Login and is not cleared by Reset, so later
        /// sign-ins reuse it. The endpoint and subscription exist only for one sign-in.
        /// </summary>
        private UccPlatform platform;
        private UccEndpoint endpoint;
        private UccSubscription subscription;

        public OcsClientIntern(OcsClient client)
        {
            this.client = client;
            ConnectionState = ConnectionState.CLOSED;
            // Empty strings rather than null until the first Login sets them.
            SipUri = ServerName = Username = Password = Domain = "";
        }

        public ConnectionState ConnectionState { get; private set; }
        public string SipUri { get; private set; }
        public string ServerName { get; private set; }
        public string Username { get; private set; }
        public string Password { get; private set; }
        public string Domain { get; private set; }
        /// <summary>
        /// Read on every PublishAvailability call to choose machine state or manual user state.
        /// </summary>
        public bool SetMachineState { get; set; }

        public bool CanSubscribe
        {
            // The subscription is set in OnEnable just before LOGGED_IN and cleared by Reset, so
            // this is true only between a successful enable and the next Reset.
            get { return ConnectionState == ConnectionState.LOGGED_IN && subscription != null; }
        }

        /// <summary>username is "domain\user" or "user".</summary>
        public int Login(string sipUri, string serverName, string username, string password, TransportType transport)
        {
            int slash = username.IndexOf('\\');
            string domain = slash < 0 ? "" : username.Substring(0, slash);
            string user = username.Substring(slash + 1);
            // The Username property keeps the full text as given and the Domain property stays
            // empty. The split domain goes only into the credential, which is set for the realm
            // "*".
            return Login(sipUri, serverName, transport, username, password, "",
                cache => cache.SetCredential("*", cache.CreateCredential(user, password, domain)));
        }

        public int Login(string sipUri, string serverName, TransportType transport)
        {
            // Integrated sign-in. No user or password is stored, Domain records the current
            // Windows domain, and the cache gets its default credential.
            return Login(sipUri, serverName, transport, "", "", Environment.UserDomainName,
                cache => cache.SetCredential("*", cache.DefaultCredential));
        }

        private int Login(string sipUri, string serverName, TransportType transport, string username, string password, string domain, Action<IUccCredentialCache> setCredential)
        {
            lock (sync)
            {
                // Only one sign-in at a time. LOGGING_IN, LOGGED_IN and CLOSING all refuse without
                // touching the stored settings.
                if (ConnectionState != ConnectionState.CLOSED)
                    return UCC_E_INVALID_OBJECT_STATE;
                // These are assigned before the try, so they keep the attempted values even when
                // the login fails.
                SipUri = sipUri;
                ServerName = serverName;
                Username = username;
                Password = password;
                Domain = domain;
                try
                {
                    if (platform == null)
                    {
                        platform = new UccPlatform();
                        platform.Initialize("EvnoVo", null);
                    }
                    endpoint = platform.CreateEndpoint(UCC_ENDPOINT_TYPE.UCCET_PRINCIPAL_SERVER_BASED, uriManager.ParseUri(sipUri), null, null);
                    IUccServerSignalingSettings settings = (IUccServerSignalingSettings)endpoint;
                    // The callback chosen by the public Login overload puts the credential in the
                    // cache before the endpoint is enabled.
                    setCredential(settings.CredentialCache);
                    settings.AllowedAuthenticationModes = (int)(UCC_AUTHENTICATION_MODES.UCCAM_KERBEROS | UCC_AUTHENTICATION_MODES.UCCAM_NTLM);
                    settings.Server = settings.CreateSignalingServer(serverName, ToUccTransport(transport));
                    // The event sink is attached before Enable, so OnEnable and OnDisable reach
                    // this object. Reset detaches it again.
                    Helper.Advise<_IUccEndpointEvents>(endpoint, this);
                    ConnectionState = ConnectionState.LOGGING_IN;
                    // A 0 return only means the enable was started; success or failure is reported
                    // later through OnEnable.
                    endpoint.Enable(null);
                    return 0;
                }
                catch (Exception ex)
                {
                    client.RaiseInternalError("Login => " + ex.Message);
                    // A failed start goes back to CLOSED so Login can be called again. The
                    // exception's HResult becomes the return code.
                    ConnectionState = ConnectionState.CLOSED;
                    endpoint = null;
                    return ex.HResult;
                }
            }
        }

        public int Close()
        {
            lock (sync)
            {
                // Nothing to disable when not signed in or already closing, and a repeated Close
                // still returns 0. While LOGGING_IN the endpoint exists, so Close proceeds.
                if (endpoint == null || ConnectionState == ConnectionState.CLOSED || ConnectionState == ConnectionState.CLOSING)
                    return 0;
                try
                {
                    // Endpoint and contacts are released only when OnDisable reports completion.
                    // If Disable throws, the state stays CLOSING and the HResult is returned.
                    ConnectionState = ConnectionState.CLOSING;
                    endpoint.Disable(null);
                    return 0;
                }
                catch (Exception ex)
                {
                    client.RaiseInternalError("Close => " + ex.Message);
                    return ex.HResult;
                }
            }
        }

        public void OnEnable(IUccEndpoint pEventSource, IUccOperationProgressEvent pEventData)
        {
            // Intermediate progress events are ignored; only the completed one decides the
            // outcome.
            if (!pEventData.IsComplete)
                return;
            bool loggedIn = false;
            lock (sync)
            {
                // A non-negative StatusCode counts as success, as with HRESULTs.
                if (pEventData.StatusCode >= 0)
                {
                    try
                    {
                        // The subscription starts with no presentities. Each Subscribe adds one
                        // and sends the subscription again.
                        subscription = ((IUccSubscriptionManager)endpoint).CreateSubscription(null);
                        subscription.AddCategoryName(CategoryNames.CONTACT_CARD);
                        subscription.AddCategoryName(CategoryNames.STATE);
                        subscription.AddCategoryName(CategoryNames.NOTE);
                        ConnectionState = ConnectionState.LOGGED_IN;
                        loggedIn = true;
                    }
                    catch (Exception ex)
                    {
                        client.RaiseInternalError("OnEnable => " + ex.Message);
                    }
                }
                // Server failure and failure to build the subscription both end here, leaving the
                // object CLOSED with no endpoint.
                if (!loggedIn)
                    Reset();
            }
            if (loggedIn)
            {
                client.RaiseLoggedIn();
            }
            else
            {
                // If the server succeeded but the subscription could not be built,
                // UCC_E_INVALID_OBJECT_STATE is reported instead. The code is looked up as eight
                // hex digits, so 0x80EE0061 as a negative int becomes "80EE0061".
                int code = pEventData.StatusCode >= 0 ? UCC_E_INVALID_OBJECT_STATE : pEventData.StatusCode;
                client.RaiseLogInFailed(code, ErrCodes.getErr(code.ToString("X8")).Description);
            }
        }

        public void OnDisable(IUccEndpoint pEventSource, IUccOperationProgressEvent pEventData)
        {
            if (!pEventData.IsComplete)
                return;
            // Success or failure of the disable both reset everything before RaiseClosed is
            // called.
            lock (sync)
                Reset();
            client.RaiseClosed();
        }

        /// <summary>Forgets the endpoint and its subscriptions; called under the lock.</summary>
        private void Reset()
        {
            // Unadvise needs the endpoint, so it runs before the endpoint is cleared. The platform
            // is kept for the next Login.
            if (endpoint != null)
                Helper.Unadvise<_IUccEndpointEvents>(endpoint, this);
            foreach (Contact contact in contacts.Values)
                contact.Unadvise();
            contacts.Clear();
            subscription = null;
            endpoint = null;
            ConnectionState = ConnectionState.CLOSED;
        }

        /// <summary>Returns 1 when the URI is subscribed already.</summary>
        public int Subscribe(string sipUri)
        {
            Contact contact;
            lock (sync)
            {
                if (!CanSubscribe)
                    return UCC_E_INVALID_OBJECT_STATE;
                // 1 is positive, so it differs from success (0) and from the negative error codes.
                if (contacts.ContainsKey(sipUri))
                    return 1;
                try
                {
                    UccUri uri = uriManager.ParseUri(sipUri);
                    UccPresentity presentity = subscription.CreatePresentity(uri, null);
                    contact = new Contact(((IUccContactManager)endpoint).CreateContact(uri, null), presentity, client);
                    contact.OnContactUpdated += client.RaiseStatusUpdate;
                    // The contact's handlers are attached before the presentity is added and the
                    // subscription is sent. The contact is stored only after all of these steps
                    // succeed.
                    contact.Advise();
                    subscription.AddPresentity(presentity);
                    subscription.Subscribe(null);
                    contacts[sipUri] = contact;
                }
                catch (Exception ex)
                {
                    client.RaiseInternalError("Subscribe(" + sipUri + ") => " + ex.Message);
                    return ex.HResult;
                }
            }
            // contact is assigned on every path that gets here, because every failure returns
            // inside the lock.
            client.RaiseSubscriptionAdded(sipUri, contact.IsGroupContact);
            return 0;
        }

        public int Unsubscribe(string sipUri)
        {
            Contact contact;
            lock (sync)
            {
                if (!CanSubscribe)
                    return UCC_E_INVALID_OBJECT_STATE;
                if (!contacts.TryGetValue(sipUri, out contact))
                    return UCC_E_NOT_EXIST;
                try
                {
                    // The subscription is sent again without the presentity. Only if that succeeds
                    // is the contact detached and forgotten; on failure it stays listed.
                    subscription.RemovePresentity(contact.Presentity);
                    subscription.Subscribe(null);
                }
                catch (Exception ex)
                {
                    client.RaiseInternalError("Unsubscribe(" + sipUri + ") => " + ex.Message);
                    return ex.HResult;
                }
                contact.Unadvise();
                contacts.Remove(sipUri);
            }
            client.RaiseSubscriptionRemoved(contact);
            return 0;
        }

        public List<Subscription> GetSubscriptions()
        {
            // Returns a snapshot list, so callers can iterate it without holding the lock.
            lock (sync)
                return contacts.Values.Select(c => c.ToSubscription()).ToList();
        }

        public int ClearSubscriptions()
        {
            List<string> uris;
            // Keys are copied under the lock, and each Unsubscribe takes the lock again, so other
            // calls may run between removals. If the state leaves LOGGED_IN partway through, the
            // remaining URIs each return UCC_E_INVALID_OBJECT_STATE.
            lock (sync)
                uris = contacts.Keys.ToList();
            int result = 0;
            foreach (string uri in uris)
            {
                int r = Unsubscribe(uri);
                // Keeps the first negative code and continues with the rest. For results 0, X, Y
                // with X and Y negative, the method returns X.
                if (r < 0 && result == 0)
                    result = r;
            }
            return result;
        }

        /// <summary>
        /// Publishes the state as a manual user state (as the machine state while SetMachineState
        /// is set), with the custom text and token as its activity; publish false withdraws it.
        /// </summary>
        public int PublishAvailability(ContactState state, string customString, string token, bool publish)
        {
            return Publish(CategoryNames.STATE, instance =>
            {
                IUccPresenceStateInstance stateInstance = (IUccPresenceStateInstance)instance;
                // With SetMachineState false the instance is a manual user state and IsManual is
                // true; with it true, a machine state with IsManual false.
                stateInstance.Type = SetMachineState ? UCC_PRESENCE_STATE_TYPE.PST_MACHINE_STATE : UCC_PRESENCE_STATE_TYPE.PST_MANUAL_USER_STATE;
                stateInstance.IsManual = !SetMachineState;
                stateInstance.Availability = Helper.ContactStateToUccInt(state);
                // An activity is added only when a custom text or token is present. Its
                // availability range comes from Helper for the same state.
                if (!string.IsNullOrEmpty(customString) || !string.IsNullOrEmpty(token))
                {
                    Helper.GetAvailabilityRange(state, out int min, out int max);
                    IUccPresenceActivity activity = stateInstance.CreateActivity(token, min, max);
                    if (!string.IsNullOrEmpty(customString))
                        activity.AddCustomString(customString, 1033);
                }
            }, publish);
        }

        /// <summary>Publishes the note; publish false withdraws it.</summary>
        public int PublishNote(string note, bool publish)
        {
            return Publish(CategoryNames.NOTE, instance =>
            {
                // An empty or null note still publishes a note instance, just with no text added.
                if (!string.IsNullOrEmpty(note))
                    ((IUccPresenceNoteInstance)instance).AddNote(note, 1033);
            }, publish);
        }

        private int Publish(string categoryName, Action<IUccCategoryInstance> fill, bool publish)
        {
            lock (sync)
            {
                // Publishing requires a completed sign-in; LOGGING_IN and CLOSING are refused too.
                if (ConnectionState != ConnectionState.LOGGED_IN)
                    return UCC_E_INVALID_OBJECT_STATE;
                try
                {
                    IUccPublicationManager manager = (IUccPublicationManager)endpoint;
                    // A new instance is created and filled on every call, including when
                    // withdrawing with publish false.
                    IUccCategoryInstance instance = manager.CreatePublishableCategoryInstance(categoryName, CONTAINER_ID, 0, UCC_CATEGORY_INSTANCE_EXPIRE_TYPE.UCCCIET_USER, 0);
                    fill(instance);
                    UccPublication publication = manager.CreatePublication();
                    if (publish)
                        publication.AddPublishableCategoryInstance(instance);
                    else
                        publication.RemovePublishableCategoryInstance(instance);
                    // 0 means the publication was sent; its outcome is not observed here.
                    publication.Publish(null);
                    return 0;
                }
                catch (Exception ex)
                {
                    client.RaiseInternalError("Publish(" + categoryName + ") => " + ex.Message);
                    return ex.HResult;
                }
            }
        }

        private static UCC_TRANSPORT_MODE ToUccTransport(TransportType transport)
        {
            switch (transport)
            {
                case TransportType.TLS: return UCC_TRANSPORT_MODE.UCC_TRANSPORT_TLS;
                case TransportType.UDP: return UCC_TRANSPORT_MODE.UCC_TRANSPORT_UDP;
                case TransportType.TCP: return UCC_TRANSPORT_MODE.UCC_TRANSPORT_TCP;
                // Any value other than the three listed maps to automatic transport selection.
                default: return UCC_TRANSPORT_MODE.UCC_TRANSPORT_AUTO;
            }
        }
    }
}
