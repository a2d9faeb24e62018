/*
 * Groups a tenant's client settings into seven optional sections: call control, client features,
 * call recording, headset, group control, tunnel server and ZyDesk. Each section is a separate
 * data contract defined in the files nearby.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientConfiguration
    {
        /// <summary>
        /// A null section is dropped on serialization and is still null after deserialization.
        /// Readers must check each section for null before reading its members.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationCallControl CallControl { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationClientFeatures ClientFeatures { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationCallRecording CallRecording { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationHeadset Headset { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationGroupControl GroupControl { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationTunnelServerConfiguration TunnelServerConfiguration { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationZyDesk ZyDesk { get; set; }
    }
}
