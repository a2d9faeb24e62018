/*
 * Holds a custom presence: free status text, an optional note and the unified PresenceStatus it
 * corresponds to. The parameterless constructor leaves all three unset.
 */
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    public class CustomPresence
    {
        public string Status { get; set; }
        public PresenceInfo.PresenceStatus UnifiedStatus { get; set; }
        public string Note { get; set; }

        public CustomPresence(string status, string note, PresenceInfo.PresenceStatus unifiedStatus)
        {
            Status = status;
            Note = note;
            UnifiedStatus = unifiedStatus;
        }

        public CustomPresence() { }
    }
}
