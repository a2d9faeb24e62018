using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;

namespace Brivevan.Cs.App.Zydesk.Features.TouchToDial.Components
{
    /// <summary>
    /// With the Touch_Form licence module, the Touch view is the dedicated window: it is shown
    /// maximized when the main form loads.
    /// </summary>
    public class cDedicatedTouch : FeatureComponent<DedicatedTouch>
    {
        public cDedicatedTouch()
            : base(FeatureLicense.Touch)
        {
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<Touch, cTouch>();
            RequireFeatureComponent<IZydeskForm, MainForm.Components.cIZydeskForm>();
        }

        protected override bool AbortInit
        {
            get { return !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Touch_Form); }
        }

        protected override void Init(out DedicatedTouch data)
        {
            data = new DedicatedTouch(GetArgument<Touch>());
            GetArgument<IZydeskForm>().Load += data.MainForm_Load;
        }
    }
}
