/*
 * Data-contract enum whose explicit values 0 to 2 keep each member's number fixed.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Base
{
    [DataContract]
    public enum ProtocolType
    {
        [EnumMember]
        Register = 0,

        [EnumMember]
        Procedure = 1,

        [EnumMember]
        Error = 2
    }
}
