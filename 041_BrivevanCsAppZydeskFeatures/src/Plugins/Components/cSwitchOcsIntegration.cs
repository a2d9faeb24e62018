/*
 * Loads the SwitchOcsIntegration plugin only when cSwitch reports that the Switch plugin loaded.
 * Init then copies SwitchOcsIntegrationPlugin.dll from the first existing build directory into the
 * working directory. Next it asks the controller to load the file and stores the result in
 * PluginLoaded.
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
    class cSwitchOcsIntegration : SetupComponent<cSwitchOcsIntegration>
    {
        public bool PluginLoaded { get => pluginLoaded; }

        string[] paths = {
            "..\\..\\..\\..\\..\\Plugins\\SwitchOcsIntegration\\bin\\x86\\Release",
            "..\\..\\..\\..\\..\\..\\Plugins\\SwitchOcsIntegration\\bin\\x86\\Release"
        };

        bool pluginLoaded = false;

        public cSwitchOcsIntegration()
        {
            // cSwitch is required so that its PluginLoaded flag can be read in Init.
            RequireSetupComponent<cSwitch, cSwitch>();
            RequirePreComponent<Controller.Controller, cController>();
        }

        protected override void Init(out cSwitchOcsIntegration data)
        {
            data = this;
            bool sitchPluginLoaded = GetArgument<cSwitch>().PluginLoaded;

            // When the Switch plugin did not load, nothing is copied or loaded and PluginLoaded
            // stays false.
            if (sitchPluginLoaded)
            {
                // Paths are tried in order, and copying stops at the first directory that exists.
                // If none exists, nothing is copied, but the controller is still asked to load the
                // plugin.
                foreach (string path in paths)
                {
                    if (System.IO.Directory.Exists(path))
                    {
                        EnsureFile(path, "SwitchOcsIntegrationPlugin.dll");
                        break;
                    }
                }

                Controller.Controller controller = GetArgument<Controller.Controller>();
                pluginLoaded = controller.AddFromPath("SwitchOcsIntegrationPlugin.dll");
            }
        }

        void EnsureFile(string path, string name)
        {
            // The copy overwrites any existing file of that name, and File.Copy throws if the
            // source is missing.
            System.IO.File.Copy(path + "\\" + name, name, true);
        }
    }
}
