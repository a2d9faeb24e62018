/*
 * Declares route point call handling keyed by route point ID: listing queued calls, moving or
 * ending a call, playing media, dialing out, and reading or setting RpState. It does not inherit
 * IBwCallControl, but BlindTranfer has the same signature there, so a class implementing both
 * interfaces serves both with one method unless one is implemented explicitly.
 */
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwRoutePoint
    {
        Presence.BroadWorksPresence.QueueCallData GetRoutePointCalls(string routepointId);
        
        bool BlindTranfer(string routepointId, string callId, string destinationPhoneNumber);

        bool BounceCallBackToQueue(string routepointId, string callId);

        /// <summary>
        /// This default of false applies only when the call goes through an IBwRoutePoint
        /// reference; a call through the implementing class uses that class's own default.
        /// </summary>
        bool DistributeCallToAgent(string routepointId, string callId, string agentId, bool waitForResponse = false);

        /// <summary>
        /// durationLimitSeconds is nullable, so a caller can leave the limit unset; PlayBusy below
        /// swaps the digit map for a fast busy tone flag.
        /// </summary>
        string PlayMusicOnHold(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId);

        string PlayRingback(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId);

        string PlaySilence(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, string collectDigitMap, string collectId);

        string PlayBusy(string routepointId, string callId, bool durationLimitEnabled, int? durationLimitSeconds, bool useFastBusyTone, string collectId);

        string PlayTreatment(string routepointId, string callId, int numberOfRepeatPlayTreatment, string collectDigitMap, string[] audioUrlList, bool waitForResponse = false);

        string DialOut(string routepointId, string callingLineId, string callPhoneNumber);

        bool Release(string routepointId, string callId);

        bool FailCall(string routepointId, string callId);

        RpState GetRoutePointState(string routepointId);

        bool SetRoutePointState(string routepointId, RpState rpState);
    }
}
