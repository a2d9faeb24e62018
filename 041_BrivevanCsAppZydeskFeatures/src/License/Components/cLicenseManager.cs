/*
 * Creates the LicenseManager, which holds the licensed features and controls which components may
 * load. Features are copied in from LicenseModuleMapProvider, either at once if they are already
 * loaded or later when its FeaturesLoaded event fires. Every component the controller is about to
 * load passes through controller_BeforeComponentLoad. That handler cancels any feature component
 * that has no usable license.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.App.Zydesk.Features.License.Components
{
	internal class cLicenseManager : SetupComponent<LicenseManager>
	{
		private LicenseModuleMapProvider provider;
		private Controller.Controller controller;

		private List<string> exclude = new List<string>();

		public cLicenseManager()
        {
			RequirePreComponent<Controller.Controller, Controller.Components.cController>();
			RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }        

		protected override void Init(out LicenseManager data)
        {
			data = new LicenseManager();

			controller = GetArgument<Controller.Controller>();
			controller.BeforeComponentLoad += new Lib.Controller.ComponentLoadEventHandler(controller_BeforeComponentLoad);
			
			provider = GetArgument<LicenseModuleMapProvider>();

			// Covers the case where the provider finished loading before this component was built.
			// The event subscription below handles loads that finish later.
			if (provider.IsFeaturesLoaded)
			{
				SetFeatures();				
			}

			provider.FeaturesLoaded += new EventHandler(provider_FeaturesLoaded);
		}

		void provider_FeaturesLoaded(object sender, EventArgs e)
        {
            SetFeatures();
        }

        private void SetFeatures()
        {
			TData.LicenseFeatures = provider.Features;

			// Only the presence of a feature is tested here, not its status. The application
			// closes only when none of Time, CallAction or Touch exists at all.
			if (!TData.HasFeature(FeatureLicense.Time) && !TData.HasFeature(FeatureLicense.CallAction) && !TData.HasFeature(FeatureLicense.Touch))
			{
				Brivevan.Cs.Mod.Form.MdiMessageBox.Show("No valid license found, closing down", "No valid license");
				controller.CloseApplication();
			}
        }

		void controller_BeforeComponentLoad(object sender, ComponentLoadEventArgs e)
		{
			if (e.Component is IFeatureComponent)
			{
				IFeatureComponent featureComponent = e.Component as IFeatureComponent;
                
				// Feature components that declare no features are never cancelled.
				if (featureComponent.FeaturesCount > 0)
				{
					bool checkLicense = true;

					// Loading goes ahead if any one listed license exists with status Ok. For
					// example, with Time present but not Ok and CallAction Ok, the loop clears
					// checkLicense when it reaches CallAction and stops.
					foreach (FeatureLicense license in featureComponent.RequiresOne)
					{
						if (TData.HasFeature(license))
						{
							Mod.ZydeskUser.LicenseFeature<FeatureLicense> feature = TData.GetFeature(license);

							if (feature.Status == Mod.ZydeskUser.LicenseFeatureStatus.Ok)
							{
								checkLicense = false;
								break;
							}
						}
					}

					if (checkLicense == true)
						Lib.Data.Log.LogOkLowLevel("licensemanager", "Component " + e.Component?.ToString() + " cancelled, missing feature. Requires one of: " + string.Join(", ", featureComponent.RequiresOne));

					// The cancel flag is set only for feature components that declare features;
					// all other components keep whatever Cancel value they arrived with.
					e.Cancel = checkLicense;
				}
			}
		}

	}
}
