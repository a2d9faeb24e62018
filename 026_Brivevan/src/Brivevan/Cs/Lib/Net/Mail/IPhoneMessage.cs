/*
 * A write-only phone message: the caller sets the reasons, caller details, subject and body, then
 * calls Send.
 */
namespace Brivevan.Cs.Lib.Net.Mail
{
    using System.Collections.Generic;

    public interface IPhoneMessage
    {
        IEnumerable<PhoneReason> PhoneReasons { set; }
        string CompanyName { set; }
        string PhoneCaller { set; }
        string PhoneNumber { set; }
        string Subject { set; }
        string Body { set; }
        void Send();
    }
}
