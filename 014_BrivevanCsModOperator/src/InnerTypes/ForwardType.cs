/*
 * Lists the three call-forward conditions: busy, no answer and unconditional.
 */
namespace Brivevan.Cs.Mod.Operator.InnerTypes
{
    public enum ForwardType
    {
        Busy,
        NoAnswer,
        Unconditional,
    }
}
