/*
 * Turns a call state, together with muted and spying flags, into display text looked up in the
 * LanguageConfig passed at construction. GetString is an explicit interface implementation, so
 * callers reach it only through the ActiveCallView.CallStateTranslator interface. Several states
 * share one text, and any state without its own case falls back to the on-hold text.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using static Brivevan.Cs.Mod.Switch.ActiveCallView;

namespace Brivevan.Cs.Plugins.Zydesk.Switch
{
    /// <summary>
    /// Defines the <see cref="CallStateTranslator" />.
    /// </summary>
    internal class CallStateTranslator : Brivevan.Cs.Mod.Switch.ActiveCallView.CallStateTranslator
    {
        /// <summary>
        /// Defines the langconf.
        /// </summary>
        private LanguageConfig langconf;

        /// <summary>
        /// Initializes a new instance of the <see cref="CallStateTranslator"/> class.
        /// </summary>
        /// <param name="langconf">The langconf<see cref="LanguageConfig"/>.</param>
        public CallStateTranslator(LanguageConfig langconf)
        {
            // The reference is stored without a null check. A null config only fails later, at the
            // first GetString call.
            this.langconf = langconf;
        }

        /// <summary>
        /// The Mod.Switch.ActiveCallView.CallStateTranslator.GetString.
        /// </summary>
        /// <param name="state">The state<see cref="CallState"/>.</param>
        /// <param name="muted">The muted<see cref="bool"/>.</param>
        /// <param name="spying">The spying<see cref="bool"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        string Mod.Switch.ActiveCallView.CallStateTranslator.GetString(CallState state, bool muted, bool spying)
        {
            // The muted and spying flags are read only in the Conferenced case. Every other state
            // ignores them.
            switch (state)
            {
                case CallState.Ringing:
                    return langconf.EntryString(LanguageIdentifiers.SWITCH_INCOMING);

                case CallState.Offered:
                    return langconf.EntryString(LanguageIdentifiers.SWITCH_OFFERING);

                case CallState.Announcing:
                    return langconf.EntryString(LanguageIdentifiers.SWITCH_ANNOUNCING);

                case CallState.Conferenced:
                    // Spying is tested before muted. For example, a conferenced call that is both
                    // spying and muted shows the SWITCH_TT_CALLUTIL_SPYING text, not the muted
                    // one.
                    if (spying)
                    {
                        return langconf.EntryString(LanguageIdentifiers.SWITCH_TT_CALLUTIL_SPYING, "Listening");
                    }
                    else if (muted)
                        return langconf.EntryString(LanguageIdentifiers.SWITCH_MUTED, "Muted");
                    else
                        return langconf.EntryString(LanguageIdentifiers.SWITCH_CONFERENCED);

                // These four states all use SWITCH_PENDING, which is a different entry from the
                // SWITCH_OFFERING one used for Offered.
                case CallState.Holding:
                case CallState.Queued:
                case CallState.ReconnectPending:
                case CallState.TransferPending:
                    return langconf.EntryString(LanguageIdentifiers.SWITCH_PENDING, "Offering");

                // Granted, Idle and Redirected all share a single entry, whose identifier is from
                // the XMPP group.
                case CallState.Granted:
                case CallState.Idle:
                case CallState.Redirected:
                    return langconf.EntryString(LanguageIdentifiers.XMPP_GRANTED, "Accepted");

                case CallState.Handled:
                    return langconf.EntryString(LanguageIdentifiers.SWITCH_HANDLED, "Handled");

                case CallState.Released:
                    return langconf.EntryString(LanguageIdentifiers.SWITCH_RELEASED);

                case CallState.OnHold:
                    return langconf.EntryString(LanguageIdentifiers.SWITCH_ONHOLD);

                // Any value without a case, including an int cast to CallState that is outside the
                // enum, gets the same text as OnHold.
                default:
                    return langconf.EntryString(LanguageIdentifiers.SWITCH_ONHOLD);
            }
        }
    }
}
