/*
 * Adds pausing, resuming and stopping call recording, plus setting client session info, to
 * IBwCallControl2; listing IBwCallControl again adds no members, since IBwCallControl2 already
 * inherits it.
 */
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwCallControl3 : IBwCallControl2, IBwCallControl
    {
        bool PauseCallRecording(string userId, string callId);

        bool ResumeCallRecording(string userId, string callId);

        bool StopCallRecording(string userId, string callId);

        bool SetClientSessionInfo(string userId, string callId, string clientSessionInfo);
    }
}
