using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Groups
{
    /// <summary>
    /// Group kinds numbered 0 to 3 by position; inserting a member shifts the integer values after
    /// it.
    /// </summary>
    [DataContract]
    public enum GroupType
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        Group,

        [EnumMember]
        OrganizationGroup,

        [EnumMember]
        CustomGroup
    }
}
