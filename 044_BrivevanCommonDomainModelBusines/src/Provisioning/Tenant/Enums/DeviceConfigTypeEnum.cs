/*
 * Device configuration kinds with explicit values 0 to 5; Default is 0.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    public enum DeviceConfigTypeEnum
    {
        Default = 0,
        Override = 1,
        Cisco = 2,
        Lync = 3,
        BroadWorks = 4,
        SIP = 5
    }
}
