/*
 * A request for a user's calls at the fixed path /CallControl/GetCalls, with a user id as its only
 * data.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class GetCallsRequest : ZyBWRequest
  {
    public GetCallsRequest() : base(ZyBWRequestType.GetCalls) { }

    public override string BaseUrl
    {
      get { return "/CallControl/GetCalls"; }
    }

    public string UserID { get; set; }
  }
}
