using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    /// <summary>
    /// Members lack EnumMember; lower-case names are kept exactly as they stand.
    /// </summary>
    [DataContract]
    public enum ActivityBusyStates
    {
        unknown = 0,
        offline = 1,
        available = 2,
        away = 3,
        do_not_disturb = 4,
        busy = 5
    }
}
