using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config
{
    /// <summary>
    /// The "switch" section of the configuration file as cSwitchConfig reads it, handed to
    /// SwitchConfig, which answers the IConfig questions about calls, reason codes and headsets
    /// from it.
    /// </summary>
    public class ConfSettings
    {
        public ConfSettings(string callerNumberIncomingOnDial, string callerDisplayNameIncomingOnDial, bool onlyAutoAnswerOwnCalls,
            bool useStringFormattingforSipTrunkRouting, FwdBreakthroughMethod breakthroughMethod, bool visualizeNotifyingChannels,
            string[] logoutReasonCodes, string[] standbyReasonCodes, string standbyHeadsetReasonCode,
            bool useInactiveQueueCallsCC, bool useInactiveQueueCallsSC, bool useInactiveQueueCallsSwitch,
            bool standbyHeadsetAlwaysUseHeadsetReasonCode, bool headsetMuteHoldsCall)
        {
            // The property names differ from the parameters: onlyAutoAnswerOwnCalls becomes
            // AutoAnswerKnownCallsOnly, useStringFormattingforSipTrunkRouting becomes
            // ForceTargetFormatterOnSiptrunkExtension.
            AutoAnswerKnownCallsOnly = onlyAutoAnswerOwnCalls;
            ForceTargetFormatterOnSiptrunkExtension = useStringFormattingforSipTrunkRouting;
            ForwardBreakthroughMethod = breakthroughMethod;
            VisualizeNotifyingChannels = visualizeNotifyingChannels;
            // The arrays are kept as passed, not copied, so later changes by the caller show here.
            LogoutReasonCodes = logoutReasonCodes;
            StandbyReasonCodes = standbyReasonCodes;
            StandbyHeadsetReasonCode = standbyHeadsetReasonCode;
            StandbyHeadsetAlwaysUseHeadsetReasonCode = standbyHeadsetAlwaysUseHeadsetReasonCode;
            HeadsetMuteHoldsCall = headsetMuteHoldsCall;
        }

        public bool AutoAnswerKnownCallsOnly { get; }
        public bool ForceTargetFormatterOnSiptrunkExtension { get; }
        public FwdBreakthroughMethod ForwardBreakthroughMethod { get; }
        public bool VisualizeNotifyingChannels { get; }
        public string[] LogoutReasonCodes { get; }
        public string[] StandbyReasonCodes { get; }
        public string StandbyHeadsetReasonCode { get; }
        public bool StandbyHeadsetAlwaysUseHeadsetReasonCode { get; }
        public bool HeadsetMuteHoldsCall { get; }
    }
}
