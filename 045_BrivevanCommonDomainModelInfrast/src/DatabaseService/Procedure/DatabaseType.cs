/*
 * Lists the databases a Procedure can target, serialized by member name.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Procedure
{
    [DataContract]
    public enum DatabaseType
    {
        [EnumMember]
        StatDb,
        [EnumMember]
        ZygoDb
    }
}
