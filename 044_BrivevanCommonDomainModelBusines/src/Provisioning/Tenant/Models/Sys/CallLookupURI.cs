/*
 * Holds the URI settings of a call lookup: a base Url and one string each for the ended, offered
 * and outgoing call events. All are optional and are omitted from serialized output when null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class CallLookupURI
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Url { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CallEnded { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CallOffered { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CallOutgoing { get; set; }
    }
}
