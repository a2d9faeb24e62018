/*
 * Data-contract base whose members are all nullable and marked EmitDefaultValue false. A member
 * left null is omitted from the output, but false or zero is still written, because the default
 * being compared against is null.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Base
{
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract()]
    public class BaseProtocol
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ProtocolType? ProtocolType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)] 
        public long? RequestId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? RefreshCache { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? DoNotCache { get; set; }
    }
}
