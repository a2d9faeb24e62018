/*
 * Message media 0 to 4; Voice 1 through Social 4 differ from QueueTypeEnum, where Chat is 3.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    [DataContract]
    public enum KnowledgeProfileMessageMediaType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Voice = 1,
        [EnumMember]
        Chat = 2,
        [EnumMember]
        Mail = 3,
        [EnumMember]
        Social = 4
    }
}
