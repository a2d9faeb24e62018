using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// UserProxyAddress is a free-form string, and its CIDR format is not checked here.
    /// </summary>
    [DataContract]
    public  class CiscoUserProxyCommonSettings
    {
        /// <summary>
        /// Gets or sets whether Client-Connector should start when OS booting.
        /// </summary>
        /// <value>bool</value>
        [DataMember]
        public bool? AutoStart { get; set; }

        /// <summary>
        /// Gets or sets ThirdCallControle Settings
        /// </summary>
        [DataMember]
        public bool? IsThirdPartyCallControlEnabled { get; set; }

        /// <summary>
        /// Gets or sets the Listen address in CIDR Notztion of the CIsco User Proxy Interface API" 
        /// </summary>
        [DataMember]
        public string UserProxyAddress { get; set; }

        /// <summary>
        /// Gets or sets the Cisco AXL DefaultPartitionId
        /// </summary>
        [DataMember]
        public string DefaultPartitionId { get; set; }

    }
}
