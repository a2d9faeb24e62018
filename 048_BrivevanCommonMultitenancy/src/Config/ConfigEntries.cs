using System;
using Brivevan.Common.Domain.Model;

namespace Brivevan.Common.Multitenancy.Config
{
    /// <summary>
    /// Provides a collection of all existing config entries and their mapping to database config columns.
    /// </summary>
    public static class ConfigEntries
    {
        /// <summary>
        /// Config entries for the XEP-based XMPP connection.
        /// </summary>
        public static class Xmpp
        {
            /// <summary>
            /// This key string is also used by XmppUserProxy, so both classes read the same
            /// section. Changing it here without changing it there would split them.
            /// </summary>
            private const String ConfigKey = "jabber.presence";
            
            /// <summary>
            /// Gets Managed - Hostname or IP address of the Openfire server.
            /// </summary>
            public static readonly ConfigEntry XmppServerAddress = new ConfigEntry(ConfigKey, ConfigKey, "server", mandatory: true);
            
            /// <summary>
            /// Gets the port on which to connect to the Openfire server.
            /// </summary>
            public static readonly ConfigEntry XmppServerPort = new ConfigEntry(ConfigKey, ConfigKey, "port", mandatory: true);
            
            /// <summary>
            /// Gets the XMPP service name which is usually the same as 
            /// the XMPP domain.
            /// </summary>
            public static readonly ConfigEntry XmppService = new ConfigEntry(ConfigKey, ConfigKey, "service", mandatory: true);
            
            /// <summary>
            /// Gets a value specifying whether the connection should use TLS for a secure connection.
            /// </summary>
            public static readonly ConfigEntry XmppServerTls = new ConfigEntry(ConfigKey, ConfigKey, "tls", mandatory: true);
        }

        /// <summary>
        /// Config entries for the XMPP user proxy.
        /// </summary>
        public static class XmppUserProxy
        {
            /// <summary>
            /// This is the same key string as Xmpp.ConfigKey. The server, port, service, tls and
            /// other shared entries below therefore read the same section as the Xmpp class.
            /// </summary>
            private const String ConfigKey = "jabber.presence";
            /// <summary>
            /// This is the parent section for the proxy's own settings: log file rotation, the
            /// listening port and the service address.
            /// </summary>
            private const String XmppUserProxyConfigKey = "xmppUserProxy";
            /// <summary>
            /// This is a dotted child of the xmppUserProxy key. It lets the chat sub-component keep
            /// its own "active" column apart from the presence one.
            /// </summary>
            private const String XmppUserProxyChatConfigKey = "xmppUserProxy.chat";
            /// <summary>
            /// This is a dotted child key that mirrors the chat key. Both children use the column
            /// name "active", and only the key tells the two apart.
            /// </summary>
            private const String XmppUserProxyPresenceConfigKey = "xmppUserProxy.presence";
            
            /// <summary>
            /// Gets the XMPP service name which is usually the same as 
            /// the XMPP domain.
            /// </summary>
            public static readonly ConfigEntry Service = new ConfigEntry(ConfigKey, ConfigKey, "service", mandatory: true);

            /// <summary>
            /// Gets the config entry which defines the method used to resolve 
            /// XMPP usernames to end users profiles.
            /// </summary>
            public static readonly ConfigEntry UserIdType = new ConfigEntry(ConfigKey, ConfigKey, "userIdType", mandatory: true); 
            
            /// <summary>
            /// Gets whether the service should use a whitelist
            /// which prevents it from reacting to events relating 
            /// to XMPP accounts other than the ones specified in the whitelist.
            /// 
            /// If multiple values are provided it should be a 
            /// comma-separated list.
            /// </summary>
            public static readonly ConfigEntry Whitelist = new ConfigEntry(ConfigKey, ConfigKey, "whitelist", mandatory: true);
            
            /// <summary>
            /// Gets the size in megabytes to make individual log files before making a new log file.
            /// </summary>
            public static readonly ConfigEntry SizeOfLogFiles 
                = new ConfigEntry(XmppUserProxyConfigKey, XmppUserProxyConfigKey, "sizeOfLogFiles", mandatory: true);

            /// <summary>
            /// Gets the number of log files to keep before deleting the oldest log file and replacing it with a new one.
            /// </summary>
            public static readonly ConfigEntry NumberOfLogFiles 
                = new ConfigEntry(XmppUserProxyConfigKey, XmppUserProxyConfigKey, "noOfLogFiles", mandatory: true);
            
            /// <summary>
            /// Gets the config entry to deactivate user proxy presence sub-components if necessary.
            /// </summary>
            public static readonly ConfigEntry PresenceActive
                = new ConfigEntry(XmppUserProxyPresenceConfigKey, XmppUserProxyPresenceConfigKey, "active", mandatory: true);

            /// <summary>
            /// Gets Managed - Hostname or IP address of the Openfire server.
            /// </summary>
            public static readonly ConfigEntry XmppServerAddress = new ConfigEntry(ConfigKey, ConfigKey, "server", mandatory: true);

            /// <summary>
            /// Gets the port on which to connect to the Openfire server.
            /// </summary>
            public static readonly ConfigEntry XmppServerPort = new ConfigEntry(ConfigKey, ConfigKey, "port", mandatory: true);

            /// <summary>
            /// Gets the XMPP service name which is usually the same as 
            /// the XMPP domain.
            /// </summary>
            public static readonly ConfigEntry XmppService = new ConfigEntry(ConfigKey, ConfigKey, "service", mandatory: true);

            /// <summary>
            /// Gets a value specifying whether the connection should use TLS for a secure connection.
            /// </summary>
            public static readonly ConfigEntry XmppServerTls = new ConfigEntry(ConfigKey, ConfigKey, "tls", mandatory: true);

            /// <summary>
            /// Gets the username of the XMPP account that will be used to search and provision user accounts.
            /// </summary>
            public static readonly ConfigEntry XmppUserName = new ConfigEntry(ConfigKey, ConfigKey, "username", mandatory: true);

            /// <summary>
            /// Gets the password of the XMPP account that will be used to search and provision user accounts.
            /// </summary>
            public static readonly ConfigEntry XmppPassword = new ConfigEntry(ConfigKey, ConfigKey, "password", mandatory: false);

            /// <summary>
            /// Gets a value describing the port to use when sending notifications to ZyMobile.
            /// </summary>
            public static readonly ConfigEntry XmppNotificationPort = new ConfigEntry(ConfigKey, ConfigKey, "notificationPort", mandatory: true);

            /// <summary>
            /// Gets the username of the XMPP account that we use to connect with to the End user
            /// instance of the XMPP service.
            /// </summary>
            public static readonly ConfigEntry XmpppEndUserName = new ConfigEntry(ConfigKey, ConfigKey, "endUser", mandatory: true);

            /// <summary>
            /// Gets the config entry to deactivate user proxy chat sub-components if necessary.
            /// </summary>
            public static readonly ConfigEntry ChatServerActive
                = new ConfigEntry(XmppUserProxyChatConfigKey, XmppUserProxyChatConfigKey, "active", mandatory: true);

            /// <summary>
            /// Gets the configuration entry specifying the port that the user proxy
            /// will listen on.
            /// </summary>
            public static readonly ConfigEntry ChatServerPort = new ConfigEntry(XmppUserProxyConfigKey, XmppUserProxyConfigKey, 
                columnName: "clientPort", mandatory: true);

            /// <summary>
            /// Gets the address this service is available on.
            /// </summary>
            public static readonly ConfigEntry ChatServerAddress = new ConfigEntry(XmppUserProxyConfigKey, XmppUserProxyConfigKey,
                columnName: "serviceAddress", mandatory: true);
        }

        /// <summary>
        /// Config entries for the XMPP queue handler.
        /// </summary>
        public static class XmppQueueHandler
        {
            /// <summary>
            /// Unlike most section keys in this file, this one is public, so other code can refer
            /// to the section name directly. The last two entries pair it with the wildcard column
            /// instead of this key.
            /// </summary>
            public const String ConfigKey = "xmppQueueHandler";

            /// <summary>
            /// Gets the size in megabytes to make individual log files before making a new log file.
            /// </summary>
            public static readonly ConfigEntry SizeOfLogFiles 
                = new ConfigEntry(ConfigKey, ConfigKey, "sizeOfLogFiles", mandatory: true);
            
