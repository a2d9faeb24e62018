/*
 * Creates the Print Preview menu item with the same dependencies as the Print item, plus the
 * language configuration. The item uses that configuration for its own caption, and its printer
 * uses it for the preview dialog texts and error messages. The item is licensed for Time, and
 * cToolStripItems replaces its caption and registers it.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Time;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems;

namespace Brivevan.Cs.App.Zydesk.Features.File.Components
{
    using Replicator = Brivevan.Cs.App.Zydesk.Features.Time.Replicator;
    using User = Brivevan.Cs.Mod.User.User;
    class cPrintPreview : FeatureComponent<PrintPreview>
    {
        public cPrintPreview() : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<Time.Replicator, cReplicator>();
            RequireFeatureComponent<Time.CalendarItemColumn, cCalendarItemColumn>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
        }

        protected override void Init(out PrintPreview data)
        {
            IGant<User> gant = this.GetArgument<IGant<User>>();
            var translation = this.GetArgument<LanguageConfig>();
            Replicator replicator = this.GetArgument<Replicator>();
            CalendarItemColumn calendarColumn = this.GetArgument<CalendarItemColumn>();
            MainForm.ZydeskForm mainform = this.GetArgument<IZydeskForm>() as MainForm.ZydeskForm;

            // Unlike Print, the language configuration is passed on as well, because the preview
            // path of Printer reads every dialog and error string from it, so it must not be null
            // here.
            data = new ToolStripItems.PrintPreview("file_print_preview", translation.EntryString(LanguageIdentifiers.shortcutgroup_misc), gant, translation, replicator, calendarColumn, mainform);
        }
    }
}
