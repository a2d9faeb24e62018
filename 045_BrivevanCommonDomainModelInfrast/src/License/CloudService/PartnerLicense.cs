/*
 * XML shape of one partner license: a partner_license element with no namespace, holding company
 * and license_key child elements.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.License.CloudService
{
    [XmlRoot(ElementName = "partner_license", Namespace = "")]
    public class PartnerLicense
    {
        [XmlElement(ElementName = "company")]
        public string Company { get; set; }

        [XmlElement(ElementName = "license_key")]
        public string LicenseKey { get; set; }
    }
}
