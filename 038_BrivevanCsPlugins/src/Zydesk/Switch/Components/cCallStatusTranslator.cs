using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// The texts of a channel's transfer results (CallStatusTranslator); the component is its
    /// language, each text looked up on every read.
    /// </summary>
    public class cCallStatusTranslator : FeatureComponent<CallStatusTranslator>, CallStatusTranslator.ILang
    {
        private LanguageConfig langconf;

        public cCallStatusTranslator() : base(FeatureLicense.Switch)
        {
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out CallStatusTranslator data)
        {
            // Must be set before the translator is built, since the translator holds this
            // component as its language and every property reads langconf.
            langconf = GetArgument<LanguageConfig>();
            data = new CallStatusTranslator(this);
        }

        /// <summary>
        /// Every read calls EntryString again; nothing is cached here. The second argument is the
        /// default text.
        /// </summary>
        public string Transfer => langconf.EntryString(LanguageIdentifiers.switch_camp_status_transfer, "Transfer");
        public string TransferCamp => langconf.EntryString(LanguageIdentifiers.switch_camp_status_camp, "Camp on");
        public string TransferPark => langconf.EntryString(LanguageIdentifiers.switch_camp_status_parked, "Park");
        public string TransferSucces => langconf.EntryString(LanguageIdentifiers.switch_camp_status_success, "Transfer succeeded");
        public string TransferUnavailable => langconf.EntryString(LanguageIdentifiers.switch_camp_status_unavailable, "Unavailable");
        public string TransferCongestion => langconf.EntryString(LanguageIdentifiers.switch_camp_status_congestion, "Congestion");
        public string TransferDND => langconf.EntryString(LanguageIdentifiers.switch_camp_status_dnd, "Do not disturb");
        public string TransferNoanswer => langconf.EntryString(LanguageIdentifiers.switch_camp_status_no_answer, "No answer");
        public string TransferNosuchchannel => langconf.EntryString(LanguageIdentifiers.switch_camp_status_no_such_channel, "No such channel");
        public string TransferBusy => langconf.EntryString(LanguageIdentifiers.switch_camp_status_busy, "Busy");
        /// <summary>
        /// These two use call-history identifiers, unlike the camp-status ones around them.
        /// </summary>
        public string TransferCancel => langconf.EntryString(LanguageIdentifiers.switch_callhistory_cancelled, "Transfer cancelled");
        public string TransferDefault => langconf.EntryString(LanguageIdentifiers.switch_callhistory_transfer_failed, "Transfer failed");
        public string TransferAbort => langconf.EntryString(LanguageIdentifiers.switch_camp_status_abort, "Transfer aborted");
        public string TransferTimeout => langconf.EntryString(LanguageIdentifiers.switch_camp_status_timeout, "Transfer timed out");
    }
}
