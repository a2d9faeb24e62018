using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Members are marked EnumMember and are numbered by position.
    /// </summary>
    [DataContract]
    public enum XmppUserMappingType
{
    [EnumMember]
    SmtpAddress,
    [EnumMember]
    Nt_Account,
    [EnumMember]
    Pbx_Id,
    [EnumMember]
    Pbx_Id_userpart_and_servicedomain
}
}
