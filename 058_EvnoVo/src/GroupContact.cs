/*
 * Holds one contact of a group as read-only values. The URI, user name and host are kept exactly
 * as given. The UCC API scheme and transport enums are converted once, in the constructor, to this
 * library's UriScheme and TransportType. Every getter and ToString therefore work only with the
 * library's own types.
 */
using System;
using Microsoft.Office.Interop.UccApi;

/// <summary>
/// Class for contact in Group
/// </summary>
namespace EvnoVo
{
    class GroupContact
    {
        private string sipUri;
        private string username;
        private string host;
        private UriScheme scheme;
        private TransportType transport;

        public GroupContact(string sipUri, string username, string host, UCC_URI_SCHEME scheme, UCC_TRANSPORT_MODE transport)
        {
            this.sipUri = sipUri;
            this.username = username;
            this.host = host;
            // Converting here keeps UccApi enum types out of the public properties.
            this.scheme = Helper.uccSchemeToUriScheme(scheme);
            this.transport = Helper.uccTransportToTransportType(transport);
        }

        public string SipUri
        {
            get
            {
                return sipUri;
            }
        }

        public string Username
        {
            get
            {
                return username;
            }
        }

        public string Host
        {
            get
            {
                return host;
            }
        }

        public UriScheme Scheme
        {
            get
            {
                return scheme;
            }
        }

        public TransportType Transport
        {
            get
            {
                return transport;
            }
        }

        public override string ToString()
        {
            // Produces the URI followed by scheme and transport in parentheses, joined by a
            // hyphen, each rendered through Helper.
            return String.Format("{0} ({1}-{2})", sipUri, Helper.SchemeToString(scheme), Helper.TransportToString(transport));
        }
    }
}
