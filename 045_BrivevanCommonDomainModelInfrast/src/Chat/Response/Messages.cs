/*
 * Body holding a list of Message items, written as a messages element that wraps one message
 * element per item.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Response
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class Messages : ChatResponseBody
    {
        [XmlArray("messages")]
        [XmlArrayItem("message")]
        public List<Message> MessageList
        {
            get;
            set;
        }
    }
}
