/*
 * Supplies the softphone call recorder feature with its mail client, background scheduler and
 * localized texts. The constructor declares the mail, scheduler and language components as
 * requirements. Init then fetches them by type, keeps the language config, and builds the recorder
 * with the active mail client, the scheduler and this component itself. This component also
 * implements the recorder's language interface, so the recorder reads each label, button text and
 * mail subject back through the getters below. Each getter is a lookup of one entry by identifier.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.Plugins.OperatorSoftphone.Components
{
    public class cSoftPhoneCallRecorder : FeatureComponent<SoftphoneCallRecorder>, SoftphoneCallRecorder.LanguageConfig
    {
        LanguageConfig langconf;

        /// <summary>
        /// Each Require call pairs an interface type with the component that provides it; Init can
        /// fetch only what was declared here, by that same interface type.
        /// </summary>
        public cSoftPhoneCallRecorder() : base()
        {
            RequireFeatureComponent<MailClient, cMailClient>();
            RequireFeatureComponent<BackgroundScheduler, cBackgroundScheduler>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }
        protected override void Init(out SoftphoneCallRecorder data)
        {
            // Stored before the recorder is built because the language getters below read this
            // field; a getter called before Init would find it still null.
            langconf = GetArgument<LanguageConfig>();
            IMailClient ActiveMail = GetArgument<MailClient>().Active;
            BackgroundScheduler scheduler = GetArgument<BackgroundScheduler>();
            data = new SoftphoneCallRecorder(ActiveMail, scheduler, this);
        }

        #region LanguageConfig
        
        /// <summary>
        /// Each getter looks its text up on every read rather than caching it, so the recorder gets
        /// whatever the language config returns at that moment.
        /// </summary>
        string SoftphoneCallRecorder.LanguageConfig.MessageRecorded
        {
            get { return langconf.EntryString(LanguageIdentifiers.operatorscreen_message_recorded); }
        }
        string SoftphoneCallRecorder.LanguageConfig.WhyWasMessageRecorded
        {
            get { return langconf.EntryString(LanguageIdentifiers.operatorscreen_why_was_message_recorded); }
        }
        string SoftphoneCallRecorder.LanguageConfig.DiscardRecording
        {
            get { return langconf.EntryString(LanguageIdentifiers.operatorscreen_discard_recording); }
        }
        string SoftphoneCallRecorder.LanguageConfig.Save
        {
            get { return langconf.EntryString(LanguageIdentifiers.operator_softphone_save); }
        }
        string SoftphoneCallRecorder.LanguageConfig.MailSubject
        {
            get { return langconf.EntryString(LanguageIdentifiers.operatorscreen_mail_subject_alrivik_voicemail); }
        }
        string SoftphoneCallRecorder.LanguageConfig.SendingRecording
        {
            get { return langconf.EntryString(LanguageIdentifiers.operatorscreen_sending_recording); }
        }
        string SoftphoneCallRecorder.LanguageConfig.Receptionist
        {
            get { return langconf.EntryString(LanguageIdentifiers.operatorscreen_Receptionist_mail); }
        }
        string SoftphoneCallRecorder.LanguageConfig.Callback
        {
            get { return langconf.EntryString(LanguageIdentifiers.operator_callback); }
        }
        #endregion
    }
}
