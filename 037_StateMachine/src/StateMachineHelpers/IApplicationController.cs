/*
 * Lets callers close the application and read or replace its current StateMachine instance.
 */
namespace StateMachine.StateMachineHelpers
{
    public interface IApplicationController
    {
        void CloseApplication();
        StateMachine newStatemachine { get; set; }
    }
}
