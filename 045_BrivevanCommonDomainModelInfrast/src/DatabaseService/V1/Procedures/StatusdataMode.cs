/*
 * Data-contract enum in which None, at value 0, is the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Procedures
{
    [DataContract]
    public enum StatusdataMode
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        SendAsEvent = 1
    }
}
