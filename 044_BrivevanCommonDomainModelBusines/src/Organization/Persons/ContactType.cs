using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Persons
{
    /// <summary>
    /// Contact kinds numbered 0 to 2 by position, with Unknown as the default value.
    /// </summary>
    [DataContract]
    public enum ContactType
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        Custom,

        [EnumMember]
        Imported
    }
}
