/*
 * Five lifecycle values, from Idle (0) up to Terminated (4).
 */
namespace Brivevan.Common.Multitenancy
{
    public enum MasterState
    {
        Idle = 0,
        Establishing = 1,
        Established = 2,
        Terminating = 3,
        Terminated = 4,
    }
}
