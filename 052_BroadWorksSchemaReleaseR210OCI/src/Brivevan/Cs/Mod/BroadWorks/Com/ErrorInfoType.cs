namespace Brivevan.Cs.Mod.BroadWorks.Com
{
    /// <summary>
    /// Zero is NotAvailable, so an unset value means no error information.
    /// </summary>
    public enum ErrorInfoType
    {
        NotAvailable = 0,
        // User Errors
        UserNotFound = 4008,

        /// <summary>
        /// Codes from 100001 upward are grouped by range: user errors here, call errors from
        /// 101000, event server errors from 110800.
        /// </summary>
        UserAddressNotFound = 100001,
        UserIdInvalid = 100002,
        UserIdNotFound = 100003,
        UnauthorizedRequest = 100004,

        // Call errors
        CallIdNotFound = 101002,
        /// <summary>
        /// The explicit values must stay unchanged, because each one matches a numeric error code.
        /// </summary>
        CallIdInvalid = 101006,

        // CTI Event server exceptions
        ChannelIdNotFound = 110841,       // The channel does not exist.
        ChannelSetNotFound = 110842,      // The Channel Set is not valid when creating a channel.
        GroupIdNotFound = 110860,         // Can not be retrieved with the given Group Id. It is caused by CTI Event Server not being able to find the related information from the Services Packages. 
        ServiceProviderOrEnterpriseIdNotFound = 110861, // The service provider or enterprise is not found. 
        SubscriptionIdNotFound = 110862,    // The subscription Id could not be found. 
    }
}
