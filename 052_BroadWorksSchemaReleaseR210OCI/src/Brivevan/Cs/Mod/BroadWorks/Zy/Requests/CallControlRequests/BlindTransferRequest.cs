/*
 * A blind transfer request at the fixed path /CallControl/BlindTransfer. It adds
 * DestinationPhonenumber to the fields of UserCallIDBaseRequest.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class BlindTransferRequest : UserCallIDBaseRequest
  {
    public BlindTransferRequest() : base(ZyBWRequestType.BlindTransfer) { }

    public override string BaseUrl
    {
      get { return "/CallControl/BlindTransfer"; }
    }

    public string DestinationPhonenumber { get; set; }
  }
}
