/*
 * Base type for the body of a ChatRequest. The XmlInclude list tells XmlSerializer which
 * subclasses may appear there, and the chosen one is marked with an xsi:type attribute.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System.Xml.Serialization;

    [XmlInclude(typeof(Login))]
    [XmlInclude(typeof(SendMessage))]
    [XmlInclude(typeof(SetStatus))]
    [XmlInclude(typeof(AddContact))]
    [XmlInclude(typeof(RemoveContact))]
    [XmlInclude(typeof(ReadMessages))]
    [XmlInclude(typeof(Logout))]
    [XmlInclude(typeof(LeaveChat))]
    [XmlInclude(typeof(ChatInstanceRequest))]
    public class ChatRequestBody
    {
    }
}
