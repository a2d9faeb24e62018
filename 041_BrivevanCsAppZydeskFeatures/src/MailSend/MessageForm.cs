using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend.ContactCard;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    /// <summary>
    /// The send-message window: one tab per registered transmitter (e-mail, SMS, phone message),
    /// and Send, Clear and Cancel for the one shown. A successful send clears the transmitter and
    /// hides the window.
    /// </summary>
    public class MessageForm : MdiChildForm
    {
        private const string logId = "MessageForm";

        private readonly LanguageConfig langconf;
        private readonly Mail.Config.Autofill autofill;
        private readonly List<IMessageTransmitter> transmitters = new List<IMessageTransmitter>();
        private readonly TabControl tabs;
        private readonly Button sendButton;
        private readonly Button clearButton;
        private readonly Button cancelButton;

        public MessageForm(LanguageConfig langconf, Mail.Config.Autofill autofill)
            : base("MessageForm")
        {
            this.langconf = langconf;
            this.autofill = autofill;
            Text = langconf.EntryString(LanguageIdentifiers.messagebox_send_message);
            Name = Text;
            // A window of its own above the main window (cMessageForm owns it), as its sister
            // forms: it never docks into the main window's view. Its least size holds the phone
            // message tab (584 x 394) with the tab strip and buttons, also when a layout without
            // an entry for it gives it the layout's default size.
            IsDockable = false;
            MinimumSize = new System.Drawing.Size(600, 480);

            tabs = new TabControl { Dock = DockStyle.Fill };
            sendButton = new Button { Text = langconf.EntryString(LanguageIdentifiers.messagebox_send), AutoSize = true };
            clearButton = new Button { Text = langconf.EntryString(LanguageIdentifiers.messagebox_clear), AutoSize = true };
            cancelButton = new Button { Text = langconf.EntryString(LanguageIdentifiers.messagebox_cancel), AutoSize = true };
            sendButton.Click += sendButton_Click;
            clearButton.Click += (s, e) => { if (Current != null) Current.Clear(); };
            cancelButton.Click += (s, e) => Hide();

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(clearButton);
            buttons.Controls.Add(sendButton);
            panel1.Controls.Add(tabs);
            panel1.Controls.Add(buttons);
        }

        /// <summary>
        /// The transmitter on the shown tab; null before any is registered.
        /// </summary>
        private IMessageTransmitter Current
        {
            get
            {
                int index = tabs.SelectedIndex;
                return index >= 0 && index < transmitters.Count ? transmitters[index] : null;
            }
        }

        public void RegisterTransmitter(IMessageTransmitter transmitter)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => RegisterTransmitter(transmitter)));
                return;
            }
            transmitters.Add(transmitter);
            TabPage page = new TabPage(transmitter.ControlName);
            transmitter.Control.Dock = DockStyle.Fill;
            page.Controls.Add(transmitter.Control);
            tabs.TabPages.Add(page);
            transmitter.TemplatesShown += (heightDiff, shown) => Height += heightDiff;
        }

        /// <summary>
        /// Shows the window on the transmitter's tab, reset for the colleagues selected now.
        /// </summary>
        public void Show(IMessageTransmitter transmitter)
        {
            int index = transmitters.IndexOf(transmitter);
            if (index < 0)
                return;
            tabs.SelectedIndex = index;
            transmitter.Reset();
            if (autofill != null && !string.IsNullOrEmpty(autofill.CC) && string.IsNullOrEmpty(transmitter.CC))
                transmitter.CC = autofill.CC;
            Show();
            Activate();
            transmitter.SelectText();
        }

        /// <summary>
        /// Shows the window on the first tab, addressed to the colleague.
        /// </summary>
        public void SendTo(Mod.User.User user)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => SendTo(user)));
                return;
            }
            if (transmitters.Count == 0 || user == null)
                return;
            Show(transmitters[0]);
            transmitters[0].SetTo(user);
        }

        /// <summary>
        /// Send and Clear are off while another window (the contact card) is being filled in.
        /// </summary>
        public void SetButtons(bool enabled)
        {
            sendButton.Enabled = enabled;
            clearButton.Enabled = enabled;
        }

        /// <summary>
        /// Puts a shared contact card into the transmitter shown.
        /// </summary>
        public void SetContactInfo(ContactCardEventArgs e)
        {
            IMessageTransmitter transmitter = Current;
            if (transmitter != null)
                transmitter.ContactInfo = e;
        }

        /// <summary>
        /// Fills the message templates of every transmitter with the caller's and the own data.
        /// </summary>
        public void SetTemplate(string name, string company, string phone, string mobile, string email, string title, string info, string custID, string custInfo, string priority, string ownName, string ownCompany, string ownDepartment, string ownEmail)
        {
            foreach (IMessageTransmitter transmitter in transmitters.ToArray())
                transmitter.ShowTemplates(name, company, phone, mobile, email, title, info, custID, custInfo, priority, ownName, ownCompany, ownDepartment, ownEmail);
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            IMessageTransmitter transmitter = Current;
            if (transmitter == null)
                return;
            try
            {
                if (transmitter.Send())
                {
                    transmitter.Clear();
                    Hide();
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionMiddleLevel(logId, "Sending " + transmitter.ControlName + " failed", ex);
                MdiMessageBox.Show(ex.Message, langconf.EntryString(LanguageIdentifiers.error));
            }
        }
    }
}
