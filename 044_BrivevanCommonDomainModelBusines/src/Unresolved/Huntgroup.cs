/*
 * Holds one hunt group's id, name, phone number and user counts as a data contract whose members
 * are omitted from serialized output while null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for huntgroup
    /// </summary>
    [DataContract]
    public class Huntgroup
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// The counts are int?, so 0 is still written and only null is dropped; no rule here ties
        /// ActiveUsers to TotalUsers.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? TotalUsers { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ActiveUsers { get; set; }
    }
}
