/*
 * XML shape of a multitenant deployment license: id, partner, environment and a numeric timestamp
 * under a root with no namespace.
 */
using System;
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.License.Multitenant
{
    [XmlRoot(ElementName = "multitenant_deployment_license", Namespace = "")]
    public class MultitenantDeploymentLicense
    {
        [XmlElement(ElementName = "id")]
        public string Id { get; set; }

        [XmlElement(ElementName = "partner")]
        public string Partner { get; set; }

        /// <summary>
        /// Binds to the element spelled exactly as in the attribute, which differs from the
        /// property name, so both writer and reader must use that spelling.
        /// </summary>
        [XmlElement(ElementName = "enviornment")]
        public string Environment { get; set; }

        [XmlElement(ElementName = "timestamp")]
        public long Timestamp { get; set; }
    }
}
