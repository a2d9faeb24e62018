using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// EmitDefaultValue = false leaves null sections out of the serialized output, so a reader sees
    /// them as missing rather than as explicit nulls.
    /// </summary>
    [DataContract]
    public  class CiscoSettings
    {

        /// <summary>
        /// Gets or sets the Cisco AXL Directory Synchronization.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public  CiscoDirectorySyncCommonSettings DirectoryCommonSettings { get; set; }

        /// <summary>
        /// Gets or sets the Cisco User Proxy Common Settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public  CiscoUserProxyCommonSettings UserProxyCommonSettings { get; set; }

        /// <summary>
        /// Gets or sets the Cisco Common Settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public  CiscoCommonSettings CommonSettings { get; set; }

        /// <summary>
        /// Gets or sets the Cisco Provider Settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public  List<CiscoProviderSettings> ProviderSettings { get; set; }

    }
}
