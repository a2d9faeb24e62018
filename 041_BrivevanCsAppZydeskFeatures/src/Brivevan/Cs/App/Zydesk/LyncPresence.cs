namespace Brivevan.Cs.App.Zydesk {
    /// <summary>Indentifiers for query parameters used with the Lync Presence Provider.</summary>
    public enum LyncPresence {
        /// <summary>String. The hostname of the Lync Presence Provider.</summary>
        hostName,
        /// <summary>Int. The port on which to contact the Lync Presence Provider.</summary>
        clientPort
    }
}
