/*
 * Contract for a source reporting PresenceInfo for each user of type T.
 */
namespace Brivevan.Cs.Lib.Data
{
    public interface IPresenceProvider<T>
    {
        event PresenceAggregator<T>.PresenceEventHandler UserUpdated;
        PresenceInfo GetStatus(T user);
        string DisplayName { get; }
    }

}
