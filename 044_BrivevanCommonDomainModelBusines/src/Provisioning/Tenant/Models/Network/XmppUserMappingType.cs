using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Members lack EnumMember and are numbered by position.
    /// </summary>
    [DataContract]
    public enum XmppUserMappingType
{
    SmtpAddress,
    Nt_Account,
    Pbx_Id,
    Pbx_Id_userpart_and_servicedomain
}
}
