/*
 * Holds the forwarding rule options, each nullable, so an unset value stays distinguishable from
 * one that was given.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    [DataContract]
    public class ForwardingRules
    {
        [DataMember]
        public string DefaultDepartment { get; set; }

        /// <summary>
        /// Nothing in this type rejects a zero or negative interval.
        /// </summary>
        [DataMember]
        public TimeSpan? CalendarCheckInterval { get; set; }

        [DataMember]
        public bool? ControlUsersWithoutCalendar { get; set; }

        [DataMember]
        public bool? UseAdDepartment { get; set; }
    }
}
