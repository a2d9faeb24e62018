/*
 * Calendar filtering settings for synchronization: excluded categories, included calendar names
 * and excluded calendars as string lists, plus a nullable flag for including the default calendar.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class ExchangeSynchronizationIncludeAndExcludeSettings
    {
        [DataMember]
        public List<string> ExcludedCategories { get; set; }

        [DataMember]
        public bool? IncludeDefaultCalendar { get; set; }

        [DataMember]
        public List<string> IncludedCalendarNames { get; set; }

        [DataMember]
        public List<string> ExcludedCalendars { get; set; }
    }
}
