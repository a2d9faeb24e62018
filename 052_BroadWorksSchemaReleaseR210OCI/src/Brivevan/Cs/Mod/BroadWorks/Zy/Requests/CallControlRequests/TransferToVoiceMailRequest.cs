/*
 * A transfer-to-voicemail request at the fixed path /CallControl/TransferToVoiceMail. It adds an
 * optional AlternateVoiceMailAddress.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class TransferToVoiceMailRequest : UserCallIDBaseRequest
  {
    public TransferToVoiceMailRequest() : base(ZyBWRequestType.TransferToVoiceMail) { }

    public override string BaseUrl
    {
      get { return "/CallControl/TransferToVoiceMail"; }
    }

    public string AlternateVoiceMailAddress { get; set; }
  }
}
