/*
 * A mute transfer request at the fixed path /CallControl/MuteTransfer. It adds
 * DestinationPhonenumber to the fields of UserCallIDBaseRequest.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class MuteTransferRequest : UserCallIDBaseRequest
  {
    public MuteTransferRequest() : base(ZyBWRequestType.MuteTransfer) { }

    public override string BaseUrl
    {
      get { return "/CallControl/MuteTransfer"; }
    }

    public string DestinationPhonenumber { get; set; }
  }
}
