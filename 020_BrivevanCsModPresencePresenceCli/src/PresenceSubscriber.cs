/*
 * Receiver contract: a Type string plus a callback taking an event id and a body.
 */
namespace Brivevan.Cs.Mod.Presence.PresenceClient
{
    public interface PresenceSubscriber
    {
        string Type { get; }
        void eventReceived(string id, string body);
    }
}
