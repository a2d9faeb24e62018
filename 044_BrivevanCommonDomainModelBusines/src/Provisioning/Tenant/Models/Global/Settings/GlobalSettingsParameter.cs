/*
 * Pairs one GlobalSettingsField with its value as a string; both members are always written when
 * serialized, including a null Value.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalSettingsParameter
    {
        [DataMember]
        public GlobalSettingsField Field { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
