/*
 * Transport choices 0 to 4; Udp, at 0, is the default.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    public enum TransportProtocolEnum
    {
        Udp = 0,
        Tcp = 1,
        Tls = 2,
        UdpOrTcp = 3,
        TcpOrUdp = 4
    }
}
