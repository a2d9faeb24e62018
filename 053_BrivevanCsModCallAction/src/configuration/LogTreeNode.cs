/*
 * Configuration tree node tagged LogSettings, titled with a localized language entry, whose
 * LogControl receives the constructor's two flags.
 */
using Brivevan.Cs.Mod.CallAction.configuration.controls;

namespace Brivevan.Cs.Mod.CallAction.configuration
{
    public class LogTreeNode : JaldeRaTreeNode
    {
        /// <summary>
        /// Both flags go to LogControl unchanged, and the node itself never reads them.
        /// </summary>
        public LogTreeNode(bool externalConfiguration, bool configurable) : base(JaldeRaTreeNodeType.LogSettings, CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_log_settings))
        {
            this.Control = new LogControl(externalConfiguration, configurable);
        }
    }
}
