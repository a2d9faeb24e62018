/*
 * Subscribe takes a dn and a callback and returns a UserStatus; Unsubscribe takes the same dn and
 * callback pair.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Unfied
{
    public interface IPresenceManager
    {
        Lib.Net.GateKeeper.services.Data.UserStatus Subscribe(string dn, Lib.Net.GateKeeper.services.Data.StatusUpdated callback);
        void Unsubscribe(string dn, Lib.Net.GateKeeper.services.Data.StatusUpdated callback);
    }
}
