using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Members are marked EnumMember and are numbered by position.
    /// </summary>
    [DataContract]
    public enum CiscoDirectorySyncCommonSettingsPhonePriority
    {
        [EnumMember]
        ICDADDRESS,
        [EnumMember]
        PRIMARYADDRESS,
        [EnumMember]
        TELEPHONENUMBER
    }
}
