/*
 * Abstract data-contract queue base that adds three members to BasicQueue: a colour code, a public
 * flag and an optional time zone id, each written as a data member.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues {
    [DataContract]
    public abstract class BaseQueue : BasicQueue
    {
        #region Properties

        [DataMember]
        public string ColorCode { get; set; }
        [DataMember]
        public bool IsPublic { get; set; }
        [DataMember]
        public int? TimeZoneId { get; set; }

        #endregion Properties
    }
}
