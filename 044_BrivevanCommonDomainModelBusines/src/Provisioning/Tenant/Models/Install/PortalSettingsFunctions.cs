/*
 * Holds a default language and a set of portal function switches, all nullable and left out of
 * serialized output when null, so only the options that were set appear in it.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Install
{
    [DataContract]
    public class PortalSettingsFunctions
    {
        /// <summary>
        /// DefaultValue(null) is descriptive metadata from System.ComponentModel and does not
        /// initialize the property; the property starts as null only because it is a reference type
        /// or a nullable value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DefaultLanguage { get; set; }

        /// <summary>
        /// For each switch, null is distinct from false; a reader that wants to treat an unset
        /// switch as false must map null to false itself.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseTimeZones { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseQueueDirectoryId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseSkillBasedRouting { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseBulkEditOfUsers { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseInternalPhonesInAcCcScClients { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseInternalPhonesInZyDeskOperatorClients { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? AutoBackupAudioFilesOnUpload { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? PromptForBackupAudioFileOnUpload { get; set; }
    }
}
