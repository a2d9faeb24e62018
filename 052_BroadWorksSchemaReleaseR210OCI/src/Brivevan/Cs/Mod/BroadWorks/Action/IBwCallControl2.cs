/*
 * Extends IBwCallControl with starting call recording and two mute-transfer forms; MuteTranfer2
 * needs its own name because C# cannot overload on return type alone.
 */
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwCallControl2 : IBwCallControl
    {        
        bool MuteTranfer(string userId, string callId, string destinationPhoneNumber);

        bool StartCallRecording(string userId, string callId);        

        Data.TransferCallResponse MuteTranfer2(string userId, string callId, string destinationPhoneNumber);
    }
}
