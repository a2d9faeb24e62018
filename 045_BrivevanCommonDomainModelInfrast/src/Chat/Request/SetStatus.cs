/*
 * Request body carrying an Availability value and free text as the availability and message
 * attributes.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System.Xml.Serialization;

    public class SetStatus : ChatRequestBody
    {
        [XmlAttribute("availability")]
        public Availability Availability
        {
            get;
            set;
        }
        [XmlAttribute("message")]
        public string Message
        {
            get;
            set;
        }
    }
}
