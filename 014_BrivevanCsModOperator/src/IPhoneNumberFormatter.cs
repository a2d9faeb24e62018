/*
 * Adds a prefix to numbers and tells internal numbers apart from external ones.
 */
namespace Brivevan.Cs.Mod.Operator
{
    public interface IPhonenumberFormatter
    {
        string PrefixNumber(string number);
        bool IsInternal(string number);
    }
}
