/*
 * One measurement: type, description, duration and timestamp, with no unit given here. Inside an
 * entry it is written as Measurement; the XmlRoot name applies only when it is serialized on its
 * own.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager.PerformanceReport
{
    [XmlRoot("PerformanceReportMeasurement")]
    public class PerformanceReportMeasurement
    {
        [XmlElement("Type")]
        public PerformanceReportMeasurementType Type { get; set; }

        [XmlElement("Description")]
        public string Description { get; set; }

        [XmlElement("Duration")]
        public long Duration { get; set; }

        [XmlElement("Timestamp")]
        public long Timestamp { get; set; }
    }
}
