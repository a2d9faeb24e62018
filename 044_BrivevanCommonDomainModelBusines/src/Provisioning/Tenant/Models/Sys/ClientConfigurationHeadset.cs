/*
 * Holds one optional headset setting, the mute or hold call option, which is omitted from the
 * serialized form while null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientConfigurationHeadset
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationMuteHoldCallOption? MuteHoldCall { get; set; }
      }
}
