/*
 * Number columns 0 to 4 by position; each is one lower than in LyncFederationCiscoColumn.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum LyncFederationMobileColumn
    {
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
