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
        // the dial box (054) calls a typed number so
        CallControl = Extension,
    }
}
