/*
 * Declares twelve switch names as an enum. The members take the default values 0 through 11 in
 * declaration order, so reordering or inserting members changes any stored numeric value.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Plugins.OperatorSoftphone
{
    public enum ConfSwitch
    {
        breakthroughMethod,
        callerDisplayNameIncomingOnDial,
        callerNumberIncomingOnDial,
        onlyAutoAnswerOwnCalls,
        useStringFormattingforSipTrunkRouting,
        visualizeNotifyingChannels,
        autolookupForwardedCalls,
        callRecordingSoundEmail,
        callRecordingNotifyEmail,
        logoutReasonCodeList,
        standbyReasonCodeList,
        standbyHeadsetReasonCode
    }
}
