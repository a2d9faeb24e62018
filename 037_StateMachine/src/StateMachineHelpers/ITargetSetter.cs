/*
 * Implemented by components that pick a target, raise TargetSet with it, and can clear it.
 */
namespace StateMachine.StateMachineHelpers
{
    public interface ITargetSetter
    {
        string TargetSetterId { get; }
        void ClearTarget();
        event TargetEvent TargetSet;
    }
}
