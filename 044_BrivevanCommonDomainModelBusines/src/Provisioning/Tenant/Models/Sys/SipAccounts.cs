/*
 * Serializable pairing of SIP account settings and a BroadWorks registration, each omitted from
 * serialized output when null.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class SipAccounts
    {
        [DataMember(EmitDefaultValue = false)]
        public SipAccountSettings? SipAccountSettings { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public BroadWorksRegistration? BroadWorksRegistration { get; set; }
    }
}
