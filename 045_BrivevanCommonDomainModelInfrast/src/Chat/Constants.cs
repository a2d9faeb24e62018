/*
 * Timestamp format for chat events, with literal T and Z and three-digit milliseconds.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat
{
    static class Constants
    {
        internal const string DatetimeFormat = "yyyy-MM-dd'T'HH:mm:ss.fff'Z'";
    }
}
