namespace EvnoVo 
{
    /// <summary>
    /// Specifies the connection state
    /// </summary>
    public enum ConnectionState
    {
        CLOSED,
        CLOSING,
        LOGGING_IN,
        LOGGED_IN,
        /// <summary>
        /// Explicitly -1 so it stays outside the sequential values counted from zero.
        /// </summary>
        Other = -1,
        // The names OCS.dll reads.
        Connected = LOGGED_IN,
        Connecting = LOGGING_IN,
        Disconnected = CLOSED,
        Disconnecting = CLOSING
    }

    /// <summary>
    /// Specifies the contact state
    /// </summary>
    /// <remarks>
    /// When calling the methods SubscribeContact2 and UpdateContact2, the last parameter specifies if the contact is a private contact.
    /// Such contacts are subscribed as usual, but not appear in your contact list in the Lync client.
    /// You can do all the usual actions with them, such as calling or messaging. Private contacts are ideal 
    /// for contacts in backend systems if you don't want them to show in the Lync client and disturb the user.
    /// </remarks>
    public enum ContactState
    {
        UNKNOWN,
        AVAILABLE,
        INACTIVE,
        BUSY,
        BUSY_INACTIVE,
        DO_NOT_DISTURB,
        BE_RIGHT_BACK,
        AWAY,
        OFFLINE,
        /// <summary>
        /// Explicitly -1 so it stays outside the sequential values counted from zero above.
        /// </summary>
        Other = -1,
        // The names OCS.dll reads.
        None = UNKNOWN,
        Online = AVAILABLE,
        Inactive = INACTIVE,
        Busy = BUSY,
        InCall = BUSY_INACTIVE,
        DoNotDisturb = DO_NOT_DISTURB,
        BeRightBack = BE_RIGHT_BACK,
        Away = AWAY,
        Offline = OFFLINE,
        Unknown = Other
    }

    /// <summary>
    /// Specifies the phone type
    /// </summary>
    public enum PhoneType
    {
        /// <summary>
        /// Order gives the numeric values, starting at zero; reordering changes any stored or
        /// compared integers.
        /// </summary>
        DefaultInSwitch,
        FAX,
        HOME,
        MOBILE,
        OTHER,
        UNKNOWN,
        WORK
    }

    /// <summary>
    /// Specifies the URI scheme
    /// </summary>
    public enum UriScheme
    {
        /// <summary>
        /// Unknown is zero and therefore the default value of a field of this type.
        /// </summary>
        Unknown,
        SIP,
        Phone,
    }

    /// <summary>
    /// Specifies the transport type
    /// </summary>
    public enum TransportType
    {
        /// <summary>
        /// Unknown is zero and therefore the default value of a field of this type.
        /// </summary>
        Unknown,
        TCP,
        TLS,
        UDP,
    }
}
