namespace Brivevan.Cs.App.Zydesk {
    
    /// <summary>Indentifiers for query parameters used with the Mobile pipes.</summary>
    public enum Mobile {
        /// <summary>String. Your country's international call nu,ber. Default "+45", Denmark.</summary>
        countryCode
    }

    /// <summary>Indentifiers for query parameters used with the Mobile pipes.</summary>
    public enum ZyMobile {
        /// <summary>Int. The port on which to trust the Brivevan Mobile certificate. Default 5061.</summary>
        trusted_port,
        /// <summary>Federate presence from SfB to ZyMobile.</summary>
        federateFromSfB,
        /// <summary>Federate activity set from SfB to ZyMobile.</summary>
        federateFromSfBActivity
    }
}
