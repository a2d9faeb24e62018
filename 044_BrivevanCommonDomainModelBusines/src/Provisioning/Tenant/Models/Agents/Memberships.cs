/*
 * Lists an agent's profile and queue memberships. Each QueueMembership identifies a queue by id,
 * names, number and an optional QueueTypeEnum. Each ProfileMembership identifies a profile by id
 * and profile name. Every member is nullable and always written, so unset values serialize as nil.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Agents
{
    [DataContract]
    public class Memberships
    {
        [DataMember]
        public List<ProfileMembership> ProfileMemberships { get; set; }

        [DataMember]
        public List<QueueMembership> QueueMemberships { get; set; }
    }

    [DataContract]
    public class QueueMembership
    {
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Number { get; set; }

        [DataMember]
        public QueueTypeEnum? Type { get; set; }
    }

    [DataContract]
    public class ProfileMembership
    {
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public string ProfileName { get; set; }
    }
}
