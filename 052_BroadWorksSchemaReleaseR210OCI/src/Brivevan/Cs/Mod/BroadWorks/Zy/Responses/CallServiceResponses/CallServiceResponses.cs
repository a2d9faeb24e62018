/*
 * Response bodies for the call-service reads: calling-line-ID blocking state, its override, a
 * hoteling host and the recording configuration. Each has a parameterless constructor so
 * XmlSerializer can build it from a reply, plus a constructor that fills in the payload.
 */
using System;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Zy.Responses.CallServiceResponses
{
    [Serializable]
    public class GetBlockCallingLineIDResponse
    {
        public string UserID { get; set; }
        public bool Active { get; set; }

        public GetBlockCallingLineIDResponse(bool active)
        {
            Active = active;
        }

        /// <summary>
        /// Delegates to the bool constructor, so a deserialized response starts with Active false
        /// and keeps that value when the reply has no Active element.
        /// </summary>
        public GetBlockCallingLineIDResponse() : this(false) { }
    }

    [Serializable]
    public class GetBlockCallingLineIDOverrideResponse
    {
        public string UserID { get; set; }
        public bool Active { get; set; }

        public GetBlockCallingLineIDOverrideResponse(bool active)
        {
            Active = active;
        }

        /// <summary>
        /// Same default as GetBlockCallingLineIDResponse: a reply without Active reads as false.
        /// </summary>
        public GetBlockCallingLineIDOverrideResponse() : this(false) { }
    }

    public class GetHotelingHostResponse
    {
        public GetHotelingHostResponse() { }

        public GetHotelingHostResponse(HotelingHost hotelingHost)
        {
            HotelingHost = hotelingHost;
        }

        public HotelingHost HotelingHost { get; set; }
    }

    public class GetRecordingConfigResponse
    {
        public GetRecordingConfigResponse() { }

        public GetRecordingConfigResponse(RecordingConfig recordingConfig)
        {
            RecordingConfig = recordingConfig;
        }

        public RecordingConfig RecordingConfig { get; set; }
    }
}
