/*
 * Copies the Sametime support files from a build output folder into the working directory, then
 * adds the Sametime plugin to the controller. Both steps happen only when the license has the
 * Time_Sametime module.
 */
using System.IO;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins.Components
{
    using File = System.IO.File;
    class cSametime : SetupComponent<cSametime>
    {
        /// <summary>
        /// Relative candidate folders, tried in order. They differ only by one extra parent level,
        /// and the first one that exists is used.
        /// </summary>
        private string[] paths = new string[] { @"..\..\..\..\..\Plugins\Sametime\bin\x86\Release", @"..\..\..\..\..\..\Plugins\Sametime\bin\x86\Release" };

        public cSametime()
        {
            RequirePreComponent<Controller.Controller, cController>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }

        protected override bool AbortInit
        {
            get
            {
                return true;
            }
        }

        protected override void Init(out cSametime data)
        {
            data = this;

            // get License provider
            LicenseModuleMapProvider licenseModuleMapProvider = GetArgument<LicenseModuleMapProvider>();

            if (licenseModuleMapProvider.HasModule(FeatureModule.Time_Sametime))
            {
                foreach (string path in paths)
                {
                    if (Directory.Exists(path))
                    {
                        // The copies land in the current working directory under their bare names.
                        // AddFromPath is also given a bare file name below.
                        EnsureFile(path, "Sametime.dll");
                        EnsureFile(path, "STComm.jar");
                        EnsureFile(path, "Sydelio.dll");
                        EnsureFile(path, "ztc.dll");
                        EnsureFile(path, "ztj.jar");
                        EnsureFile(path, "CommRes.jar");

                        break;
                    }
                }
                // The plugin is added even when neither candidate folder exists; in that case
                // nothing is copied first.
                Brivevan.Cs.App.Zydesk.Controller.Controller controller = GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>();
                controller.AddFromPath("SametimePlugin.dll");
            }
        }

        private void EnsureFile(string path, string name)
        {
            // Overwrites any existing copy. File.Copy throws if the source file is missing, which
            // ends Init before the plugin is added.
            File.Copy(path + @"\" + name, name, true);
        }
    }
}
