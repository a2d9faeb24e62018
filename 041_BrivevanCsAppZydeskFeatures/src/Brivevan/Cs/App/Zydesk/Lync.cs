namespace Brivevan.Cs.App.Zydesk {
    
    /// <summary>Indentifiers for query parameters used with the Lync pipe.</summary>
    public enum Lync {
        /// <summary>Boolean. Enable sip adress same as email adress (this value is a default if the flag is false)</summary>
        sipAddrSameAsEmail
    }
}
