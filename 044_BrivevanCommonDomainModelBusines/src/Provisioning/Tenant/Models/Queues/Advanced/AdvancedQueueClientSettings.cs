/*
 * Serializable client options for an advanced queue, with a call-category region holding the
 * reason-code flags and a list of AdvancedQueueClientSettingsCategory entries.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues.Advanced
{
    [DataContract]
    public class AdvancedQueueClientSettings
    {
        [DataMember]
        public bool? AllowSwitch { get; set; }

        [DataMember]
        public bool? AllowMobile { get; set; }

        [DataMember]
        public int? CallerLookupId { get; set; }

        [DataMember]
        public bool? UseCallerLookupFromFirstQueue { get; set; }

        #region Call Category

        [DataMember]
        public bool? CallReasonCodesMultiSelect { get; set; }

        [DataMember]
        public bool? CallReasonCodeForce { get; set; }

        /// <summary>
        /// Stays null until assigned, as no initializer creates the list.
        /// </summary>
        [DataMember]
        public List<AdvancedQueueClientSettingsCategory> Categories { get; set; }
        #endregion
    }
}
