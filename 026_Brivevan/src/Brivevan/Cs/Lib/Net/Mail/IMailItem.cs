/*
 * Describes one mail address entry, tagged with its directory type.
 */
namespace Brivevan.Cs.Lib.Net.Mail
{
    public interface IMailItem
    {
        string MailAddress { get; }
        UsrTypeName MailItemType { get; }
        string MailItemString { get; }
    }
}
