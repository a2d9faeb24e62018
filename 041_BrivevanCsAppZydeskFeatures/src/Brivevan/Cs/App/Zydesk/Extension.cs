/*
 * Names the central configuration sections and gives ConfReader one typed getter per section. Each
 * getter calls reader.Read<T> with a section name and the enum type whose names key that section's
 * entries. SectionNames lists the same 19 names the getters use, and each getter's string appears
 * in it exactly once. Adding a section therefore takes a new name in SectionNames plus a getter
 * that uses the same string and its key enum.
 */
using System.Collections.Generic;

using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk
{
    /// <summary>
    /// The sections of the central configuration that ZyDesk reads, each keyed by the names of its
    /// enum. SectionNames are prepared (read once) when the configuration reader starts.
    /// </summary>
    public static class Extension
    {
        /// <summary>
        /// These three names are constants because both SectionNames and the getters use them; the
        /// other names are written out as literals in both places.
        /// </summary>
        public const string Interfaces = "interfaces";
        public const string Security = "security";
        public const string Numberplan = "numberplan";

        public static IEnumerable<string> SectionNames
        {
            // Each get returns a new array, so a caller cannot change the list another caller
            // sees.
            get
            {
                return new string[] { Interfaces, Security, Numberplan, "UserDirectory", "CiscoUserProxy", "SipUserProxy", "Lync", "LyncPresence",
                    "JaldeRaID", "Mobile", "CustomPresence", "Internet", "GateKeeperConfig", "ClientManager", "BroadWorks", "Absence",
                    "XmppQueueHandler", "XmppUserProxy", "SocialQueueHandler" };
            }
        }

        /// <summary>
        /// Callers index the result by enum member, as in cGateKeeperPersistent's read of
        /// zyMoGatekeeperUrl.
        /// </summary>
        public static ConfSection<ConfInterfaces> GetInterfacesConfig(this ConfReader reader) { return reader.Read<ConfInterfaces>(Interfaces); }
        public static ConfSection<ConfSecurity> GetSecurityConfig(this ConfReader reader) { return reader.Read<ConfSecurity>(Security); }
        public static ConfSection<ConfNumberplan> GetNumberplanConfig(this ConfReader reader) { return reader.Read<ConfNumberplan>(Numberplan); }
        /// <summary>
        /// Reads the "UserDirectory" section.
        /// </summary>
        public static ConfSection<UserDirectory> GetUserDirecforyConfig(this ConfReader reader) { return reader.Read<UserDirectory>("UserDirectory"); }
        public static ConfSection<CiscoUserProxy> GetCiscoUserProxyConfig(this ConfReader reader) { return reader.Read<CiscoUserProxy>("CiscoUserProxy"); }
        public static ConfSection<SipUserProxy> GetSipUserProxyConfig(this ConfReader reader) { return reader.Read<SipUserProxy>("SipUserProxy"); }
        public static ConfSection<Lync> GetLyncConfig(this ConfReader reader) { return reader.Read<Lync>("Lync"); }
        public static ConfSection<LyncPresence> GetLyncPresenceConfig(this ConfReader reader) { return reader.Read<LyncPresence>("LyncPresence"); }
        public static ConfSection<JaldeRaID> GetJaldeRaIDConfig(this ConfReader reader) { return reader.Read<JaldeRaID>("JaldeRaID"); }
        public static ConfSection<Mobile> GetMobileConfig(this ConfReader reader) { return reader.Read<Mobile>("Mobile"); }
        public static ConfSection<CustomPresence> GetCustomPresenceConfig(this ConfReader reader) { return reader.Read<CustomPresence>("CustomPresence"); }
        public static ConfSection<Internet> GetInternetConfig(this ConfReader reader) { return reader.Read<Internet>("Internet"); }
        /// <summary>
        /// Holds the server's public key parts that cGateKeeperPersistent passes to the GateKeeper.
        /// </summary>
        public static ConfSection<GateKeeperConfig> GetGateKeeperConfig(this ConfReader reader) { return reader.Read<GateKeeperConfig>("GateKeeperConfig"); }
        /// <summary>
        /// cGateKeeperPersistent reads its TLS port choice and trusted validation list from this
        /// section.
        /// </summary>
        public static ConfSection<ClientManager> GetClientManagerConfig(this ConfReader reader) { return reader.Read<ClientManager>("ClientManager"); }
        public static ConfSection<BroadWorks> GetBroadWorksConfig(this ConfReader reader) { return reader.Read<BroadWorks>("BroadWorks"); }
        /// <summary>
        /// cAbsenceConfig's source for AbsenceSettings: start time, duration, subject and category.
        /// </summary>
        public static ConfSection<Absence> GetAbsenceConfig(this ConfReader reader) { return reader.Read<Absence>("Absence"); }
        public static ConfSection<XmppQueueHandler> GetXmppQueueHandlerConfig(this ConfReader reader) { return reader.Read<XmppQueueHandler>("XmppQueueHandler"); }
        /// <summary>
        /// Reads the "XmppUserProxy" section, keyed by the XmppUserProxy enum.
        /// </summary>
        public static ConfSection<XmppUserProxy> GetXmppUserHandlerConfig(this ConfReader reader) { return reader.Read<XmppUserProxy>("XmppUserProxy"); }
        public static ConfSection<SocialQueueHandler> GetSocialQueueHandlerConfig(this ConfReader reader) { return reader.Read<SocialQueueHandler>("SocialQueueHandler"); }
    }
}
