using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// Named by Init for the camp-on-busy Gantt column and started only with the Switch_CampOnBusy
    /// module; no file says what the column shows, so it is its own data and adds no column.
    /// </summary>
    public class cGanttCampOnBusyColumn : FeatureComponent<cGanttCampOnBusyColumn>
    {
        public cGanttCampOnBusyColumn() : base(FeatureLicense.Switch)
        {
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }

        protected override bool AbortInit => !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Switch_CampOnBusy);

        protected override void Init(out cGanttCampOnBusyColumn data)
        {
            data = this;
        }
    }
}
