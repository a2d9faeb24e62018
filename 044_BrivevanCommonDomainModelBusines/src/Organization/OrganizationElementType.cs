using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization
{
    /// <summary>
    /// Enum for type of an organization elements.
    /// </summary>
    [DataContract]
    public enum OrganizationElementType
    {
        /// <summary>
        /// Values are explicit and have gaps; keep existing numbers when adding members.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Person = 1,
        [EnumMember]
        Group = 2,
        [EnumMember]
        Queue = 7,
        [EnumMember]
        Resource = 8
    }
}
