/*
 * Phone type identifiers numbered downward from Unknown at 11 to None at 0.
 */
namespace Brivevan.Cs.Lib.Data
{
    public enum PhoneTypeId
    {
        Unknown = 11,
        Avaya = 10,
        SIP = 9,
        Other = 8,
        BroadTouch = 7,
        Mobile = 6,
        InternalBrivevanMediaServer = 5,
        InternalBroadworks = 4,
        Lync = 3,
        Broadworks = 2,
        Cisco = 1,
        None = 0,
        // names ZyDesk's phone settings use
        UserSelection = 12,
        /// <summary>
        /// Aliases sharing values with the members above, so they compare equal.
        /// </summary>
        NoPhone = None,
        SipPhone = SIP,
        LyncPhone = Lync,
        BroadToucPhone = BroadTouch,
    }
}
