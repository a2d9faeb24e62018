/*
 * Watches one licensed feature and shuts the application down when that feature is missing or its
 * status is not Ok. Init stores the controller and the license manager, then subscribes to the
 * manager's FeatureUpdate event. The check therefore runs only when the manager reports an update,
 * not when the component is built. The component returns itself as its data object.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Brivevan.Cs.Lib.Controller;


namespace Brivevan.Cs.App.Zydesk.Features.License.Components
{
    #region License Feature Check
    class cLicenseFeatureCheck : FeatureComponent<cLicenseFeatureCheck>
    {
        private Controller.Controller controller;
        private LicenseManager licensemanager;

        /// <summary>
        /// The single feature passed to the base here is the one every check reads back with
        /// GetFeatureAt(0).
        /// </summary>
        public cLicenseFeatureCheck(FeatureLicense feature)
            : base(feature)
        {
            RequirePreComponent<Controller.Controller, Controller.Components.cController>();
            RequireSetupComponent<LicenseManager, cLicenseManager>();
        }

        protected override void Init(out cLicenseFeatureCheck data)
        {
            controller = GetArgument<Controller.Controller>();
            licensemanager = GetArgument<LicenseManager>();

            licensemanager.FeatureUpdate += new EventHandler(licensemanager_FeatureUpdate);

            data = this;
        }

        private void licensemanager_FeatureUpdate(object sender, EventArgs e)
        {
            Check();
        }

        private void Check()
        {            
            // If the feature is present with any status other than Ok, the method exits using the
            // status name as the error code. If the feature is absent, it exits with a fixed
            // message instead.
            if (licensemanager.HasFeature(GetFeatureAt(0)))
            {
                Mod.ZydeskUser.LicenseFeatureStatus status;
                status = licensemanager.GetFeature(GetFeatureAt(0)).Status;
                if (status != Mod.ZydeskUser.LicenseFeatureStatus.Ok)
                {
                    Exit(status.ToString());
                }
            }
            else
            {
                Exit("cLicenseFeatureCheck: Cannot solve");
            }
        }

        private void Exit(string errorcode)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.AppendLine("License failed");
            // The second line of the message pairs the error code with the feature name, for
            // example a status name, a colon, then the feature.
            text.AppendLine(errorcode + ": " + GetFeatureAt(0).ToString());
            text.AppendLine("Closing down");

            // The message box is shown before the application closes, so the user sees which
            // feature failed before it shuts down.
            Mod.Form.MdiMessageBox.Show(text.ToString(), "Error");

            controller.CloseApplication();
        }
    }
    #endregion     
}
