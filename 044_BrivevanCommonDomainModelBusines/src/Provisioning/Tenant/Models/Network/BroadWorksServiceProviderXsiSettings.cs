using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Holds the XSI connection credentials and endpoint; the password is stored and serialized as
    /// plain string data.
    /// </summary>
    [DataContract]
    public class BroadWorksServiceProviderXsiSettings
    {
        /// <summary>
        /// Gets or sets the the BroadWork User for API connect.
        /// </summary>
        [DataMember]
        public string BroadWorkUser { get; set; }

        /// <summary>
        /// Gets or sets the the BroadWork Password for API connect.
        /// </summary>
        [DataMember]
        public string BroadWorkPassword { get; set; }

        /// <summary>
        /// Gets or sets the the BroadWork IP-Address or FQDN.
        /// </summary>
        [DataMember]
        public string BroadWorkAddress { get; set; }

        /// <summary>
        /// Gets or sets the the BroadWorksPort number for API connect.
        /// </summary>
        [DataMember]
        public int? BroadWorkPort { get; set; }

        /// <summary>
        /// Gets or sets the the UseCloseTCPConnections.
        /// </summary>
        [DataMember]
        public bool? UseCloseTCPConnections { get; set; }

        /// <summary>
        /// Gets or sets indicator for UseHttps.
        /// </summary>
        [DataMember]
        public bool? UseHttps { get; set; }
    }
}
