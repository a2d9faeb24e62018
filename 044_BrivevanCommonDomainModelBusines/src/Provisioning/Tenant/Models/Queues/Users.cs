/*
 * Groups DisplayUser lists by role: owners and primary, secondary and standby users.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class Users
    {
        /// <summary>
        /// Null lists are left out of output, but an empty list is still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<DisplayUser> Owners { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<DisplayUser> PrimaryUsers { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<DisplayUser> SecondaryUsers { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<DisplayUser> StandbyUsers { get; set; }
    }

}
