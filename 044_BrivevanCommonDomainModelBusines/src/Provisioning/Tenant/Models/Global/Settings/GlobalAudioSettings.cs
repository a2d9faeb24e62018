/*
 * Holds two strings, each limited to 256 characters by attributes that apply only when
 * DataAnnotations validation runs; null members are omitted from output.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalAudioSettings
    {
        [DataMember(EmitDefaultValue = false)]
        [StringLength(256)]
        public string DialMusicOnHold { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [StringLength(256)]
        public string DialLanguage { get; set; }
    }
}
