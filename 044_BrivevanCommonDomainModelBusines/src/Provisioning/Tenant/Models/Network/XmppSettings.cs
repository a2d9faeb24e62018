using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Container for the XMPP-related settings. Each section is omitted when null. Inside a
    /// section, members use plain [DataMember], so null values are still written.
    /// </summary>
    [DataContract]
    public class XMPPSettings
    {
        /// <summary>
        /// Chat server connection settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public XmppServerSettings ServerSettings { get; set; }

        /// <summary>
        /// User proxy listener and logging settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public XmppUserProxy UserProxy { get; set; }

        /// <summary>
        /// Queue handler listener and logging settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public XmppQueueHandler QueueHandler { get; set; }

        /// <summary>
        /// Presence synchronization settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public XmppPresenceSubscriptions PresenceSubscriptions { get; set; }

        /// <summary>
        /// On or off switch for the chat relay.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public XmppChatRelay ChatRelay { get; set; }
    }

    /// <summary>
    /// XMPP chat server endpoint. Port is nullable, and this type does not substitute a value when
    /// it is null.
    /// </summary>
    [DataContract]
    public class XmppServerSettings
    {
        /// <summary>
        /// Host name (alternatively IP address) of the XMPP chat server.
        /// </summary>
        [DataMember]
        public string Host { get; set; }

        /// <summary>
        /// Port of the TCP connection on the XMPP chat server for Brivevan's use (by default, this is 5222).
        /// </summary>
        [DataMember]
        public int? Port { get; set; }

        /// <summary>
        /// It is always necessary to use a TSL connection setting AS REQUIRED.
        /// Secures the communication between the chat server and the client.
        /// </summary>
        [DataMember]
        public XmppTlsType? TLS { get; set; }

        /// <summary>
        /// The domain name of the chat server.
        /// If a user name is typed an at sign and the service domain name (ii.e @test.net) will be appended to the users agent id when the user proxy is logging in. If your users names allready contain the service domain then leave this field blank. If the username is an email address it is started to include a users resource to conform to RFC 3920
        /// </summary>
        [DataMember]
        public string ServiceDomain { get; set; }
    }

    /// <summary>
    /// User proxy listener. Its logging members mirror those of XmppQueueHandler but are configured
    /// separately.
    /// </summary>
    [DataContract]
    public class XmppUserProxy
    {
        /// <summary>
        /// Host name (e.g. server name) or IP address of user proxy host
        /// </summary>
        [DataMember]
        public string Host { get; set; }

        /// <summary>
        /// Port of the PHP server listening TCP connection on the user proxy(usually 90). Has to be within the range in configuration.
        /// </summary>
        [DataMember]
        public int? Port { get; set; }

        /// <summary>
        /// How many log files should be written by the service within the expire period.
        /// </summary>
        [DataMember]
        public int? LogFileCount { get; set; }

        /// <summary>
        /// How large each log file should be until a new file is opened.
        /// </summary>
        [DataMember]
        public int? LogFileSizeInMegabytes { get; set; }
    }

    /// <summary>
    /// Queue handler listener. Its shape matches XmppUserProxy, but the two are configured
    /// independently.
    /// </summary>
    [DataContract]
    public class XmppQueueHandler
    {
        /// <summary>
        /// Defines the ip-address of the local ethernet adapter which will be used. Only necessary if the computer has multiple ethernet adapters. Usually remains blank.
        /// </summary>
        [DataMember]
        public string Host { get; set; }

        /// <summary>
        /// Port of the PHP server listening TCP connection on the user proxy (usually 60). Has to be within the range in configuration.
        /// </summary>
        [DataMember]
        public int? Port { get; set; }

        /// <summary>
        /// How many log files should be written by the service within the expire period
        /// </summary>
        [DataMember]
        public int? LogFileCount { get; set; }

        /// <summary>
        /// How large each log file should be until a new file is opened.
        /// </summary>
        [DataMember]
        public int? LogFileSizeInMegabytes { get; set; }
    }

    /// <summary>
    /// Presence subscription settings. WhiteListedGroups holds regex patterns as raw strings, and
    /// they are not compiled or checked here, so an invalid pattern shows up only when it is used.
    /// </summary>
    [DataContract]
    public class XmppPresenceSubscriptions
    {
        /// <summary>
        /// Turns on/off connection and synchronization of user presence with third party XMPP chat servers (such as Microsoft Skype for Business).
        /// </summary>
        [DataMember]
        public bool? IsActivated { get; set; }

        /// <summary>
        /// The name portion of the XMPP address of the presence subscriptions user proxy. Usually “atomic”.
        ///Make sure the resource of this string is set to ”Server”
        /// </summary>
        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// The password portion of the XMPP address of the presence subscriptions user proxy
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// Determines which format to use when sending and receiving XMPP messages. Currently, Microsoft Skype for Business server has limited supported for XEP0106 escaping standard.
        /// </summary>
        [DataMember]
        public XmppUserMappingType? UserMapping { get; set; }

        /// <summary>
        /// List of all the boundaries which groups need to be in order to add/remove users from the lists. UNIX regex style matching.
        /// </summary>
        [DataMember]
        public List<string> WhiteListedGroups { get; set; }
    }

    /// <summary>
    /// Chat relay settings, currently a single switch.
    /// </summary>
    [DataContract]
    public class XmppChatRelay
    {
        /// <summary>
        /// Turn on/off the chat relay service, which is responsible for sorting messages to and from XMPP chat users. The chat relay is not the user proxied chat handler.
        /// </summary>
        [DataMember]
        public bool? IsActivated { get; set; }
    }
}
