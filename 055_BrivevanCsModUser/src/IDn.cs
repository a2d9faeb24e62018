/*
 * Contract for any type that exposes a read-only Dn string.
 */
namespace Brivevan.Cs.Mod.User
{
    public interface IDn
    {
        string Dn { get; }
    }

}
