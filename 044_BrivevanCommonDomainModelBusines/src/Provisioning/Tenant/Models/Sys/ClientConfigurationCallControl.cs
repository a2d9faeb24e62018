/*
 * Holds call control options for the client. Every option is nullable, so an unset option stays
 * distinct from false, zero or an empty string and is left out of the serialized form.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientConfigurationCallControl
    {
        /// <summary>
        /// The default of bool? is null, so an explicit false is still written; only an unset flag
        /// is omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? VisualizeNotificationChannels { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationBreakThroughMethod? BreakThroughMethod { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CallerNumberIncomingOnDial { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationCampRetryOptions? CampRetryColumn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CallerDisplayNameIncomingOnDial { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? OnlyAutoAnswerOwnCalls { get; set; }

        /// <summary>
        /// When set, DataContractSerializer writes this TimeSpan as an XML duration; for example,
        /// five minutes becomes PT5M.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public TimeSpan? CampRetryFrequency { get; set; }
     }
}
