/*
 * Carries only the inherited Target and Type; the serialized type name marks the request kind.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System.Xml.Serialization;

    public class LeaveChat : ChatInstanceRequest
    {
        public LeaveChat()
        {
            
        }
    }
}
