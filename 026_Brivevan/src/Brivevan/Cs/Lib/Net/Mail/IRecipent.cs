/*
 * Locates one person's mailbox by mail file, server and SMTP address.
 */
namespace Brivevan.Cs.Lib.Net.Mail
{
    public interface IRecipent
    {
        string MailFile { get; }
        string MailServer { get; }
        string SmtpAddress { get; }
    }
}
