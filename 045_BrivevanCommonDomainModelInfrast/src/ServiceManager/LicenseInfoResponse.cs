/*
 * License details returned as a sub-response. Every property is written as a child element with no
 * ShouldSerialize methods, so Local and OfflinePeriod appear even when they are false or 0.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager
{
    [XmlRoot("LicenseInfoResponse")]
    public class LicenseInfoResponse : BaseSubResponse
    {
        [XmlElement("ExpirationDate")]
        public long ExpirationDate { get; set; }

        [XmlElement("Hostname")]
        public string Hostname { get; set; }

        [XmlElement("Id")]
        public string Id { get; set; }

        [XmlElement("Local")]
        public bool Local { get; set; }

        [XmlElement("OfflinePeriod")]
        public int OfflinePeriod { get; set; }
    }
}
