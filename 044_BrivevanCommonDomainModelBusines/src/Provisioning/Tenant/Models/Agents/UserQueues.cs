/*
 * Groups a user's queues into Primary, Secondary and Standby lists, plus the user's display name.
 * Each UserQueue carries an id, names and a GroupTypeEnum type. Id and Type are non-nullable, so
 * they always hold a value.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Agents
{
    [DataContract]
    public class UserQueues
    {
        [DataMember]
        public List<UserQueue> Primary { get; set; }

        [DataMember]
        public List<UserQueue> Secondary { get; set; }

        [DataMember]
        public List<UserQueue> Standby { get; set; }

        [DataMember]
        public string UserDisplayName { get; set; }
    }

    [DataContract]
    public class UserQueue
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public GroupTypeEnum Type { get; set; }
    }
}
