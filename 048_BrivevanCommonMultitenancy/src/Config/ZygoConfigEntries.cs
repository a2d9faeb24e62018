
/*
 * Collects per-area configuration keys into nested classes, where every field builds a
 * ZygoConfigEntry from a key in the matching ConfigEntries nested class plus a section id string.
 * Most classes keep that id in a ZygoConfigId constant and pass it to each field, so the whole
 * class lands in one section. A few fields pass a different literal instead. Several classes share
 * an id such as "xmpp", "lync" or "interfaces", so class boundaries here do not match section
 * boundaries. Callers read entries as ZygoConfigEntries.Area.Name, and each nested class builds
 * its entries once, in declaration order, when its static initializer runs.
 */
namespace Brivevan.Common.Multitenancy.Config
{
    /// <summary>
    /// Static container whose only members are the nested classes. It declares no fields of its
    /// own, so all state sits in the nested types, and each nested type is initialized on its own.
    /// </summary>
    public static class ZygoConfigEntries
    {
        /// <summary>
        /// Four proxy entries filed under "interfaces", the same section string that Interfaces
        /// uses. In the section they therefore sit beside the Interfaces entries, although in C#
        /// they are reached through a separate class.
        /// </summary>
        public static class Internet
        {
            /// <summary>
            /// This constant is private, unlike Interfaces.ZygoConfigId, so outside code gets this
            /// section id only through Interfaces.ZygoConfigId, which has the same text. If only
            /// one of the two literals is edited, these proxy entries and the Interfaces entries
            /// end up in different sections.
            /// </summary>
            private const string ZygoConfigId = "interfaces";
            /// <summary>
            /// Each field pairs the key of the same name in ConfigEntries.Internet with the section
            /// id. The field name and the key name match one to one, so a search on either finds
            /// the other.
            /// </summary>
            public static readonly ZygoConfigEntry InternetProxyAddress = new ZygoConfigEntry(ConfigEntries.Internet.InternetProxyAddress, ZygoConfigId);
            public static readonly ZygoConfigEntry InternetProxyPassword = new ZygoConfigEntry(ConfigEntries.Internet.InternetProxyPassword, ZygoConfigId);
            public static readonly ZygoConfigEntry InternetProxyPort = new ZygoConfigEntry(ConfigEntries.Internet.InternetProxyPort, ZygoConfigId);
            public static readonly ZygoConfigEntry InternetProxyUser = new ZygoConfigEntry(ConfigEntries.Internet.InternetProxyUser, ZygoConfigId);
        }

        /// <summary>
        /// Xmpp, XmppUserProxy and XmppQueueHandler all pass "xmpp", so their entries share one
        /// section while staying in separate C# classes.
        /// </summary>
        public static class Xmpp
        {
            /// <summary>
            /// Public const. C# copies a const's value into every assembly compiled against it, so
            /// after this string is edited, those assemblies keep the old section id until they are
            /// rebuilt.
            /// </summary>
            public const string ZygoConfigId = "xmpp";
            /// <summary>
            /// XmppUserProxy declares fields with these same four names but takes its keys from
            /// ConfigEntries.XmppUserProxy. The members stay distinct in C# even though all of them
            /// use the "xmpp" section.
            /// </summary>
            public static readonly ZygoConfigEntry XmppServerAddress = new ZygoConfigEntry(ConfigEntries.Xmpp.XmppServerAddress, ZygoConfigId);
            public static readonly ZygoConfigEntry XmppServerPort = new ZygoConfigEntry(ConfigEntries.Xmpp.XmppServerPort, ZygoConfigId);
            public static readonly ZygoConfigEntry XmppService = new ZygoConfigEntry(ConfigEntries.Xmpp.XmppService, ZygoConfigId);
            public static readonly ZygoConfigEntry XmppServerTls = new ZygoConfigEntry(ConfigEntries.Xmpp.XmppServerTls, ZygoConfigId);
        }

        /// <summary>
        /// The largest of the "xmpp" groups. Its constant is private, so code outside the class
        /// reads the section id through Xmpp.ZygoConfigId or XmppQueueHandler.ZygoConfigId, which
        /// carry the same string.
        /// </summary>
        public static class XmppUserProxy
        {
            /// <summary>
            /// The literal is repeated here instead of referring to Xmpp.ZygoConfigId. Changing the
            /// xmpp section name means editing all three classes, or their entries will diverge.
            /// </summary>
            private const string ZygoConfigId = "xmpp";

