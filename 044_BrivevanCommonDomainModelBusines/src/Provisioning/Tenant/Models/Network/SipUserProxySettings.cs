using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Root settings for the SIP user proxy. It holds the service-wide switches, the log rotation
    /// settings, and one SipUserProxy entry for each phone-system interface. LoggingFileCount and
    /// LoggingFileSizeInMb together bound the disk space used by logs. For example, 10 files of 5
    /// MB use at most about 50 MB before files are recycled. Zero or negative values are not
    /// rejected here.
    /// </summary>
    [DataContract]
    public class SipUserProxySettings
    {
        /// <summary>
        /// Indicates if the general proxy service is activated or not.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsServiceEnabled { get; set; }

        /// <summary>
        /// The ip-address of the local ethernet adapter which will be used. Only necessary if the computer has multiple ethernet adapters. Usually remains blank.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string LocalIp { get; set; }

        /// <summary>
        /// Optional local port
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? LocalPort { get; set; }

        /// <summary>
        /// How many log files should be written by the service before recycling.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? LoggingFileCount { get; set; }

        /// <summary>
        /// How large each log file should be before it is closed and a new file is opened
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? LoggingFileSizeInMb { get; set; }

        /// <summary>
        /// Contains proxy technology and subscription settings for a single (phone system) proxy/interfaces.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<SipUserProxy> Proxies { get; set; }
    }

    /// <summary>
    /// One proxy interface. Key is a plain string, and this type does not enforce that it is unique
    /// across Proxies, so duplicate keys are not detected here.
    /// </summary>
    [DataContract]
    public class SipUserProxy
    {
        /// <summary>
        /// Key to differenciate proxy settings form BaseConfig.UserProxySipSettings
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Key { get; set; }

        /// <summary>
        /// The settings for the connection to the phone system. 
        /// This connection settings are used for sending or receiving broadcast messages from Brivevan and for common user proxy tasks.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipUserProxyConnection Connection { get; set; }

        /// <summary>
        /// Contains  the settings for the subscription to the phone system.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipUserProxySubscription Subscription { get; set; }
    }

    /// <summary>
    /// Connection to a single phone system. Unlike the other members, UseRegistration is a
    /// non-nullable bool marked EmitDefaultValue = false. As a result, false is never written and a
    /// missing element reads back as false, so "not set" and false cannot be told apart. RemotePort
    /// and SecurePort are separate, so switching Protocol to TLS needs SecurePort to be filled in
    /// as well.
    /// </summary>
    [DataContract]
    public class SipUserProxyConnection
    {
        /// <summary>
        /// Indicates if the proxy/the connection to the phone system is activated or not. 
        /// This connection settings are used for sending or receiving broadcast messages from Brivevan and for common user proxy tasks.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsSipProviderEnabled { get; set; }

        /// <summary>
        /// The name of the phone system connection
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

/// <summary>
/// (IP-)Address or hostname of the phone system connection (e.g. SIP trunk) /interface (available PBX-/media-server). It can be an IP or DNS address.
/// It is the endpoint where the user proxy will send or receive SIP-/XMPP calls and other messages. If this interface is not available the user proxy will shut down with a NetworkUnreachable-exception.
/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string RemoteHost { get; set; }

        /// <summary>
        /// The port on the remote host used for SIP signaling. If Protocol is xmpp, do not use port 7777 as this is the proxy X-Agent2-Proxy port. Default SIP Port: 5060, Use Default XMPP Port : 5222.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? RemotePort { get; set; }

        /// <summary>
        /// Set to true if NAT is required for your LAN, or enter the public ip or external interface of the proxy server in Global_Ip.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseNat { get; set; }

        /// <summary>
        /// The remote port for secure signaling. Only applicable for secure protocols like TLS.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? SecurePort { get; set; }

        /// <summary>
        /// The protocol used on the interface with the phone system, e.g UDP, TCP or TLS. If TLS is used the Ops_Tls_Port must be set. If XMPP is used the RemotePort must be configured.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipUserProxyProtocol? Protocol { get; set; }

        /// <summary>
        /// If securePort is activated the user proxy will look for the certificate with the identicial issuer name in the personal certificate folder of the computer on which X-Agent2 is running.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Certificate { get; set; }

        /// <summary>
        /// The name required to authenticate with the gateway. For XMPP, enter the alias of the user proxy, e.g. atomic.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string User { get; set; }

        /// <summary>
        /// The password required to authenticate with the gateway. 
        /// Must be blank for H323.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Password { get; set; }

        /// <summary>
        /// Set to true if the remote SIP gateway requires SIP registration. If the password is blank, then one phone number is selected from the phone number table for this subscription and used for registration.
        /// In the rare case when you don't want to use the password feature, that is supply it with blank, you must tell the user proxy which number to use for registration in the phone number table for this subscription.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool UseRegistration { get; set; }

        /// <summary>
        /// The number of seconds that the SIP registration is valid. Expires seconds is required even when UseRegistration = false, to allow the user proxy to refresh presence data.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? RegistrationExpiresSeconds { get; set; }

        /// <summary>
        /// Optional field to specify different xml format.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipUserProxyXmlFormat? XmlFormat { get; set; }
    }

    /// <summary>
    /// Group subscription settings. Each column choice (MobileColumn and OfficeColumn) comes with
    /// its own prefix and suffix, which are put around the value read from the column. For example,
    /// prefix "+45" with value "12345678" gives "+4512345678". This type does not perform that
    /// concatenation, and null or empty affixes simply add nothing.
    /// </summary>
    [DataContract]
    public class SipUserProxySubscription
    {
        /// <summary>
        /// Setting: CUSTOM; The asterisk sign is a wild card that will include all the subscriptions. Setting: GROUP; only CUSTOM subscribe, alle agents are subscribed via a group subscription.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseGroupSubscription { get; set; }

        /// <summary>
        /// After the subscription has been stopped, it should be initiated again in this amount of seconds. 
        ///This only applies to internal restarts, where X-Agent2 still runs, but has either stopped its subscribers or the X-Agent2-Proxy is communicating with the X-Agent2-Service.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ExpiresSeconds { get; set; }

        /// <summary>
        /// An identifier for this group subscription. Must be unique per switch and subscription type i.e Group only. This value will be used to stamp calls that are put into Brivevan Lumberjack so choose something that is meaningful.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string SubscribeId { get; set; }

        /// <summary>
        /// A valid column name from the table Ops_User_Endpoint, which identifies the values that will be used for group subscriptions. The column must contain the full SIP URI in the format sip:name@domain or simply “name”, in which case the PbxServerAddress and SubscriptionDomain will be appended to the name. 
        /// Only one column is currently allowed. Requires “UseGroupSubscription” setting.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipUserProxyDatabaseField? MobileColumn { get; set; }

        /// <summary>
        /// The mobile number prefix to add before the data in the Ops_User_Endpoint extracted from mobile column.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string MobileColumnPrefix { get; set; }

        /// <summary>
        /// The mobile number suffix to add after the data in the Ops_User_Endpoint extracted from mobile column.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string MobileColumnSuffix { get; set; }


        /// <summary>
        /// A valid column name from the table Ops_User_Endpoint, which identifies the values that will be used for group subscriptions. The column must contain the full SIP URI in the format sip:name@domain or simply “name”, in which case the PbxServerAddress and SubscriptionDomain will be appended to the name. 
        /// Only one column is currently allowed. Requires “UseGroupSubscription” setting.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipUserProxyDatabaseField? OfficeColumn { get; set; }

        /// <summary>
        /// The office number prefix to add before the data in the Ops_User_Endpoint extracted from office column.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string OfficeColumnPrefix { get; set; }

        /// <summary>
        /// The office number suffix to add after the data in the Ops_User_Endpoint extracted from office column.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string OfficeColumnSuffix { get; set; }

        /// <summary>
        /// The domain name or IP address which the group subscriptions will be sent to
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string UserDomain { get; set; }
    }
}