            /// <summary>
            /// Gets the number of log files to keep before deleting the oldest log file and replacing it with a new one.
            /// </summary>
            public static readonly ConfigEntry NumberOfLogFiles 
                = new ConfigEntry(ConfigKey, ConfigKey, "noOfLogFiles", mandatory: true);
            
            /// <summary>
            /// Gets the port on which the queue handler listens for requests from the queue manager.
            /// </summary>
            public static readonly ConfigEntry QueueManagerPort 
                = new ConfigEntry(ConfigKey, ConfigKey, "queueManagerPort", mandatory: true);
            
            /// <summary>
            /// Gets the address this service is available on.
            /// </summary>
            public static readonly ConfigEntry ServiceAddress
                = new ConfigEntry(ConfigKey, ConfigKey, "serviceAddress", mandatory: true);
            
            /// <summary>
            /// Gets the username of the XMPP user account used to register tenants
            /// on the internal instance of the XMPP service.
            /// </summary>
            public static readonly ConfigEntry InternalRelayUser 
                = new ConfigEntry(ConfigKey, ConfigKey, "internalRelayUser", mandatory: true);
            
            /// <summary>
            /// Gets the password of the XMPP user account used to register tenants
            /// on the internal instance of the XMPP service.
            /// </summary>
            public static readonly ConfigEntry InternalRelayPassword 
                = new ConfigEntry(ConfigKey, ConfigKey, "internalRelayPassword", mandatory: false);
            
            /// <summary>
            /// Gets the username of the XMPP user account used to register tenants
            /// on the external instance of the XMPP service.
            /// </summary>
            public static readonly ConfigEntry ExternalRelayUser 
                = new ConfigEntry(ConfigKey, ConfigKey, "externalRelayUser", mandatory: true);
            
            /// <summary>
            /// Gets the username of the admin account used to log into Openfire admin backend.
            /// </summary>
            public static readonly ConfigEntry EndUserLoginUserName 
                = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "endUserLoginUserName", mandatory: true);
            
