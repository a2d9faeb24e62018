using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Resources
{
    /// <summary>
    /// Resource kinds numbered 0 to 3 by position; Unknown is the default and Miscellaneous is 3.
    /// </summary>
    [DataContract]
    public enum ResourceType
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        Room,

        [EnumMember]
        Equipment,

        [EnumMember]
        Miscellaneous
    }
}
