/*
 * XML ErrorData root holding a single Reason text element.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager
{
    [XmlRoot(ElementName = "ErrorData")]
    public class ErrorData
    {
        [XmlElement("Reason")]
        public string Reason { get; set; }
    }
}
