/*
 * A pause-recording request at the fixed path /CallControl/PauseRecording, with no fields of its
 * own.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class PauseRecordingRequest : UserCallIDBaseRequest
  {
    public PauseRecordingRequest() : base(ZyBWRequestType.PauseRecording) { }

    public override string BaseUrl
    {
      get { return "/CallControl/PauseRecording"; }
    }
  }
}
