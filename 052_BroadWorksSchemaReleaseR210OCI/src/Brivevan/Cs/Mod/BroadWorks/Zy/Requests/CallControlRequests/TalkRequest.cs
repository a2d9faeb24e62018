/*
 * A talk request at the fixed path /CallControl/Talk; it adds no fields to UserCallIDBaseRequest.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class TalkRequest : UserCallIDBaseRequest
  {
    public TalkRequest() : base(ZyBWRequestType.Talk) { }

    public override string BaseUrl
    {
      get { return "/CallControl/Talk"; }
    }
  }
}
