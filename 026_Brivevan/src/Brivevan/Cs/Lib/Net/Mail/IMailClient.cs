/*
 * Hides a desktop mail client behind one contract: callers create appointments, meetings, memos
 * and phone messages, open a client or a stored document by entry id, and send memos, with most
 * operations returning an Error value.
 */
namespace Brivevan.Cs.Lib.Net.Mail
{
    using System;
    using System.Collections.Generic;

    public interface IMailClient
    {
        event EventHandler DocumentOpened;

        Error CreateAppointment();
        Error CreateAppointment(DateTime begin, DateTime end);
        Error CreateAppointmentFor(IRecipent recipent, DateTime begin, DateTime end);
        /// <summary>
        /// Unlike the other factories, this returns an IPhoneMessage rather than an Error, so the
        /// caller fills it through its setters and sends it.
        /// </summary>
        IPhoneMessage CreatePhoneMessage(IEnumerable<string> send_to);
        Error CreateMeeting();
        Error CreateMeeting(IEnumerable<IMailItem> recipients);
        Error CreateMeeting(IEnumerable<IMailItem> recipients, DateTime begin, DateTime end);
        Error CreateMeetingFor(IRecipent recipient, DateTime begin, DateTime end);
        Error CreateEntryFor(IRecipent recipent);
        Error CreateMemo();
        Error CreateMemo(IEnumerable<IMailItem> recipients);
        Error CreateMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment);
        Error OpenClient(IRecipent recipent);
        Error OpenDocument(IRecipent recipent, string entryid);
        Error OpenDocument(string entryid);
        Error SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg);
        Error SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg);
        Error SendMemo(IEnumerable<IMailItem> recipients, string subject, string msg, string fileattachment);
        Error SendMemo(IEnumerable<IMailItem> recipients, IEnumerable<IMailItem> ccrecipients, string subject, string msg, string fileattachment);

        /// <summary>
        /// Each Can property pairs with the method family of the same name, so a caller can test
        /// whether that operation is offered before calling it.
        /// </summary>
        bool CanCreateAppointment { get; }
        bool CanCreateEntryFor { get; }
        bool CanCreateMeeting { get; }
        bool CanCreateMemo { get; }
        bool CanCreatePhoneMessage { get; }
        bool CanOpenClient { get; }
        bool CanOpenDocument { get; }
        bool CanSendMemo { get; }
    }
}
