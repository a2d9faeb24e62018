using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues.Advanced
{
    /// <summary>
    /// This is the advanced settings of a queue. It is divided into
    /// several subsettings, all of which can be null.
    /// </summary>
    [DataContract]
    public class AdvancedQueueSettings
    {
        /// <summary>
        /// Gets or sets the client settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AdvancedQueueClientSettings ClientSettings { get; set; }

        /// <summary>
        /// Gets or sets the timer settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AdvancedQueueTimers Timers { get; set; }

        /// <summary>
        /// Gets or sets the callback settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AdvancedQueueCallbackSettings CallbackSettings { get; set; }

        /// <summary>
        /// Gets or sets the IVR settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AdvancedQueueIvrSettings IvrSettings { get; set; }

        /// <summary>
        /// Gets or sets the digit collection settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AdvancedQueueDigitCollectionSettings DigitCollectionSettings { get; set; }

        /// <summary>
        /// Gets or sets the customer survey.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AdvancedQueueCustomerSurvey CustomerSurvey { get; set; }

        /// <summary>
        /// Gets or sets the skill based routing settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AdvancedQueueSkillBasedRouting SkillBasedRouting { get; set; }
    }
}
