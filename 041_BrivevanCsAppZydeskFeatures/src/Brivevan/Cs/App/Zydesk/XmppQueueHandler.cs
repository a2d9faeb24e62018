namespace Brivevan.Cs.App.Zydesk {
    /// <summary>Identifiers for query parameters used with the Xmpp Queue Handler.</summary>
    public enum XmppQueueHandler
    {
        /// <summary>String.  The service address of the Xmpp Queue Handler.</summary>
        serviceAddress
    }
}
