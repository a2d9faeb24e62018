/*
 * Defines the two directory-service requests for hoteling hosts, each with a fixed path under
 * /DirectoryServices. The available-hosts request names a user. The all-hosts request has no
 * serializable properties of its own.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.DirectoryServiceRequests
{
    public class GetAvailableHotelingHostsRequest : ZyBWRequest
    {
        public GetAvailableHotelingHostsRequest()
            : base(ZyBWRequestType.GetAvailableHotelingHosts)
        {
        }

        public override string BaseUrl
        {
            get { return "/DirectoryServices/GetAvailableHotelingHosts"; 
            }
        }

        public string UserID { get; set; }
    }

    public class GetAllHotelingHostsRequest : ZyBWRequest
    {
        public GetAllHotelingHostsRequest()
            : base(ZyBWRequestType.GetAllHotelingHosts)
        {
        }

        public override string BaseUrl
        {
            get
            {
                // No user is sent, so this path covers every host rather than those for one
                // caller.
                return "/DirectoryServices/GetAllHotelingHosts";
            }
        }
    }
}
