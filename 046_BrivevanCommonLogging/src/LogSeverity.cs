/*
 * Six severities, ordered from most severe (Fatal, 0) to least (Trace, 5).
 */
namespace Brivevan.Common.Logging
{
    public enum LogSeverity
    {
        Fatal,
        Error,
        Warning,
        Info,
        Debug,
        Trace
    }
}
