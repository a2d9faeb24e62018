/*
 * SIP URI schemes numbered from 1, so the default value 0 names none.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Common
{
    public enum SipUriSchemaEnum
    {
        Brivevan = 1,
        Broadworks = 2,
        Custom = 3
    }
}
