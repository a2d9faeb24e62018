/*
 * Adapts a LanguageConfig to ILanguage with explicit member implementations, so callers need an
 * ILanguage reference to reach them. Every getter passes one SWITCH_REASONCODE_ or
 * SWITCH_REASONCODES_ key and an English text to EntryString, and reads the configuration again on
 * each access. The keys and texts match their counterparts in ReasonCodeLang, so a change to one
 * of those configuration entries shows up in both classes.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;


namespace Brivevan.Cs.Plugins.Switch
{
    internal class WrapUpReasonCodeLanguageConfig : ILanguage
    {
        /// <summary>
        /// Assigned only by the constructor; every getter reads through it.
        /// </summary>
        private LanguageConfig langconf;

        /// <summary>
        /// Stores the LanguageConfig without performing any lookup.
        /// </summary>
        public WrapUpReasonCodeLanguageConfig(LanguageConfig langconf)
        {
            this.langconf = langconf;
        }

        /// <summary>
        /// Time units come as Seconds, Minutes, Hour/Hours and Day/Days, with no singular minute or
        /// second. Because these take no count, choosing between singular and plural is up to the
        /// caller.
        /// </summary>
        string ILanguage.Seconds
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_SECONDS, "Seconds");
            }
        }

        string ILanguage.Minutes
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_MINUTES, "Minutes");
            }
        }

        string ILanguage.Hour
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_HOUR, "Hour");
            }
        }

        string ILanguage.Hours
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_HOURS, "Hours");
            }
        }

        string ILanguage.Day
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_DAY, "Day");
            }
        }

        string ILanguage.Days
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_DAYS, "Days");
            }
        }

        /// <summary>
        /// Finish, Success, Busy and NoAnswer read the SWITCH_REASONCODE_ result keys, not the
        /// unprefixed keys that WrapUpLanguageConfig uses for its members of the same names.
        /// </summary>
        string ILanguage.Finish
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_FINISH, "Finish");
            }
        }

        string ILanguage.Success
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_SUCCESS, "Success");
            }
        }

        string ILanguage.Busy
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_BUSY, "Busy"); ;
            }
        }

        string ILanguage.NoAnswer
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_NO_ANSWER, "No answer");
            }
        }

        /// <summary>
        /// PostponeBusy and PostponeNoAnswer have their own keys, separate from Busy and NoAnswer,
        /// so the postponing labels are translated independently.
        /// </summary>
        string ILanguage.PostponeBusy
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_POSTPONE_BUSY, "Postpone - Busy");
            }
        }

        string ILanguage.PostponeNoAnswer
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_POSTPONE_NO_ANSWER, "Postpone - No answer");
            }
        }

        string ILanguage.SelectReason
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_SELECT_REASONCODE, "Select reason code");
            }
        }

        /// <summary>
        /// The key uses REASONCODES, which distinguishes it from SelectReason's
        /// SWITCH_REASONCODE_SELECT_REASONCODE.
        /// </summary>
        string ILanguage.SelectReasons
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODES_SELECT_REASONCODE, "Select reason codes");
            }
        }

        string ILanguage.SelectPostponeInterval
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_SELECT_POSTPONE_INTERVAL, "Select postpone interval");
            }
        }

        /// <summary>
        /// The member is spelled Openinghours here, while ReasonCodeLang's counterpart is
        /// MessageNotValidOpeningHours; both read the same key and text.
        /// </summary>
        string ILanguage.MessageNotValidOpeninghours
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_MESSAGE_OPENINGHOURS, "Queue is not open at the selected time. Do you wish to postpone anyway?");
            }
        }

        string ILanguage.MessageTitle
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_MESSAGE_TITLE, "Postpone");
            }
        }

        /// <summary>
        /// The English text says the callback will still be postponed to the selected time when the
        /// opening hours could not be verified.
        /// </summary>
        string ILanguage.MessageError
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_MESSAGE_ERROR, "An error occurred: Queue opening hours were not verified. Callback will be postponed to the selected time.");
            }
        }

        string ILanguage.FormTitle
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_FORM_TITLE, "Wrapup");
            }
        }

        /// <summary>
        /// NoReasonCodeSelected is implemented here, but ReasonCodeLang's
        /// NoReasonCodeSelectedCategory, which has its own key, has no counterpart in this class.
        /// </summary>
        string ILanguage.NoReasonCodeSelected
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_NONE_SELECTED, "No reason code");
            }
        }

        string ILanguage.FormTitleMail
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_FORM_TITLE_MAIL, "E-mail");
            }
        }

        string ILanguage.PostponeReason
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_POSTPONE_REASON, "Postpone reason");
            }
        }

        /// <summary>
        /// FormTitle, FormTitleMail and FormTitleSocial each read a separate FORM_TITLE key, so
        /// every form title can be changed on its own.
        /// </summary>
        string ILanguage.FormTitleSocial
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SWITCH_REASONCODE_FORM_TITLE_SOCIAL, "Social");
            }
        }
    }
}
