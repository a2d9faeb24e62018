/*
 * Tunnel packet kinds: control, TCP, RTP, RTCP, local DNS request/response.
 */
namespace Brivevan.Jaldera.TunnelLib
{
    public enum PacketTypes
    {
        ControlPacket = 1, TcpPacket, RtpPacket, RtcpPacket, LocalDnsRequestPacket, LocalDnsResponsePacket
    }
}
