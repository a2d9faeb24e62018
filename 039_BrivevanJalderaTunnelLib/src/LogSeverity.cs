/*
 * Log levels in rising order, from Debug at 1 to Error.
 */
namespace Brivevan.Jaldera.TunnelLib
{
    public enum LogSeverity
    {
        Debug = 1, Info, Warning, Error
    }
}
