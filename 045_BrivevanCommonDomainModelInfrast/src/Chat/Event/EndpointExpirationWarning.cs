/*
 * Event body announcing that the endpoint expires in ExpiresInMs milliseconds.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Event
{
    public class EndpointExpirationWarning : ChatEventBody
    {
        [XmlAttribute("expires_in_ms")]
        public long ExpiresInMs { get; set; }
    }
}
