/*
 * Creates one User from the GateKeeper passed in and exposes it read-only.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Events
{
    public class Events
    {
        public User User { get; private set; }

        public Events(GateKeeper gateKeeper)
        {
            User = new User(gateKeeper);
        }
    }
}
