/*
 * Combines the core, queue, connection and call contracts into one interface without adding
 * members.
 */
namespace Brivevan.Cs.Mod.Switch
{
	public interface IStateMachine : ICore, IQueueManager, IConnectionManager, ICallManager
	{

	}
}
