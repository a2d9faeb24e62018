using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Logging.Components
{
    /// <summary>
    /// With the Operator_Log_Window licence module, the live log window is a window of the main
    /// form, opened from its Components menu and Windows tool strip.
    /// </summary>
    public class cLogForm : FeatureComponent<LogForm>
    {
        public cLogForm()
            : base(FeatureLicense.Operator)
        {
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<IZydeskForm, MainForm.Components.cIZydeskForm>();
        }

        protected override bool AbortInit
        {
            get { return !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Operator_Log_Window); }
        }

        protected override void Init(out LogForm data)
        {
            data = new LogForm();
            GetArgument<IZydeskForm>().RegisterMdiChildForm(data, "log_window");
        }
    }
}
