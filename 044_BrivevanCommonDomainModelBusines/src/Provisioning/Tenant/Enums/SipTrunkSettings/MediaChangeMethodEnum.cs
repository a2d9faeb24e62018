/*
 * Media change methods 0 to 2; Disable at 0 is the default.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.SipTrunkSettings
{
    public enum MediaChangeMethodEnum
    {
        Disable = 0,
        SipReInvite = 1,
        SipUpdate = 2
    }
}
