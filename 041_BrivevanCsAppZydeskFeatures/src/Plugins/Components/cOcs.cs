/*
 * Makes an OCS plugin available when the license includes the Time_OCS module. Init looks for the
 * first candidate build folder that exists and copies a fixed set of DLLs from it into the current
 * working directory. It then asks the Controller to load OcsPlugin.dll and records whether that
 * load succeeded.
 */
using System.IO;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins.Components
{
    using File = System.IO.File;
    class cOcs : SetupComponent<cOcs>
    {
        /// <summary>
        /// Relative folders tried in this order against the current working directory; only the
        /// first one that exists is copied from.
        /// </summary>
        string[] paths = {
            @"..\..\..\..\..\Plugins\Ocs\bin\x86\Release",
            @"..\..\..\..\..\..\Plugins\Ocs\bin\x86\Release",
        };

        bool pluginLoaded = false;
        /// <summary>
        /// Stays false when the module is unlicensed; otherwise holds the result of
        /// Controller.AddFromPath.
        /// </summary>
        public bool PluginLoaded { get { return pluginLoaded; } }

        public cOcs()
        {
            this.RequirePreComponent<Controller.Controller, cController>();
            this.RequireBackendComponent<LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
        }

        protected override void Init(out cOcs data)
        {
            // The component is its own data, so consumers receive this cOcs and read PluginLoaded
            // from it.
            data = this;

            var licmod = GetArgument<LicenseModuleMapProvider>();

            if (licmod.HasModule(FeatureModule.Time_OCS))
            {
                foreach (string path in paths)
                {
                    if (Directory.Exists(path))
                    {
                        EnsureFile(path, "OcsPlugin.dll");
                        EnsureFile(path, "OCS.dll");
                        EnsureFile(path, "RTMPLTFM.dll");
                        EnsureFile(path, "UccApi.dll");
                        EnsureFile(path, "UCCAPIRES.dll");
                        EnsureFile(path, "EvnoVo.dll");
                        EnsureFile(path, "Microsoft.Office.Interop.UccApi.dll");
                        // Stops after the first existing folder, so a later candidate is never
                        // copied even if it is newer.
                        break;
                    }
                }


                Controller.Controller controller = GetArgument<Controller.Controller>();
                // Runs whenever the module is licensed, even if no candidate folder existed and
                // nothing was copied.
                pluginLoaded = controller.AddFromPath("OcsPlugin.dll");
            }
        }

        void EnsureFile(string path, string name)
        {
            // The destination is a bare file name, so the copy lands in the current working
            // directory and overwrites any existing file; if the source is missing, File.Copy
            // throws, which skips the remaining copies and the plugin load.
            File.Copy(path + "\\" + name, name, true);
        }

    }
}
