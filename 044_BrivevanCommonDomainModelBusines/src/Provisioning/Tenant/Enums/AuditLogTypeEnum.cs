/*
 * Audit change kinds numbered 0 to 3 by position; Unknown is the default.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    public enum AuditLogTypeEnum
    {
        Unknown,
        New,
        Changed,
        Deleted
    }
}
