/*
 * Client log levels 0 to 3 by position, from Debug up to Error; Debug is the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public enum ClientConfigurationLogLevel
    {
        [EnumMember]
        Debug,
        [EnumMember]
        Info,
        [EnumMember]
        Warning,
        [EnumMember]
        Error
    }
}
