namespace Brivevan.Cs.App.Zydesk {
    
    /// <summary>Indentifiers for query parameters used with the JaldeRa ID service.</summary>
    public enum JaldeRaID {
        /// <summary>Boolean. Identies if the JaldeRa Secure Lookup should be used when contacting the JaldeRa service. Default value is false. When running Punchdial.</summary>
        secureLookup
    }
}
