/*
 * Extends BaseAnnouncement with voice prompts, music on hold, queue position parts and a language
 * autodetect flag, all plain properties without serializer attributes.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    public class VoiceAnnouncement : BaseAnnouncement
    {
        public string AdhocQueueAnnouncement { get; set; }
        public string AdhocWelcome { get; set; }
        public bool AutodetectLanguage { get; set; }
        /// <summary>
        /// Three announcements come paired with an int frequency, new calls, returned calls and
        /// private, and each int defaults to 0 with no range check.
        /// </summary>
        public string CustomAnnouncementNewCalls { get; set; }
        public int CustomAnnouncementNewCallsFrequency { get; set; }
        public string CustomAnnouncementReturnedCalls { get; set; }
        public int CustomAnnouncementReturnedCallsFrequency { get; set; }
        public string MusicOnHold { get; set; }
        public string MusicOnHoldAnsweredCalls { get; set; }
        public string PositionIntro { get; set; }
        public string PositionPart1 { get; set; }
        public string PositionPart2 { get; set; }
        public string PositionPart3 { get; set; }
        public string PrivateAnnouncement { get; set; }
        public int PrivateAnnouncementFrequency { get; set; }
        public string Welcome { get; set; }
    }
}
