/*
 * Declares TargetChangedDelegate, with the same setter and Target signature as TargetEvent.
 */
namespace StateMachine.StateMachineHelpers
{
    public delegate void TargetChangedDelegate(ITargetSetter setter, Target target);
}
