/*
 * Declares UserDetailsDial, a public class with no members.
 */
namespace Brivevan.Cs.Mod.Switch
{
    public class UserDetailsDial
    {
    }
}
