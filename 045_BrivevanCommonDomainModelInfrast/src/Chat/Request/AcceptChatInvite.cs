/*
 * Adds nothing to ChatInstanceRequest, so only its concrete type, Target and Type are serialized.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System.Xml.Serialization;

    public class AcceptChatInvite : ChatInstanceRequest
    {
        public AcceptChatInvite()
        {
        }
    }
}
