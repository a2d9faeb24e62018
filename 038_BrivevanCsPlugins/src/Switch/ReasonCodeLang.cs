/*
 * Supplies reason code texts by implementing IReasonCodeLang over a LanguageConfig: window
 * captions, form tabs, time units, call results, prompts, message-box texts, form titles and
 * buttons. Every property is a read-only getter that calls EntryString on the stored
 * LanguageConfig with one LanguageIdentifiers key and an English text. Nothing is cached, so each
 * read queries the configuration again and reflects its entries at that moment. The constructor is
 * the only place the LanguageConfig is set.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Switch.ReasonCodes;


namespace Brivevan.Cs.Plugins.Switch
{
    public class ReasonCodeLang : IReasonCodeLang
    {
        /// <summary>
        /// Shared by every getter; it is assigned once in the constructor and not reassigned
        /// anywhere in this class.
        /// </summary>
        private LanguageConfig langconf;

        /// <summary>
        /// Only keeps the given LanguageConfig; no lookup happens until a property is read.
        /// </summary>
        public ReasonCodeLang(LanguageConfig langconf)
        {
            this.langconf = langconf;
        }

        public string ReasonCodeWindowTitle
        {
            get
            {
                // The window title comes from the REASONCODE_POSTPONING entry, so editing that
                // entry changes this caption for every reader of that key.
                return this.langconf.EntryString(LanguageIdentifiers.REASONCODE_POSTPONING, "Reason Codes");
            }
        }

        /// <summary>
        /// ReasonCodeForInactive, ReasonCodeForStandby and ReasonCodeForQueue read keys without the
        /// SWITCH_ prefix, while ReasonCodeForCallback and ReasonCodeForDialout below read SWITCH_
        /// keys.
        /// </summary>
        public string ReasonCodeForInactive
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.REASONCODE_LEAVING, "Going inactive");
            }
        }

        public string ReasonCodeForStandby
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.REASONCODE_PREPARING, "Entering standby");
            }
        }

        public string ReasonCodeForQueue
        {
            get
            {
                // The queue text comes from the REASONCODE_POSTPROCESSING entry, passed with
                // "WrapUp" as its English text.
                return this.langconf.EntryString(LanguageIdentifiers.REASONCODE_POSTPROCESSING, "WrapUp");
            }
        }

        public string ReasonCodeForCallback
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_CALLBACK_RESULT, "Callback Result");
            }
        }

        public string ReasonCodeForDialout
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_DIALOUT_RESULT, "Dialout Result");
            }
        }
        #region ReasonCodeForm
        /// <summary>
        /// CallbackResultTab and ReasonCodeForCallback pass the same English text, "Callback
        /// Result", but read different keys (SWITCH_REASONCODE_TAB_CALLBACK_RESULT and
        /// SWITCH_REASONCODE_CALLBACK_RESULT), so each can be translated without changing the
        /// other.
        /// </summary>
        public string CallbackResultTab
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_TAB_CALLBACK_RESULT, "Callback Result");
            }
        }

        public string PostponeTimeTab
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_TAB_POSTPONE_TIME, "Postpone Time");
            }
        }

        /// <summary>
        /// Like CallbackResultTab, this shares its English text "Reason Codes" with
        /// ReasonCodeWindowTitle but reads its own key, so the tab and the window title can differ.
        /// </summary>
        public string ReasonCodesTab
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_TAB_REASONCODE, "Reason Codes");
            }
        }

        /// <summary>
        /// Time units come as separate singular and plural properties for Hour/Hours and Day/Days,
        /// with only Seconds and Minutes for the smaller units; the getters take no count, so
        /// choosing between the forms is up to the caller.
        /// </summary>
        public string Seconds
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_SECONDS, "Seconds");
            }
        }

        public string Minutes
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_MINUTES, "Minutes");
            }
        }

        public string Hour
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_HOUR, "Hour");
            }
        }

        public string Hours
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_HOURS, "Hours");
            }
        }

        public string Day
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_DAY, "Day");
            }
        }

        public string Days
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_DAYS, "Days");
            }
        }

        /// <summary>
        /// Finish, Success, Busy and NoAnswer are plain result labels. PostponeBusy and
        /// PostponeNoAnswer below are their postponing variants, each with its own key.
        /// </summary>
        public string Finish
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_FINISH, "Finish");
            }
        }

        public string Success
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_SUCCESS, "Success");
            }
        }

        public string Busy
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_BUSY, "Busy");
            }
        }

        public string NoAnswer
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_NO_ANSWER, "No answer");
            }
        }

        public string PostponeBusy
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_POSTPONE_BUSY, "Postpone - Busy");
            }
        }

        public string PostponeNoAnswer
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_POSTPONE_NO_ANSWER, "Postpone - No answer");
            }
        }

        public string SelectReason
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_SELECT_REASONCODE, "Select reason code");
            }
        }

        /// <summary>
        /// The key differs from SelectReason's only by REASONCODES in place of REASONCODE, so the
        /// singular and plural prompts are separate entries.
        /// </summary>
        public string SelectReasons
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODES_SELECT_REASONCODE, "Select reason codes");
            }
        }

        public string SelectPostponeInterval
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_SELECT_POSTPONE_INTERVAL, "Select postpone interval");
            }
        }

        public string MessageNotValidOpeningHours
        {
            get
            {
                // The English text is phrased as a yes/no question about postponing outside the
                // queue's opening hours.
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_MESSAGE_OPENINGHOURS, "Queue is not open at the selected time. Do you wish to postpone anyway?");
            }
        }

        public string MessageTitle
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_MESSAGE_TITLE, "Postpone");
            }
        }

        public string MessageError
        {
            get
            {
                // The English text says the callback will still be postponed to the selected time
                // even though the opening hours were not verified.
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_MESSAGE_ERROR, "An error occurred: Queue opening hours were not verified. Callback will be postponed to the selected time.");
            }
        }

        public string FormTitle
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_FORM_TITLE, "Wrapup");
            }
        }

        /// <summary>
        /// NoReasonCodeSelectedCategory and NoReasonCodeSelected pass the same English text, "No
        /// reason code", but read the NONE_SELECTED_CATEGORY and NONE_SELECTED keys, so each can be
        /// translated on its own.
        /// </summary>
        public string NoReasonCodeSelectedCategory
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_NONE_SELECTED_CATEGORY, "No reason code");
            }
        }

        public string NoReasonCodeSelected
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_NONE_SELECTED, "No reason code");
            }
        }

        /// <summary>
        /// FormTitle, FormTitleMail and FormTitleSocial each read their own FORM_TITLE key, so
        /// every form title can be changed separately.
        /// </summary>
        public string FormTitleMail
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_FORM_TITLE_MAIL, "E-mail");
            }
        }

        public string PostponeReason
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_POSTPONE_REASON, "Postpone reason");
            }
        }

        public string FormTitleSocial
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_FORM_TITLE_SOCIAL, "Social");
            }
        }

        public string CustomTimeLabel
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_CUSTOM_TIME, "Custom Time");
            }
        }

        /// <summary>
        /// AcceptButton and CancelButton read REASONCODE_ keys without the SWITCH_ prefix, unlike
        /// the other entries in this region.
        /// </summary>
        public string AcceptButton
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.REASONCODE_ACCEPT, "Accept");
            }
        }

        public string CancelButton
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.REASONCODE_CANCEL, "Cancel");
            }
        }
        #endregion
    }
}
