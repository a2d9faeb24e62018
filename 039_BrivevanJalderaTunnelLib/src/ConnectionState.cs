/*
 * States a tunnel connection moves through, from connecting to rejected.
 */
namespace Brivevan.Jaldera.TunnelLib
{
    public enum ConnectionState
    {
        Connecting, Connected, Handshaking, Disconnected, Reconnecting, Rejected
    }
}
