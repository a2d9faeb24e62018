/*
 * Key/value pair listed inside ContentItems. Value is declared as object rather than as a fixed
 * type.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager
{
    [XmlRoot("ContentItem")]
    public class ContentItem
    {
        [XmlElement("Key")]
        public string Key { get; set; }

        [XmlElement("Value")]
        public object Value { get; set; }

    }
}
