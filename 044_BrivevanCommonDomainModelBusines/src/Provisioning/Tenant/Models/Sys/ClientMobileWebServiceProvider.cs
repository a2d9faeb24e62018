/*
 * Serializable operator settings: a network, a USSD transfer code held as text and a default phone
 * type. Each is nullable and dropped from serialized output when null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientMobileWebServiceProvider
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientMobileWebServiceProviderNetwork? OperatorNetwork { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? UssdTransferCode { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientMobileWebServiceProviderPhoneType? DefaultPhoneType { get; set; }
    }
}
