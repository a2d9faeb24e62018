// Stand-in for the OCS 2007 Unified Communications Client API (native UccApi.dll with its interop
// assembly Microsoft.Office.Interop.UccApi): the types and members that 058 EvnoVo calls. It
// answers as a machine that reaches no Office Communications Server: the platform starts, URIs
// parse, and enabling an endpoint completes with the transport's connection failure
// (UCC_E_SIP_TCP_FAIL, or UCC_E_SIP_TLS_FAIL for TLS). Because no endpoint is ever enabled, no
// presentity, contact, group or category exists, so their interfaces have no implementation here.
// Events go through COM-style connection points, the way EvnoVo advises them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Microsoft.Office.Interop.UccApi
{
    public enum UCC_URI_SCHEME { UCC_URI_SCHEME_UNKNOWN, UCC_URI_SCHEME_SIP, UCC_URI_SCHEME_TEL }
    public enum UCC_TRANSPORT_MODE { UCC_TRANSPORT_AUTO, UCC_TRANSPORT_UDP, UCC_TRANSPORT_TCP, UCC_TRANSPORT_TLS }
    public enum UCC_GROUP_TYPE { UCC_USER_DEFINED_GROUP, UCC_DISTRIBUTION_GROUP }
    public enum UCC_ENDPOINT_TYPE { UCCET_PRINCIPAL_SERVER_BASED }
    [Flags] public enum UCC_AUTHENTICATION_MODES { UCCAM_NTLM = 4, UCCAM_KERBEROS = 8 }
    public enum UCC_CATEGORY_INSTANCE_EXPIRE_TYPE { UCCCIET_STATIC, UCCCIET_USER, UCCCIET_ENDPOINT }
    public enum UCC_PRESENCE_STATE_TYPE
    {
        PST_AGGREGATE_USER_STATE, PST_AGGREGATE_MACHINE_STATE, PST_AGGREGATE_ENDPOINT_STATE, PST_PHONE,
        PST_CATEGORY_INSTANCE, PST_ACTIVITY, PST_MANUAL_USER_STATE, PST_MACHINE_STATE
    }
    public enum UCC_CONTACT_CARD_PHONE_TYPE
    {
        UCC_CONTACT_CARD_PHONE_TYPE_UNKNOWN, UCC_CONTACT_CARD_PHONE_TYPE_WORK, UCC_CONTACT_CARD_PHONE_TYPE_HOME,
        UCC_CONTACT_CARD_PHONE_TYPE_MOBILE, UCC_CONTACT_CARD_PHONE_TYPE_FAX, UCC_CONTACT_CARD_PHONE_TYPE_OTHER
    }

    public class UccContext { }
    public class UccOperationContext { }

    public interface IUccCollection : IEnumerable
    {
        int Count { get; }
        object this[int index] { get; }
    }
    public interface IUccDataCollection : IEnumerable { }

    public interface IUccUri
    {
        string Value { get; }
        string AddressOfRecord { get; }
        string User { get; }
        string Host { get; }
        UCC_URI_SCHEME Scheme { get; }
        UCC_TRANSPORT_MODE Transport { get; }
    }
    public interface UccUri : IUccUri { }

    public interface IUccPresentity
    {
        bool IsSelf { get; }
        UccUri Uri { get; }
    }
    public interface UccPresentity : IUccPresentity { }

    public interface IUccContact
    {
        UccUri Uri { get; }
        IUccCollection Groups { get; }
    }
    public interface UccContact : IUccContact { }

    public interface IUccGroup
    {
        string Name { get; set; }
        string PrivateId { get; set; }
        UCC_GROUP_TYPE GroupType { get; }
        IUccCollection Contacts { get; }
    }
    public interface UccGroup : IUccGroup { }

    public interface IUccCategoryContext
    {
        string Name { get; }
        UccPresentity Presentity { get; }
    }
    public interface IUccCategoryInstance
    {
        IUccCategoryContext CategoryContext { get; }
        UccPresentity Presentity { get; }
        string Value { get; }
        IUccCategoryInstance CreatePublishableCategoryInstance();
    }

    public interface UccCategoryInstanceEvent { IUccCategoryInstance CategoryInstance { get; } }
    public interface UccCategoryContextEvent { IUccCategoryContext CategoryContext { get; } }
    public interface UccGroupMembershipEvent { }
    public interface UccContactCollectionEvent { }

    public interface UccLocaleString
    {
        string String { get; }
        int Lcid { get; }
    }
    public interface IUccPresenceActivity
    {
        IUccCollection CustomStrings { get; }
        void GetAvailabilityRange(out int minAvailability, out int maxAvailability);
        void AddCustomString(string value, int lcid);
    }
    public interface IUccPresenceStateInstance
    {
        bool IsManual { get; set; }
        UCC_PRESENCE_STATE_TYPE Type { get; set; }
        int Availability { get; set; }
        IUccCollection Activities { get; }
        IUccPresenceActivity CreateActivity(string token, int minAvailability, int maxAvailability);
    }
    public interface IUccPresenceNoteData { object Content { get; } }
    public interface IUccPresenceNoteInstance
    {
        IUccCollection Notes { get; }
        void AddNote(string text, int lcid);
    }
    public interface IUccPresenceContactCardIdentity { string DisplayName { get; } }
    public interface IUccPresenceContactCardPhone
    {
        string Url { get; }
        UCC_CONTACT_CARD_PHONE_TYPE Type { get; }
    }
    public interface IUccPresenceContactCardInstance
    {
        IUccPresenceContactCardIdentity Identity { get; }
        IUccCollection Phones { get; }
    }
    public interface IUccPresenceDeviceInstance { IUccDataCollection CapabilitiesCollection { get; } }
    public interface IUccPresenceServicesInstance { IUccCollection ServiceElements { get; } }
    public interface UccPresenceServiceElement { IUccDataCollection CapabilitiesCollection { get; } }
    public interface IUccProvisioningPolicyInstance { }

    public interface _IUccCategoryContextEvents
    {
        void OnCategoryInstanceAdded(IUccCategoryContext pCategory, UccCategoryInstanceEvent pEventData);
        void OnCategoryInstanceRemoved(IUccCategoryContext pCategory, UccCategoryInstanceEvent pEventData);
    }
    public interface _IUccPresentityEvents
    {
        void OnCategoryContextAdded(UccPresentity pPresentity, UccCategoryContextEvent pCategoryCtxt);
        void OnCategoryContextRemoved(UccPresentity pPresentity, UccCategoryContextEvent pCategoryCtxt);
    }
    public interface _IUccCategoryInstanceEvents
    {
        void OnCategoryInstanceValueModified(IUccCategoryInstance pEventSource, object pEventData);
    }
    public interface _IUccContactEvents
    {
        void OnAddedToGroup(UccContact pEventSource, UccGroupMembershipEvent pEventData);
        void OnContactExtensionChanged(UccContact pEventSource, object pEventData);
        void OnExternalUriChanged(UccContact pEventSource, object pEventData);
        void OnNameChanged(UccContact pEventSource, object pEventData);
        void OnRemovedFromGroup(UccContact pEventSource, UccGroupMembershipEvent pEventData);
    }
    public interface _IUccGroupEvents
    {
        void OnExternalUriChanged(UccGroup pEventSource, object pEventData);
        void OnGroupExtensionChanged(UccGroup pEventSource, object pEventData);
        void OnContactAdded(UccGroup pEventSource, UccContactCollectionEvent pEventData);
        void OnContactRemoved(UccGroup pEventSource, UccContactCollectionEvent pEventData);
        void OnNameChanged(UccGroup pEventSource, object pEventData);
    }

    public interface IUccOperationProgressEvent
    {
        bool IsComplete { get; }
        int StatusCode { get; }
    }
    public interface IUccEndpoint
    {
        UccUri Uri { get; }
        void Enable(UccOperationContext pOperationContext);
        void Disable(UccOperationContext pOperationContext);
    }
    public interface UccEndpoint : IUccEndpoint { }
    public interface _IUccEndpointEvents
    {
        void OnEnable(IUccEndpoint pEventSource, IUccOperationProgressEvent pEventData);
        void OnDisable(IUccEndpoint pEventSource, IUccOperationProgressEvent pEventData);
    }

    public interface UccCredential { }
    public interface IUccCredentialCache
    {
        UccCredential DefaultCredential { get; }
        UccCredential CreateCredential(string userName, string password, string domain);
        void SetCredential(string realm, UccCredential credential);
    }
    public interface UccSignalingServer { }
    public interface IUccServerSignalingSettings
    {
        IUccCredentialCache CredentialCache { get; }
        int AllowedAuthenticationModes { get; set; }
        UccSignalingServer Server { get; set; }
        UccSignalingServer CreateSignalingServer(string address, UCC_TRANSPORT_MODE transport);
    }

    public interface UccSubscription
    {
        UccPresentity CreatePresentity(UccUri uri, UccContext context);
        void AddPresentity(UccPresentity presentity);
        void RemovePresentity(UccPresentity presentity);
        void AddCategoryName(string categoryName);
        void Subscribe(UccOperationContext pOperationContext);
        void Unsubscribe(UccOperationContext pOperationContext);
    }
    public interface IUccSubscriptionManager { UccSubscription CreateSubscription(UccContext context); }
    public interface IUccContactManager { UccContact CreateContact(UccUri uri, UccContext context); }
    public interface UccPublication
    {
        void AddPublishableCategoryInstance(IUccCategoryInstance instance);
        void RemovePublishableCategoryInstance(IUccCategoryInstance instance);
        void Publish(UccOperationContext pOperationContext);
    }
    public interface IUccPublicationManager
    {
        IUccCategoryInstance CreatePublishableCategoryInstance(string categoryName, int containerId, int instanceId, UCC_CATEGORY_INSTANCE_EXPIRE_TYPE expireType, int expireTime);
        UccPublication CreatePublication();
    }

    /// <summary>The client platform: makes endpoints for SIP URIs.</summary>
    public class UccPlatform
    {
        private bool initialized;

        public void Initialize(string applicationName, UccContext context)
        {
            if (initialized) throw new COMException("The platform is already initialized.", unchecked((int)0x80EE0026));
            initialized = true;
        }

        public UccEndpoint CreateEndpoint(UCC_ENDPOINT_TYPE type, UccUri uri, string endpointId, UccContext context)
        {
            if (!initialized) throw new COMException("The platform is not initialized.", unchecked((int)0x80EE0024));
            return new Endpoint(uri);
        }

        public void Shutdown(UccOperationContext context)
        {
            initialized = false;
        }
    }

    /// <summary>Parses "sip:user@host;transport=tls" and "tel:" URIs.</summary>
    public class UccUriManager
    {
        public UccUri ParseUri(string uri)
        {
            int colon = uri == null ? -1 : uri.IndexOf(':');
            string scheme = colon > 0 ? uri.Substring(0, colon).ToLowerInvariant() : "";
            if (scheme != "sip" && scheme != "tel")
                throw new COMException("The SIP URL is not valid.", unchecked((int)0x80EE0012));
            return new Uri(uri, scheme == "sip" ? UCC_URI_SCHEME.UCC_URI_SCHEME_SIP : UCC_URI_SCHEME.UCC_URI_SCHEME_TEL, uri.Substring(colon + 1));
        }

        private class Uri : UccUri
        {
            public Uri(string value, UCC_URI_SCHEME scheme, string rest)
            {
                Value = value;
                Scheme = scheme;
                string[] parts = rest.Split(';');
                AddressOfRecord = value.Substring(0, value.Length - rest.Length) + parts[0];
                int at = parts[0].IndexOf('@');
                User = at >= 0 ? parts[0].Substring(0, at) : parts[0];
                Host = at >= 0 ? parts[0].Substring(at + 1) : "";
                Transport = UCC_TRANSPORT_MODE.UCC_TRANSPORT_AUTO;
                foreach (string parameter in parts)
                    if (parameter.StartsWith("transport=", StringComparison.OrdinalIgnoreCase)
                        && Enum.TryParse("UCC_TRANSPORT_" + parameter.Substring(10).ToUpperInvariant(), out UCC_TRANSPORT_MODE transport))
                        Transport = transport;
            }

            public string Value { get; }
            public string AddressOfRecord { get; }
            public string User { get; }
            public string Host { get; }
            public UCC_URI_SCHEME Scheme { get; }
            public UCC_TRANSPORT_MODE Transport { get; }
        }
    }

    /// <summary>A principal endpoint. With no server to reach, Enable completes with the
    /// transport's connection failure and Disable completes at once.</summary>
    internal class Endpoint : EventSource, UccEndpoint, IUccServerSignalingSettings
    {
        private const int UCC_E_SIP_TCP_FAIL = unchecked((int)0x80EE0067);
        private const int UCC_E_SIP_TLS_FAIL = unchecked((int)0x80EE0069);

        public Endpoint(UccUri uri) { Uri = uri; }

        public UccUri Uri { get; }
        public IUccCredentialCache CredentialCache { get; } = new CredentialCacheImpl();
        public int AllowedAuthenticationModes { get; set; }
        public UccSignalingServer Server { get; set; }

        public UccSignalingServer CreateSignalingServer(string address, UCC_TRANSPORT_MODE transport)
        {
            return new SignalingServer { Address = address, Transport = transport };
        }

        public void Enable(UccOperationContext pOperationContext)
        {
            var server = Server as SignalingServer;
            int status = server != null && server.Transport == UCC_TRANSPORT_MODE.UCC_TRANSPORT_TLS ? UCC_E_SIP_TLS_FAIL : UCC_E_SIP_TCP_FAIL;
            Complete<_IUccEndpointEvents>(sink => sink.OnEnable(this, new Progress(status)));
        }

        public void Disable(UccOperationContext pOperationContext)
        {
            Complete<_IUccEndpointEvents>(sink => sink.OnDisable(this, new Progress(0)));
        }

        private class SignalingServer : UccSignalingServer
        {
            public string Address;
            public UCC_TRANSPORT_MODE Transport;
        }

        private class Credential : UccCredential { }

        private class CredentialCacheImpl : IUccCredentialCache
        {
            private readonly Dictionary<string, UccCredential> credentials = new Dictionary<string, UccCredential>();
            public UccCredential DefaultCredential { get; } = new Credential();
            /// <summary>
            /// The user name, password and domain are ignored, so each credential is an empty
            /// object. Credentials stored by SetCredential are never read. A real credential cache
            /// holds the given account for authentication.
            /// </summary>
            public UccCredential CreateCredential(string userName, string password, string domain) { return new Credential(); }
            public void SetCredential(string realm, UccCredential credential) { credentials[realm] = credential; }
        }

        private class Progress : IUccOperationProgressEvent
        {
            public Progress(int status) { StatusCode = status; }
            public bool IsComplete { get { return true; } }
            public int StatusCode { get; }
        }
    }

    /// <summary>Connection points for the event interfaces a source raises; an operation's
    /// completion is raised on a pool thread, after the call that started it has returned.</summary>
    internal abstract class EventSource : IConnectionPointContainer
    {
        private readonly Dictionary<Guid, Point> points = new Dictionary<Guid, Point>();

        /// <summary>
        /// A connection point is created for any interface ID that is asked for, so this lookup
        /// never fails. A COM container answers an interface it does not source with
        /// CONNECT_E_NOCONNECTION.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            lock (points)
            {
                if (!points.TryGetValue(riid, out Point point))
                    points[riid] = point = new Point(this, riid);
                ppCP = point;
            }
        }

        /// <summary>
        /// This stub throws here, while a COM connection point container returns an enumerator over
        /// its points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }

        protected void Complete<T>(Action<T> raise)
        {
            Guid iid = typeof(T).GUID;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                List<object> sinks;
                lock (points)
                    sinks = points.TryGetValue(iid, out Point point) ? new List<object>(point.Sinks.Values) : new List<object>();
                foreach (T sink in sinks)
                    raise(sink);
            });
        }

        private class Point : IConnectionPoint
        {
            private readonly EventSource container;
            private readonly Guid iid;
            private int nextCookie;
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();

            public Point(EventSource container, Guid iid) { this.container = container; this.iid = iid; }

            /// <summary>
            /// Any object is stored as a sink without checking that it implements the point's
            /// interface. A COM connection point queries the sink for that interface and refuses
            /// the advise with CONNECT_E_CANNOTCONNECT. Here a wrong sink only fails later, when
            /// Complete casts it to the event interface.
            /// </summary>
            public void Advise(object pUnkSink, out int pdwCookie)
            {
                lock (container.points) Sinks[pdwCookie = ++nextCookie] = pUnkSink;
            }

            public void Unadvise(int dwCookie)
            {
                lock (container.points)
                    if (!Sinks.Remove(dwCookie)) throw new COMException("Not connected.", unchecked((int)0x80040200));
            }

            public void GetConnectionInterface(out Guid pIID) { pIID = iid; }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = container; }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }
    }
}
