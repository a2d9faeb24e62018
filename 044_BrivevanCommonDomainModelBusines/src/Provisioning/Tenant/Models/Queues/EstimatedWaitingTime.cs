/*
 * Describes whether the estimated waiting time is announced and which announcements come before
 * and after it.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class EstimatedWaitingTime
    {
        /// <summary>
        /// EmitDefaultValue true keeps false in the output, so a disabled setting is sent
        /// explicitly.
        /// </summary>
        [DataMember(EmitDefaultValue = true)]
        [Required]
        public bool Enabled { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string PostAnnouncement { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string PreAnnouncement { get; set; }
    }
}
