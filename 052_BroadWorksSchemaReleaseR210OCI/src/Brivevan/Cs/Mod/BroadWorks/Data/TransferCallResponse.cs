/*
 * Plain holder of a call id, an external tracking id and an ErrorInfo, all as settable
 * auto-properties.
 */
using Brivevan.Cs.Mod.BroadWorks.Com;

namespace Brivevan.Cs.Mod.BroadWorks.Data
{
    public class TransferCallResponse
    {
        public string CallId { get; set; }
        public string ExternalTrackingId { get; set; }
        public ErrorInfo Error { get; set; }
    }
}
