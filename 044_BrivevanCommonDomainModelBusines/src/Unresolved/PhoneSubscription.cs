using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for PhoneSubscription
    /// </summary>
    [DataContract]
    public class PhoneSubscription
    {
        /// <summary>
        /// Type and Status are nullable enums; null leaves them out of the payload.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SubscriptionPhoneType? Type { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string PhoneNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SubscriptionPhoneStatus? Status { get; set; }

        /// <summary>
        /// An opaque string carried back as it is; this class does not read it.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CallbackData { get; set; }
    }
}
