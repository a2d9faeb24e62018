/*
 * Supplies a StandardMessageManager, built with no arguments or dependencies, under the Switch
 * license.
 */
using Brivevan.Cs.App.Zydesk.Controller;

using Brivevan.Cs.Mod.SwitchSocial;
using Brivevan.Cs.App.Zydesk.Features.License;

namespace Brivevan.Cs.Plugins.Switch.Components
{
  public class cStandardMessageManager : FeatureComponent<StandardMessageManager>
  {
    public cStandardMessageManager() : base(App.Zydesk.FeatureLicense.Switch) {}

    protected override void Init(out StandardMessageManager data)
    {
      data = new StandardMessageManager();
    }
  }
}
