/*
 * A dial request at the fixed path /CallControl/Dial, carrying a user id and the number to call.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class DialRequest : ZyBWRequest
  {
    public DialRequest() : base(ZyBWRequestType.Dial) { }

    public override string BaseUrl
    {
      get { return "/CallControl/Dial"; }
    }

    public string UserID { get; set; }
    public string CallPhonenumber { get; set; }
  }
}
