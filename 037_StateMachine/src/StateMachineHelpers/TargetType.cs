using System.Collections.Generic;

namespace StateMachine.StateMachineHelpers
{
    /// <summary>
    /// The kinds of target; None stands for no target.
    /// </summary>
    public enum TargetType
    {
        Agent,
        User,
        Queue,
        Channel,
        Extension,
        None,
    }
}
