/*
 * Two serializable settings records, one for a SIP account and one for a registration target; only
 * members marked DataMember are serialized, and nullable types let each value stay unset.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class SipAccountSettings
    {
        [DataMember]
        public SipUriScheme? Scheme { get; set; }

        [DataMember]
        public SipTransport? Transport { get; set; }

        [DataMember]
        public SipPasswordType? PasswordType { get; set; }

        [DataMember]
        public string Password { get; set; }
    }

    [DataContract]
    public class BroadWorksRegistration
    {
        /// <summary>
        /// Null means no trunk identifier is set, as opposed to an identifier of zero.
        /// </summary>
        [DataMember]
        public int? SipTrunkId { get; set; }

        [DataMember]
        public string SipRegAddress { get; set; }

        /// <summary>
        /// Null leaves the port unset, separate from the address above.
        /// </summary>
        [DataMember]
        public int? SipRegPort { get; set; }
        
        [DataMember]
        public string SipOutgoingProxy { get; set; }
    }
}
