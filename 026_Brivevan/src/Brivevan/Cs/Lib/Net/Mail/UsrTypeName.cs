namespace Brivevan.Cs.Lib.Net.Mail
{
    /// <summary>
    /// Explicit numbers: Unknown is 0, and the list is not in numeric order.
    /// </summary>
    public enum UsrTypeName
    {
        Contact = 8,
        Group = 2,
        HuntGroup = 5,
        OrganizationGroup = 7,
        Person = 1,
        Resource = 3,
        Room = 4,
        Unknown = 0,
        ZyCallQueue = 6,
        DistributionList = Group,
        // names the user directory (Mod.User) uses
        User = 9, Organization, Queue, ConferenceRoom, HuntGroupMember, ZyCustomGroup, Undefined, W, enumResources, enumRoomsAndResources, group,
        // the dial-out scheduling (054) addresses mail recipients so
        From,
        // the switch plug-in (038) names the zone definitions and the product's own users (Brivevan, below) so
        ZoneDefinition,
        // names the colleague grid, contact card and message sending use
        SIPuser, Contactcard, SmtpDefault, centrex, MSTeamsApp,
        GROUP = Group, Lotus_Resource = Resource, Lotus_Room = Room, mail = SmtpDefault,
        Brivevan = User,
    }
}
