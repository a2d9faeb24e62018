/*
 * Languages carry non-contiguous explicit values from 1030 to 1053, so the number does not follow
 * position and the default 0 matches no member; a new language needs its own value.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum LyncFederationClientLanguage
    {
        [EnumMember]
        DA = 1030,
        [EnumMember]
        DE = 1031,
        [EnumMember]
        ES = 1034,
        [EnumMember]
        FI = 1035,
        [EnumMember]
        FR = 1036,
        [EnumMember]
        IS = 1039,
        [EnumMember]
        IT = 1040,
        [EnumMember]
        NL = 1043,
        [EnumMember]
        NO = 1044,
        [EnumMember]
        RU = 1049,
        [EnumMember]
        SV = 1053
    }
}
