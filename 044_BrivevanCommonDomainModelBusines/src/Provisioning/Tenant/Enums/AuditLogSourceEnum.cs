/*
 * Audit log origins numbered 0 to 7 by position, without DataContract; Unknown is the default.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    public enum AuditLogSourceEnum
    {
        Unknown,
        AdminPortal,
        API,
        Client,
        ActiveDirectory,
        CSV,
        Broadworks,
        Cisco
    }
}
