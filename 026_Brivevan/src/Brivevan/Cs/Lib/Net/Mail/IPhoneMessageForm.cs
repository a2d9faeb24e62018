/*
 * A write-only target that a provider fills in; its nine flags match the nine PhoneReason members,
 * and Message takes several strings at once.
 */
namespace Brivevan.Cs.Lib.Net.Mail
{
    public interface IPhoneMessageForm
    {
        bool WillReturn { set; }
        bool WillCallAgain { set; }
        string[] Message { set; }
        bool Urgent { set; }
        string SendTo { set; }
        string Subject { set; }
        string PhoneCaller { set; }
        string Of { set; }
        string PhoneNumber { set; }
        bool Telephoned { set; }
        bool PleaseCall { set; }
        bool ReturnedCall { set; }
        bool WasIn { set; }
        bool PleaseSeeMe { set; }
        bool LeftPackage { set; }
    }
}
