/*
 * Origin of a user or group record, as nine members numbered 0 to 8 by position, with Unknown as
 * the default. Serialization writes member names, so renaming one changes serialized data.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization
{
    /// <summary>
    /// Definitions for source of a user or group.
    /// </summary>
    [DataContract]
    public enum SourceType
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        Brivevan,

        [EnumMember]
        Csv,

        [EnumMember]
        ActiveDirectory,

        [EnumMember]
        BroadWorks,

        [EnumMember]
        Domino,

        [EnumMember]
        Exchange,

        [EnumMember]
        GroupWise,

        [EnumMember]
        Import
    }
}
