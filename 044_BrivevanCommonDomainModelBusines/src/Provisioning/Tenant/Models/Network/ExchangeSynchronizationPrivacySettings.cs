/*
 * Privacy options for synchronized items. It holds a private subject text, a filter type with its
 * list of filter values, and four nullable flags. The flags cover a private button and the
 * private, personal and confidential sensitivities.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class ExchangeSynchronizationPrivacySettings
    {
        [DataMember]
        public string PrivateSubject { get; set; }

        [DataMember]
        public ExchangeSynchronizationSyncFilterType? SyncFilterType { get; set; }

        [DataMember]
        public List<string> SyncFilter { get; set; }

        [DataMember]
        public bool? IsButtonPrivate { get; set; }

        [DataMember]
        public bool? IsSensitivityPrivate { get; set; }

        [DataMember]
        public bool? IsSensitivityPersonal { get; set; }

        [DataMember]
        public bool? IsSensitivityConfidential { get; set; }
    }
}
