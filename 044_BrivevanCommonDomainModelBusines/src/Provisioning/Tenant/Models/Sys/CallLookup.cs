/*
 * Describes one call lookup as a data contract: an optional Id and Name plus three optional
 * settings blocks, one each for URI, DDE and DLL, held as the nested types beside it. Any of these
 * left null is omitted when serialized.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class CallLookup
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public CallLookupURI URI { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public CallLookupDDE DDE { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public CallLookupDLL DLL { get; set; }
     }
}
