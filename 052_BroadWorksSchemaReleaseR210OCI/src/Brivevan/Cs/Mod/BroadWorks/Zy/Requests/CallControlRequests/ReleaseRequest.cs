/*
 * A release request at the fixed path /CallControl/Release. It adds an ImmediatelyDecline flag,
 * which defaults to false.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class ReleaseRequest : UserCallIDBaseRequest
  {
    public ReleaseRequest() : base(ZyBWRequestType.Release) { }

    public override string BaseUrl
    {
      get { return "/CallControl/Release"; }
    }

    public bool ImmediatelyDecline { get; set; }
  }
}
