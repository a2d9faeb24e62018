/*
 * Configuration tree node tagged CallerLookup, titled with a localized language entry, that shows
 * a CallerLookupControl.
 */
using Brivevan.Cs.Mod.CallAction.configuration.controls;

namespace Brivevan.Cs.Mod.CallAction.configuration
{
    public class CallerLookupTreeNode : JaldeRaTreeNode
    {
        public CallerLookupTreeNode() : base(JaldeRaTreeNodeType.CallerLookup, CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_callerlookup_settings))
        {
            // Each node instance builds its own control.
            this.control = new CallerLookupControl();
        }
    }
}
