/*
 * A start-recording request at the fixed path /CallControl/StartRecording, with no fields of its
 * own.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class StartRecordingRequest : UserCallIDBaseRequest
  {
    public StartRecordingRequest() : base(ZyBWRequestType.StartRecording) { }

    public override string BaseUrl
    {
      get { return "/CallControl/StartRecording"; }
    }
  }
}
