using System.Runtime.CompilerServices;

// The state machine's engine (AgentManager, Atlas, ExtendedState) is internal; the tests drive it
// directly because the StateMachine class itself needs WPF, which the test runtime lacks.
[assembly: InternalsVisibleTo("Zydesk.Tests")]
