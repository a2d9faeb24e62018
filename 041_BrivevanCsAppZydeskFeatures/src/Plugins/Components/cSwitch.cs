/*
 * Loads the Switch plugin into the controller when the license manager reports the Switch feature.
 * Init first copies five assemblies from a build output directory into the current working
 * directory. It then asks the controller to load SwitchPlugin.dll and keeps the result in
 * PluginLoaded. The component returns itself as its data, so cSwitchOcsIntegration can read that
 * flag.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins.Components
{
    public class cSwitch : SetupComponent<cSwitch>
    {
        public bool PluginLoaded { get => pluginLoaded; }

        /// <summary>
        /// Both paths are relative to the current working directory and differ only by one extra
        /// parent level.
        /// </summary>
        string[] paths = {
            "..\\..\\..\\..\\..\\Plugins\\Switch\\bin\\x86\\Release",
            "..\\..\\..\\..\\..\\..\\Plugins\\Switch\\bin\\x86\\Release"
        };

        bool pluginLoaded = false;

        public cSwitch()
        {
            RequirePreComponent<Controller.Controller, cController>();
            RequireSetupComponent<LicenseManager, License.Components.cLicenseManager>();
        }

        protected override void Init(out cSwitch data)
        {
            data = this;
            Features.License.LicenseManager licenseManager = GetArgument<LicenseManager>();
            
            if (licenseManager.HasFeature(FeatureLicense.Switch))
            {
                // Only the first path is tried here. If that directory is absent, nothing is
                // copied, but AddFromPath is still called.
                string path = paths[0];
                if (System.IO.Directory.Exists(path))
                {
                    EnsureFile(path, "Brivevan.Cs.Mod.Switch.dll");
                    EnsureFile(path, "SipekSdk.dll");
                    EnsureFile(path, "Brivevan.Cs.Mod.SipekSoftphone.dll");
                    EnsureFile(path, "pjsipDll.dll");
                    EnsureFile(path, "SwitchPlugin.dll");
                }
                Controller.Controller controller = GetArgument<Controller.Controller>();
                pluginLoaded = controller.AddFromPath("SwitchPlugin.dll");
            }
        }

        void EnsureFile(string path, string name)
        {
            // Overwrites any existing copy in the working directory, and File.Copy throws if the
            // source file does not exist.
            System.IO.File.Copy(path + "\\" + name, name, true);
        }
    }
}
