namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System;

    [System.Xml.Serialization.XmlRoot("chat_request")]
    public class ChatRequest
    {
        // Implemented this way to solve the issues on serialization with Nullable structs (includes empty structs on info sent)
        [System.Xml.Serialization.XmlElement("tenant_id", IsNullable = true)]
        public Nullable<int> TenantId { get; set; }
        /// <summary>
        /// XmlSerializer finds this method by its name pattern, so renaming the property requires
        /// renaming the method too.
        /// </summary>
        public bool ShouldSerializeTenantId()
        {
            return TenantId.HasValue;
        }

        [System.Xml.Serialization.XmlAttribute("id")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttribute("user")]
        public string User { get; set; }

        [System.Xml.Serialization.XmlElement("body")]
        public ChatRequestBody Body { get; set; }
    }
}
