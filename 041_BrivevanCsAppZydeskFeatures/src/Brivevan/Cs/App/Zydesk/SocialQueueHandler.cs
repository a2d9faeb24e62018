namespace Brivevan.Cs.App.Zydesk {
    /// <summary>Identifiers for query parameters used with the Social Queue Handler.</summary>
    public enum SocialQueueHandler
    {
        /// <summary>Int. The port on which to contact the Social Queue Handler.</summary>
        ClientPort,
        /// <summary>String. The hostname of the Social Queue Handler.</summary>
        HostAddress
    }
}
