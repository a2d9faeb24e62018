/*
 * Retry choices numbered 0 to 5 by position; None, at 0, is the default and All is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public enum ClientConfigurationCampRetryOptions
    {
        [EnumMember]
        None,
        [EnumMember]
        All,
        [EnumMember]
        Mobile,
        [EnumMember]
        Office,
        [EnumMember]
        Short,
        [EnumMember]
        Lync
    }
}
