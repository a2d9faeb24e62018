/*
 * User names a member and the group type it joins, while DisplayUser carries the names shown for a
 * user, and all three of its strings must be present when read.
 */
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class User
    {
        /// <summary>
        /// Deserialization fails if this element is missing, and validation rejects null, empty or
        /// whitespace-only text.
        /// </summary>
        [DataMember(IsRequired = true)]
        [Required(AllowEmptyStrings = false, ErrorMessage = "A valid Distinguished Name of a user is required.")]
        public string Dn { get; set; }
        
        [DataMember(IsRequired = true)]
        [Required]
        public GroupTypeEnum Group { get; set; }
    }

    [DataContract]
    public class DisplayUser
    {
        [DataMember(IsRequired = true)]
        public string DisplayName { get; set; }

        [DataMember(IsRequired = true)]
        public string Dn { get; set; }

        [DataMember(IsRequired = true)]
        public string UserTypeName { get; set; }
    }
}
