/*
 * Event with no fields beyond the chat target and type.
 */
namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    public class ChatInviteAcceptedElsewhere : ChatInstanceEvent
    {
    }
}
