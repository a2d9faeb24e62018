using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for permission list
    /// </summary>
    [DataContract]
    public class Permission
    {
        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public PermissionType? Type { get; set; }

        /// <summary>
        /// A non-nullable bool, so Allowed = false equals the default and is dropped; a reader must
        /// treat a missing member as false.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public bool Allowed { get; set; }
    }
}
