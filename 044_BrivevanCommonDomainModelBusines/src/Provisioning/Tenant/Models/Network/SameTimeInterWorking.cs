/*
 * Carries the server address, login and a ReplaceOld/ReplaceNew string pair for SameTime
 * interworking.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public class SameTimeInterWorking
    {
        /// <summary>
        /// Plain DataMember without EmitDefaultValue = false, so null members are still written
        /// out.
        /// </summary>
        [DataMember]
        public string ServerAddress { get; set; }

        [DataMember]
        public string User { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string ReplaceOld { get; set; }

        [DataMember]
        public string ReplaceNew { get; set; }
    }
}
