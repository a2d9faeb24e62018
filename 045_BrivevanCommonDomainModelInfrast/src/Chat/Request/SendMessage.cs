/*
 * Chat-instance request that adds the message text as a text attribute beside target and type.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System.Xml.Serialization;

    public class SendMessage : ChatInstanceRequest
    {
        [XmlAttribute("text")]
        public string Text
        {
            get;
            set;
        }
    }
}
