/*
 * Timers holds three timeout ints and VoiceTimers extends it with one callback timeout, all
 * starting at 0.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues 
{
    public class VoiceTimers : Timers
    {
        public int PrivateTimeoutCallbacks { get; set; }
    }

    public class Timers
    {
        public int PrivateMovedTimeout { get; set; }

        public int PublicTimeout { get; set; }

        public int ReturnTimeout { get; set; }
    }
}
