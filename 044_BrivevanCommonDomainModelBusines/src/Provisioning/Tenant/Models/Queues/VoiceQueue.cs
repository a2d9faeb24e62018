/*
 * VoiceQueue adds nothing to BaseQueue, and PersonalVoiceQueue extends it with one string member
 * left out of output when null.
 */
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    public class VoiceQueue : BaseQueue
    {


    }

    public class PersonalVoiceQueue : VoiceQueue
    {
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        public string DN { get; set; }
    }
}
