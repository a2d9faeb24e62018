namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    /// <summary>
    /// Unknown is zero and is the default when no operation is given.
    /// </summary>
    public enum Operation
    {
        Unknown,
        Add,    // Fires when a record for the identified subscription is added to the database.
        Update, // Fires when the record for the identified subscription is updated in the database.
        Delete, // Fires when the record for the identified subscription is deleted from the database.
    }
    /// <summary>
    /// User, Group, Enterprise and System take 0 to 3 in order, so new levels go after System to
    /// keep those values.
    /// </summary>
    public enum SubscriptionLevel
    {
        User = 0,   // Name of the subscribed user (in the format [username]@[domain])
        Group,      // Subscribe at these levels alone as part of detailed application functionality.  Group ID (in the format [groupName]@[groupDomain]) or service provider ID
        Enterprise, // Enterprise ID (in the format [enterpriseID].[domainName])
        System,     // Inter-enterprise or network-level subscription 
        /// <summary>
        /// Unknown is set well apart from the ordered levels so that adding levels does not shift
        /// it.
        /// </summary>
        Unknown = 999,
    }
}
