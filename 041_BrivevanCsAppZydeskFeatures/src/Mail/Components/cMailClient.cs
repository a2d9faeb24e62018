/*
 * Creates the application's MailClient from the logged-in user's SMTP address and a localized
 * error text, and keeps its active client in step with the configured terminal selection.
 * Selection changes are applied through the ValueChanged handler. When a document is opened while
 * the Notes client is active, the configured client process is launched.
 */
using System.Diagnostics;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Components
{
    public class cMailClient : FeatureComponent<MailClient>
    {
        Config.MailClientConfig config;
        User.ZUserSource usersource;

        public cMailClient() : base()
        {
            RequireBackendComponent<User.ZUserSource, User.Components.cZUserSource>();
            RequireFeatureComponent<Config.MailClientConfig, cMailClientConfig>();
            RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
        }

        protected override void Init(out MailClient data)
        {
            usersource = GetArgument<User.ZUserSource>();
            config = GetArgument<Config.MailClientConfig>();

            config.Current.Terminal.ValueChanged += Terminal_SelectedChanged;

            // Stays empty when nobody is logged in.
            string smtpAddress = "";

            if (usersource.IsLoggedIn)
                smtpAddress = usersource.LoggedIn.SmtpAddress;

            string NOTES_RETURNED_AN_ERROR = GetArgument<Language.Config.LanguageConfig>().EntryString(LanguageIdentifiers.error_notes_returned_an_error);

            data = new MailClient(smtpAddress, NOTES_RETURNED_AN_ERROR);

            try
            {
                // Any exception here, including a missing terminal value, leaves the client set to
                // none instead of failing Init.
                data.SetActive(config.Current.Terminal.Value.Value);
            }
            catch
            {
                data.SetActive(MailsClients.none);
            }

            data.DocumentOpended += data_DocumentOpended;
        }

        private void Terminal_SelectedChanged(object sender, System.EventArgs e)
        {
            // Reads the value again instead of using the event arguments, so the current selection
            // is applied.
            TData.SetActive(config.Current.Terminal.Value.Value);
        }

        void data_DocumentOpended(object sender, System.EventArgs e)
        {
            if (TData.Active is Lib.Net.Mail.Notes.NotesMailClient)
            {
                var processStarter = new Process();
                processStarter.StartInfo.FileName = config.ClientProcess.ProcessName;
                try
                {
                    processStarter.Start();
                }
                catch (System.Exception ex)
                {
                    // A failed launch is only logged; the exception does not leave this handler.
                    Log.LogExceptionTopLevel("MailClient", "Notes client error", ex);
                }
            }
        }
    }
}
