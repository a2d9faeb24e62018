/*
 * Direct-call lookup modes with explicit values 0 to 2; Disable, at 0, is the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    [DataContract]
    public enum AutoLookupDirectCallsOptions
    {
        [EnumMember]
        Disable = 0,
        [EnumMember]
        CalledNumber = 1,
        [EnumMember]
        SameCompanyAsBNumber = 2
    }
}
