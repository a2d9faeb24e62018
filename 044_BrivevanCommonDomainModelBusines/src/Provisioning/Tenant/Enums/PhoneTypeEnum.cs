/*
 * Phone kinds 0 to 9; None, at 0, is the default, not Unknown, which is 8.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    public enum PhoneTypeEnum
    {
        None = 0,
        Cisco = 1,
        Broadworks = 2,
        Lync = 3,
        InternalBroadworks = 4,
        InternalBrivevanMediaServer = 5,
        Mobile = 6,
        BroadTouch = 7,
        Unknown = 8,
        /// <summary>
        /// Generic SIP endpoint
        /// </summary>
        Sip = 9
    }
}
