/*
 * Holds a user's call recording settings and turns lowercase text codes for the recording mode and
 * the pause/resume notification into the matching enums. The settings object is a plain set of
 * auto-properties. The two static helpers work on their own and map null or unrecognized input to
 * a fallback value instead of throwing.
 */
using System;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    /// <summary>
    /// The values run from 0 to 5 in this order. Unknown at 0 is what a new RecordingConfig reports
    /// before RecordingMode is set.
    /// </summary>
    public enum CallRecordingMode
    {
        Unknown,
        Always,
        Never,
        Ondemand,
        AlwaysPauseResume,
        OndemandUserStart
    }

    public class RecordingConfig
    {
        public CallRecordingMode RecordingMode
        {
            get;
            set;
        }

        public PauseResumeNotifyMethod PauseResumeNotifyMethod
        {
            get;
            set;
        }

        public bool RecordVoiceMessaging
        {
            get;
            set;
        }

        public bool PlayCallRecordingStartStopAnnouncement
        {
            get;
            set;
        }

        public bool PlayCallRecordingWarningTone
        {
            get;
            set;
        }

        public int PlayCallRecordingWarningToneSeconds
        {
            get;
            set;
        }

        public static CallRecordingMode GetRecordingMode(String mode)
        {
            if (mode == null)
                return CallRecordingMode.Unknown;


            // Matching is exact and case-sensitive: "always" gives Always, but "Always" or "
            // always" falls through to default and gives Unknown.
            switch (mode)
            {
                case "always":
                    return CallRecordingMode.Always;
                case "never":
                    return CallRecordingMode.Never;
                case "ondemand":
                    return CallRecordingMode.Ondemand;
                case "alwayspauseresume":
                    return CallRecordingMode.AlwaysPauseResume;
                case "ondemanduserstart":
                    return CallRecordingMode.OndemandUserStart;
                default:
                    return CallRecordingMode.Unknown;
            }
        }

        public static PauseResumeNotifyMethod GetNotifyMethod(String method)
        {
            // Null, "none" and any unrecognized text all give None. From the result alone, a
            // caller cannot tell a missing value from an explicit "none".
            if (method == null)
                return PauseResumeNotifyMethod.None;

            switch (method)
            {
                case "none":
                    return PauseResumeNotifyMethod.None;
                case "announcement":
                    return PauseResumeNotifyMethod.Announcement;
                case "beeponly":
                    return PauseResumeNotifyMethod.BeepOnly;
                default:
                    return PauseResumeNotifyMethod.None;
            }
        }
    }
}
