/*
 * Data-contract enum that names two databases with the fixed values 0 and 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Base
{
    [DataContract]
    public enum DatabaseType
    {
        [EnumMember]
        StatDb = 0,

        [EnumMember]
        ZygoDb = 1
    }
}
