/*
 * A hold request at the fixed path /CallControl/Hold; it adds no fields to UserCallIDBaseRequest.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class HoldRequest : UserCallIDBaseRequest
  {
    public HoldRequest() : base(ZyBWRequestType.Hold) { }

    public override string BaseUrl
    {
      get { return "/CallControl/Hold"; }
    }
  }
}
