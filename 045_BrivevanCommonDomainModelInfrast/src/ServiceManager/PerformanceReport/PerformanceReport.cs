/*
 * XML performance report for a module over a period, with optional tenant id, timestamps and a
 * list of entries. Each entry holds its own list of measurements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager.PerformanceReport
{
    [XmlRoot("PerformanceReport")]
    public class PerformanceReport
    {
        [XmlElement("TenantId", IsNullable = true)]
        public int? TenantId { get; set; }

        /// <summary>
        /// Without this method, a null TenantId would be written as an element marked nil because
        /// IsNullable is true. Returning false leaves the element out.
        /// </summary>
        public bool ShouldSerializeTenantId()
        {
            return TenantId.HasValue;
        }

        [XmlElement("Timestamp")]
        public long Timestamp { get; set; }

        [XmlElement("PeriodStart")]
        public long PeriodStart { get; set; }

        [XmlElement("PeriodStop")]
        public long PeriodStop { get; set; }

        [XmlElement("Module")]
        public string Module { get; set; }

        /// <summary>
        /// The list is wrapped in one Entries element with one Entry child per item.
        /// </summary>
        [XmlArray("Entries")]
        [XmlArrayItem("Entry")]
        public List<PerformanceReportEntry> Entries { get; set; }
    }
}
