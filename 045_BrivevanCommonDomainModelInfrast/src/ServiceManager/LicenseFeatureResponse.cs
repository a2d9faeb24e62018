/*
 * Sub-response that reports a license feature, carried as an XML attribute, and an optional count.
 * The nullable _count backs Count so the serializer can tell an unset count from a set one.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager
{
    [XmlRoot("LicenseFeatureResponse")]
    public class LicenseFeatureResponse : BaseSubResponse
    {
        [XmlAttribute("Feature")]
        public string Feature { get; set; }

        [XmlIgnore]
        private int? _count;

        [XmlElement("Count")]
        public int Count
        {
            get
            {
                return _count ?? 0;
            }
            set
            {
                _count = value;
            }
        }

        /// <summary>
        /// XmlSerializer finds this method by its name. It writes Count only after a value was set,
        /// so reading 0 from Count does not show whether the count was zero or unset.
        /// </summary>
        public bool ShouldSerializeCount()
        {
            return _count.HasValue;
        }

        public LicenseFeatureResponse(){}

        public LicenseFeatureResponse(string feature, int? count)
        {
            Feature = feature;

            // A null count leaves _count unset, so no Count element is written.
            if(count.HasValue )
            {
                Count = count.Value;
            }
        }
    }
}