            /// <summary>
            /// Gets the password of the admin account used to log into Openfire admin backend.
            /// </summary>
            public static readonly ConfigEntry EndUserLoginPassword 
                = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "endUserLoginPassword", mandatory: false);
        }

        /// <summary>
        /// Config entries related to statistical information collected in the database.
        /// </summary>
        public static class Statistics
        {
            /// <summary>
            /// This section has only one entry, the chat log level.
            /// </summary>
            private const String ConfigKey = "statistics";

            /// <summary>
            /// Gets the log level for chat statistics.
            /// </summary>
            public static readonly ConfigEntry ChatLogLevel = new ConfigEntry(ConfigKey, ConfigKey, "chatLogLevel", mandatory: true);
        }

        /// <summary>
        /// Config entries for the internet proxy.
        /// </summary>
        public static class Internet
        {
            /// <summary>
            /// All four proxy entries share this key for both the section and the column group.
            /// Only the password is optional.
            /// </summary>
            private const String ConfigKey = "internet";
            
            /// <summary>
            /// Gets or sets the proxy address for internet traffic.
            /// </summary>
            public static readonly ConfigEntry InternetProxyAddress = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "internetProxyAddress", mandatory: true);
            
            /// <summary>
            /// Gets or sets the password when proxy uses auth.
            /// </summary>
            public static readonly ConfigEntry InternetProxyPassword = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "internetProxyPassword", mandatory: false);

            /// <summary>
            /// Gets or sets the internet proxy port.
            /// </summary>
            public static readonly ConfigEntry InternetProxyPort = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "internetProxyPort", mandatory: true);

            /// <summary>
            /// Gets or sets the internet proxy user.
            /// </summary>
            public static readonly ConfigEntry InternetProxyUser = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "internetProxyUser", mandatory: true);
        }

        /// <summary>
        /// Config entries to configure the webconnector security.
        /// </summary>
        public static class Security
        {
            /// <summary>
            /// This section holds only the salt. It is marked optional, so readers of this entry
            /// must cope with it being absent.
            /// </summary>
            private const String ConfigKey = "security";
            
            /// <summary>
            /// Gets or sets the salt for querystring encryption.
            /// </summary>
            public static readonly ConfigEntry EncryptionSalt = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "encryptSalt", mandatory: false);
        }

        /// <summary>
        /// Config entries that configure addresses and ports
        /// for platform services that are configuration independent.
        /// </summary>
        public static class Interfaces
        {
            /// <summary>
            /// Most entries here use this key twice. The Broadworks entries instead pass
            /// "broadworks" as the second argument, so they sit in the interfaces section under a
            /// separate column group.
            /// </summary>
            private const String ConfigKey = "interfaces";

            /// <summary>
            /// Zygo address.
            /// </summary>
            public static readonly ConfigEntry ZygoAddress = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "zygoAddress", mandatory: true);

            /// <summary>
            /// Gets or sets the zygo port.
            /// </summary>
            public static readonly ConfigEntry ZygoPort = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "zygoPort", mandatory: true);

            /// <summary>
            /// Gets or sets the Lync forwarding enabled.
            /// </summary>
            public static readonly ConfigEntry LyncForwardEnabled = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "fwdLyncEnabled", mandatory: true);

            /// <summary>
            /// Gets or sets the service manager address.
            /// </summary>
            public static readonly ConfigEntry ServiceManagerAddress = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "serviceManagerAddress", mandatory: true);

            /// <summary>
            /// Gets or sets the service manager port.
            /// </summary>
            public static readonly ConfigEntry ServiceManagerPort = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "serviceManagerPort", mandatory: true);

            /// <summary>
            /// Gets or sets the mail queue handler port.
            /// </summary>
            public static readonly ConfigEntry MailQueueHandlerPort = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "mailQueueHandlerPort", mandatory: true);

            /// <summary>
            /// Gets or sets the mail queue handler host name.
            /// </summary>
            public static readonly ConfigEntry MailQueueHandlerHostName = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "mailQueueHandlerHostName", mandatory: true);

            /// <summary>
            /// Gets or sets the mail queue handler client port.
            /// </summary>
            public static readonly ConfigEntry MailQueueHandlerClientPort = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "mailQueueHandlerClientPort", mandatory: true);

            /// <summary>
            /// Gets or sets the server address or hostname for the Broadworks OCIv22 web-services or HTTP services. This usually
            /// corresponds to the hostname or address of the Broadsoft Exchange (or RedSky) Integration
            /// server that is placed in between ZyPBX and Broadworks to provide a REST API.
            /// </summary>
            public static readonly ConfigEntry BroadworksAddress = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "broadWorksAddress", mandatory: true);

            /// <summary>
            /// Gets or sets the port to communicate with the Broadworks CTI web-services or HTTP services on. This usually
            /// corresponds to the port number of the Broadsoft Exchange (or RedSky) Integration server that is placed in between
            /// ZyPBX and Broadworks to provide a REST API.
            /// </summary>
            public static readonly ConfigEntry BroadworksCtiPort = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "broadWorksCTIPort", mandatory: true);

            /// <summary>
            /// Gets or sets the username to use when communicating with Broadworks OCIv22 web-services or HTTP services.
            /// </summary>
            public static readonly ConfigEntry BroadworksUser = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "broadWorksUser", mandatory: true);
            
            /// <summary>
            /// Gets or sets the username to use when communicating with Broadworks CTI web-services or HTTP services.
            /// </summary>
            public static readonly ConfigEntry BroadworksCtiUser = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "broadWorksCTIUser", mandatory: true);            
            
            /// <summary>
            /// Gets or sets whether the test of the BroadsoftExchangeIntegration should be performed using HTTPS.
            /// </summary>
            public static readonly ConfigEntry BroadworksUseHttps = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "useHttps", mandatory: true);

            /// <summary>
            /// Gets or sets the Broadworks release number (such as 18 ... 19 ... 20).
            /// </summary>
            public static readonly ConfigEntry BroadworksRelease = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "broadWorksRelease", mandatory: true);
            
            /// <summary>
            /// Gets or sets the password to be used when communicating with Broadworks OCIv22 web-services or HTTP services. This value should
            /// be AES 256 bit crypted.
            /// </summary>
            public static readonly ConfigEntry BroadworksPasswordE = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "broadWorksPasswordE", mandatory: false);

            /// <summary>
            /// Gets or sets the port number to communicate with Broadworks OCIv22 web-services or HTTP services.
            /// </summary>
            public static readonly ConfigEntry BroadworksPort = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "broadWorksPort", mandatory: true);

            /// <summary>
            /// Gets or sets the netaddress at which CTI services provided using Broadworks HTTP or web-services.
            /// </summary>
            public static readonly ConfigEntry BroadworksCtiAddress = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "broadWorksCTIAddress", mandatory: true);

            /// <summary>
            /// Gets or sets the password for users to access the CTI data service for calling information via Broadworks HTTP or web serivces.
            /// </summary>
            public static readonly ConfigEntry BroadworksCtiPasswordE = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "broadWorksCTIPasswordE", mandatory: false);

            /// <summary>
            /// Gets or sets the network address of a proxy server to be used when communicating with Broadworks HTTP or web-services. This is useful
            /// when a service on the platform is hosted using a public or dedicated IP for external reachability while the Broadworks services are provided
            /// through a server behind the firewall of the customer.
            /// </summary>
            public static readonly ConfigEntry BroadworksProxyAddress = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "broadWorksProxyAddress", mandatory: true);

            /// <summary>
            /// Gets or sets the port number to communicate with the proxy specified in BroadworksProxyAddress.
            /// </summary>
            public static readonly ConfigEntry BroadworksProxtPort = new ConfigEntry(ConfigKey, "broadworks",
                columnName: "broadWorksProxyPort", mandatory: true);

            /// <summary>
            /// Gets or sets the identity service URL to be used for external communication with the user.
            /// </summary>
            public static readonly ConfigEntry JaldeRaIdUrl = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "idUrl", mandatory: true);

            /// <summary>
            /// Gets or sets the URL of the web-services of the user side of the Zygo Messaging and Availability Portal, which exposes the Skype for Business services.
            /// </summary>
            public static readonly ConfigEntry MessagingPortalUrl = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "messagingUrl", mandatory: true);
        }

        /// <summary>
        /// Config entries to configure the ciscoUserProxy.
        /// </summary>
        public static class CiscoUserProxy
        {
            /// <summary>
            /// This section has a single entry, the partition override.
            /// </summary>
            private const String ConfigKey = "ciscoUserProxy";
            
            /// <summary>
            /// Gets the partition override setting.
            /// </summary>
            public static readonly ConfigEntry OverridePartition = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "overridePartition", mandatory: true);
        }

        /// <summary>
        /// Config entries to configure the regional number plan in telephony devices.
        /// </summary>
        public static class NumberPlan
        {
            /// <summary>
            /// Both the country code prefix and the country code live here, along with the
            /// short-number length. All three are mandatory.
            /// </summary>
            private const String ConfigKey = "numberplan";

            /// <summary>
            /// Gets or sets the country code prefix; this is added to destination numbers when e.g. a call is terminated to the PSTN using SIP.
            /// </summary>
            public static readonly ConfigEntry CountryCodePrefix = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "countrycodePrefix", mandatory: true);

            /// <summary>
            /// Gets or sets the country code; this is used for evaluation of private and non-E.164 numbers.
            /// </summary>
            public static readonly ConfigEntry CountryCode = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "countrycode", mandatory: true);

            /// <summary>
            /// Gets or sets the length of short-dialing numbers.
            /// </summary>
            public static readonly ConfigEntry ShortnumberLength = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "shortnumberLength", mandatory: true);
        }

        /// <summary>
        /// Config entries to configure the Forwarding engine.
        /// </summary>
        public static class Forwarding
        {
            /// <summary>
            /// Host, control port and the enable flag all share this one section.
            /// </summary>
            private const String ConfigKey = "forwarding";

            /// <summary>
            /// Gets or sets the control port to be reached in Forw.
            /// </summary>
            public static readonly ConfigEntry ForwardServerControlPort = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "forwServerControlPort", mandatory: true);
            
            /// <summary>
            /// Gets or sets the address to reach Forwarding from the Node.js instance
            /// that provides the administration interface for it.
            /// </summary>
            public static readonly ConfigEntry ForwardServerHost = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "forwServerAddress", mandatory: true);

            /// <summary>
            /// Gets an enabled flag for the forwarding service.
            /// </summary>
            public static readonly ConfigEntry Enable = new ConfigEntry(ConfigKey, ConfigKey,
                "enable", mandatory: true);
        }

        /// <summary>
        /// These are settings for the Lync chat service. Several column names here differ only in
        /// letter case from the names used in other sections.
        /// </summary>
        public static class LyncChat
        {
            /// <summary>
            /// ClientPort, HostName and trustedAppComputerGRUU use the same column names as
            /// LyncPresence. This key is what keeps the two services' values apart.
            /// </summary>
            private const String ConfigKey = "lyncChat";
            /// <summary>
            /// The port the Lync Chat service should bind to. 5061 is reserved for the skype publish certificate
            /// so be careful not to bind to that port. 5062 is also reserved by skype so also avoid that port.
            /// All reservations are valid since version 2014 CU7.
            /// 
            /// https://technet.microsoft.com/library/jj204585(v=ocs.15).aspx
            /// </summary>
            public static readonly ConfigEntry Port = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "port", mandatory: true);
            /// <summary>
            /// The port clients use to reach this service.
            /// </summary>
            public static readonly ConfigEntry ClientPort = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "clientPort", mandatory: true);
            /// <summary>
            /// The hostname the service will use.
            /// </summary>
            public static readonly ConfigEntry HostName = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "hostName", mandatory: true);
            /// <summary>
            /// The friendly name for the TLS certificate that the service uses.
            /// </summary>
            public static readonly ConfigEntry CertificateFriendlyName = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "lyncChatCertificateFriendlyName", mandatory: true);
            /// <summary>
            /// The Gruu provided by the Microsoft powershell module against the specified certificate friendly name.
            /// </summary>
            public static readonly ConfigEntry TrustedAppComputerGruu = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "trustedAppComputerGRUU", mandatory: true);
            /// <summary>
            /// The endpoint/fqdn + port that the service is available on for other services.
            /// </summary>
            public static readonly ConfigEntry RelayEndpointUri = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "relayEndpointUri", mandatory: true);
            /// <summary>
            /// The password that other services should use to reach this service.
            /// </summary>
            public static readonly ConfigEntry RelayPassword = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "relayPassword", mandatory: false);

            /// <summary>
            /// The column name is written with a capital S and an Mb suffix. Other sections use
            /// "sizeOfLogFiles", so these names are not interchangeable between sections.
            /// </summary>
            public static readonly ConfigEntry SizeOfLogFilesMb = new ConfigEntry(ConfigKey, ConfigKey,
                columnName:"SizeOfLogFilesMb", mandatory: true);
            /// <summary>
            /// The capitalised "NoOfLogFiles" is the same spelling used in LyncUserProxy and
            /// ExchangeWs. XmppUserProxy, XmppQueueHandler and ProvisioningApi use "noOfLogFiles"
            /// instead.
            /// </summary>
            public static readonly ConfigEntry NoOfLogFiles = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "NoOfLogFiles", mandatory: true);
            /// <summary>
            /// Whether or not to activate chat statistics enhanced with metadata.
            /// </summary>
            public static readonly ConfigEntry EnableMetadata = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "enableMetadata", mandatory: true);
            /// <summary>
            /// Whether or not to send Metadata as a chat message. Only useful when EnableMetadata is also active.
            /// </summary>
            public static readonly ConfigEntry SendMetadataAsChatMessage = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "sendMetadataAsChatMessage", mandatory: true);

            /// <summary>
            /// The sender URI of the message used for the welcome message for Web Chat 
            /// rooms, this message is sent in a Skype for Business channel to allow users know
            /// they are in a web chat room response.
            /// </summary>
            public static readonly ConfigEntry WebChatContactUri = new ConfigEntry(ConfigKey, ConfigKey,
               columnName: "webChatContactUri", mandatory: true);
            
        }

        /// <summary>
        /// Configs for the SfB federator (XMPP <--> SfB)
        /// </summary>
        public static class LyncFederator
        {
            /// <summary>
            /// Every entry in this section is mandatory. That includes the five custom status texts
            /// and the comma-separated locale list.
            /// </summary>
            private const String ConfigKey = "lyncFederator";

            /// <summary>
            /// The custom presence message for user in Mobile status.
            /// </summary>
            public static readonly ConfigEntry CustomMobilePresenceStatus = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "customMobilePresenceStatus", mandatory: true);
            /// <summary>
            /// The custom presence message for user in BroadWorks status.
            /// </summary>
            public static readonly ConfigEntry CustomBroadWorksPresenceStatus = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "customBroadWorksPresenceStatus", mandatory: true);
            /// <summary>
            /// The custom presence message for user in DND status.
            /// </summary>
            public static readonly ConfigEntry CustomDndPresenceStatus = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "customDndPresenceStatus", mandatory: true);
            /// <summary>
            /// The custom presence message for user in CUCM status.
            /// </summary>
            public static readonly ConfigEntry CustomCucmPresenceStatus = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "customCucmPresenceStatus", mandatory: true);
            /// <summary>
            /// The custom presence message for user on the Switch.
            /// </summary>
            public static readonly ConfigEntry CustomSwitchStatus = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "customSwitchStatus", mandatory: true);
            /// <summary>
            /// Flag for enabling forwarding status from mobile.
            /// </summary>
            public static readonly ConfigEntry EnableMobile = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "enableMobile", mandatory: true);
            /// <summary>
            /// Flag for enabling forwarding status from BroadWorks.
            /// </summary>
            public static readonly ConfigEntry EnableBroadWorks = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "enableBroadWorks", mandatory: true);
            /// <summary>
            /// Flag for enabling forwarding status from Cisco.
            /// </summary>
            public static readonly ConfigEntry EnableCisco = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "enableCisco", mandatory: true);
            /// <summary>
            /// Flag for enabling forwarding status from the Switch.
            /// </summary>
            public static readonly ConfigEntry EnableSwitch = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "enableSwitch", mandatory: true);
            /// <summary>
            /// List of comma-separated Locale Ids that the Federator should return Presence information from for federated users.
            /// </summary>
            public static readonly ConfigEntry LocaleIds = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "localeIds", mandatory: true);
            /// <summary>
            /// The column in provisioning.extensions of the tenant database that should contain subscribe permissions in XMPP.
            /// </summary>
            public static readonly ConfigEntry DbColumnSubscribe = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "dbColumnSubscribe", mandatory: true);
            /// <summary>
            /// The column in provisioning.extensions of the tenant database that should contain subscribe permissions in XMPP for CUCM users.
            /// </summary>
            public static readonly ConfigEntry DbColumnSubscribeCucm = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "dbColumnSubscribeCucm", mandatory: true);

            /// <summary>
            /// Only publish federated presence when this is set to true.
            /// The LyncFederator will instead unpublish all federated presence when it is set to false
            /// </summary>
            public static readonly ConfigEntry ActivateFederation = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "activateFederation", mandatory: true);
        }

        /// <summary>
        /// These are settings for the Lync presence service. The key is also the prefix of the two
        /// busy-on-busy keys further down.
        /// </summary>
        public static class LyncPresence
        {
            /// <summary>
            /// LyncBusyOnBusy and LyncBusyOnBusyActivity extend this string with dotted suffixes.
            /// Renaming it here would not rename those keys.
            /// </summary>
            private const String ConfigKey = "lyncPresence";
            /// <summary>
            /// The column name "connectionType" also appears in LyncUserProxy under its own key.
            /// The two values are held separately.
            /// </summary>
            public static readonly ConfigEntry ConnectionType = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "connectionType", mandatory: true);
            /// <summary>
            /// The port clients use to reach this service.
            /// </summary>
            public static readonly ConfigEntry ClientPort = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "clientPort", mandatory: true);
            /// <summary>
            /// The port the Lync Presence service should bind to. 5061 is reserved for the skype publish certificate
            /// so be careful not to bind to that port. 5062 is also reserved by skype so also avoid that port.
            /// All reservations are valid since version 2014 CU7.
            /// 
            /// https://technet.microsoft.com/library/jj204585(v=ocs.15).aspx
            /// </summary>
            public static readonly ConfigEntry Port = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "port", mandatory: true);
            /// <summary>
            /// The Sip Uri the trusted application should use when connecting.
            /// </summary>
            public static readonly ConfigEntry SipUri = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "sipUri", mandatory: true);
            /// <summary>
            /// The hostname the service will use.
            /// </summary>
            public static readonly ConfigEntry Hostname = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "hostName", mandatory: true);
            /// <summary>
            /// The friendly name for the TLS certificate that the service uses.
            /// </summary>
            public static readonly ConfigEntry CertificateFriendlyName = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "lyncPresCertificateFriendlyName", mandatory: true);
            /// <summary>
            /// The Gruu provided by the Microsoft powershell module against the specified certificate friendly name.
            /// </summary>
            public static readonly ConfigEntry ComputerGruu = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "trustedAppComputerGRUU", mandatory: true);
            /// <summary>
            /// Flag to activate or deactivate the presence publish component.
            /// </summary>
            public static readonly ConfigEntry ActivatePresencePublish = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "activatePresencePublish", mandatory: true);
        }

        /// <summary>
        /// These are the busy-on-busy settings. Apart from Activate, every entry pairs the key with
        /// the wildcard column rather than a fixed column group.
        /// </summary>
        public static class LyncBusyOnBusy
        {
            /// <summary>
            /// This is a dotted child of "lyncPresence". It is public so callers can name the
            /// section directly.
            /// </summary>
            public const String ConfigKey = "lyncPresence.busyOnBusy";
            /// <summary>
            /// This is the only entry in the class that uses the key as its second argument. The
            /// rest use ConfigColumn.WildcardConfigColumn.
            /// </summary>
            public static readonly ConfigEntry Activate = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "activateBusyOnBusy", mandatory: true);
            /// <summary>
            /// The same column names are repeated in LyncBusyOnBusyActivity under a deeper key.
            /// Each class reads its own copy.
            /// </summary>
            public static readonly ConfigEntry InvokeBobWhenUserBusy = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "invokeBobWhenUserBusy", mandatory: true);
            /// <summary>
            /// This uses the wildcard column, like the other invocation flags in this class.
            /// </summary>
            public static readonly ConfigEntry InvokeBobWhenExternalFederatedBusy = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "invokeBobWhenExternalFederatedBusy", mandatory: true);
            /// <summary>
            /// This uses the wildcard column, like the other invocation flags in this class.
            /// </summary>
            public static readonly ConfigEntry InvokeBobWhenBrivevanBusy = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "invokeBobWhenBrivevanBusy", mandatory: true);
            /// <summary>
            /// This uses the wildcard column, and the same column name is also used by the activity
            /// class.
            /// </summary>
            public static readonly ConfigEntry ForwardCallTo = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "forwardCallTo", mandatory: true);
            /// <summary>
            /// This uses the wildcard column. The same column name is defined again in
            /// LyncBusyOnBusyActivity.
            /// </summary>
            public static readonly ConfigEntry CallHandlingType = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "callHandlingType", mandatory: true);
            /// <summary>
            /// This uses the wildcard column. The same column name is defined again in
            /// LyncBusyOnBusyActivity.
            /// </summary>
            public static readonly ConfigEntry Priority = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "priority", mandatory: true);
        }
        
        /// <summary>
        /// These are per-activity busy-on-busy settings. Every entry, including Activity, uses the
        /// wildcard column.
        /// </summary>
        public static class LyncBusyOnBusyActivity
        {
            /// <summary>
            /// This key is one level below LyncBusyOnBusy.ConfigKey. It must be kept in step with
            /// it if that key is renamed.
            /// </summary>
            public const String ConfigKey = "lyncPresence.busyOnBusy.activity";
            /// <summary>
            /// Unlike LyncBusyOnBusy.Activate, this first entry already uses the wildcard column.
            /// </summary>
            public static readonly ConfigEntry Activity = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "activity", mandatory: true);
            /// <summary>
            /// This mirrors the same column in LyncBusyOnBusy, but it is read under the activity
            /// key.
            /// </summary>
            public static readonly ConfigEntry InvokeBobWhenUserBusy = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "invokeBobWhenUserBusy", mandatory: true);
            /// <summary>
            /// This mirrors the same column in LyncBusyOnBusy, but it is read under the activity
            /// key.
            /// </summary>
            public static readonly ConfigEntry InvokeBobWhenExternalFederatedBusy = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "invokeBobWhenExternalFederatedBusy", mandatory: true);
            /// <summary>
            /// This mirrors the same column in LyncBusyOnBusy, but it is read under the activity
            /// key.
            /// </summary>
            public static readonly ConfigEntry InvokeBobWhenBrivevanBusy = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "invokeBobWhenBrivevanBusy", mandatory: true);
            /// <summary>
            /// This mirrors the same column in LyncBusyOnBusy, but it is read under the activity
            /// key.
            /// </summary>
            public static readonly ConfigEntry ForwardCallTo = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "forwardCallTo", mandatory: true);
            /// <summary>
            /// This mirrors the same column in LyncBusyOnBusy, but it is read under the activity
            /// key.
            /// </summary>
            public static readonly ConfigEntry CallHandlingType = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "callHandlingType", mandatory: true);
            /// <summary>
            /// This mirrors the same column in LyncBusyOnBusy, but it is read under the activity
            /// key.
            /// </summary>
            public static readonly ConfigEntry Priority = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn,
                columnName: "priority", mandatory: true);
        }

        /// <summary>
        /// Config entries for the Lync user proxy which includes config settings for 
        /// web chat via the Skype for Business server.
        /// </summary>
        public static class LyncUserProxy
        {
            // ReSharper disable once MemberHidesStaticFromOuterClass
            private const String ConfigKey = "lyncUserProxy";

            /// <summary>
            /// The interval between contact refreshes in milliseconds.
            /// </summary>
            public static readonly ConfigEntry UpdateContactsInterval = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "updateContactsInterval", mandatory: true);

            /// <summary>
            /// The method this service uses to connect to skype.
            /// (0 = no connection, 1 = ucwa and fallback to dns service, 2 = only ucwa)
            /// </summary>
            /// <remarks>
            /// When disabling UCWA and using DNS, Skype for Business has gone down 
            /// to only TCP support due to the inability of some browsers to
            /// always support WebSockets, this means there is no secure 
            /// connection available for autodiscover.
            /// You should always enable UCWA for the best possible experience.
            /// </remarks>
            public static readonly ConfigEntry ConnectionType = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "connectionType", mandatory: true);

            /// <summary>
            /// The endpoint uri is the usually the autodiscover uri of 
            /// your skype for business server.
            /// </summary>
            public static readonly ConfigEntry EndpointUri = new ConfigEntry(ConfigKey, "ucwa",
                columnName: "endpointUri", mandatory: true);
            /// <summary>
            /// This encrypted password is the password for the user that will perform autodiscovery.
            /// </summary>
            public static readonly ConfigEntry Password = new ConfigEntry(ConfigKey, "ucwa",
                columnName: "password", mandatory: false);
            /// <summary>
            /// Amount of rolling logfiles to use for the Skype User Proxy.
            /// </summary>
            public static readonly ConfigEntry NumberOfLogFiles = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "NoOfLogFiles", mandatory: true);
            /// <summary>
            /// Size of each logfile of the Skype User Proxy when it should stop writing and make a new file.
            /// </summary>
            public static readonly ConfigEntry SizeOfLogFiles = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "SizeOfLogFiles", mandatory: true);
        }

        /// <summary>
        /// Config entries for the one number service that works through Skype for Business.
        /// </summary>
        public static class LyncOneNumber
        {
            /// <summary>
            /// This section holds only the activation flag.
            /// </summary>
            private const String ConfigKey = "lyncOneNumber";

            /// <summary>
            /// Flag to activate the Lync One Number service.
            /// </summary>
            public static readonly ConfigEntry Activate = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "activate", mandatory: true);
        }

        /// <summary>
        /// These are presence settings under a dotted key. All three entries use the same string
        /// for both the section and the column group.
        /// </summary>
        public static class OcsPresence
        {
            // ReSharper disable once MemberHidesStaticFromOuterClass
            private const String ConfigKey = "ocs.presence";

            /// <summary>
            /// Determines whether the sip address will be the same as email address (true)
            /// or will be a combination of address@domain. The latter is more flexible
            /// if there are multiple sip domains in place.
            /// </summary>
            public static readonly ConfigEntry SipAddressSameAsEmail = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "sipAddrSameAsEmail", mandatory: true);

            /// <summary>
            /// The address this service is available on
            /// </summary>
            public static readonly ConfigEntry Address = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "address", mandatory: true);
            /// <summary>
            /// The port that is used to register SIP domain names for.
            /// </summary>
            public static readonly ConfigEntry RegisterSipPort = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "registerSipPort", mandatory: true);
        }

        /// <summary>
        /// Configuration options for the Service Manager engine.
        /// </summary>
        public static class ServiceManager
        {
            /// <summary>
            /// This section holds only the last successful request timestamp.
            /// </summary>
            private const String ConfigKey = "serviceManager";

            /// <summary>
            /// Gets the date and time at which the service manager has last successfully
            /// responded to a request by the Domain cloud CONNECTOR services.
            /// </summary>
            public static readonly ConfigEntry LastSuccessfulCloudSmRequestDate = new ConfigEntry(ConfigKey, ConfigKey,
                columnName: "lastSuccessfulCloudSmRequestDate", mandatory: true);
        }

        /// <summary>
        /// Configuration entries that engines and services use for Broadworks integration. When unsure whether this 
        /// configuration should be on a system level or a tenant level, always look at the system default first
        /// if it exists.
        /// </summary>
        public static class Broadworks
        {
            /// <summary>
            /// This string equals the second argument used by the Broadworks entries in Interfaces.
            /// Here it is also used as the section key itself.
            /// </summary>
            private const String ConfigKey = "broadworks";

            /// <summary>
            /// The column name starts with a capital letter, as written. The other columns in this
            /// section start with a lowercase letter.
            /// </summary>
            public static readonly ConfigEntry XsiEventUrl = new ConfigEntry(ConfigKey, ConfigKey, "XsiEventUrl", mandatory: true);

            /// <summary>
            /// This is spelled in the same capitalised style as XsiEventUrl.
            /// </summary>
            public static readonly ConfigEntry XsiActionUrl = new ConfigEntry(ConfigKey, ConfigKey, "XsiActionUrl", mandatory: true);

            /// <summary>
            /// Subscription level is mandatory, like both Xsi URLs.
            /// </summary>
            public static readonly ConfigEntry SubscriptionLevel = new ConfigEntry(ConfigKey, ConfigKey, "subscriptionLevel", mandatory: true);

        }

        /// <summary>
        /// Configuration entries that pertain to the Broadworks Directory Service (BDS)
        /// or BDE (Broadworks Directory Egress) REST API that runs on a separate server or embedded
        /// in ZyPBX, depending on contractual configurations. 
        /// </summary>
        public static class BroadworksDirectory
        {
            /// <summary>
            /// This is a dotted child of the "broadworks" key that holds the directory sync
            /// settings.
            /// </summary>
            private const String ConfigKey = "broadworks.directory";

            /// <summary>
            /// Gets the interval in which the Broadworks Directory Egress (BDE) is polled for updates to the directory.
            /// </summary>
            public static readonly ConfigEntry SyncInterval = new ConfigEntry(ConfigKey, ConfigKey, "syncInterval", mandatory: true);

            /// <summary>
            /// Gets the name of the directory group (populated into department attribute automatically if not altered explicitly using Custom fields)
            /// that is held by users synchronized from this Broadworks Directory Service.
            /// </summary>
            public static readonly ConfigEntry GroupName = new ConfigEntry(ConfigKey, ConfigKey, "groupName", mandatory: true);

            /// <summary>
            /// This flag is mandatory, as are the group flags, the sync user and the match field
            /// below it.
            /// </summary>
            public static readonly ConfigEntry OverwriteOfficeNumber = new ConfigEntry(ConfigKey, ConfigKey, "overwriteOfficeNumber", mandatory: true);
            /// <summary>
            /// This is the enterprise group flag. It is a separate column from the department flag
            /// on the next line.
            /// </summary>
            public static readonly ConfigEntry EnterpriseGroupsEnabled = new ConfigEntry(ConfigKey, ConfigKey, "enterpriseGroupsEnabled", mandatory: true);
            /// <summary>
            /// This is the department group flag. It is a separate column from the enterprise flag.
            /// </summary>
            public static readonly ConfigEntry DepartmentGroupsEnabled = new ConfigEntry(ConfigKey, ConfigKey, "departmentGroupsEnabled", mandatory: true);
            /// <summary>
            /// Sync user is mandatory for this section.
            /// </summary>
            public static readonly ConfigEntry SyncUser = new ConfigEntry(ConfigKey, ConfigKey, "syncUser", mandatory: true);
            /// <summary>
            /// This names the field used to match synchronised users. It is mandatory.
            /// </summary>
            public static readonly ConfigEntry FieldToMatchUser = new ConfigEntry(ConfigKey, ConfigKey, "fieldToMatchUser", mandatory: true);
            
        }

        /// <summary>
        /// Configuration entries that apply to the directory server in general.
        /// </summary>
        public static class DirectoryServer
        {
            /// <summary>
            /// Every entry in this section uses the key as both the section and the column group.
            /// Only the import password is optional.
            /// </summary>
            private const String ConfigKey = "directoryserver";

            /// <summary>
            /// Gets the encoding used for CSV files.
            /// </summary>
            public static readonly ConfigEntry CsvEncoding = new ConfigEntry(ConfigKey, ConfigKey, "csvencoding", mandatory: true);

            /// <summary>
            /// Gets the AD/LDAP querying user name.
            /// </summary>
            public static readonly ConfigEntry ImportUser = new ConfigEntry(ConfigKey, ConfigKey, "importUser", mandatory: true);
            /// <summary>
            /// Gets the AD/LDAP querying user password.
            /// </summary>
            public static readonly ConfigEntry ImportUserPassword = new ConfigEntry(ConfigKey, ConfigKey, "importUserPassword", mandatory: false);
            /// <summary>
            /// Gets the port the directory server listens on.
            /// </summary>
            public static readonly ConfigEntry ListeningPort = new ConfigEntry(ConfigKey, ConfigKey, "listeningPort", mandatory: true);
            /// <summary>
            /// Gets the used csv seperator char (typically ";", "," or "|") for number blacklist import.
            /// </summary>
            public static readonly ConfigEntry BlacklistNumberDelimiter = new ConfigEntry(ConfigKey, ConfigKey, "blacklistNumberDelimiter", mandatory: true);
            /// <summary>
            /// Gets the file path of the CSV based number blacklist.
            /// </summary>
            public static readonly ConfigEntry BlacklistNumberFilePath = new ConfigEntry(ConfigKey, ConfigKey, "blacklistNumberFilePath", mandatory: true);
            /// <summary>
            /// Gets whether the csv based number import is enabled (true) or not (false).
            /// </summary>
            public static readonly ConfigEntry BlacklistNumberImportEnabled = new ConfigEntry(ConfigKey, ConfigKey, "blacklistNumberImportEnabled", mandatory: true);
            /// <summary>
            /// Gets the used csv seperator char (typically ";", "," or "|") for keyword csv import.
            /// </summary>
            public static readonly ConfigEntry KeywordCsvImportDelimiter = new ConfigEntry(ConfigKey, ConfigKey, "keywordCsvImportDelimiter", mandatory: true);
            /// <summary>
            /// Gets whether the csv based keyword import is enabled (true) or not (false).
            /// </summary>
            public static readonly ConfigEntry KeywordCsvImportEnabled = new ConfigEntry(ConfigKey, ConfigKey, "keywordCsvImportEnabled", mandatory: true);
            /// <summary>
            /// Gets wether the first row in the CSV file contains the column names (true) or not (false).
            /// </summary>
            public static readonly ConfigEntry KeywordCsvImportFirstRowColumnNames = new ConfigEntry(ConfigKey, ConfigKey, "keywordCsvImportFirstRowColumnNames", mandatory: true);
            /// <summary>
            /// Gets the used csv seperator char (typically ";", "," or "|") for keyword import.
            /// </summary>
            public static readonly ConfigEntry KeywordCsvImportKeywordSeparator = new ConfigEntry(ConfigKey, ConfigKey, "keywordCsvImportKeywordSeperator", mandatory: true);
            /// <summary>
            /// Gets the wchar index of the key of the keyword CSV file  (first = 1).
            /// </summary>
            public static readonly ConfigEntry KeywordCsvKeyColumnIndex = new ConfigEntry(ConfigKey, ConfigKey, "keywordCsvKeyColumnIndex", mandatory: true);
            /// <summary>
            /// Gets the csv column index of key in keyword csv file  (first = 1).
            /// </summary>
            public static readonly ConfigEntry KeywordCsvKeywordColumnIndex = new ConfigEntry(ConfigKey, ConfigKey, "keywordCsvKeywordColumnIndex", mandatory: true);
            /// <summary>
            /// Gets the name of the sql column which holds the unique key in keyword DB.
            /// </summary>
            public static readonly ConfigEntry KeywordCsvSqlKeyName = new ConfigEntry(ConfigKey, ConfigKey, "keywordCsvSqlKeyName", mandatory: true);
            /// <summary>
            /// Gets the file path of the CSV based keyword list.
            /// </summary>
            public static readonly ConfigEntry KeywordImportCsvFilePath = new ConfigEntry(ConfigKey, ConfigKey, "keywordImportCsvFilePath", mandatory: true);
            /// <summary>
            /// Gets wether the default user import filters (true/false).
            /// </summary>
            public static readonly ConfigEntry LdapIgnoreDefaultFilters = new ConfigEntry(ConfigKey, ConfigKey, "ldapIgnoreDefaultFilters", mandatory: true);
            /// <summary>
            /// Gets whether the Search in the Internal LDAP server interface is on (true) or off (false).
            /// </summary>
            public static readonly ConfigEntry LdapSearchEnabled = new ConfigEntry(ConfigKey, ConfigKey, "ldapSearchEnabled", mandatory: true);
            /// <summary>
            /// Gets the search request interval in ms.
            /// </summary>
            public static readonly ConfigEntry LdapSearchInterval = new ConfigEntry(ConfigKey, ConfigKey, "ldapSearchInterval", mandatory: true);
            /// <summary>
            /// Gets the name of Custom01 column on import.
            /// </summary>
            public static readonly ConfigEntry Custom01 = new ConfigEntry(ConfigKey, ConfigKey, "custom01", mandatory: true);
            /// <summary>
            /// Gets the name of Custom02 column on import.
            /// </summary>
            public static readonly ConfigEntry Custom02 = new ConfigEntry(ConfigKey, ConfigKey, "custom02", mandatory: true);
            /// <summary>
            /// Gets the name of Custom03 column on import.
            /// </summary>
            public static readonly ConfigEntry Custom03 = new ConfigEntry(ConfigKey, ConfigKey, "custom03", mandatory: true);
            /// <summary>
            /// Gets the name of Custom04 column on import.
            /// </summary>
            public static readonly ConfigEntry Custom04 = new ConfigEntry(ConfigKey, ConfigKey, "custom04", mandatory: true);
            /// <summary>
            /// Gets the name of Custom05 column on import.
            /// </summary>
            public static readonly ConfigEntry Custom05 = new ConfigEntry(ConfigKey, ConfigKey, "custom05", mandatory: true);
            /// <summary>
            /// Gets the name of Custom06 column on import.
            /// </summary>
            public static readonly ConfigEntry Custom06 = new ConfigEntry(ConfigKey, ConfigKey, "custom06", mandatory: true);
            /// <summary>
            /// Gets the name of Custom07 column on import.
            /// </summary>
            public static readonly ConfigEntry Custom07 = new ConfigEntry(ConfigKey, ConfigKey, "custom07", mandatory: true);
            /// <summary>
            /// Gets the name of Custom08 column on import.
            /// </summary>
            public static readonly ConfigEntry Custom08 = new ConfigEntry(ConfigKey, ConfigKey, "custom08", mandatory: true);
            /// <summary>
            /// Gets the name of Custom09 column on import.
            /// </summary>
            public static readonly ConfigEntry Custom09 = new ConfigEntry(ConfigKey, ConfigKey, "custom09", mandatory: true);
            /// <summary>
            /// Gets the name of Custom10 column on import.
            /// </summary>
            public static readonly ConfigEntry Custom10 = new ConfigEntry(ConfigKey, ConfigKey, "custom10", mandatory: true);
            /// <summary>
            /// Gets the used csv seperator char (typically ";", "," or "|") for organization import.
            /// </summary>
            public static readonly ConfigEntry OrganizationCsvImportDelimiter = new ConfigEntry(ConfigKey, ConfigKey, "organizationCsvImportDelimiter", mandatory: true);
            /// <summary>
            /// Gets whether the csv based organization import is enabled (true) or not (false).
            /// </summary>
            public static readonly ConfigEntry OrganizationCsvImportEnabled = new ConfigEntry(ConfigKey, ConfigKey, "organizationCsvImportEnabled", mandatory: true);
            /// <summary>
            /// Gets wether the first row in the CSV file contains the column names (true) or not (false).
            /// </summary>
            public static readonly ConfigEntry OrganizationCsvImportFirstRowColumnNames = new ConfigEntry(ConfigKey, ConfigKey, "organizationCsvImportFirstRowColumnNames", mandatory: true);
            /// <summary>
            /// Gets the name of the sql column which holds the unique key of sql user table.
            /// </summary>
            public static readonly ConfigEntry OrganizationCsvSqlUserKeyName = new ConfigEntry(ConfigKey, ConfigKey, "organizationCsvSqlUserKeyName", mandatory: true);
            /// <summary>
            /// Gets the wchar index of the key of the organization CSV file  (first = 1).
            /// </summary>
            public static readonly ConfigEntry OrganizationCsvUserKeyColumnIndex = new ConfigEntry(ConfigKey, ConfigKey, "organizationCsvUserKeyColumnIndex", mandatory: true);
            /// <summary>
            /// Gets the file path of the CSV based organization list.
            /// </summary>
            public static readonly ConfigEntry OrganizationImportCsvFilePath = new ConfigEntry(ConfigKey, ConfigKey, "organizationImportCsvFilePath", mandatory: true);
            /// <summary>
            /// Gets the level changed of the directory.
            /// A value of 1 will only show the immediate children at that depth level.
            /// </summary>
            public static readonly ConfigEntry OrganizationLevel = new ConfigEntry(ConfigKey, ConfigKey, "organizationlevel", mandatory: true);
            /// <summary>
            /// Gets the level of jpeg hosting in domain controller.
            /// </summary>
            public static readonly ConfigEntry PictureAdJpegPrio = new ConfigEntry(ConfigKey, ConfigKey, "pictureAdJpegPrio", mandatory: true);
            /// <summary>
            /// Gets the level of thumbnail hosting in domain controller.
            /// </summary>
            public static readonly ConfigEntry PictureAdThumbnailPrio = new ConfigEntry(ConfigKey, ConfigKey, "pictureAdThumbnailPrio", mandatory: true);
            /// <summary>
            /// Gets the priority of pictures in the csv directory.
            /// </summary>
            public static readonly ConfigEntry PictureFilePrio = new ConfigEntry(ConfigKey, ConfigKey, "pictureFilePrio", mandatory: true);
            /// <summary>
            /// Gets whether the picture based picture import is enabled (true) or not (false).
            /// </summary>
            public static readonly ConfigEntry PictureFileSyncEnabled = new ConfigEntry(ConfigKey, ConfigKey, "pictureFileSyncEnabled", mandatory: true);
            /// <summary>
            /// Refers to the directory in which files are briefly put in order to subject them to picture processing.
            /// </summary>
            public static readonly ConfigEntry PictureImportDirectoryPath = new ConfigEntry(ConfigKey, ConfigKey, "pictureImportDirectoryPath", mandatory: true);
            /// <summary>
            /// Gets the name of the sql column which holds the unique key in picture table.
            /// </summary>
            public static readonly ConfigEntry PictureSqlKeyName = new ConfigEntry(ConfigKey, ConfigKey, "pictureSqlKeyName", mandatory: true);
            /// <summary>
            /// Gets whether the Organization Groups are used as AD Groups for admin access (true) or not (false).
            /// </summary>
            public static readonly ConfigEntry UseOrgGroupsForAdmin = new ConfigEntry(ConfigKey, ConfigKey, "useOrgGroupsForAdmin", mandatory: true);
            /// <summary>
            /// Gets the used csv seperator char (typically ";", "," or "|") for user import.
            /// </summary>
            public static readonly ConfigEntry UserCsvImportDelimiter = new ConfigEntry(ConfigKey, ConfigKey, "userCsvImportDelimiter", mandatory: true);
            /// <summary>
            /// Gets whether the CSV based user import is enabled (true) or not (false).
            /// </summary>
            public static readonly ConfigEntry UserCsvImportEnabled = new ConfigEntry(ConfigKey, ConfigKey, "userCsvImportEnabled", mandatory: true);
            /// <summary>
            /// Gets wether the first row in the CSV file contains the column names (true) or not (false).
            /// </summary>
            public static readonly ConfigEntry UserCsvImportFirstRowColumnNames = new ConfigEntry(ConfigKey, ConfigKey, "userCsvImportFirstRowColumnNames", mandatory: true);
            /// <summary>
            /// Gets the user membership list prefix.
            /// </summary>
            public static readonly ConfigEntry UserCsvImportKeyPrefix = new ConfigEntry(ConfigKey, ConfigKey, "userCsvImportKeyPrefix", mandatory: true);
            /// <summary>
            /// Gets the user membership list suffix.
            /// </summary>
            public static readonly ConfigEntry UserCsvImportKeySuffix = new ConfigEntry(ConfigKey, ConfigKey, "UserCsvImportKeySuffix", mandatory: true);
            /// <summary>
            /// Gets the used csv seperator char (typically ";", "," or "|") for properties inside the user member of string.
            /// </summary>
            public static readonly ConfigEntry UserCsvImportMemberOfSeparator = new ConfigEntry(ConfigKey, ConfigKey, "userCsvImportMemberOfSeperator", mandatory: true);
            /// <summary>
            /// Gets the member group distinguished names (prefix, seperator, suffix are the same for all users).
            /// </summary>
            public static readonly ConfigEntry UserCsvMeberOfGroupDns = new ConfigEntry(ConfigKey, ConfigKey, "userCsvMeberOfGroupDNs", mandatory: true);
            /// <summary>
            /// Gets the prefix of the distinguished of the owning organizational unit.
            /// </summary>
            public static readonly ConfigEntry UserCsvOwnerDn = new ConfigEntry(ConfigKey, ConfigKey, "userCsvOwnerDn", mandatory: true);
            /// <summary>
            /// Gets the file path of the CSV based user list.
            /// </summary>
            public static readonly ConfigEntry UserImportCsvFilePath = new ConfigEntry(ConfigKey, ConfigKey, "userImportCsvFilePath", mandatory: true);
        }

        /// <summary>
        /// This class is declared abstract rather than static, and it holds only static entries. It
        /// cannot be instantiated, but it can be derived from.
        /// </summary>
        public abstract class ProvisioningApi
        {
            /// <summary>
            /// This key uses a dotted name and serves as both the section key and the column group.
            /// </summary>
            private const String ConfigKey = "brivevan.api";

            /// <summary>
            /// This is the port the API service uses.
            /// </summary>
            public static readonly ConfigEntry ServicePort = new ConfigEntry(ConfigKey, ConfigKey, "servicePort", mandatory: true);
            /// <summary>
            /// The column name is "sizeOfLogFiles", in the lowercase spelling shared with the XMPP
            /// sections.
            /// </summary>
            public static readonly ConfigEntry SizeOfLogFiles = new ConfigEntry(ConfigKey, ConfigKey, "sizeOfLogFiles", mandatory: true);
            /// <summary>
            /// The column name is "noOfLogFiles", not the capitalised "NoOfLogFiles" used by the
            /// Lync and Exchange sections.
            /// </summary>
            public static readonly ConfigEntry NumberOfLogFiles = new ConfigEntry(ConfigKey, ConfigKey, "noOfLogFiles", mandatory: true);
            /// <summary>
            /// This is paired with RemoteServerControlHostPort on the next line. Both are
            /// mandatory.
            /// </summary>
            public static readonly ConfigEntry RemoteServerControlHost = new ConfigEntry(ConfigKey, ConfigKey, "remoteServerControlHost", mandatory: true);
            /// <summary>
            /// This is the port for the host named on the previous line.
            /// </summary>
            public static readonly ConfigEntry RemoteServerControlHostPort = new ConfigEntry(ConfigKey, ConfigKey, "remoteServerControlHostPort", mandatory: true);
        }

        /// <summary>
        /// Config entries for the SIP user proxy.
        /// </summary>
        public abstract class SipUserProxy
        {
            // ReSharper disable once MemberHidesStaticFromOuterClass
            public const String ConfigKey = "sipsimple";

            /// <summary>
            /// The column name is "enable", not "isServiceEnabled". The field name and the column
            /// differ.
            /// </summary>
            public static readonly ConfigEntry IsServiceEnabled = new ConfigEntry(ConfigKey, ConfigKey, "enable", mandatory: true);
            /// <summary>
            /// This holds the log size, with megabytes given in the column name.
            /// </summary>
            public static readonly ConfigEntry LogSize = new ConfigEntry(ConfigKey, ConfigKey, "logSizeInMb", mandatory: true);
            /// <summary>
            /// This holds the log cycle count, which uses the column name "logCycleCount".
            /// </summary>
            public static readonly ConfigEntry LogCycle = new ConfigEntry(ConfigKey, ConfigKey, "logCycleCount", mandatory: true);
            /// <summary>
            /// The host name and the IP address on the next line are stored as separate mandatory
            /// columns.
            /// </summary>
            public static readonly ConfigEntry LocalHost = new ConfigEntry(ConfigKey, ConfigKey, "localHost", mandatory: true);
            /// <summary>
            /// This is stored separately from LocalHost, so both must be set.
            /// </summary>
            public static readonly ConfigEntry LocalIpAddress = new ConfigEntry(ConfigKey, ConfigKey, "localIpAddress", mandatory: true);
            /// <summary>
            /// The plain port and the secure port below are separate columns.
            /// </summary>
            public static readonly ConfigEntry LocalPort = new ConfigEntry(ConfigKey, ConfigKey, "localPort", mandatory: true);
            /// <summary>
            /// This is kept apart from LocalPort.
            /// </summary>
            public static readonly ConfigEntry SecurePort = new ConfigEntry(ConfigKey, ConfigKey, "securePort", mandatory: true);
            /// <summary>
            /// This is the log level for this section. All entries in the class are mandatory.
            /// </summary>
            public static readonly ConfigEntry LogLevel = new ConfigEntry(ConfigKey, ConfigKey, "logLevel", mandatory: true);
            
            /// <summary>
            /// Config columns for provider-specific columns.
            /// </summary>
            public abstract class Provider
            {
                /// <summary>
                /// Provider entries reuse the outer "sipsimple" key with the wildcard column
                /// instead of a fixed column group.
                /// </summary>
                public static readonly ConfigEntry RemoteHost = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "remoteHost", mandatory: true);
                /// <summary>
                /// Like every entry in Provider, this uses the wildcard column.
                /// </summary>
                public static readonly ConfigEntry RemotePort = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "remotePort", mandatory: true);
                /// <summary>
                /// Like every entry in Provider, this uses the wildcard column.
                /// </summary>
                public static readonly ConfigEntry UseNat = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "useNAT", mandatory: true);
                /// <summary>
                /// The field is named TransportProtocol, but the column name is "protocol".
                /// </summary>
                public static readonly ConfigEntry TransportProtocol = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "protocol", mandatory: true);
                /// <summary>
                /// The field is named CertificateFriendlyName, but the column name is
                /// "certificateID".
                /// </summary>
                public static readonly ConfigEntry CertificateFriendlyName = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "certificateID", mandatory: true);
                /// <summary>
                /// The field is named AuthUser, but the column name is "userName".
                /// </summary>
                public static readonly ConfigEntry AuthUser = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "userName", mandatory: true);
                /// <summary>
                /// This provider password is mandatory, unlike the other password entries in this
                /// file.
                /// </summary>
                public static readonly ConfigEntry AuthPassword = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "password", mandatory: true);
                /// <summary>
                /// The field is named UseRegister, but the column name is "registerWithServer".
                /// </summary>
                public static readonly ConfigEntry UseRegister = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "registerWithServer", mandatory: true);
                /// <summary>
                /// The registration expiry is given in seconds, as the column name
                /// "registerExpireSec" shows.
                /// </summary>
                public static readonly ConfigEntry RegisterExpire = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "registerExpireSec", mandatory: true);
                /// <summary>
                /// The field is named DataFormat, but the column name is "xmlFormat".
                /// </summary>
                public static readonly ConfigEntry DataFormat = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "xmlFormat", mandatory: true);
                /// <summary>
                /// The field is named SubscriptionType, but the column name is
                /// "useGroupSubscriptions".
                /// </summary>
                public static readonly ConfigEntry SubscriptionType = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "useGroupSubscriptions", mandatory: true);
                /// <summary>
                /// The expiry is given in seconds, as the column name "expireSec" shows.
                /// </summary>
                public static readonly ConfigEntry ExpireTime = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "expireSec", mandatory: true);
                /// <summary>
                /// This uses the column name "subscribeID", with a capital ID.
                /// </summary>
                public static readonly ConfigEntry SubscribeId = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "subscribeID", mandatory: true);
                /// <summary>
                /// The mobile field name, prefix and suffix on the next two lines form one group of
                /// three columns.
                /// </summary>
                public static readonly ConfigEntry UserPartMobile = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "userSubscriptionDbField", mandatory: true);
                /// <summary>
                /// This is the prefix belonging to the mobile subscription field.
                /// </summary>
                public static readonly ConfigEntry UserPartMobilePrefix = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "userSubscriptionPrefix", mandatory: true);
                /// <summary>
                /// This is the suffix belonging to the mobile subscription field.
                /// </summary>
                public static readonly ConfigEntry UserPartMobileSuffix = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "userSubscriptionSuffix", mandatory: true);
                /// <summary>
                /// The office field uses the "Fixed" columns, which are kept apart from the mobile
                /// ones.
                /// </summary>
                public static readonly ConfigEntry UserPartOffice = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "userSubscriptionFixedDbField", mandatory: true);
                /// <summary>
                /// This is the prefix belonging to the office subscription field.
                /// </summary>
                public static readonly ConfigEntry UserPartOfficePrefix = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "userSubscriptionFixedPrefix", mandatory: true);
                /// <summary>
                /// This is the suffix belonging to the office subscription field.
                /// </summary>
                public static readonly ConfigEntry UserPartOfficeSuffix = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "userSubscriptionFixedSuffix", mandatory: true);
                /// <summary>
                /// A single domain column is shared by both the mobile and the office
                /// subscriptions.
                /// </summary>
                public static readonly ConfigEntry UserDomain = new ConfigEntry(ConfigKey, ConfigColumn.WildcardConfigColumn, "userSubscriptionDomain", mandatory: true);
            }
        }

        /// <summary>
        /// Config entries for ExchangeWS services.
        /// </summary>
        public static class ExchangeWs
        {
            /// <summary>
            /// This section key is named GlobalConfigKey rather than ConfigKey, and it is used
            /// twice in every entry.
            /// </summary>
            private const String GlobalConfigKey = "exchange.global";

            /// <summary>
            /// The absence server and the port on the next line are both mandatory.
            /// </summary>
            public static readonly ConfigEntry AbsenceServer = new ConfigEntry(GlobalConfigKey, GlobalConfigKey, "absenceServer", mandatory: true);
            /// <summary>
            /// This is the port for the absence server.
            /// </summary>
            public static readonly ConfigEntry AbsencePort = new ConfigEntry(GlobalConfigKey, GlobalConfigKey, "absencePort", mandatory: true);
            /// <summary>
            /// This uses the capitalised column spelling shared with LyncChat.
            /// </summary>
            public static readonly ConfigEntry NoOfLogFiles = new ConfigEntry(GlobalConfigKey, GlobalConfigKey, "NoOfLogFiles", mandatory: true);
            /// <summary>
            /// This uses the capitalised column spelling with an Mb suffix, as in LyncChat.
            /// </summary>
            public static readonly ConfigEntry SizeOfLogFilesMb = new ConfigEntry(GlobalConfigKey, GlobalConfigKey, "SizeOfLogFilesMb", mandatory: true);
            /// <summary>
            /// The field is named CallbackUrl, but the column name is "exchCallBackUrl".
            /// </summary>
            public static readonly ConfigEntry CallbackUrl = new ConfigEntry(GlobalConfigKey, GlobalConfigKey, "exchCallBackUrl", mandatory: true);
        }
    }
}
