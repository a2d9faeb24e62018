/*
 * Data contracts hold statistics configuration. The Statistics root groups four optional sections
 * (database connection, portal general settings, portal log settings and automatic CSV export),
 * and each section is left out of output when null. Inside the sections, members use plain
 * DataMember, so they are always written and a null nullable value appears as a nil element
 * instead of being dropped.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys {
    [DataContract]
    public class Statistics
    {
        #region Properties

        /// <summary>
        /// Each section is dropped when null, and readers get null back for any section that was
        /// not sent.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public StatisticsDatabaseSettings DatabaseSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public StatisticsStatPortalGeneralSettings StatPortalGeneralSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public StatisticsStatPortalLogSettings StatPortalLogSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public StatisticsAutoExportCsv AutoExportCsv { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Database connection details: Port is nullable, so it can be null apart from the host; the
    /// password is a plain string written whenever the section is.
    /// </summary>
    [DataContract]
    public class StatisticsDatabaseSettings
    {
        #region Properties

        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public int? Port { get; set; }

        [DataMember]
        public string Instance { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Tri-state visibility flags plus a day count; null is written as nil and is distinct from
    /// false or 0.
    /// </summary>
    [DataContract]
    public class StatisticsStatPortalGeneralSettings
    {
        #region Properties

        [DataMember]
        public bool? IsCallbacksVisible { get; set; }

        [DataMember]
        public bool? IsDeletedQueuesVisible { get; set; }

        [DataMember]
        public bool? IsDeletedUsersVisible { get; set; }

        /// <summary>
        /// No range check here; any int, including 0 or a negative value, passes through unchanged.
        /// </summary>
        [DataMember]
        public int? MaxDaysAggregatedState { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Masking, visibility and logging options for the portal log; the two digit counts are
    /// independent nullable ints with no relation enforced between them here.
    /// </summary>
    [DataContract]
    public class StatisticsStatPortalLogSettings
    {
        #region Properties

        [DataMember]
        public bool? MaskIncomingCalls { get; set; }

        [DataMember]
        public bool? MaskOutgoingCalls { get; set; }

        [DataMember]
        public int? DigitsToMask { get; set; }

        [DataMember]
        public int? MinimumRequiredDigits { get; set; }

        /// <summary>
        /// The property shares its name with its enum type, which C# allows; the compiler resolves
        /// the name by context.
        /// </summary>
        [DataMember]
        public EmailVisibilityType? EmailVisibilityType { get; set; }

        [DataMember]
        public SmsVisibilityType? SmsVisibilityType { get; set; }

        [DataMember]
        public bool? LogIncidents { get; set; }

        [DataMember]
        public LogChatType? LogChatType { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// CSV export settings: a location with credentials, a keep-old flag, and three report toggles,
    /// each paired with a report-name string that is stored whether or not its toggle is set.
    /// </summary>
    [DataContract]
    public class StatisticsAutoExportCsv
    {
        #region Properties

        [DataMember]
        public string ExportLocation { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public bool? KeepOld { get; set; }

        [DataMember]
        public bool? ExportUserReport { get; set; }

        [DataMember]
        public string UserReportName { get; set; }

        [DataMember]
        public bool? ExportQueueReport { get; set; }

        [DataMember]
        public string QueueReportName { get; set; }

        [DataMember]
        public bool? ExportUserStateReport { get; set; }

        [DataMember]
        public string UserStateReportName { get; set; }

        #endregion Properties
    }
}
