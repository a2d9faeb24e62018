/*
 * Adds the connected line id update mode to CallDistribution for voice queues.
 */
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    public class VoiceCallDistribution : CallDistribution
    {
        public UpdateConnectedLineIdEnum UpdateConnectedLineId { get; set; }
    }
}
