/*
 * Holds agent default settings, each nullable and omitted from serialized output when null, so a
 * partly filled object serializes only the values that were set.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalAgentDefaultSettings
    {
        /// <summary>
        /// StringLength(256) is checked only when DataAnnotations validation runs; assignment and
        /// serialization accept longer strings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [StringLength(256)]
        public string GreetingFile { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool? ListenGreeting { get; set; }

        /// <summary>
        /// Nothing in this type rejects a negative count.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? MaxChatsOnIdle { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [StringLength(256)]
        public string ChatDisplayname { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string EmailSignature { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool? DoCallOffer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool? SendTextOnIVRLogin { get; set; }
    }
}
