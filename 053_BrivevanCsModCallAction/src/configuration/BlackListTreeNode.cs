/*
 * Configuration tree node tagged BlackListSettings, titled with a localized language entry, that
 * shows a BlackListControl.
 */
using Brivevan.Cs.Mod.CallAction.configuration.controls;

namespace Brivevan.Cs.Mod.CallAction.configuration
{
    public class BlackListTreeNode : JaldeRaTreeNode
    {
        public BlackListTreeNode() : base(JaldeRaTreeNodeType.BlackListSettings, CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_blacklist_settings))
        {
            // Each node instance builds its own control.
            this.control = new BlackListControl();
        }
    }
}
