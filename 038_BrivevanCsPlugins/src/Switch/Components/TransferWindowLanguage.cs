/*
 * Supplies the transfer window's user-visible texts, both status labels and result messages,
 * through the ITransferWindowLanguage interface. Every property reads one entry from the
 * LanguageConfig by its LanguageIdentifiers key and hands EntryString an English text as the
 * second argument. Nothing is cached, so each property read does a fresh lookup against the config
 * given at construction.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.NewTransferWindow;


namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Holds no state beyond the config reference, and all members are read-only string getters, so
    /// one instance can serve any number of readers.
    /// </summary>
    public class TransferWindowLanguage : ITransferWindowLanguage
    {
        /// <summary>
        /// Set once by the constructor and read by every getter; it is not checked for null here,
        /// so a null config only throws at the first property read.
        /// </summary>
        private LanguageConfig langConf;

        public TransferWindowLanguage(LanguageConfig langConf)
        {
            this.langConf = langConf;
        }

        public string Disconnected
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_Disconnected, "Disconnected from ClientManager"); }
        }

        public string NotLoggedIn
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_NotLoggedIn, "Not logged in"); }
        }

        public string NoTransfers
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_NoTransfers, "No transfers"); }
        }

        public string New
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_TransferStatus_New, "New"); }
        }

        public string Transferring
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_TransferStatus_Transferring, "Transferring"); }
        }

        public string Camped
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_TransferStatus_Camped, "Camped"); }
        }

        public string Parked
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_TransferStatus_Parked, "Parked"); }
        }

        public string TransferWithdrawn
        {
            // The result texts mostly come in transfer and camp pairs: withdrawn, succeeded and
            // failed each have both variants, camp alone has a returned result, and parking only
            // has a retrieved result.
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_ResultOfTransfer_TransferWithdrawn, "Transfer Withdrawn"); }
        }

        public string CampWithdrawn
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_ResultOfTransfer_CampWithdrawn, "Camp Withdrawn"); }
        }

        public string ParkRetrieved
        {
            // Unlike its neighbours, this key carries no Park prefix: the identifier is
            // TransferWindow_ResultOfTransfer_Retrieved.
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_ResultOfTransfer_Retrieved, "Park Retrieved"); }
        }

        public string TransferSucceeded
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_ResultOfTransfer_Succeeded, "Transfer Succeeded"); }
        }

        public string CampSucceeded
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_ResultOfTransfer_CampSucceeded, "Camp Succeeded"); }
        }

        public string TransferFailed
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_ResultOfTransfer_Failed, "Transfer Failed"); }
        }

        public string CampFailed
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_ResultOfTransfer_CampFailed, "Camp Failed"); }
        }

        public string CampReturned
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_ResultOfTransfer_CampReturned, "Camp Returned"); }
        }

        public string TransferringFlavourText
        {
            // The [destination] token stays in the returned text as is, because this getter does
            // no substitution, so whoever shows the string must replace it.
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_FlavourText_Transferring, "Transferring channel to [destination]"); }
        }

        public string CampedFlavourText
        {
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_FlavourText_Camped, "Camped channel on [destination]"); }
        }

        public string ParkedFlavourText
        {
            // Unlike the two texts above, the parked text has no [destination] token.
            get { return langConf.EntryString(LanguageIdentifiers.TransferWindow_FlavourText_Parked, "Channel parked"); }
        }

        public string Incoming
        {
            // The line-direction labels use ActiveCall_ keys rather than TransferWindow_ ones, so
            // they share their configured text with anything else that reads those keys.
            get { return langConf.EntryString(LanguageIdentifiers.ActiveCall_LineDirectionIncoming, "Incoming"); }
        }

        public string Outgoing
        {
            get { return langConf.EntryString(LanguageIdentifiers.ActiveCall_LineDirectionOutgoing, "Outgoing"); }
        }
    }
}
