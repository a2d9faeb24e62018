/*
 * Pairs each ActivityBusyStates member name with a display label in a shared list whose order
 * matches the enum's values 0 to 5. For example, do_not_disturb (4) sits at index 4 with Value
 * "do_not_disturb" and Name "Do not disturb", and each Value equals that member's ToString text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    [DataContract]
    public struct ActivityTemplateBusyState
    {
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public string Name { get; set; }
    }

    public static class ActivityBusyStatesHelper
    {
        public static List<ActivityTemplateBusyState> ActivityTemplateBusyStateList =
            new List<ActivityTemplateBusyState> {
                new ActivityTemplateBusyState { Value = "unknown", Name = "Unknown" },
                new ActivityTemplateBusyState { Value = "offline", Name = "Offline" },
                new ActivityTemplateBusyState { Value = "available", Name = "Available" },
                new ActivityTemplateBusyState { Value = "away", Name = "Away" },
                new ActivityTemplateBusyState { Value = "do_not_disturb", Name = "Do not disturb" },
                new ActivityTemplateBusyState { Value = "busy", Name = "Busy" }
            };
    }
}
