/*
 * Holds the tunnel server's public address, public port, listen port and log level. Each is
 * optional and omitted when null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientConfigurationTunnelServerConfiguration
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string PublicAddress { get; set; }

        /// <summary>
        /// The ports are nullable ints with no range check here. Any Int32, including 0 or a
        /// negative number, is accepted and serialized as a set value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? PublicPort { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ListenPort { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationLogLevel? LogLevel { get; set; }
     }
}
