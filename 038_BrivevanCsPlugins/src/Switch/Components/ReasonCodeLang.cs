/*
 * Supplies the localized texts that the state machine's reason-code, wrap-up and postpone dialogs
 * show, by implementing IReasonCodeLang over a LanguageConfig. Each property is a single
 * EntryString lookup of a language identifier, passed together with an English default. Nothing is
 * cached, so every read asks the language configuration again. Several properties share a default
 * text but read different identifiers, so their translations can differ.
 */
using StateMachine.ReasonCodes;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Every getter has the same shape, a language identifier plus an English default; a new text
    /// needs both an identifier and a member of IReasonCodeLang.
    /// </summary>
    public class ReasonCodeLang : IReasonCodeLang
    {
        /// <summary>
        /// The only state; every property reads through it, so it must be non-null before any text
        /// is requested.
        /// </summary>
        private LanguageConfig langconf;

        public ReasonCodeLang(LanguageConfig langconf)
        {
            this.langconf = langconf;
        }

        /// <summary>
        /// Shares its default, "Reason Codes", with ReasonCodesTab but reads the ReasonCodes
        /// identifier rather than ReasonCodesTab, so window title and tab can be translated apart.
        /// </summary>
        public string ReasonCodeWindowTitle
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.ReasonCodes, "Reason Codes"); }
        }

        public string ReasonCodeForInactive
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.ReasonCodeForInactive, "Going inactive"); }
        }

        public string ReasonCodeForStandby
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.ReasonCodeForStandby, "Entering standby"); }
        }

        /// <summary>
        /// Reads the wrap-up entry (ReasonCodeForWrapUp), not an identifier named after queues, so
        /// changing the wrap-up translation changes this text too.
        /// </summary>
        public string ReasonCodeForQueue
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.ReasonCodeForWrapUp, "WrapUp"); }
        }

        /// <summary>
        /// Reads the Callback identifier; CallbackResultTab has the same default but reads
        /// SwitchGUICallbackResultTab, so the two can diverge once translated.
        /// </summary>
        public string ReasonCodeForCallback
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Callback, "Callback Result"); }
        }

        /// <summary>
        /// Reads the general Dialout identifier, so any other use of that entry shows the same
        /// text.
        /// </summary>
        public string ReasonCodeForDialout
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Dialout, "Dialout Result"); }
        }

        public string ReasonCodeForMailSpam
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.ReasonCodeForMailSpam, "Mark Mail As Spam"); }
        }

        public string ReasonCodeForMailClose
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.ReasonCodeForMailClose, "Resolve Mail"); }
        }

        public string ReasonCodeForMailPostpone
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.ReasonCodeForMailPostpone, "Postpone Mail"); }
        }

        public string CallbackResultTab
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.SwitchGUICallbackResultTab, "Callback Result"); }
        }

        public string PostponeTimeTab
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.PostponeTimeTab, "Postpone Time"); }
        }

        public string ReasonCodesTab
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.ReasonCodesTab, "Reason Codes"); }
        }

        /// <summary>
        /// The time-unit texts come in separate singular and plural entries (Hour/Hours, Day/Days)
        /// with Seconds and Minutes plural only; choosing the form for a count is up to whoever
        /// reads them.
        /// </summary>
        public string Seconds
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Seconds, "Seconds"); }
        }

        public string Minutes
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Minutes, "Minutes"); }
        }

        public string Hour
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Hour, "Hour"); }
        }

        public string Hours
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Hours, "Hours"); }
        }

        public string Day
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Day, "Day"); }
        }

        public string Days
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Days, "Days"); }
        }

        public string Finish
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Finish, "Finish"); }
        }

        /// <summary>
        /// The five callback result texts below each read their own CallbackResult identifier; the
        /// two postpone variants have their own entries rather than being built from Postpone plus
        /// Busy or NoAnswer.
        /// </summary>
        public string Success
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.CallbackResultSuccess, "Success"); }
        }

        public string Busy
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.CallbackResultBusy, "Busy"); }
        }

        public string NoAnswer
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.CallbackResultNoAnswer, "No answer"); }
        }

        public string PostponeBusy
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.CallbackResultPostponeBusy, "Postpone - Busy"); }
        }

        public string PostponeNoAnswer
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.CallbackResultPostponeNoAnswer, "Postpone - No answer"); }
        }

        /// <summary>
        /// Reads SwitchInteractionReasonCodeChooserLabel1, an entry from the switch interaction
        /// chooser, so that label and this prompt share one translation.
        /// </summary>
        public string SelectReason
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.SwitchInteractionReasonCodeChooserLabel1, "Select reason code"); }   
        }

        public string SelectReasons
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.SelectReasons, "Select reason codes"); }       
        }

        public string SelectPostponeInterval
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.SelectPostponeInterval, "Select postpone interval"); }
        }

        /// <summary>
        /// Reads the QueueOpeningHours entry; its default is phrased as a yes/no question about
        /// postponing outside opening hours.
        /// </summary>
        public string MessageNotValidOpeningHours
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.QueueOpeningHours, "Queue is not open at the selected time. Do you wish to postpone anyway?"); }
        }

        /// <summary>
        /// Reads PostponeTitle; the Postpone property further down has the same default but reads
        /// the Postpone identifier.
        /// </summary>
        public string MessageTitle
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.PostponeTitle, "Postpone"); }
        }

        /// <summary>
        /// Default text states that the callback goes ahead at the selected time even though
        /// opening hours were not verified.
        /// </summary>
        public string MessageError
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.QueueOpeningHoursVerificationFailed, "An error occurred: Queue opening hours were not verified. Callback will be postponed to the selected time."); }
        }

        /// <summary>
        /// Reads InteractionInfo with the default "Wrapup", so the form title follows whatever that
        /// shared entry is translated to.
        /// </summary>
        public string FormTitle
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.InteractionInfo, "Wrapup"); }
        }

        /// <summary>
        /// This and NoReasonCodeSelected share the default "No reason code" but read
        /// NoReasonSelected and ReasonCode respectively; NoReason below is a third, separate entry.
        /// </summary>
        public string NoReasonCodeSelectedCategory
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.NoReasonSelected, "No reason code"); }
        }

        public string NoReasonCodeSelected
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.ReasonCode, "No reason code"); }
        }

        public string NoReason
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.NoReason, "No reason"); }
        }

        /// <summary>
        /// The form titles for mail and social read the general Mail and SocialIdentifier entries
        /// rather than form-specific ones.
        /// </summary>
        public string FormTitleMail
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Mail, "E-mail"); }
        }

        public string PostponeReason
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.PostponeReason, "Postpone reason"); }
        }

        public string FormTitleSocial
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.SocialIdentifier, "Social"); }
        }

        public string CustomTimeLabel
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.CustomTime, "Custom Time"); }
        }

        public string AcceptButton
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Accept, "Accept"); }
        }

        /// <summary>
        /// Reads Cancel with a capital C; StateMachineMessageLang's DialogCancel reads the separate
        /// lowercase cancel identifier.
        /// </summary>
        public string CancelButton
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Cancel, "Cancel"); }
        }

        public string Postpone
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.Postpone, "Postpone"); }
        }

        public string PostponeStatus
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.PostponeStatus, "Postpone status"); }
        }

        /// <summary>
        /// Reads MaxPostponesReached, so the default is a complete message rather than a label.
        /// </summary>
        public string MaxPostpones
        {
            get { return langconf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.MaxPostponesReached, "Max postpones reached"); }
        }
    }
}
