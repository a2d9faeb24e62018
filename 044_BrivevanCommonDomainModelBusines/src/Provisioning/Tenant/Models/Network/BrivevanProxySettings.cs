using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Brivevan Proxy host and port, together with the list of integrated clients that connect to
    /// it. All members are omitted when null.
    /// </summary>
    [DataContract]
    public class BrivevanProxySettings
    {
        /// <summary>
        /// The DNS or physical address of the server on which Proxy is hosted
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Host { get; set; }

        /// <summary>
        /// The port on which the proxy is listening
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Port { get; set; }

        /// <summary>
        /// This should be a list of the integrated clients (ie external communications gateways) that connect to Brivevan Proxy
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<BrivevanProxyClientSettings> Clients { get; set; }
    }

    /// <summary>
    /// One client of the proxy. WanPort should only be set when the client sits behind NAT. When it
    /// is null the element is omitted, and only Port describes the client.
    /// </summary>
    [DataContract]
    public class BrivevanProxyClientSettings
    {
        /// <summary>
        /// Human readable name
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        /// <summary>
        /// The DNS or physical address of the server on which a client is hosted i.e. Lync 
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Host { get; set; }

        /// <summary>
        /// The port that will be used when trying to communicate with this client 
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Port { get; set; }

        /// <summary>
        /// The external port that this client will have from the WAN perspective. This should only be populated if the client is behind a NAT from Brivevan Proxy network perspective
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? WanPort { get; set; }
    }
}
