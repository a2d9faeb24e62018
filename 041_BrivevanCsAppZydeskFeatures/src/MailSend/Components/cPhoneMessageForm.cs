/*
 * Adds a phone-message feature to the user grid. The constructor declares the components it
 * depends on, and Init resolves them, creates the PhoneMessageForm, registers it with the skin
 * provider and hooks the grid's context menu. Choosing the menu entry shows the form with the
 * first selected user's mail address filled in. Pressing Send hides the form and schedules a
 * PhoneMessageTask on the background scheduler, carrying the recipient, caller details, selected
 * reasons and message text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using System.Text;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.Components
{
    using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
    using User = Brivevan.Cs.Mod.User.User;
    internal class cPhoneMessageForm : FeatureComponent<PhoneMessageForm>
    {
        private MailClient client;
        private LanguageConfig lang;
        private IGant<User> gant;
        private BackgroundScheduler scheduler;
        private ZydeskForm mainform;

        public cPhoneMessageForm()
            : base
            (
            FeatureLicense.Time
            )
        {
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<MailClient, cMailClient>();
            RequireFeatureComponent<LayoutHandler, Layout.Components.cLayoutHandler>();
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
            RequireFeatureComponent<SkinProvider, Skins.Components.cSkinProvider>();
            RequireFeatureComponent<IGant<User>, Gant.Components.cGant>();
            RequireFeatureComponent<BackgroundScheduler, cBackgroundScheduler>();
            RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
        }

        protected override bool AbortInit { get { return true; } }

        /// <summary>
        /// GetArgument returns the components declared in the constructor; making the main form the
        /// owner keeps the message form above it.
        /// </summary>
        protected override void Init(out PhoneMessageForm data)
        {
            lang = GetArgument<LanguageConfig>();
            gant = GetArgument<IGant<User>>();
            scheduler = GetArgument<BackgroundScheduler>();

            data = new PhoneMessageForm(lang);
            data.Send += new EventHandler(data_Send);

            client = GetArgument<MailClient>();
            mainform = GetArgument<IZydeskForm>() as ZydeskForm;
            data.Owner = mainform;

            LayoutHandler layoutHandler = GetArgument<LayoutHandler>();

            GetArgument<SkinProvider>().Register
                <MdiChildForm>(data).Register<PhoneMessageForm>(data);

            gant.GridContextMenuStripOpening += new GridContextMenuStripOpeningEventHandler<User>(gant_GridContextMenuStripOpening);
        }

        /// <summary>
        /// The entry is added only while the grid has a selection, after a separator when the menu
        /// already holds items.
        /// </summary>
        private void gant_GridContextMenuStripOpening(object sender, GridContextMenuStripOpeningEventArgs<User> e)
        {
            if (gant.HasSelection)
            {
                if (e.Items.Count > 0)
                    e.Items.Add(new ToolStripSeparator());

                ToolStripMenuItem item = new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.phonemessage), null, DisplayPhoneMessage);
                e.Items.Add(item);
            }
        }
        
        private void DisplayPhoneMessage(object sender, EventArgs e)
        {
            DisplayPhoneMessage();
        }
        /// <summary>
        /// Re-posts itself through BeginInvoke until it runs on the thread of both TData and the
        /// main form, then continues there.
        /// </summary>
        private void DisplayPhoneMessage()
        {
            if (TData.InvokeRequired)
            {
                TData.BeginInvoke(new MethodInvoker(DisplayPhoneMessage));
            }
            else if (mainform.InvokeRequired)
            {
                mainform.BeginInvoke(new MethodInvoker(DisplayPhoneMessage));
            }
            else
            {
                // An already open form is only brought forward, so its current input is kept;
                // otherwise it is cleared and refilled.
                if (TData.Visible)
                {
                    TData.BringToFront();
                }
                else
                {
                    TData.ClearContext();
                    string sendTo = null;
                    // Takes the first selected user with a non-null SmtpAddress; if none has one,
                    // SendTo keeps the value left by ClearContext.
                    foreach (User item in gant.Selected)
                    {
                        if (item.SmtpAddress != null)
                        {
                            sendTo = item.SmtpAddress;
                            break;
                        }
                    }
                    if (sendTo != null)
                    {
                        TData.SendTo = sendTo;
                    }

                    TData.InvokeCenterToParent();
                    TData.ShowDialog();
                }
            }
        }

        private void data_Send(Object sender, EventArgs e)
        {
            // The form is hidden before validation, so a blank recipient closes it without sending
            // and without any message.
            TData.Hide();

            #region Validaiton
            // A recipient made only of spaces counts as empty.
            if (TData.SendTo.Trim().Length == 0)
            {
                return;
            }
            #endregion

            // The message lines are joined into one string, and the reasons are passed as a lazy
            // sequence.
            BackgroundTask task =
                new PhoneMessageTask(
                TData.SendTo,
                TData.PhoneCaller,
                TData.Of, TData.PhoneNumber, ToReasons(),

                TData.Subject, ToString(TData.Message),
                client, lang);
            scheduler.RunTask(task);
        }

        /// <summary>
        /// Puts a line break after every element, so ["Hi", "Bye"] becomes "Hi", break, "Bye",
        /// break; an empty array gives an empty string.
        /// </summary>
        private String ToString(String[] arr)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string item in arr)
            {
                sb.AppendLine(item);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Being an iterator, it reads the flags of TData only when the sequence is enumerated, not
        /// when data_Send builds the task, and it yields the chosen reasons in this fixed order.
        /// </summary>
        private IEnumerable<PhoneReason> ToReasons()
        {
            if (TData.Telephoned)
                yield return PhoneReason.Telephoned;
            if (TData.PleaseCall)
                yield return PhoneReason.PleaseCall;
            if (TData.WillCallAgain)
                yield return PhoneReason.WillCallAgain;
            if (TData.ReturnedCall)
                yield return PhoneReason.ReturnedCall;

            if (TData.WasIn)
                yield return PhoneReason.WasIn;
            if (TData.WillReturn)
                yield return PhoneReason.WillReturn;
            if (TData.LeftPackage)
                yield return PhoneReason.LeftPackage;
            if (TData.PleaseSeeMe)
                yield return PhoneReason.PleaseSeeMe;

            if (TData.Urgent)
                yield return PhoneReason.Urgent;
        }
    }
}
