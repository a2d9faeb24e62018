/*
 * Message kinds; a member's name becomes the request line's method word.
 */
namespace Brivevan.Common.MessageBus.Interface.Protocol.Version.Message
{
    public enum MessageType
    {
        UNKNOWN,
        NOTIFY,
        SUBSCRIBE,
        REGISTER,
        ERROR,
        ACK
    }
}
