/*
 * Caller ID header modes 0 to 3; Off, at 0, is the default.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.SipTrunkSettings
{
    public enum CallerIdTypeEnum
    {
        Off = 0,
        SipRemotePartyId = 1,
        SipPPreferredIdentity = 2,
        SipPAssertedIdentity = 3
    }
}
