using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Holds a separate CTI endpoint and credentials, which are independent of the XSI settings.
    /// </summary>
    [DataContract]
    public  class BroadWorksServiceProviderCtiSettings
    {
        /// <summary>
        /// Gets or sets the the BroadWork CTIUser for API connect.
        /// </summary>
        [DataMember]
        public string BroadWorkCTIUser { get; set; }

        /// <summary>
        /// Gets or sets the the BroadWork Password for API connect.
        /// </summary>
        [DataMember]
        public string BroadWorkCTIPassword { get; set; }

        /// <summary>
        /// Gets or sets the the BroadWork IP-Address or FQDN.
        /// </summary>
        [DataMember]
        public string BroadWorkCTIAddress { get; set; }

        /// <summary>
        /// Gets or sets the the BroadWorksPort number for API connect.
        /// </summary>
        [DataMember]
        public int? BroadWorkCTIPort { get; set; }
 
    }
}
