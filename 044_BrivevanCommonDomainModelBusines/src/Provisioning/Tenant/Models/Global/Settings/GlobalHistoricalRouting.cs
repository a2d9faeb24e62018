/*
 * Holds two nullable flags and a nullable TimeSpan, each omitted from serialized output when null;
 * a zero TimeSpan is still written, because for a nullable member only null counts as the default.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalHistoricalRouting
    {
        [DataMember(EmitDefaultValue = false)]
        public bool? RouteLastAgentMail { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool? RouteLastAgentAnum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? RouteLastAgent { get; set; }
    }
}
