/*
 * Root chat_event envelope holding the user attribute, an optional tenant_id element and one
 * polymorphic body.
 */
using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    [XmlRoot("chat_event")]
    public class ChatEvent
    {
        [XmlElement("tenant_id", IsNullable=true)]
        public int? TenantId { get; set; }
        /// <summary>
        /// XmlSerializer finds this by naming convention, and returning false leaves out tenant_id
        /// when TenantId is null.
        /// </summary>
        public bool ShouldSerializeTenantId() { return TenantId.HasValue; }
        [XmlAttribute("user")]
        public string User { get; set; }
        [XmlElement("body")]
        public ChatEventBody Body { get; set; }
    }
}
