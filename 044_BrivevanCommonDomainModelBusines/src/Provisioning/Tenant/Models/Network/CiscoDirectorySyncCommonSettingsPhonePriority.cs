using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Members lack EnumMember and are numbered by position.
    /// </summary>
    [DataContract]
    public enum CiscoDirectorySyncCommonSettingsPhonePriority
    {
        ICDADDRESS,
        PRIMARYADDRESS,
        TELEPHONENUMBER
    }
}
