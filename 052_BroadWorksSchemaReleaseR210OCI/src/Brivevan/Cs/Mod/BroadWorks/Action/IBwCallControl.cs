/*
 * Declares call control operations on a user's calls: listing calls, reading one call's details,
 * dialing, and acting on a call named by userId plus callId, that is talk, hold, release,
 * transfers, DTMF and directed pickup.
 */
using System;
using Brivevan.Cs.Mod.Presence;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwCallControl
    {
        Presence.BroadWorksPresence.CallData GetCalls(string userId);

        Presence.BroadWorksPresence.CallEntry GetCallDetails(string userId, string callId);

        string Dial(string userId, string callPhoneNumber);

        bool Talk(string userId, string callId);

        bool Hold(string userId, string callId);

        bool Release(string userId, string callId, bool immediatelyDecline);

        bool BlindTranfer(string userId, string callId, string destinationPhoneNumber);

        bool TransferToVoiceMail(string userId, string callId, string alternateVoiceMaillAddress);

        /// <summary>
        /// Takes a second call ID, transferCallId, where the other transfers take a destination
        /// number or address.
        /// </summary>
        bool ConsultTransfer(string userId, string callId, string transferCallId);

        bool TransmitDtmf(string userId, string callId, string dtmf);
        
        bool DirectedCallPickup(string userId, string addressOfRinging);
    }
}
