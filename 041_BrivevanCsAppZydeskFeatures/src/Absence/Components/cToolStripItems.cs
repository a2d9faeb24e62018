/*
 * Builds the absence tool strip. Init collects the creator, the gantt, the main form, the language
 * and the licence module map, then adds one momentary button for each licensed absence module. It
 * registers the strip with the main form and, if that returns a provider, with the layout handler.
 * The quick button calls CreateQuick directly on the gantt selection. The create button opens
 * AbsenceForm, prefilled with the quick period and subject, and creates the absences only after
 * OK. The component publishes itself as its data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Brivevan.Cs.App.Zydesk.Features.Absence.Components
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// The absence tool strip: quick absence (licence module Time_Absence_Quick) and create
    /// absence (Time_Absence) for the users selected in the gantt; without either module the strip
    /// is not built.
    /// </summary>
    public class cToolStripItems : FeatureComponent<cToolStripItems>
    {
        public cToolStripItems()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<AbsenceCreator, cAbsence>();
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<LayoutHandler, Layout.Components.cLayoutHandler>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }

        protected override void Init(out cToolStripItems data)
        {
            // Assigned before the licence check, so the component still resolves when it returns
            // early without a strip.
            data = this;
            AbsenceCreator creator = GetArgument<AbsenceCreator>();
            IGant<User> gant = GetArgument<IGant<User>>();
            IZydeskForm zydeskForm = GetArgument<IZydeskForm>();
            LanguageConfig langconf = GetArgument<LanguageConfig>();
            LicenseModuleMapProvider modulemap = GetArgument<LicenseModuleMapProvider>();

            // Each button depends on its own module; either module alone builds a strip with one
            // button.
            bool quick = modulemap.HasModule(FeatureModule.Time_Absence_Quick);
            bool create = modulemap.HasModule(FeatureModule.Time_Absence);
            if (!quick && !create)
                return;

            string group = langconf.EntryString(LanguageIdentifiers.absence, "Absence");
            CustomizableToolStrip strip = new CustomizableToolStrip();
            strip.Text = group;

            if (quick)
            {
                AbsenceAction quickAction = new AbsenceAction("absence_quick_create", group,
                    langconf.EntryString(LanguageIdentifiers.absence_quick_create, "Quick absence"));
                // The selection is read and copied at the moment of the press, not when the strip
                // is built.
                quickAction.Pressed += (s, e) => creator.CreateQuick(gant.Selected.ToList());
                strip.Items.Add(quickAction.ToToolStripButton());
            }
            if (create)
            {
                AbsenceAction createAction = new AbsenceAction("absence_create", group,
                    langconf.EntryString(LanguageIdentifiers.absence_create, "Create absence"));
                // The main form is passed as the dialog owner if it is a Form; otherwise the cast
                // yields null.
                createAction.Pressed += (s, e) => CreateWithDialog(creator, gant, langconf, zydeskForm as Form);
                strip.Items.Add(createAction.ToToolStripButton());
            }

            ToolStripItemProvider provider = zydeskForm.RegisterToolStrip(strip, strip, "absence_items");
            // A null provider means the strip gets no layout handling, but it keeps its buttons.
            if (provider != null)
                GetArgument<LayoutHandler>().Register(new ToolStripItemLayoutHandler(provider, LayoutFamily.TOOLSTRIP, "toolstripabsence"));
        }

        private static void CreateWithDialog(AbsenceCreator creator, IGant<User> gant, LanguageConfig langconf, Form owner)
        {
            List<User> users = gant.Selected.ToList();
            // An empty selection still goes through Create so the user sees its "No user selected"
            // message; the times and subject are unused on that path.
            if (users.Count == 0)
            {
                creator.Create(users, DateTime.Now, DateTime.Now, string.Empty);
                return;
            }
            DateTime from, to;
            // The dialog opens with the quick period, e.g. 60 minutes from now when no start time
            // is configured.
            creator.Settings.QuickPeriod(DateTime.Now, out from, out to);
            // The selected users' display names joined by commas, e.g. "A, B".
            string forWhom = string.Join(", ", users.Select(u => u.DisplayName));
            using (AbsenceForm form = new AbsenceForm(langconf, forWhom, creator.QuickSubject, from, to))
            {
                // Cancel or closing the dialog creates nothing.
                if (form.ShowDialog(owner) == DialogResult.OK)
                    creator.Create(users, form.From, form.To, form.Subject);
            }
        }
    }
}
