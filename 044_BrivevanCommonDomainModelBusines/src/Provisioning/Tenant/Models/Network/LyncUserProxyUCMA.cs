/*
 * Endpoint settings for the user proxy's UCMA connection. It holds the endpoint type, server
 * address, server and client ports, trusted application URI, certificate friendly name and SIP
 * URI. All members are nullable and left out of serialized output when null.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    ///     LyncUserProxy UCMA Credentials
    /// </summary>
    [DataContract]
    public class LyncUserProxyUCMA
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncUcmaEndpointType? EndpointType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ServerAddress { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Port { get; set; }

        /// <summary>
        /// Kept apart from Port, so the two are set independently; nothing here derives one from
        /// the other.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ClientPort { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string TrustedAppGloballyRoutableUaUri { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CertificateFriendlyName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string SipUri { get; set; }
    }
}
