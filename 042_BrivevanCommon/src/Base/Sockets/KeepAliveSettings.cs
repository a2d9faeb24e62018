/*
 * Keep-alive configuration, disabled by default; times are in milliseconds, defaulting to
 * 7,200,000 and 1,000.
 */
namespace Brivevan.Common.Base.Sockets
{
    public class KeepAliveSettings
    {
        public bool UseKeepAlive { get; set; }
        public uint KeepAliveTimeInMilSec { get; set; } = 2 * 60 * 60 * 1000; // 2 hours
        public uint KeepAliveIntervalInMilSec { get; set; } = 1 * 1000; // 1 second
    }
}
