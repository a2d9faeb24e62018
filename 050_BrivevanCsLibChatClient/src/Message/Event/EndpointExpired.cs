/*
 * Marker event body with no fields, signalling that the endpoint expired.
 */
namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    public class EndpointExpired : ChatEventBody
    {
    }
}
