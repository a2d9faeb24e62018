/*
 * Marker event body with no fields, signalling a logout.
 */
namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    public class LoggedOut : ChatEventBody
    {
    }
}
