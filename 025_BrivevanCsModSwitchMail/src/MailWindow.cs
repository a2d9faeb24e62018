using System;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Mod.SwitchMail
{
    /// <summary>
    /// The docked window around the mail control. It is shown while a mail is handled and hidden,
    /// not closed, afterwards; the control shows and hides it.
    /// </summary>
    public partial class MailWindow : MdiChildForm
    {
        private readonly MailWindowControl mailwindowcontrol;

        public MailWindow(StateMachine.StateMachine newStateMachine, StandardEmailMessageManager standardemailmessagemanager,
            MailTransporter mailtransporter, MailWindowControl.ILanguage langconf, MailWindowControl.IMailShortcuts mailShortcuts,
            string signature, ICallerLookup callerLookup)
            : base("MailWindow")
        {
            // MailElementHost exists only after InitializeComponent.
            InitializeComponent();
            mailwindowcontrol = new MailWindowControl(this, newStateMachine, standardemailmessagemanager, mailtransporter,
                langconf, mailShortcuts, signature, callerLookup);
            MailElementHost.Child = mailwindowcontrol;
            UseShortCuts = false;
            AllowKeyboardRedirect = false;
            IsDockable = false;
            MaximizeButton = true;
            CloseButton = false;
            CloseClicked += MailWindow_CloseClicked;
        }

        private void MailWindow_CloseClicked(object sender, EventArgs e)
        {
            if (CloseButton)
            {
                Hide();
            }
        }
    }
}
