/*
 * Directory field choices numbered 0 to 13 by position. ALIAS, at 0, is the default, not NONE,
 * which sits at 9 between MOBILE and NT_ACCOUNT; inserting a member shifts every later value.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum SipUserProxyDatabaseField
    { 
        [EnumMember]
        ALIAS,
        [EnumMember]
        CUSTOM01,
        [EnumMember]
        CUSTOM02,
        [EnumMember]
        CUSTOM03,
        [EnumMember]
        SMTP,
        [EnumMember]
        FAX,
        [EnumMember]
        HOME,
        [EnumMember]
        INITIALS,
        [EnumMember]
        MOBILE,
        [EnumMember]
        NONE,
        [EnumMember]
        NT_ACCOUNT,
        [EnumMember]
        OFFICE,
        [EnumMember]
        PAGER,
        [EnumMember]
        SHORT
    }
}
