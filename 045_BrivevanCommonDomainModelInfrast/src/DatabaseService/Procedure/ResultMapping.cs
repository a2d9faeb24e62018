/*
 * Pairs a ZygoDataProperty name with a DatabaseField name as two strings; both are optional and
 * left out of serialized output when null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Procedure
{
    [DataContract]
    public class ResultMapping
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ZygoDataProperty { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DatabaseField { get; set; }
    }
}
