/*
 * Describes an agent as a data contract with its contact numbers, email address and role.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Common;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Agents
{
    [DataContract]
    public class Agent
    {
        /// <summary>
        /// IsRequired makes deserialization fail when Dn is absent, and [Required] also flags it
        /// during DataAnnotations validation.
        /// </summary>
        [DataMember(IsRequired = true)]
        [Required]
        public string Dn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Email { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string MobileNumber { get; set; }

        /// <summary>
        /// Only validation enforces Name, because the serializer accepts a message without it.
        /// </summary>
        [DataMember]
        [Required]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string OfficeNumber { get; set; }

        [DataMember]
        public UserLevelEnum Role { get; set; }
    }
}
