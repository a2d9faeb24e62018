/*
 * Declares TargetEvent, the ITargetSetter.TargetSet signature, which passes the setter and the
 * chosen Target.
 */
namespace StateMachine.StateMachineHelpers
{
    public delegate void TargetEvent(ITargetSetter setter, Target target);
}
