/*
 * Serializable SSL settings for the client manager: a key store path and its password plus three
 * switches. Each member is nullable and omitted from serialized output when null, so a switch that
 * is absent differs from an explicit false.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientMobileWebClientManagerSSL
    {
        /// <summary>
        /// The path is stored as given; nothing here resolves or checks it.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? AbsoluteKeyStorePath { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? KeyStorePassword { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsSllOnTrustedPortEnabled { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsSllOnUntrustedPortEnabled { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsSelfSignedCertificateAllowed { get; set; }
    }
}
