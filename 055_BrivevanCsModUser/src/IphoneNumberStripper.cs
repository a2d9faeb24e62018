/*
 * Declares a phone-number preparation contract and the UserPhoneType enum, numbered 1 to 5.
 */
namespace Brivevan.Cs.Mod.User
{
    public interface IPhoneNumberStripper
    {
        string PreparePhoneNumber(string phonenumber);
    }

    public enum UserPhoneType
    {
        Home = 1,
        Mobile = 2,
        Office = 3,
        Fax = 4,
        Unknown = 5
    }

}
