/*
 * Forwarded-call lookup modes, explicit values 0 to 3, with Disabled at 0 as default; the
 * direct-call counterpart spells it Disable.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    [DataContract]
    public enum AutoLookupForwardCallsOptions
    {
        [EnumMember]
        Disabled = 0,
        [EnumMember]
        ForwardingNumber = 1,
        [EnumMember]
        SameCompanyAsForwardNumber = 2,
        [EnumMember]
        SameDepartmentAsForwardNumber = 3
    }
}
