/*
 * Holds the DLL settings of a call lookup: the Name plus one string per call event (answered,
 * ended, offered and outgoing). Each is left out of the serialized form while it is null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class CallLookupDLL
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CallAnswered { get; set; }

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
