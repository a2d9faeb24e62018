/*
 * Holds the timestamp text format shared by the event message classes.
 */
namespace Brivevan.Cs.Lib.ChatClient
{
    static class Constants
    {
        internal const string DatetimeFormat = "yyyy-MM-dd'T'HH:mm:ss.fff'Z'";
    }
}
