/*
 * Exposes three read-only flags about subscribed queues and answered channels.
 */
namespace Brivevan.Cs.Mod.Switch
{
	public interface IQueueManager
	{
		bool HasPublicSubscribedQueue { get; }
		bool HasPrivateSubscribedQueue { get; }
		bool HasAnsweredChannel { get; }
	}
}
