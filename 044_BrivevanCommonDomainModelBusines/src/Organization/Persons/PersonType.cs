using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Persons
{
    /// <summary>
    /// Enum for type of a person.
    /// </summary>
    [DataContract]
    public enum PersonType
    {

        /// <summary>
        /// Members are numbered by position, so Unknown is the default value 0.
        /// </summary>
        [EnumMember]
        Unknown,

        [EnumMember]
        User,

        [EnumMember]
        Contact
    }
}
