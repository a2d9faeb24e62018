/*
 * XML shapes for chat events: a chat_event root with an optional tenant id, a user attribute and a
 * polymorphic body.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Event
{
    [XmlRoot("chat_event")]
    public class ChatEvent
    {
        [XmlElement("tenant_id", IsNullable = true)]
        public int? TenantId { get; set; }

        /// <summary>
        /// XmlSerializer finds this method by naming convention. Returning false omits tenant_id
        /// entirely instead of writing a nil element.
        /// </summary>
        public bool ShouldSerializeTenantId()
        {
            return TenantId.HasValue;
        }

        [XmlAttribute("user")]
        public string User { get; set; }

        [XmlElement("body")]
        public ChatEventBody Body { get; set; }
    }

    [XmlInclude(typeof(EndpointExpirationWarning))]
    [XmlInclude(typeof(EndpointExpired))]
    [XmlInclude(typeof(SendMessageFailed))]
    [XmlInclude(typeof(ChatInstanceEvent))]
    [XmlInclude(typeof(LoggedOut))]
    public abstract class ChatEventBody
    {
    }
}
