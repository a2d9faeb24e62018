/*
 * Number columns 0 to 5 by position; ShortNumber takes 0, so Mobile is 1 here but 0 in
 * LyncFederationMobileColumn.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum LyncFederationCiscoColumn
    {
        [EnumMember]
        ShortNumber,
        [EnumMember]
        Mobile,
        [EnumMember]
        Office,
        [EnumMember]
        Pager,
        [EnumMember]
        Fax,
        [EnumMember]
        Home
    }
}
