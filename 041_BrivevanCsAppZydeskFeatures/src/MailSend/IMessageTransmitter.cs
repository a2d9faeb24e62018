/*
 * Contract for a message composer hosted as a Windows Forms control: subject, body, recipients,
 * templates, contact info and a send call. Alongside it sit a sender-identity choice and the
 * callback raised when template visibility changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    public interface IMessageTransmitter
    {
        string ControlName { get; }

        void Reset();

        Control Control { get; }

        string Subject { get; set; }

        string Message { get; set; }

        string To { get; set; }

        void SetTo(Mod.User.User user);

        string CC { get; set; }

        bool Send();

        void Clear();

        Color TemplatesColor { set; }

        void InitShowTemplates();

        void InitHideTemplates();

        /// <summary>
        /// Fourteen positional string arguments of one type: swapping two still compiles, so
        /// callers must keep this exact order.
        /// </summary>
        void ShowTemplates(string name, string company, string phone, string mobile, string email, string title, string info, string custID, string custInfo, string priority, string ownName, string ownCompany, string ownDepartment, string ownEmail);

        void HideTemplates();

        void SelectText();

        ContactCard.ContactCardEventArgs ContactInfo { get; set; }

        event TemplatesShownChangedHandler TemplatesShown;
    }

    /// <summary>
    /// Company is 0, so an SmsSendAs left unassigned means sending as the company.
    /// </summary>
    public enum SmsSendAs
    {
        Company,

        Me
    }

    /// <summary>
    /// Hands subscribers a height difference together with whether templates are now shown.
    /// </summary>
    public delegate void TemplatesShownChangedHandler(int heightDiff, bool shown);
}
