/*
 * Configuration tree node tagged DeviceSettings, titled with a localized language entry, that
 * shows a DeviceControl.
 */
using Brivevan.Cs.Mod.CallAction.configuration.controls;

namespace Brivevan.Cs.Mod.CallAction.configuration
{
    public class DeviceTreeNode : JaldeRaTreeNode
    {
        public DeviceTreeNode() : base(JaldeRaTreeNodeType.DeviceSettings, CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_device_settings))
        {
            // Assigned through the inherited Control member.
            this.Control = new DeviceControl();
        }
    }
}
