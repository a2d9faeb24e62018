/*
 * Subscribes or unsubscribes a StatusUpdated callback for a dn; Subscribe also returns a
 * UserStatus.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;

namespace Brivevan.Cs.Mod.Operator.PBX.Unified
{
    public interface IPresenceManager
    {
        UserStatus Subscribe(string dn, StatusUpdated callback);
        void Unsubscribe(string dn, StatusUpdated callback);
    }
}
