/*
 * Creates the StandardEmailMessageManager for the active license profile, passing the profile ID
 * as the organisation ID and the GateKeeper's Config.
 */
using Brivevan.Cs.App.Zydesk.Controller;

using Brivevan.Cs.Mod.SwitchMail;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.App.Zydesk.Components;

namespace Brivevan.Cs.Plugins.Switch.Components
{
  public class cStandardEmailMessageManager : FeatureComponent<StandardEmailMessageManager>
  {
    public cStandardEmailMessageManager() : base(App.Zydesk.FeatureLicense.Switch) 
    {
      RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
      // GateKeeper is supplied by the persistent GateKeeper component, whose Config goes to the
      // manager.
      RequireBackendComponent<GateKeeper, cGateKeeperPersistent>();
    }

    protected override void Init(out StandardEmailMessageManager data)
    {
      LicenseModuleMapProvider m = GetArgument<LicenseModuleMapProvider>();

      // The organisation ID comes from the active profile; reading Value requires that a profile
      // ID is set.
      int orgId = m.ActiveProfile.ProfileId.Value;
      Brivevan.Cs.Lib.Net.GateKeeper.services.Config config = base.GetArgument<GateKeeper>().Config;

      data = new StandardEmailMessageManager(orgId, config);
    }
  }
}
