/*
 * Adds the operator softphone plugin assembly to the controller, but only when the license holds
 * both the Operator target and Operator softphone modules. AbortInit checks the license first and
 * logs which module is missing. Init then asks the controller to add the plugin from its file name
 * and keeps the result in PluginLoaded.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins.Components
{
    internal class cOperatorSoftphoneIntegration : SetupComponent<cOperatorSoftphoneIntegration>
    {
        private const string logId = "Softphone";
        public bool PluginLoaded { get {  return this.pluginLoaded; } }
        private bool pluginLoaded = false;

        public cOperatorSoftphoneIntegration()
        {
            RequirePreComponent<Controller.Controller, cController>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }

        protected override bool AbortInit
        {
            get
            {
                LicenseModuleMapProvider licenseModuleMapProvider = GetArgument<LicenseModuleMapProvider>();
                // Returns true to stop initialisation when either module is absent. The log line
                // shows both flags, so you can tell which one is missing.
                if (!licenseModuleMapProvider.HasModule(FeatureModule.Operator_Target)
                    || !licenseModuleMapProvider.HasModule(FeatureModule.Operator_Softphone))
                {
                    Log.LogOkLowLevel(logId, $"Operator Softphone not loaded: Operator License = {licenseModuleMapProvider.HasModule(FeatureModule.Operator_Target)}, Softphone License = {licenseModuleMapProvider.HasModule(FeatureModule.Operator_Softphone)}");
                    return true;
                }
                return false;
            }
        }

        protected override void Init(out cOperatorSoftphoneIntegration data)
        {
            // Data stays null when the assembly cannot be added, so a failed load produces only an
            // error log and no component instance.
            data = null;
            Brivevan.Cs.App.Zydesk.Controller.Controller controller = GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>();
            this.pluginLoaded =  controller.AddFromPath("Brivevan.Cs.Plugins.OperatorSoftphone.dll");
            if (this.pluginLoaded)
            {
                data = this;
                Log.LogOkLowLevel(logId, "Component loaded: Brivevan.Cs.Plugins.OperatorSoftphone.dll");
            }
            else
            {
                Log.LogErrorLowLevel(logId, "Could NOT load Component: Brivevan.Cs.Plugins.OperatorSoftphone.dll");
            }
        }
    }
}
