using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for groups
    /// </summary>
    [DataContract]
    public class Group
    {
        /// <summary>
        /// All three members are free strings; no value set for Type is enforced here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Type { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Value { get; set; }
    }
}
