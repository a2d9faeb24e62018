/*
 * Lets callers connect or disconnect all connections at once and ask about current and desired
 * online state.
 */
namespace Brivevan.Cs.Mod.Operator
{
    public interface IConnectionStatus
    {
        void DisconnectAll();

        void ConnectAll();

        bool Connected();

        bool ConnectionsDesiredOnline();

        bool desiredOnline();

    }
}
