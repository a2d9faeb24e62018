namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager.PerformanceReport
{
    /// <summary>
    /// Kind of a performance report entry; the modules name no kinds yet.
    /// </summary>
    public enum PerformanceReportEntryType
    {
        Unknown
    }

    /// <summary>
    /// Kind of a performance report measurement; the modules name no kinds yet.
    /// </summary>
    public enum PerformanceReportMeasurementType
    {
        Unknown
    }
}
