using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues.Advanced
{
    /// <summary>
    /// A call category offered to the agents of an advanced queue (no members are read yet).
    /// </summary>
    [DataContract]
    public class AdvancedQueueClientSettingsCategory
    {
    }

    /// <summary>
    /// A skill used by the skill based routing of an advanced queue (no members are read yet).
    /// </summary>
    [DataContract]
    public class AdvancedQueueSkill
    {
    }
}
