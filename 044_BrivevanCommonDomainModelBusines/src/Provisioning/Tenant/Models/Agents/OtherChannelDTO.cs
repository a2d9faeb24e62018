/*
 * Groups chat and mail settings. Name = "OtherChannel" gives it that contract name on the wire.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Agents
{
    [DataContract(Name = "OtherChannel")]
    public class OtherChannelDTO
    {
        [DataMember]
        public Chat Chat { get; set; }

        [DataMember]
        public Mail Mail { get; set; }
    }
}
