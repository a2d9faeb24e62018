/*
 * Creates the Print menu item and gathers what it needs to refresh and print the grid: the gant,
 * the time replicator, the calendar item column and the main form. The item is licensed only for
 * Time. cToolStripItems later sets its localized caption and decides whether it appears on the
 * File menu.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems;

namespace Brivevan.Cs.App.Zydesk.Features.File.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    class cPrint : FeatureComponent<Print>
    {
        public cPrint() : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<Time.Replicator, cReplicator>();
            RequireFeatureComponent<Time.CalendarItemColumn, cCalendarItemColumn>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out Print data)
        {
            var langconfig = this.GetArgument<LanguageConfig>();
            IGant<User> gant = this.GetArgument<IGant<User>>();
            Time.Replicator replicator = this.GetArgument<Time.Replicator>();
            Time.CalendarItemColumn calendarColumn = this.GetArgument<Time.CalendarItemColumn>();
            // The as cast gives null when the IZydeskForm instance is not a ZydeskForm. Printer
            // uses the form only as owner of the preview windows, and a Print item never opens
            // those.
            MainForm.ZydeskForm mainform = this.GetArgument<IZydeskForm>() as MainForm.ZydeskForm;
            data = new ToolStripItems.Print("file_print", langconfig.EntryString(LanguageIdentifiers.shortcutgroup_misc), gant, replicator, calendarColumn, mainform);
        }
    }
}
