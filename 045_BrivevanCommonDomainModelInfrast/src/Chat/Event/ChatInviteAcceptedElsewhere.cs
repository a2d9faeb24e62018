using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Event
{
    /// <summary>
    /// The invite for the chat-instance was accepted by another session. The user has to decided if it CAN accept
    /// the invite on the local session.
    /// </summary>
    public class ChatInviteAcceptedElsewhere : ChatInstanceEvent
    {
    }
}
