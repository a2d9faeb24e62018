/*
 * Maps a partner_licenses root whose repeated partner_license children, with no wrapper element,
 * are read into Licenses in document order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.License.CloudService
{
    [XmlRoot(ElementName = "partner_licenses", Namespace = "")]
    public class PartnerLicenses
    {
        [XmlElement(ElementName = "partner_license")]
        public List<PartnerLicense> Licenses { get; set; }
    }
}
