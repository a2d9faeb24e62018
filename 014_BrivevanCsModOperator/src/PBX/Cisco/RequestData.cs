/*
 * Carries one call-control request from CallController to a CiscoCallActions worker as the
 * thread-pool state object. Each worker reads only the fields its operation needs, and any string
 * field left unset stays null.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class RequestData
    {
        public string Destination;

        public CiscoWebConfig Config { get; set; }

        public string User { get; set; }

        public string CallId { get; set; }

        public string CallId1 { get; set; }

        public string CallId2 { get; set; }

        public string SourceAddress { get; set; }

        public string TerminalName { get; set; }

        public string Dtmf { get; set; }

        public bool Active { get; set; }

        public string OtherUser { get; set; }

        public RequestData()
        {
        }
    }
}
