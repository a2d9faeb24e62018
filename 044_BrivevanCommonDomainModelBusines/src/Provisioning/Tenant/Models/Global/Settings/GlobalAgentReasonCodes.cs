/*
 * Holds two lists of reason codes plus a headset reason code and its flag; each null member is
 * omitted when serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalAgentReasonCodes
    {
        /// <summary>
        /// GlobalSettingsFieldHelper joins a list like this into a single string separated by comma
        /// and space, and turns a null list into an empty string.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<string> LogoutReasonCodeList { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<string> StandbyReasonCodeList { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string StandbyHeadsetReasonCode { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool? StandbyHeadsetAlwaysUseHeadsetReasonCode { get; set; }
    }
}
