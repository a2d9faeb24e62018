using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Translate the callstatus of a call to a string
    /// </summary>
    public class CallStatusTranslator
    {
        #region Fields
        /// <summary>
        /// Label translations
        /// </summary>
        private ILang langconf;
        #endregion

        /// <summary>
        /// Constuctor for the translator
        /// </summary>
        /// <param name="langconf">Label translations</param>
        public CallStatusTranslator(ILang langconf)
        {
            // The language source is stored as given and read on every call, so changes in the
            // ILang implementation show up without rebuilding the translator.
            this.langconf = langconf;
        }

        /// <summary>
        /// Get a string from the translator
        /// </summary>
        /// <param name="historicalState">The historical call state of the call.</param>
        /// <param name="dest">The destination from which the query comes.</param>
        /// <returns>A string with the message to be shown to the agent.</returns>
        public string GetString(Agent.HistoricalState historicalState, string dest = "")
        {
            // Every state not listed below falls through to TransferDefault, so adding a new
            // HistoricalState value needs its own case here or agents will only see the default
            // text.
            switch (historicalState)
            {
                case Agent.HistoricalState.TRANSFER_CANCEL:
                    return langconf.TransferCancel;

                case Agent.HistoricalState.TRANSFER_BUSY:
                    return langconf.TransferBusy;

                case Agent.HistoricalState.TRANSFER_CONGESTION:
                    return langconf.TransferCongestion;

                case Agent.HistoricalState.TRANSFER_NOANSWER:
                    return langconf.TransferNoanswer;

                case Agent.HistoricalState.TRANSFER_UNAVAILABLE:
                    return langconf.TransferUnavailable;

                case Agent.HistoricalState.TRANSFER_NOSUCHCHANNEL:
                    return langconf.TransferNosuchchannel;

                case Agent.HistoricalState.TRANSFER_DND:
                    return langconf.TransferDND;

                case Agent.HistoricalState.TRANSFER_SUCCES:
                    return langconf.TransferSucces;

                // A failed transfer reads as "no answer" only when the caller passes a non-empty
                // destination; the default empty dest gives the generic default text instead.
                case Agent.HistoricalState.TRANSFER_FAILED:
                    if (!string.IsNullOrEmpty(dest))
                    {
                        return langconf.TransferNoanswer;
                    }
                    return langconf.TransferDefault;

                // TransferAbort and TransferTimeout exist on ILang but no state maps to them here,
                // so those labels are never returned by this method.
                default:
                    return langconf.TransferDefault;
            }
        }

        /// <summary>
        /// Language translations from key to translated string.
        /// </summary>
        public interface ILang
        {
            /// <summary>
            /// The main window titlebar text
            /// </summary>
            string Transfer { get; }
            /// <summary>
            /// The campon button text
            /// </summary>
            string TransferCamp { get; }
            /// <summary>
            /// The park button text
            /// </summary>
            string TransferPark { get; }
            /// <summary>
            /// Transfer result
            /// </summary>
            string TransferSucces { get; }
            /// <summary>
            /// Transfer result
            /// </summary>
            string TransferUnavailable { get; }
            /// <summary>
            /// Transfer result
            /// </summary>
            string TransferCongestion { get; }
            /// <summary>
            /// Transfer result
            /// </summary>
            string TransferDND { get; }
            /// <summary>
            /// Transfer result
            /// </summary>
            string TransferNoanswer { get; }
            /// <summary>
            /// Transfer result
            /// </summary>
            string TransferNosuchchannel { get; }
            /// <summary>
            /// Transfer result
            /// </summary>
            string TransferBusy { get; }
            /// <summary>
            /// Transfer result
            /// </summary>
            string TransferCancel { get; }
            /// <summary>
            /// Transfer result
            /// </summary>
            string TransferDefault { get; }
            /// <summary>
            /// Transfer result
            /// </summary>
            string TransferAbort { get; }
            /// <summary>
            /// Transfer result
            /// </summary>
            string TransferTimeout { get; }
        }
    }
}
