/*
 * Two-value data-contract enum in which Include is 0 and therefore the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Procedures
{
    [DataContract]
    public enum Sel_Src_UsersFieldsMode
    {
        [EnumMember]
        Include = 0,
        [EnumMember]
        Exclude = 1
    }
}
