/*
 * Appointment category kinds with explicit values 0 to 2; Category, at 0, is the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    [DataContract]
    public enum AppointmentCategoryType
    {
        [EnumMember]
        Category = 0,
        [EnumMember]
        Label = 1,
        [EnumMember]
        Subject = 2
    }
}
