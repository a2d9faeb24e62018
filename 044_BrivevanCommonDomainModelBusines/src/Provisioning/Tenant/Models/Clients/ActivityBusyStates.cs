using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    /// <summary>
    /// Members carry EnumMember; lower-case names are kept exactly as they stand.
    /// </summary>
    [DataContract]
    public enum ActivityBusyStates
    {
        [EnumMember]
        unknown = 0,
        [EnumMember]
        offline = 1,
        [EnumMember]
        available = 2,
        [EnumMember]
        away = 3,
        [EnumMember]
        do_not_disturb = 4,
        [EnumMember]
        busy = 5
    }
}
