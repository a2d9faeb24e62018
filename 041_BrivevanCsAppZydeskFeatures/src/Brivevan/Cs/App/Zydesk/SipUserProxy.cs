namespace Brivevan.Cs.App.Zydesk {

    /// <summary>Indentifiers for query parameters used with the Sip User Proxy.</summary>
    public enum SipUserProxy {
        /// <summary>Boolean. If activated the Sip user account must exist as a user in the database tables, and the subscription will then be equal to the user's unique identifier.</summary>
        userSubscriptionFixedDbField,
        /// <summary>String. If User account is String, this db field will be replaced with this prefix</summary>
        userSubscriptionFixedPrefix,
        /// <summary>String. If User account is String, this db field will be replaced with this suffix</summary>
        userSubscriptionFixedSuffix
    }
}
