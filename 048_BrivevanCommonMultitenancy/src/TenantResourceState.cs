/*
 * Tenant resource lifecycle values whose names and numbers match MasterState one for one.
 */
namespace Brivevan.Common.Multitenancy
{
    public enum TenantResourceState
    {
        Idle = 0,
        Establishing = 1,
        Established = 2,
        Terminating = 3,
        Terminated = 4,
    }
}
