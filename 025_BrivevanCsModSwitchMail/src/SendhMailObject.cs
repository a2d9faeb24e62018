/*
 * Bundles the subject, MIME body and raw To, Cc and Bcc strings for one queued send.
 */
using MimeKit;

namespace Brivevan.Cs.Mod.SwitchMail
{
    public class SendhMailObject
    {
        public string subject { get; set; }
        public MimeEntity body { get; set; }
        public string to { get; set; }
        public string cc { get; set; }
        public string bcc { get; set; }

    }
}
