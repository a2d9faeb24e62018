/*
 * One performance report entry: an entry type, a count and a Measurements list with Measurement
 * children. Inside PerformanceReport it is written as Entry; the XmlRoot name applies only when it
 * is serialized on its own.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager.PerformanceReport
{
    [XmlRoot("PerformanceReportEntry")]
    public class PerformanceReportEntry
    {
        [XmlElement("Type")]
        public PerformanceReportEntryType Type { get; set; }

        [XmlElement("Count")]
        public int Count { get; set; }

        [XmlArray("Measurements")]
        [XmlArrayItem("Measurement")]
        public List<PerformanceReportMeasurement> Measurements { get; set; }
    }
}
