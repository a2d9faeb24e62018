/*
 * Include is 1 and Exclude 0, so an unset value means Exclude.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public enum ClientConfigurationGroupsType
    {
        [EnumMember]
        Include = 1,
        [EnumMember]
        Exclude = 0
    }
}
