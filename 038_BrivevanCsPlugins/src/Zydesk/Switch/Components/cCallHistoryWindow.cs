using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// The call history window that the contact-center form and the switch menu show.
    /// </summary>
    public class cCallHistoryWindow : FeatureComponent<CallHistoryWindow>
    {
        public cCallHistoryWindow() : base(FeatureLicense.Switch)
        {
            RequireFeatureComponent<CallHistoryHandler, cCallHistoryHandler>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
        }

        protected override void Init(out CallHistoryWindow data)
        {
            LanguageConfig langconf = GetArgument<LanguageConfig>();
            // The headers are looked up once here, each with the given default text.
            data = new CallHistoryWindow(GetArgument<CallHistoryHandler>(),
                langconf.EntryString(LanguageIdentifiers.switch_callhistory_time, "Time"),
                langconf.EntryString(LanguageIdentifiers.contactcenter_number, "Number"),
                langconf.EntryString(LanguageIdentifiers.contactcenter_name, "Name"),
                langconf.EntryString(LanguageIdentifiers.switch_callhistory_duration, "Duration"));
            data.Text = langconf.EntryString(LanguageIdentifiers.switch_callhistory, "Call History");
            IZydeskForm zydeskForm = GetArgument<IZydeskForm>();
            // Owned by the main form when there is one, so it stays above it and closes with it.
            if (zydeskForm != null)
                data.Owner = zydeskForm as ZydeskForm;
        }
    }
}
