/*
 * Pairs a UserField with its text Value. Both are marked required, so DataContractSerializer
 * throws when serializing either while null and when reading input that lacks either.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    [DataContract]
    public class UserFieldValue
    {
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [DefaultValue(null)]
        public UserField? Field { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [DefaultValue(null)]
        public String Value { get; set; }
    }
}
