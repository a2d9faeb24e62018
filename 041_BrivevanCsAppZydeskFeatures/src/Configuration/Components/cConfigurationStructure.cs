/*
 * Provides the settings tree as a login component and, at setup time, prunes it according to which
 * features the license grants.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration.Components
{
    public class cConfigurationStructure : LoginComponent<ConfigurationStructure>
    {
        protected override void Init(out ConfigurationStructure data)
        {
            data = new ConfigurationStructure();
        }
    }

    public class cConfigurationStructureRemove : SetupComponent<cConfigurationStructureRemove>
    {
        /// <summary>
        /// Returns itself as its data because its only work is the pruning. If the license has
        /// Time, nothing is hidden. Without Time but with CallAction, HideNonTime runs. With
        /// neither, the wider HideNonTimeNonCallAction cut runs.
        /// </summary>
        protected override void Init(out cConfigurationStructureRemove data)
        {
            data = this;
            if (!GetArgument<LicenseManager>().HasFeature(FeatureLicense.Time))
            {
                if (!GetArgument<LicenseManager>().HasFeature(FeatureLicense.CallAction))
                {
                    GetArgument<ConfigurationStructure>().HideNonTimeNonCallAction();
                }
                else
                {
                    GetArgument<ConfigurationStructure>().HideNonTime();
                }
            }
        }

        /// <summary>
        /// Declares the structure and license manager that Init fetches through GetArgument.
        /// </summary>
        public cConfigurationStructureRemove() : base()
        {
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            RequireSetupComponent<LicenseManager, License.Components.cLicenseManager>();
        }
    }
}
