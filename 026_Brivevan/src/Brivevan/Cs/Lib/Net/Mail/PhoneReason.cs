/*
 * Lists call reasons numbered 0 to 8 in order, so reordering the members changes their integer
 * values.
 */
namespace Brivevan.Cs.Lib.Net.Mail
{
    public enum PhoneReason
    {
        Telephoned,
        PleaseCall,
        WillCallAgain,
        ReturnedCall,
        WasIn,
        WillReturn,
        LeftPackage,
        PleaseSeeMe,
        Urgent
    }
}
