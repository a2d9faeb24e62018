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
            langconf = GetArgument<LanguageConfig>();
            data = new CallStatusTranslator(this);
        }

        public string Transfer => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_Transfer, "Transfer");
        public string TransferCamp => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferCamp, "Camp on");
        public string TransferPark => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferPark, "Park");
        public string TransferSucces => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferSucces, "Transfer succeeded");
        public string TransferUnavailable => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferUnavailable, "Unavailable");
        public string TransferCongestion => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferCongestion, "Congestion");
        public string TransferDND => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferDND, "Do not disturb");
        public string TransferNoanswer => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferNoanswer, "No answer");
        public string TransferNosuchchannel => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferNosuchchannel, "No such channel");
        public string TransferBusy => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferBusy, "Busy");
        public string TransferCancel => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferCancel, "Transfer cancelled");
        public string TransferDefault => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferDefault, "Transfer failed");
        public string TransferAbort => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferAbort, "Transfer aborted");
        public string TransferTimeout => langconf.EntryString(LanguageIdentifiers.CallStatusTranslator_TransferTimeout, "Transfer timed out");
    }
}
