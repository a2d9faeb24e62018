using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Queues
{
    /// <summary>
    /// Queue kinds numbered by position: Unknown 0, Queue 1, HuntGroup 2; Unknown is the default.
    /// </summary>
    [DataContract]
    public enum QueueType
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        Queue,

        [EnumMember]
        HuntGroup
    }
}
