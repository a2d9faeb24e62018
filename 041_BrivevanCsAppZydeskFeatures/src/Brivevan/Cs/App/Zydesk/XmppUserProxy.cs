namespace Brivevan.Cs.App.Zydesk {
    /// <summary>Identifiers for query parameters used with the Xmpp User Proxy.</summary>
    public enum XmppUserProxy {
        /// <summary>Int. The port on which to contact the Xmpp User Proxy.</summary>
        clientPort,
        /// <summary>String. The service address of the Xmpp User Proxy.</summary>
        serviceAddress
    }
}