            /// <summary>
            /// Service, UserIdType and Whitelist come first in the field order. Static initializers
            /// run in that order, though it has no effect here because each field depends only on a
            /// constant and a ConfigEntries key.
            /// </summary>
            public static readonly ZygoConfigEntry Service = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.Service, ZygoConfigId);
            public static readonly ZygoConfigEntry UserIdType = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.UserIdType, ZygoConfigId);
            public static readonly ZygoConfigEntry Whitelist = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.Whitelist, ZygoConfigId);
            /// <summary>
            /// This class has a log-size and log-count pair. XmppQueueHandler and LyncUserProxy use
            /// the same two field names, ProvisioningApi uses them in the other order, and LyncChat
            /// and ExchangeWs use SizeOfLogFilesMb and NoOfLogFiles instead. Search by the
            /// ConfigEntries key, not by a guessed field name.
            /// </summary>
            public static readonly ZygoConfigEntry SizeOfLogFiles = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.SizeOfLogFiles, ZygoConfigId);
            public static readonly ZygoConfigEntry NumberOfLogFiles = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.NumberOfLogFiles, ZygoConfigId);
            public static readonly ZygoConfigEntry PresenceActive = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.PresenceActive, ZygoConfigId);
            /// <summary>
            /// These four names repeat the Xmpp class fields, but they read keys from
            /// ConfigEntries.XmppUserProxy. Code choosing between Xmpp.XmppServerAddress and
            /// XmppUserProxy.XmppServerAddress gets different entries even though both use the
            /// section "xmpp".
            /// </summary>
            public static readonly ZygoConfigEntry XmppServerAddress = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.XmppServerAddress, ZygoConfigId);
            public static readonly ZygoConfigEntry XmppServerPort = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.XmppServerPort, ZygoConfigId);
            public static readonly ZygoConfigEntry XmppService = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.XmppService, ZygoConfigId);
            public static readonly ZygoConfigEntry XmppServerTls = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.XmppServerTls, ZygoConfigId);
            /// <summary>
            /// Credential entries for this group. Only the key and section are fixed here. How
            /// values are stored or read is decided wherever ZygoConfigEntry is consumed.
            /// </summary>
            public static readonly ZygoConfigEntry XmppUserName = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.XmppUserName, ZygoConfigId);
            public static readonly ZygoConfigEntry XmppPassword = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.XmppPassword, ZygoConfigId);
            /// <summary>
            /// Three ChatServer entries (active flag, port, address), taken from
            /// ConfigEntries.XmppUserProxy like the rest of this class.
            /// </summary>
            public static readonly ZygoConfigEntry ChatServerActive = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.ChatServerActive, ZygoConfigId);
            public static readonly ZygoConfigEntry ChatServerPort = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.ChatServerPort, ZygoConfigId);
            public static readonly ZygoConfigEntry ChatServerAddress = new ZygoConfigEntry(ConfigEntries.XmppUserProxy.ChatServerAddress, ZygoConfigId);
        }

        /// <summary>
        /// Queue-handler entries, also filed under "xmpp". Its constant is public like
        /// Xmpp.ZygoConfigId, so either one can be used to name the section from outside.
        /// </summary>
        public static class XmppQueueHandler
        {
            public const string ZygoConfigId = "xmpp";

            /// <summary>
            /// Same log pair names as XmppUserProxy, but the keys come from
            /// ConfigEntries.XmppQueueHandler, so the two classes do not share entries.
            /// </summary>
            public static readonly ZygoConfigEntry SizeOfLogFiles = new ZygoConfigEntry(ConfigEntries.XmppQueueHandler.SizeOfLogFiles, ZygoConfigId);
            public static readonly ZygoConfigEntry NumberOfLogFiles = new ZygoConfigEntry(ConfigEntries.XmppQueueHandler.NumberOfLogFiles, ZygoConfigId);
            public static readonly ZygoConfigEntry QueueManagerPort = new ZygoConfigEntry(ConfigEntries.XmppQueueHandler.QueueManagerPort, ZygoConfigId);
            public static readonly ZygoConfigEntry ServiceAddress = new ZygoConfigEntry(ConfigEntries.XmppQueueHandler.ServiceAddress, ZygoConfigId);
            /// <summary>
            /// Relay and end-user login entries. InternalRelay has both a user and a password
            /// entry, while ExternalRelay has only a user entry in this class.
            /// </summary>
            public static readonly ZygoConfigEntry InternalRelayUser = new ZygoConfigEntry(ConfigEntries.XmppQueueHandler.InternalRelayUser, ZygoConfigId);
            public static readonly ZygoConfigEntry InternalRelayPassword = new ZygoConfigEntry(ConfigEntries.XmppQueueHandler.InternalRelayPassword, ZygoConfigId);
            public static readonly ZygoConfigEntry ExternalRelayUser = new ZygoConfigEntry(ConfigEntries.XmppQueueHandler.ExternalRelayUser, ZygoConfigId);
            public static readonly ZygoConfigEntry EndUserLoginUserName = new ZygoConfigEntry(ConfigEntries.XmppQueueHandler.EndUserLoginUserName, ZygoConfigId);
            public static readonly ZygoConfigEntry EndUserLoginPassword = new ZygoConfigEntry(ConfigEntries.XmppQueueHandler.EndUserLoginPassword, ZygoConfigId);
        }

        /// <summary>
        /// Single-entry class for the "statistics" section. New statistics keys would go here with
        /// the same ZygoConfigId.
        /// </summary>
        public static class Statistics
        {
            public const string ZygoConfigId = "statistics";
            public static readonly ZygoConfigEntry ChatLogLevel = new ZygoConfigEntry(ConfigEntries.Statistics.ChatLogLevel, ZygoConfigId);
        }


        /// <summary>
        /// Holds the bulk of the "interfaces" section, which Internet also uses through its own
        /// private copy of the string.
        /// </summary>
        public static class Interfaces
        {
            /// <summary>
            /// Public const, so other code can name the "interfaces" section through this member,
            /// including code that needs the id shared with Internet.
            /// </summary>
            public const string ZygoConfigId = "interfaces";
            /// <summary>
            /// The entries from here on pass ZygoConfigId, except LyncForwardEnabled, which sets
            /// its section explicitly.
            /// </summary>
            public static readonly ZygoConfigEntry ZygoAddress = new ZygoConfigEntry(ConfigEntries.Interfaces.ZygoAddress, ZygoConfigId);
            public static readonly ZygoConfigEntry ZygoPort = new ZygoConfigEntry(ConfigEntries.Interfaces.ZygoPort, ZygoConfigId);
            /// <summary>
            /// This entry passes the literal "forwarding", the same text as
            /// Forwarding.ZygoConfigId. It is declared under Interfaces but is stored with the
            /// Forwarding entries. Renaming Forwarding.ZygoConfigId does not update this literal,
            /// so the two must be changed together.
            /// </summary>
            public static readonly ZygoConfigEntry LyncForwardEnabled = new ZygoConfigEntry(ConfigEntries.Interfaces.LyncForwardEnabled, "forwarding");
            /// <summary>
            /// ServiceManager address and port pair. Both use "interfaces" like the entries around
            /// them.
            /// </summary>
            public static readonly ZygoConfigEntry ServiceManagerAddress = new ZygoConfigEntry(ConfigEntries.Interfaces.ServiceManagerAddress, ZygoConfigId);
            public static readonly ZygoConfigEntry ServiceManagerPort = new ZygoConfigEntry(ConfigEntries.Interfaces.ServiceManagerPort, ZygoConfigId);
            /// <summary>
            /// The Broadworks block. Most field names match their ConfigEntries.Interfaces keys
            /// exactly, so a rename on one side needs the matching rename on the other.
            /// </summary>
            public static readonly ZygoConfigEntry BroadworksAddress = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksAddress, ZygoConfigId);
            public static readonly ZygoConfigEntry BroadworksCtiPort = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksCtiPort, ZygoConfigId);
            public static readonly ZygoConfigEntry BroadworksUser = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksUser, ZygoConfigId);
            public static readonly ZygoConfigEntry BroadworksCtiUser = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksCtiUser, ZygoConfigId);
            public static readonly ZygoConfigEntry BroadworksUseHttps = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksUseHttps, ZygoConfigId);
            public static readonly ZygoConfigEntry BroadworksRelease = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksRelease, ZygoConfigId);
            /// <summary>
            /// Keeps the name BroadworksPasswordE as it appears in ConfigEntries.Interfaces.
            /// BroadworksCtiPasswordE below follows the same pattern.
            /// </summary>
            public static readonly ZygoConfigEntry BroadworksPasswordE = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksPasswordE, ZygoConfigId);
            public static readonly ZygoConfigEntry BroadworksPort = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksPort, ZygoConfigId);
            public static readonly ZygoConfigEntry BroadworksCtiAddress = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksCtiAddress, ZygoConfigId);
            public static readonly ZygoConfigEntry BroadworksCtiPasswordE = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksCtiPasswordE, ZygoConfigId);
            /// <summary>
            /// The proxy address and port entries keep the exact ConfigEntries key names, including
            /// BroadworksProxtPort, which is mirrored unchanged on both sides.
            /// </summary>
            public static readonly ZygoConfigEntry BroadworksProxyAddress = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksProxyAddress, ZygoConfigId);
            public static readonly ZygoConfigEntry BroadworksProxtPort = new ZygoConfigEntry(ConfigEntries.Interfaces.BroadworksProxtPort, ZygoConfigId);
            /// <summary>
            /// These three fields start with "Email", but their keys start with "Mail".
            /// EmailQueueHandlerServicePort reads MailQueueHandlerPort, not a key named
            /// ServicePort, so searches from either side need the other prefix.
            /// </summary>
            public static readonly ZygoConfigEntry EmailQueueHandlerClientPort = new ZygoConfigEntry(ConfigEntries.Interfaces.MailQueueHandlerClientPort, ZygoConfigId);
            public static readonly ZygoConfigEntry EmailQueueHandlerServicePort = new ZygoConfigEntry(ConfigEntries.Interfaces.MailQueueHandlerPort, ZygoConfigId);
            public static readonly ZygoConfigEntry EmailQueueHandlerHostName = new ZygoConfigEntry(ConfigEntries.Interfaces.MailQueueHandlerHostName, ZygoConfigId);
            /// <summary>
            /// Two URL entries close the class and still use the "interfaces" section.
            /// </summary>
            public static readonly ZygoConfigEntry JaldeRaIdUrl = new ZygoConfigEntry(ConfigEntries.Interfaces.JaldeRaIdUrl, ZygoConfigId);
            public static readonly ZygoConfigEntry MessagingPortalUrl = new ZygoConfigEntry(ConfigEntries.Interfaces.MessagingPortalUrl, ZygoConfigId);
        }

        /// <summary>
        /// Single-entry class for the "ciscoUserProxy" section. It is the only id here that uses
        /// mixed case.
        /// </summary>
        public static class CiscoUserProxy
        {
            /// <summary>
            /// Public const. Section ids in this file are spelled out exactly, and this one mixes
            /// upper and lower case, so it should be copied as written rather than retyped when it
            /// is reused.
            /// </summary>
            public const string ZygoConfigId = "ciscoUserProxy";
            public static readonly ZygoConfigEntry OverridePartition = new ZygoConfigEntry(ConfigEntries.CiscoUserProxy.OverridePartition, ZygoConfigId);
        }

        /// <summary>
        /// Three number-plan entries under "numberplan". Country code prefix, country code and
        /// short-number length are read together as a group, but this class only declares their
        /// keys.
        /// </summary>
        public static class NumberPlan
        {
            public const string ZygoConfigId = "numberplan";
            public static readonly ZygoConfigEntry CountryCodePrefix = new ZygoConfigEntry(ConfigEntries.NumberPlan.CountryCodePrefix, ZygoConfigId);
            public static readonly ZygoConfigEntry CountryCode = new ZygoConfigEntry(ConfigEntries.NumberPlan.CountryCode, ZygoConfigId);
            public static readonly ZygoConfigEntry ShortnumberLength = new ZygoConfigEntry(ConfigEntries.NumberPlan.ShortnumberLength, ZygoConfigId);
        }

        /// <summary>
        /// The "forwarding" section. Besides these three entries, Interfaces.LyncForwardEnabled
        /// also writes to it through a separate literal.
        /// </summary>
        public static class Forwarding
        {
            /// <summary>
            /// Public const. Interfaces.LyncForwardEnabled repeats this string as a literal instead
            /// of referring to the constant, so editing one does not change the other.
            /// </summary>
            public const string ZygoConfigId = "forwarding";
            public static readonly ZygoConfigEntry ForwardServerControlPort = new ZygoConfigEntry(ConfigEntries.Forwarding.ForwardServerControlPort, ZygoConfigId);
            public static readonly ZygoConfigEntry ForwardServerHost = new ZygoConfigEntry(ConfigEntries.Forwarding.ForwardServerHost, ZygoConfigId);
            public static readonly ZygoConfigEntry Enable = new ZygoConfigEntry(ConfigEntries.Forwarding.Enable, ZygoConfigId);
        }

        /// <summary>
        /// One of five classes using the section "lync". The others are
        /// LyncPresence.ConnectionType, LyncOneNumber, LyncUserProxy and OcsPresence. Fields with
        /// the same name in different classes still take keys from different ConfigEntries classes.
        /// </summary>
        public static class LyncChat
        {
            /// <summary>
            /// Private here, while LyncOneNumber and LyncUserProxy expose the same string publicly.
            /// </summary>
            private const string ZygoConfigId = "lync";
            /// <summary>
            /// Port and ClientPort come first, followed by HostName and CertificateFriendlyName.
            /// LyncPresence has entries with the same names under a different section, so callers
            /// must pick the class deliberately.
            /// </summary>
            public static readonly ZygoConfigEntry Port = new ZygoConfigEntry(ConfigEntries.LyncChat.Port, ZygoConfigId);
            public static readonly ZygoConfigEntry ClientPort = new ZygoConfigEntry(ConfigEntries.LyncChat.ClientPort, ZygoConfigId);
            public static readonly ZygoConfigEntry HostName = new ZygoConfigEntry(ConfigEntries.LyncChat.HostName, ZygoConfigId);
            public static readonly ZygoConfigEntry CertificateFriendlyName = new ZygoConfigEntry(ConfigEntries.LyncChat.CertificateFriendlyName, ZygoConfigId);
            /// <summary>
            /// Trusted-application and relay entries, all read from ConfigEntries.LyncChat.
            /// </summary>
            public static readonly ZygoConfigEntry TrustedAppComputerGruu = new ZygoConfigEntry(ConfigEntries.LyncChat.TrustedAppComputerGruu, ZygoConfigId);
            public static readonly ZygoConfigEntry RelayEndpointUri = new ZygoConfigEntry(ConfigEntries.LyncChat.RelayEndpointUri, ZygoConfigId);
            public static readonly ZygoConfigEntry RelayPassword = new ZygoConfigEntry(ConfigEntries.LyncChat.RelayPassword, ZygoConfigId);
            /// <summary>
            /// This class uses the SizeOfLogFilesMb and NoOfLogFiles names. ExchangeWs uses the
            /// same names, while the Xmpp and LyncUserProxy classes use SizeOfLogFiles and
            /// NumberOfLogFiles.
            /// </summary>
            public static readonly ZygoConfigEntry SizeOfLogFilesMb = new ZygoConfigEntry(ConfigEntries.LyncChat.SizeOfLogFilesMb, ZygoConfigId);
            public static readonly ZygoConfigEntry NoOfLogFiles = new ZygoConfigEntry(ConfigEntries.LyncChat.NoOfLogFiles, ZygoConfigId);
            /// <summary>
            /// Two metadata flags: whether metadata is enabled, and whether it is sent as a chat
            /// message.
            /// </summary>
            public static readonly ZygoConfigEntry EnableMetadata = new ZygoConfigEntry(ConfigEntries.LyncChat.EnableMetadata, ZygoConfigId);
            public static readonly ZygoConfigEntry SendMetadataAsChatMessage = new ZygoConfigEntry(ConfigEntries.LyncChat.SendMetadataAsChatMessage, ZygoConfigId);
            /// <summary>
            /// WebChatContactUri is the last LyncChat entry and also uses the "lync" section.
            /// </summary>
            public static readonly ZygoConfigEntry WebChatContactUri = new ZygoConfigEntry(ConfigEntries.LyncChat.WebChatContactUri, ZygoConfigId);
        }

        /// <summary>
        /// Uses the dotted id "lync.federator", which is separate from plain "lync". Entries here
        /// do not share a section with LyncChat or LyncUserProxy.
        /// </summary>
        public static class LyncFederator
        {
            public const string ZygoConfigId = "lync.federator";
            /// <summary>
            /// Five custom status entries. The Enable flags below name Mobile, BroadWorks, Cisco
            /// and Switch, so the two lists do not pair up one to one by name.
            /// </summary>
            public static readonly ZygoConfigEntry CustomMobilePresenceStatus = new ZygoConfigEntry(ConfigEntries.LyncFederator.CustomMobilePresenceStatus, ZygoConfigId);
            public static readonly ZygoConfigEntry CustomBroadWorksPresenceStatus = new ZygoConfigEntry(ConfigEntries.LyncFederator.CustomBroadWorksPresenceStatus, ZygoConfigId);
            public static readonly ZygoConfigEntry CustomDndPresenceStatus = new ZygoConfigEntry(ConfigEntries.LyncFederator.CustomDndPresenceStatus, ZygoConfigId);
            public static readonly ZygoConfigEntry CustomCucmPresenceStatus = new ZygoConfigEntry(ConfigEntries.LyncFederator.CustomCucmPresenceStatus, ZygoConfigId);
            public static readonly ZygoConfigEntry CustomSwitchStatus = new ZygoConfigEntry(ConfigEntries.LyncFederator.CustomSwitchStatus, ZygoConfigId);
            /// <summary>
            /// Enable flags, each taken from the key of the same name in
            /// ConfigEntries.LyncFederator.
            /// </summary>
            public static readonly ZygoConfigEntry EnableMobile = new ZygoConfigEntry(ConfigEntries.LyncFederator.EnableMobile, ZygoConfigId);
            public static readonly ZygoConfigEntry EnableBroadWorks = new ZygoConfigEntry(ConfigEntries.LyncFederator.EnableBroadWorks, ZygoConfigId);
            public static readonly ZygoConfigEntry EnableCisco = new ZygoConfigEntry(ConfigEntries.LyncFederator.EnableCisco, ZygoConfigId);
            public static readonly ZygoConfigEntry EnableSwitch = new ZygoConfigEntry(ConfigEntries.LyncFederator.EnableSwitch, ZygoConfigId);
            public static readonly ZygoConfigEntry LocaleIds = new ZygoConfigEntry(ConfigEntries.LyncFederator.LocaleIds, ZygoConfigId);
            /// <summary>
            /// Two database-column entries, one plain and one with a Cucm suffix, both in
            /// "lync.federator".
            /// </summary>
            public static readonly ZygoConfigEntry DbColumnSubscribe = new ZygoConfigEntry(ConfigEntries.LyncFederator.DbColumnSubscribe, ZygoConfigId);
            public static readonly ZygoConfigEntry DbColumnSubscribeCucm = new ZygoConfigEntry(ConfigEntries.LyncFederator.DbColumnSubscribeCucm, ZygoConfigId);
            /// <summary>
            /// ActivateFederation is declared last. Field order has no effect on lookups, only on
            /// the order of static initialization.
            /// </summary>
            public static readonly ZygoConfigEntry ActivateFederation = new ZygoConfigEntry(ConfigEntries.LyncFederator.ActivateFederation, ZygoConfigId);
        }

        /// <summary>
        /// Presence entries under "lync.presence". One field overrides that section id.
        /// </summary>
        public static class LyncPresence
        {
            public const string ZygoConfigId = "lync.presence";
            /// <summary>
            /// ConnectionType passes "lync" instead of ZygoConfigId, so it is stored with the plain
            /// "lync" entries and not under "lync.presence". LyncUserProxy.ConnectionType is also
            /// in "lync" but reads a different ConfigEntries key.
            /// </summary>
            public static readonly ZygoConfigEntry ConnectionType = new ZygoConfigEntry(ConfigEntries.LyncPresence.ConnectionType, "lync");
            /// <summary>
            /// ClientPort, Port and Hostname repeat names from LyncChat. The section differs here,
            /// and so does the ConfigEntries source class.
            /// </summary>
            public static readonly ZygoConfigEntry ClientPort = new ZygoConfigEntry(ConfigEntries.LyncPresence.ClientPort, ZygoConfigId);
            public static readonly ZygoConfigEntry Port = new ZygoConfigEntry(ConfigEntries.LyncPresence.Port, ZygoConfigId);
            public static readonly ZygoConfigEntry SipUri = new ZygoConfigEntry(ConfigEntries.LyncPresence.SipUri, ZygoConfigId);
            public static readonly ZygoConfigEntry Hostname = new ZygoConfigEntry(ConfigEntries.LyncPresence.Hostname, ZygoConfigId);
            public static readonly ZygoConfigEntry CertificateFriendlyName = new ZygoConfigEntry(ConfigEntries.LyncPresence.CertificateFriendlyName,  ZygoConfigId);
            /// <summary>
            /// ComputerGruu and ActivatePresencePublish end the class and both use "lync.presence".
            /// </summary>
            public static readonly ZygoConfigEntry ComputerGruu = new ZygoConfigEntry(ConfigEntries.LyncPresence.ComputerGruu, ZygoConfigId);
            public static readonly ZygoConfigEntry ActivatePresencePublish = new ZygoConfigEntry(ConfigEntries.LyncPresence.ActivatePresencePublish, ZygoConfigId);
        }

        /// <summary>
        /// A single activation flag in the shared "lync" section. Its public constant gives outside
        /// code one of three public ways to name that section.
        /// </summary>
        public static class LyncOneNumber
        {
            public const string ZygoConfigId = "lync";
            public static readonly ZygoConfigEntry Activate = new ZygoConfigEntry(ConfigEntries.LyncOneNumber.Activate, ZygoConfigId);
        }

        /// <summary>
        /// LyncBusyOnBusy and LyncBusyOnBusyActivity both use "lync.busyonbusy". Their field lists
        /// match except that this class starts with Activate and the other starts with Activity.
        /// </summary>
        public static class LyncBusyOnBusy
        {
            private const string ZygoConfigId = "lync.busyonbusy";
            /// <summary>
            /// Three InvokeBobWhen flags, followed by ForwardCallTo, CallHandlingType and Priority.
            /// Each is read from ConfigEntries.LyncBusyOnBusy.
            /// </summary>
            public static readonly ZygoConfigEntry Activate = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusy.Activate, ZygoConfigId);
            public static readonly ZygoConfigEntry InvokeBobWhenUserBusy = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusy.InvokeBobWhenUserBusy, ZygoConfigId);
            public static readonly ZygoConfigEntry InvokeBobWhenExternalFederatedBusy = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusy.InvokeBobWhenExternalFederatedBusy, ZygoConfigId);
            public static readonly ZygoConfigEntry InvokeBobWhenBrivevanBusy = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusy.InvokeBobWhenBrivevanBusy, ZygoConfigId);
            public static readonly ZygoConfigEntry ForwardCallTo = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusy.ForwardCallTo, ZygoConfigId);
            public static readonly ZygoConfigEntry CallHandlingType = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusy.CallHandlingType, ZygoConfigId);
            public static readonly ZygoConfigEntry Priority = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusy.Priority, ZygoConfigId);
        }

        /// <summary>
        /// Mirrors LyncBusyOnBusy field for field, but reads from
        /// ConfigEntries.LyncBusyOnBusyActivity. Both classes share one section, so the two sets of
        /// keys sit side by side there.
        /// </summary>
        public static class LyncBusyOnBusyActivity
        {
            /// <summary>
            /// The same private literal as in LyncBusyOnBusy. Renaming the section needs an edit in
            /// both classes.
            /// </summary>
            private const string ZygoConfigId = "lync.busyonbusy";
            public static readonly ZygoConfigEntry Activity = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusyActivity.Activity, ZygoConfigId);
            public static readonly ZygoConfigEntry InvokeBobWhenUserBusy = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusyActivity.InvokeBobWhenUserBusy, ZygoConfigId);
            public static readonly ZygoConfigEntry InvokeBobWhenExternalFederatedBusy = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusyActivity.InvokeBobWhenExternalFederatedBusy, ZygoConfigId);
            public static readonly ZygoConfigEntry InvokeBobWhenBrivevanBusy = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusyActivity.InvokeBobWhenBrivevanBusy, ZygoConfigId);
            public static readonly ZygoConfigEntry ForwardCallTo = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusyActivity.ForwardCallTo, ZygoConfigId);
            public static readonly ZygoConfigEntry CallHandlingType = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusyActivity.CallHandlingType, ZygoConfigId);
            public static readonly ZygoConfigEntry Priority = new ZygoConfigEntry(ConfigEntries.LyncBusyOnBusyActivity.Priority, ZygoConfigId);
        }

        /// <summary>
        /// User-proxy entries in the shared "lync" section, with a public constant.
        /// </summary>
        public static class LyncUserProxy
        {
            public const string ZygoConfigId = "lync";
            /// <summary>
            /// UpdateContactsInterval, ConnectionType, EndpointUri and Password come from
            /// ConfigEntries.LyncUserProxy. ConnectionType shares the "lync" section with
            /// LyncPresence.ConnectionType but uses a different key source.
            /// </summary>
            public static readonly ZygoConfigEntry UpdateContactsInterval = new ZygoConfigEntry(ConfigEntries.LyncUserProxy.UpdateContactsInterval, ZygoConfigId);
            public static readonly ZygoConfigEntry ConnectionType = new ZygoConfigEntry(ConfigEntries.LyncUserProxy.ConnectionType, ZygoConfigId);
            public static readonly ZygoConfigEntry EndpointUri = new ZygoConfigEntry(ConfigEntries.LyncUserProxy.EndpointUri, ZygoConfigId);
            public static readonly ZygoConfigEntry Password = new ZygoConfigEntry(ConfigEntries.LyncUserProxy.Password, ZygoConfigId);
            /// <summary>
            /// Log pair named NumberOfLogFiles and SizeOfLogFiles, in the reverse order of the Xmpp
            /// classes.
            /// </summary>
            public static readonly ZygoConfigEntry NumberOfLogFiles = new ZygoConfigEntry(ConfigEntries.LyncUserProxy.NumberOfLogFiles, ZygoConfigId);
            public static readonly ZygoConfigEntry SizeOfLogFiles = new ZygoConfigEntry(ConfigEntries.LyncUserProxy.SizeOfLogFiles, ZygoConfigId);
        }

        /// <summary>
        /// Three entries filed under "lync" even though the class is named OcsPresence. The
        /// constant is private.
        /// </summary>
        public static class OcsPresence
        {
            private const string ZygoConfigId = "lync";
            public static readonly ZygoConfigEntry SipAddressSameAsEmail = new ZygoConfigEntry(ConfigEntries.OcsPresence.SipAddressSameAsEmail, ZygoConfigId);
            public static readonly ZygoConfigEntry Address = new ZygoConfigEntry(ConfigEntries.OcsPresence.Address, ZygoConfigId);
            public static readonly ZygoConfigEntry RegisterSipPort = new ZygoConfigEntry(ConfigEntries.OcsPresence.RegisterSipPort, ZygoConfigId);
        }

        /// <summary>
        /// BroadWorks XSI URLs and the subscription level under "broadworks". These are separate
        /// from the Broadworks entries kept in Interfaces under "interfaces".
        /// </summary>
        public static class Broadworks
        {
            private const string ZygoConfigId = "broadworks";
            public static readonly ZygoConfigEntry XsiEventUrl = new ZygoConfigEntry(ConfigEntries.Broadworks.XsiEventUrl, ZygoConfigId);
            public static readonly ZygoConfigEntry XsiActionUrl = new ZygoConfigEntry(ConfigEntries.Broadworks.XsiActionUrl, ZygoConfigId);
            public static readonly ZygoConfigEntry SubscriptionLevel = new ZygoConfigEntry(ConfigEntries.Broadworks.SubscriptionLevel, ZygoConfigId);
        }

        /// <summary>
        /// Directory-sync entries under the dotted id "broadworks.directory", which does not share
        /// a section with Broadworks.
        /// </summary>
        public static class BroadworksDirectory
        {
            private const string ZygoConfigId = "broadworks.directory";
            /// <summary>
            /// The sync interval and group name come first, then three flags: whether to overwrite
            /// the office number, and whether enterprise groups and department groups are enabled.
            /// </summary>
            public static readonly ZygoConfigEntry SyncInterval = new ZygoConfigEntry(ConfigEntries.BroadworksDirectory.SyncInterval, ZygoConfigId);
            public static readonly ZygoConfigEntry GroupName = new ZygoConfigEntry(ConfigEntries.BroadworksDirectory.GroupName, ZygoConfigId);
            public static readonly ZygoConfigEntry OverwriteOfficeNumber = new ZygoConfigEntry(ConfigEntries.BroadworksDirectory.OverwriteOfficeNumber, ZygoConfigId);
            public static readonly ZygoConfigEntry EnterpriseGroupsEnabled = new ZygoConfigEntry(ConfigEntries.BroadworksDirectory.EnterpriseGroupsEnabled, ZygoConfigId);
            public static readonly ZygoConfigEntry DepartmentGroupsEnabled = new ZygoConfigEntry(ConfigEntries.BroadworksDirectory.DepartmentGroupsEnabled, ZygoConfigId);
            /// <summary>
            /// SyncUser and FieldToMatchUser close the class.
            /// </summary>
            public static readonly ZygoConfigEntry SyncUser = new ZygoConfigEntry(ConfigEntries.BroadworksDirectory.SyncUser, ZygoConfigId);
            public static readonly ZygoConfigEntry FieldToMatchUser = new ZygoConfigEntry(ConfigEntries.BroadworksDirectory.FieldToMatchUser, ZygoConfigId);
        }


        /// <summary>
        /// The largest class, with every entry under "directoryserver". Its fields fall into
        /// groups: encoding and import account, blacklist, keyword CSV, LDAP, ten custom slots,
        /// organization CSV, pictures, and user CSV.
        /// </summary>
        public static class DirectoryServer
        {
            private const string ZygoConfigId = "directoryserver";
            /// <summary>
            /// CsvEncoding and the import user and password entries come before the grouped
            /// settings.
            /// </summary>
            public static readonly ZygoConfigEntry CsvEncoding = new ZygoConfigEntry(ConfigEntries.DirectoryServer.CsvEncoding, ZygoConfigId);
            public static readonly ZygoConfigEntry ImportUser = new ZygoConfigEntry(ConfigEntries.DirectoryServer.ImportUser, ZygoConfigId);
            public static readonly ZygoConfigEntry ImportUserPassword = new ZygoConfigEntry(ConfigEntries.DirectoryServer.ImportUserPassword, ZygoConfigId);
            public static readonly ZygoConfigEntry ListeningPort = new ZygoConfigEntry(ConfigEntries.DirectoryServer.ListeningPort, ZygoConfigId);
            /// <summary>
            /// The blacklist group: delimiter, file path and an enable flag.
            /// </summary>
            public static readonly ZygoConfigEntry BlacklistNumberDelimiter = new ZygoConfigEntry(ConfigEntries.DirectoryServer.BlacklistNumberDelimiter, ZygoConfigId);
            public static readonly ZygoConfigEntry BlacklistNumberFilePath = new ZygoConfigEntry(ConfigEntries.DirectoryServer.BlacklistNumberFilePath, ZygoConfigId);
            public static readonly ZygoConfigEntry BlacklistNumberImportEnabled = new ZygoConfigEntry(ConfigEntries.DirectoryServer.BlacklistNumberImportEnabled, ZygoConfigId);
            /// <summary>
            /// The keyword CSV group: delimiter, enable flag, first-row header flag, keyword
            /// separator, key and keyword column indexes, SQL key name and file path.
            /// </summary>
            public static readonly ZygoConfigEntry KeywordCsvImportDelimiter = new ZygoConfigEntry(ConfigEntries.DirectoryServer.KeywordCsvImportDelimiter, ZygoConfigId);
            public static readonly ZygoConfigEntry KeywordCsvImportEnabled = new ZygoConfigEntry(ConfigEntries.DirectoryServer.KeywordCsvImportEnabled, ZygoConfigId);
            public static readonly ZygoConfigEntry KeywordCsvImportFirstRowColumnNames = new ZygoConfigEntry(ConfigEntries.DirectoryServer.KeywordCsvImportFirstRowColumnNames, ZygoConfigId);
            public static readonly ZygoConfigEntry KeywordCsvImportKeywordSeparator = new ZygoConfigEntry(ConfigEntries.DirectoryServer.KeywordCsvImportKeywordSeparator, ZygoConfigId);
            public static readonly ZygoConfigEntry KeywordCsvKeyColumnIndex = new ZygoConfigEntry(ConfigEntries.DirectoryServer.KeywordCsvKeyColumnIndex, ZygoConfigId);
            public static readonly ZygoConfigEntry KeywordCsvKeywordColumnIndex = new ZygoConfigEntry(ConfigEntries.DirectoryServer.KeywordCsvKeywordColumnIndex, ZygoConfigId);
            public static readonly ZygoConfigEntry KeywordCsvSqlKeyName = new ZygoConfigEntry(ConfigEntries.DirectoryServer.KeywordCsvSqlKeyName, ZygoConfigId);
            public static readonly ZygoConfigEntry KeywordImportCsvFilePath = new ZygoConfigEntry(ConfigEntries.DirectoryServer.KeywordImportCsvFilePath, ZygoConfigId);
            /// <summary>
            /// The LDAP group: whether default filters are ignored, whether search is enabled, and
            /// the search interval.
            /// </summary>
            public static readonly ZygoConfigEntry LdapIgnoreDefaultFilters = new ZygoConfigEntry(ConfigEntries.DirectoryServer.LdapIgnoreDefaultFilters, ZygoConfigId);
            public static readonly ZygoConfigEntry LdapSearchEnabled = new ZygoConfigEntry(ConfigEntries.DirectoryServer.LdapSearchEnabled, ZygoConfigId);
            public static readonly ZygoConfigEntry LdapSearchInterval = new ZygoConfigEntry(ConfigEntries.DirectoryServer.LdapSearchInterval, ZygoConfigId);
            /// <summary>
            /// Ten numbered slots, Custom01 to Custom10, each mapped to the key of the same name.
            /// New slots need a matching ConfigEntries.DirectoryServer key.
            /// </summary>
            public static readonly ZygoConfigEntry Custom01 = new ZygoConfigEntry(ConfigEntries.DirectoryServer.Custom01, ZygoConfigId);
            public static readonly ZygoConfigEntry Custom02 = new ZygoConfigEntry(ConfigEntries.DirectoryServer.Custom02, ZygoConfigId);
            public static readonly ZygoConfigEntry Custom03 = new ZygoConfigEntry(ConfigEntries.DirectoryServer.Custom03, ZygoConfigId);
            public static readonly ZygoConfigEntry Custom04 = new ZygoConfigEntry(ConfigEntries.DirectoryServer.Custom04, ZygoConfigId);
            public static readonly ZygoConfigEntry Custom05 = new ZygoConfigEntry(ConfigEntries.DirectoryServer.Custom05, ZygoConfigId);
            public static readonly ZygoConfigEntry Custom06 = new ZygoConfigEntry(ConfigEntries.DirectoryServer.Custom06, ZygoConfigId);
            public static readonly ZygoConfigEntry Custom07 = new ZygoConfigEntry(ConfigEntries.DirectoryServer.Custom07, ZygoConfigId);
            public static readonly ZygoConfigEntry Custom08 = new ZygoConfigEntry(ConfigEntries.DirectoryServer.Custom08, ZygoConfigId);
            public static readonly ZygoConfigEntry Custom09 = new ZygoConfigEntry(ConfigEntries.DirectoryServer.Custom09, ZygoConfigId);
            public static readonly ZygoConfigEntry Custom10 = new ZygoConfigEntry(ConfigEntries.DirectoryServer.Custom10, ZygoConfigId);
            /// <summary>
            /// The organization CSV group, ending with OrganizationLevel.
            /// </summary>
            public static readonly ZygoConfigEntry OrganizationCsvImportDelimiter = new ZygoConfigEntry(ConfigEntries.DirectoryServer.OrganizationCsvImportDelimiter, ZygoConfigId);
            public static readonly ZygoConfigEntry OrganizationCsvImportEnabled = new ZygoConfigEntry(ConfigEntries.DirectoryServer.OrganizationCsvImportEnabled, ZygoConfigId);
            public static readonly ZygoConfigEntry OrganizationCsvImportFirstRowColumnNames = new ZygoConfigEntry(ConfigEntries.DirectoryServer.OrganizationCsvImportFirstRowColumnNames, ZygoConfigId);
            public static readonly ZygoConfigEntry OrganizationCsvSqlUserKeyName = new ZygoConfigEntry(ConfigEntries.DirectoryServer.OrganizationCsvSqlUserKeyName, ZygoConfigId);
            public static readonly ZygoConfigEntry OrganizationCsvUserKeyColumnIndex = new ZygoConfigEntry(ConfigEntries.DirectoryServer.OrganizationCsvUserKeyColumnIndex, ZygoConfigId);
            public static readonly ZygoConfigEntry OrganizationImportCsvFilePath = new ZygoConfigEntry(ConfigEntries.DirectoryServer.OrganizationImportCsvFilePath, ZygoConfigId);
            public static readonly ZygoConfigEntry OrganizationLevel = new ZygoConfigEntry(ConfigEntries.DirectoryServer.OrganizationLevel, ZygoConfigId);
            /// <summary>
            /// Three picture priority entries (AD JPEG, AD thumbnail, file), followed by the
            /// file-sync flag, import directory and SQL key name.
            /// </summary>
            public static readonly ZygoConfigEntry PictureAdJpegPrio = new ZygoConfigEntry(ConfigEntries.DirectoryServer.PictureAdJpegPrio, ZygoConfigId);
            public static readonly ZygoConfigEntry PictureAdThumbnailPrio = new ZygoConfigEntry(ConfigEntries.DirectoryServer.PictureAdThumbnailPrio, ZygoConfigId);
            public static readonly ZygoConfigEntry PictureFilePrio = new ZygoConfigEntry(ConfigEntries.DirectoryServer.PictureFilePrio, ZygoConfigId);
            public static readonly ZygoConfigEntry PictureFileSyncEnabled = new ZygoConfigEntry(ConfigEntries.DirectoryServer.PictureFileSyncEnabled, ZygoConfigId);
            public static readonly ZygoConfigEntry PictureImportDirectoryPath = new ZygoConfigEntry(ConfigEntries.DirectoryServer.PictureImportDirectoryPath, ZygoConfigId);
            public static readonly ZygoConfigEntry PictureSqlKeyName = new ZygoConfigEntry(ConfigEntries.DirectoryServer.PictureSqlKeyName, ZygoConfigId);
            /// <summary>
            /// UseOrgGroupsForAdmin is placed between the picture and user CSV groups.
            /// </summary>
            public static readonly ZygoConfigEntry UseOrgGroupsForAdmin = new ZygoConfigEntry(ConfigEntries.DirectoryServer.UseOrgGroupsForAdmin, ZygoConfigId);
            /// <summary>
            /// The user CSV group. UserCsvMeberOfGroupDns keeps its exact key name, so a search for
            /// the field finds the key.
            /// </summary>
            public static readonly ZygoConfigEntry UserCsvImportDelimiter = new ZygoConfigEntry(ConfigEntries.DirectoryServer.UserCsvImportDelimiter, ZygoConfigId);
            public static readonly ZygoConfigEntry UserCsvImportEnabled = new ZygoConfigEntry(ConfigEntries.DirectoryServer.UserCsvImportEnabled, ZygoConfigId);
            public static readonly ZygoConfigEntry UserCsvImportFirstRowColumnNames = new ZygoConfigEntry(ConfigEntries.DirectoryServer.UserCsvImportFirstRowColumnNames, ZygoConfigId);
            public static readonly ZygoConfigEntry UserCsvImportKeyPrefix = new ZygoConfigEntry(ConfigEntries.DirectoryServer.UserCsvImportKeyPrefix, ZygoConfigId);
            public static readonly ZygoConfigEntry UserCsvImportKeySuffix = new ZygoConfigEntry(ConfigEntries.DirectoryServer.UserCsvImportKeySuffix, ZygoConfigId);
            public static readonly ZygoConfigEntry UserCsvImportMemberOfSeparator = new ZygoConfigEntry(ConfigEntries.DirectoryServer.UserCsvImportMemberOfSeparator, ZygoConfigId);
            public static readonly ZygoConfigEntry UserCsvMeberOfGroupDns = new ZygoConfigEntry(ConfigEntries.DirectoryServer.UserCsvMeberOfGroupDns, ZygoConfigId);
            public static readonly ZygoConfigEntry UserCsvOwnerDn = new ZygoConfigEntry(ConfigEntries.DirectoryServer.UserCsvOwnerDn, ZygoConfigId);
            public static readonly ZygoConfigEntry UserImportCsvFilePath = new ZygoConfigEntry(ConfigEntries.DirectoryServer.UserImportCsvFilePath, ZygoConfigId);
        }

        /// <summary>
        /// Declared abstract instead of static, as are SipUserProxy and ExchangeWs. It cannot be
        /// instantiated, and its static fields are reached the same way as in the static classes
        /// above.
        /// </summary>
        public abstract class ProvisioningApi
        {
            /// <summary>
            /// The section id "brivevan.api" differs from the class name. Search for this literal
            /// when tracing where these settings live.
            /// </summary>
            private const string ZygoConfigId = "brivevan.api";
            /// <summary>
            /// Service port, log pair and remote server control host and port, all under
            /// "brivevan.api".
            /// </summary>
            public static readonly ZygoConfigEntry ServicePort = new ZygoConfigEntry(ConfigEntries.ProvisioningApi.ServicePort, ZygoConfigId);
            public static readonly ZygoConfigEntry NumberOfLogFiles = new ZygoConfigEntry(ConfigEntries.ProvisioningApi.NumberOfLogFiles, ZygoConfigId);
            public static readonly ZygoConfigEntry SizeOfLogFiles = new ZygoConfigEntry(ConfigEntries.ProvisioningApi.SizeOfLogFiles, ZygoConfigId);
            public static readonly ZygoConfigEntry RemoteServerControlHost = new ZygoConfigEntry(ConfigEntries.ProvisioningApi.RemoteServerControlHost, ZygoConfigId);
            public static readonly ZygoConfigEntry RemoteServerControlHostPort = new ZygoConfigEntry(ConfigEntries.ProvisioningApi.RemoteServerControlHostPort, ZygoConfigId);
        }

        /// <summary>
        /// Entries under "sipagent". Several field names differ from their
        /// ConfigEntries.SipUserProxy keys, so searches must use both names.
        /// </summary>
        public abstract class SipUserProxy
        {
            private const string ZygoConfigId = "sipagent";
            /// <summary>
            /// ServiceEnabled reads IsServiceEnabled, and the two LocalEndPoint fields read
            /// LocalPort and LocalIpAddress.
            /// </summary>
            public static readonly ZygoConfigEntry ServiceEnabled = new ZygoConfigEntry(ConfigEntries.SipUserProxy.IsServiceEnabled, ZygoConfigId);
            public static readonly ZygoConfigEntry LocalEndPointPort = new ZygoConfigEntry(ConfigEntries.SipUserProxy.LocalPort, ZygoConfigId);
            public static readonly ZygoConfigEntry LocalEndPointIpAddress = new ZygoConfigEntry(ConfigEntries.SipUserProxy.LocalIpAddress, ZygoConfigId);
            /// <summary>
            /// LogSize and LogLevel match their key names, while LogCount reads the key LogCycle.
            /// </summary>
            public static readonly ZygoConfigEntry LogSize = new ZygoConfigEntry(ConfigEntries.SipUserProxy.LogSize, ZygoConfigId);
            public static readonly ZygoConfigEntry LogCount = new ZygoConfigEntry(ConfigEntries.SipUserProxy.LogCycle, ZygoConfigId);
            public static readonly ZygoConfigEntry LogLevel = new ZygoConfigEntry(ConfigEntries.SipUserProxy.LogLevel, ZygoConfigId);
        }

        /// <summary>
        /// Exchange entries under the dotted id "exchange.globals", with a private constant.
        /// </summary>
        public abstract class ExchangeWs
        {
            private const string ZygoConfigId = "exchange.globals";
            /// <summary>
            /// Absence server and port come first. The log pair uses the same names as LyncChat.
            /// </summary>
            public static readonly ZygoConfigEntry AbsenceServer = new ZygoConfigEntry(ConfigEntries.ExchangeWs.AbsenceServer, ZygoConfigId);
            public static readonly ZygoConfigEntry AbsencePort = new ZygoConfigEntry(ConfigEntries.ExchangeWs.AbsencePort, ZygoConfigId);
            public static readonly ZygoConfigEntry SizeOfLogFilesMb = new ZygoConfigEntry(ConfigEntries.ExchangeWs.SizeOfLogFilesMb, ZygoConfigId);
            public static readonly ZygoConfigEntry NoOfLogFiles = new ZygoConfigEntry(ConfigEntries.ExchangeWs.NoOfLogFiles, ZygoConfigId);
            public static readonly ZygoConfigEntry CallbackPort = new ZygoConfigEntry(ConfigEntries.ExchangeWs.CallbackUrl, ZygoConfigId);
        }
    }
}
