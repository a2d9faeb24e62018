/*
 * Adds Gantt selection and refresh commands to the main window's Actions menu, but only when the
 * license includes a time or operator target module. Init builds select-all, unselect-all,
 * expand-all and collapse-all actions bound to the Gantt view. It labels them, along with the
 * Refresh action from cRefresh, with localized menu text. Finally it registers the refresh,
 * select-all and unselect-all items in the menu.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    internal class cSelect : FeatureComponent<cSelect>
    {
        public cSelect()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            // Requiring Refresh makes the action built by cRefresh available to GetArgument in
            // Init.
            RequireFeatureComponent<Refresh, cRefresh>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }

        protected override void Init(out cSelect data)
        {
            // Set before the license check because an out parameter must be assigned on every
            // path, including the early return.
            data = this;

            LicenseModuleMapProvider license = GetArgument<LicenseModuleMapProvider>();
            // Either module is enough; with neither, no actions are built and the menu is left
            // unchanged.
            if (!license.HasModule(FeatureModule.Time_Target) && !license.HasModule(FeatureModule.Operator_Target))
                return;
            
            IGant<User> gant = GetArgument<IGant<User>>();
            IZydeskForm main = GetArgument<IZydeskForm>();
            LanguageConfig language = GetArgument<LanguageConfig>();
            Refresh refresh = GetArgument<Refresh>();
            // All four actions share the localized time shortcut group and act on the same Gantt
            // view.
            SelectAll selall = new SelectAll("gant_select_selectall", language.EntryString(LanguageIdentifiers.shortcutgroup_time), gant);
            UnselectAll unselall = new UnselectAll("gant_select_unselectall", language.EntryString(LanguageIdentifiers.shortcutgroup_time), gant);
            ExpandAll expall = new ExpandAll("gant_expand_expandall", language.EntryString(LanguageIdentifiers.shortcutgroup_time), gant);
            CollapseAll colall = new CollapseAll("gant_expand_collapseall", language.EntryString(LanguageIdentifiers.shortcutgroup_time), gant);
            selall.Text = language.EntryString(LanguageIdentifiers.menu_actions_time_selectall);
            unselall.Text = language.EntryString(LanguageIdentifiers.menu_actions_time_unselectall);
            expall.Text = language.EntryString(LanguageIdentifiers.menu_actions_time_expandall);
            colall.Text = language.EntryString(LanguageIdentifiers.menu_actions_time_collapseall);
            // Replaces the text cRefresh gave the shared Refresh object with the menu label, so
            // the change applies to that same object.
            refresh.Text = language.EntryString(LanguageIdentifiers.menu_actions_time_refresh);
            // Items are added in this order: refresh, then select all, then unselect all.
            main.RegisterToolStripMenuItem(MenuStripPath.Actions, refresh.ToToolStripMenuItem());
            main.RegisterToolStripMenuItem(MenuStripPath.Actions, selall.ToToolStripMenuItem());
            main.RegisterToolStripMenuItem(MenuStripPath.Actions, unselall.ToToolStripMenuItem());
        }
    }
}
