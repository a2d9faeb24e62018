/*
 * Disconnect causes carried in tunnel packets; nonzero codes start at 8000.
 */
namespace Brivevan.Jaldera.TunnelLib
{
    public enum DisconnectReasons
    {
        Ok = 0,
        ClosedByHost = 8000, RejectedByHost = 8001, RejectedByTunnel = 8002
    }
}
