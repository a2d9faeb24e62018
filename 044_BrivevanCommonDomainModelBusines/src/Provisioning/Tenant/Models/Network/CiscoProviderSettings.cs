using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// The nested configurations use EmitDefaultValue = false, so null ones are left out when
    /// serialized.
    /// </summary>
    [DataContract]
    public  class CiscoProviderSettings
    {

        /// <summary>
        /// Gets or sets the Provider name.
        /// </summary>
        /// <value> string</value>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Cisco AXL Provisioning.
        /// </summary>
        /// <value> CiscoProviderAxlConfiguration</value>
        [DataMember(EmitDefaultValue = false)]
        public  CiscoProviderAxlConfiguration AxlConfiguration { get; set; }

        /// <summary>
        /// Gets or sets the ExtendedMobilityConfiguration for Cisco AXL Provisioning.
        /// </summary>
        /// <value> CiscoProviderExtendedMobilityConfiguration</value>
        [DataMember(EmitDefaultValue = false)]
        public  CiscoProviderExtendedMobilityConfiguration ExtendedMobilityConfiguration { get; set; }

        /// <summary>
        /// Gets or sets the User Proxy settings of the provider.
        /// </summary>
        /// <value> CiscoProviderUserProxy</value>
        [DataMember(EmitDefaultValue = false)]
        public  CiscoProviderUserProxy UserProxy { get; set; }
   
    }
}
