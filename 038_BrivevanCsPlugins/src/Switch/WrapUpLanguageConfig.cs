/*
 * Adapts a LanguageConfig to ILanguage with explicit member implementations, so its strings are
 * reachable only through an ILanguage reference, not through a WrapUpLanguageConfig variable. Each
 * getter looks up one LanguageIdentifiers key on every read, with no caching. Every getter except
 * WrapupReasons calls the one-argument EntryString and passes no English text. DatepickerDayNames
 * builds a fresh seven-element array on each access.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;


namespace Brivevan.Cs.Plugins.Switch
{
    internal class WrapUpLanguageConfig : ILanguage
    {
        /// <summary>
        /// Set once by the constructor and read by every getter; nothing here replaces it.
        /// </summary>
        private LanguageConfig langconf;

        public WrapUpLanguageConfig(LanguageConfig langconf)
        {
            this.langconf = langconf;
        }

        /// <summary>
        /// The entries run MON, TUE, WED, THU, FRI, SAT, SUN, so index 0 holds the MON entry and
        /// index 6 the SUN entry. Indexing it by (int)DayOfWeek, where Sunday is 0, would map
        /// Sunday to the MON entry.
        /// </summary>
        string[] ILanguage.DatepickerDayNames
        {
            get
            {
                // Seven EntryString calls run and a new array is allocated on every read, so a
                // caller that changes the returned array does not affect later reads.
                return ( new string[] {
                    langconf.EntryString(LanguageIdentifiers.MON),
                    langconf.EntryString(LanguageIdentifiers.TUE),
                    langconf.EntryString(LanguageIdentifiers.WED),
                    langconf.EntryString(LanguageIdentifiers.THU),
                    langconf.EntryString(LanguageIdentifiers.FRI),
                    langconf.EntryString(LanguageIdentifiers.SAT),
                    langconf.EntryString(LanguageIdentifiers.SUN)
                });
            }
        }

        string ILanguage.Agent
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.AGENT);
            }
        }

        string ILanguage.Note
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.NOTE);
            }
        }

        string ILanguage.Description
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.DESCRIPTION);
            }
        }

        string ILanguage.Time
        {
            get
            {
                // Time is read from the DURATION entry, not from a key named after the property.
                return this.langconf.EntryString(LanguageIdentifiers.DURATION);
            }
        }

        string ILanguage.Finish
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.FINISH);
            }
        }

        string ILanguage.Result
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.RESULT);
            }
        }

        string ILanguage.Choose
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.CHOOSE);
            }
        }

        string ILanguage.PostponeCallback
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.POSTPONE_CALLBACK);
            }
        }

        string ILanguage.Reschedule
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.RESCHEDULE);
            }
        }

        /// <summary>
        /// Minutes, Hour, Hours, Seconds, Day and Days read unprefixed keys such as MINUTES and
        /// HOUR. These are separate from the SWITCH_REASONCODE_ unit keys that ReasonCodeLang and
        /// WrapUpReasonCodeLanguageConfig read, so each set can be translated differently.
        /// </summary>
        string ILanguage.Minutes
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.MINUTES);
            }
        }

        string ILanguage.Hour
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.HOUR);
            }
        }

        string ILanguage.Hours
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.HOURS);
            }
        }

        /// <summary>
        /// Enqueued, Current, Save, Cancel and Close are plain one-key lookups with no English text
        /// passed.
        /// </summary>
        string ILanguage.Enqueued
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.ENQUEUED);
            }
        }
        string ILanguage.Current
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.CURRENT);
            }
        }
        string ILanguage.Save
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SAVE);
            }
        }
        string ILanguage.Cancel
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.CANCEL);
            }
        }
        string ILanguage.Seconds
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SECONDS);
            }
        }
        string ILanguage.Day
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.DAY);
            }
        }

        string ILanguage.Days
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.DAYS);
            }
        }
        string ILanguage.Success
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.SUCCESS);
            }
        }
        string ILanguage.Busy
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.BUSY);
            }
        }
        /// <summary>
        /// Success, Busy and NoAnswer here read the unprefixed SUCCESS, BUSY and NOANSWER keys, not
        /// the SWITCH_REASONCODE_ result keys.
        /// </summary>
        string ILanguage.NoAnswer
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.NOANSWER);
            }
        }
        string ILanguage.Callback
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.CALLBACK);
            }
        }
        string ILanguage.Custom
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.CUSTOM);
            }
        }
        string ILanguage.Close
        {
            get
            {
                return this.langconf.EntryString(LanguageIdentifiers.CLOSE);
            }
        }
        string ILanguage.WrapupReasons
        {
            get
            {
                // This is the only getter in the class that passes an English text, "Reason
                // codes", with its key.
                return this.langconf.EntryString(LanguageIdentifiers.WRAPUP_REASONS, "Reason codes");
            }
        }
    }
}
