/*
 * DTMF modes 0 to 4, with SystemDefault at 0 as the default.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.SipTrunkSettings
{
    public enum DtmfModeEnum
    {
        SystemDefault = 0,
        Rfc2833 = 1,
        SipInfo = 2,
        Inband = 3,
        Automatic = 4
    }
}
