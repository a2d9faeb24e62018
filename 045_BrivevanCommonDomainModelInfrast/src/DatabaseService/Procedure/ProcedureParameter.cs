/*
 * Holds one named parameter value for a Procedure; ToString gives "Name: Value", which
 * Procedure.ToString joins with commas. Null members are omitted when serialized.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Procedure
{
    [DataContract]
    public class ProcedureParameter
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public object Value { get; set; }

        public override string ToString() => $"{Name}: {Value}";
    }
}
