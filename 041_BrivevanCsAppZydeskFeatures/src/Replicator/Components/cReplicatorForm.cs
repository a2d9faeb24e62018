/*
 * Builds the replicator window once its dependencies exist: the main form, task manager, language
 * config, skin provider and license module map. AbortInit is true when the license lacks the
 * Time_Replication_Window module. Init creates the form with the task manager and language config,
 * registers it as an MDI child under the key "replicator_replicatorform", and hands it to the skin
 * provider.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Replicator.Components
{
    public class cReplicatorForm : FeatureComponent<ReplicatorForm>
    {
        /// <summary>
        /// The component is tied to the Time feature license passed to the base.
        /// </summary>
        public cReplicatorForm() : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<TaskManager, cTaskManager>(); //cTaskManager
            RequireBackendComponent<LanguageConfig, cLanguageConfig>(); //cLanguageConfig
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }

        protected override bool AbortInit =>
            !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Time_Replication_Window);


        protected override void Init(out ReplicatorForm data)
        {
            TaskManager taskmanager = GetArgument<TaskManager>(); //cTaskManager
            LanguageConfig langconf = GetArgument<LanguageConfig>(); //cLanguageConfig

            data = new ReplicatorForm(taskmanager, langconf);
            GetArgument<IZydeskForm>().RegisterMdiChildForm(data, "replicator_replicatorform");
            // The cast selects the Register overload for MdiChildForm; ReplicatorForm derives from
            // it, so the cast cannot fail.
            GetArgument<SkinProvider>().Register((Brivevan.Cs.Mod.Form.MdiChildForm)data);
        }
    }
}
